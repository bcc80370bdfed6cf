// Stand-in for SysUtilsProxy, the bridge to the device's native system utilities. Which apps are
// installed is the stand-in device's state, changed through SetInstalled (not a native call) by the
// player's install and uninstall commands.
using System.Collections.Generic;
using UnityEngine;

public static class SysUtilsProxy
{
    private static readonly HashSet<string> _installedApps = new HashSet<string>();

    public static bool AppIsInstalled(string uri)
    {
        return _installedApps.Contains(uri);
    }

    public static void OpenApp(string uri, bool newTask)
    {
        Debug.Log("OpenApp: " + uri);
    }

    public static void SetInstalled(string uri, bool installed)
    {
        if (installed)
        { _installedApps.Add(uri); }
        else
        { _installedApps.Remove(uri); }
    }
}
