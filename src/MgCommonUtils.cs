using UnityEngine;

/// <summary>
/// Links to apps on the device and in the store.
/// </summary>
public static class MgCommonUtils
{
    /// <summary>
    /// The URI that opens the app on the device: its URL scheme, which is its app id.
    /// </summary>
    public static string GetAppLocalUri(string appId)
    {
        return appId + "://";
    }

    /// <summary>
    /// Opens the app's page in the store.
    /// </summary>
    public static void GetAppInStore(string appId)
    {
        Application.OpenURL(AppSettings.instance.appInfo.GetUriInStore(appId));
    }
}
