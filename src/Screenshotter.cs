/// <summary>
/// Screenshots of the app.
/// </summary>
public static class Screenshotter
{
    /// <summary>
    /// File name of the saved screenshot under Application.persistentDataPath.
    /// </summary>
    public const string millyPath = "milly.png";
}
