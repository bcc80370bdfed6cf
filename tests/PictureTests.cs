using System;
using System.IO;
using Xunit;

/// <summary>
/// Checks that a screenshot saved in the persistent data folder before the Player is built shows as
/// the picture's sprite, scaled, and that without one the picture keeps no sprite and unit scale.
/// </summary>
public class PictureTests : SceneTest
{
    /// <summary>
    /// A 4x3 PNG.
    /// </summary>
    private const string smallPng = "iVBORw0KGgoAAAANSUhEUgAAAAQAAAADCAIAAAA7ljmRAAAAEElEQVR4nGM4kWIERww4OQBHKhBpqqu7qgAAAABJRU5ErkJggg==";

    [Fact]
    public void TheSavedScreenshotIsShownScaledToTheScreen()
    {
        File.WriteAllBytes(Path.Combine(dataPath, Screenshotter.millyPath), Convert.FromBase64String(smallPng));
        Player player = new Player(new string[0]);

        Assert.Contains("picture: sprite 4x3, scale (0.4688, 0.625)", Run(player, "show"));
        // The expected path is joined with "/" rather than Path.Combine, so it uses a forward
        // slash on every OS.
        Assert.Equal(dataPath + "/" + Screenshotter.millyPath, MillyLoadPic.iosPicUrl);
    }

    [Fact]
    public void WithNoScreenshotThePictureStaysAsItWas()
    {
        Player player = new Player(new string[0]);
        Assert.Contains("picture: no sprite, scale (1, 1)", Run(player, "show"));
    }
}
