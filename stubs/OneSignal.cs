// Stand-in for the OneSignal push SDK and its service: Init, the two switches that the app sets,
// and OpenNotification (not a OneSignal API), through which the player hands over a notification
// that the user opened.
using System.Collections.Generic;
using UnityEngine;

public static class OneSignal
{
    public delegate void NotificationReceived(string message, Dictionary<string, object> additionalData, bool isActive);

    private static NotificationReceived _handler;
    private static bool _inAppAlerts;
    private static bool _notificationsWhenActive;

    public static void Init(string appId, string googleProjectNumber, NotificationReceived handler)
    {
        _handler = handler;
        Debug.Log("OneSignal: app " + appId + " registered, sender " + googleProjectNumber);
    }

    public static void EnableInAppAlertNotification(bool enable)
    {
        _inAppAlerts = enable;
    }

    public static void EnableNotificationsWhenActive(bool enable)
    {
        _notificationsWhenActive = enable;
    }

    /// <summary>
    /// A notification that the user opened, while the app was active or not. Nothing reaches a
    /// handler before Init; while the app is active, only with notifications when active on.
    /// </summary>
    public static void OpenNotification(string message, Dictionary<string, object> additionalData, bool isActive)
    {
        if (_handler == null)
        { return; }
        if (isActive && _inAppAlerts)
        { Debug.Log("OneSignal alert: " + message); }
        if (isActive && !_notificationsWhenActive)
        { return; }
        _handler(message, additionalData, isActive);
    }
}
