/*
 * Starts OneSignal push notifications when settings enable push with an app id, and turns each
 * opened notification into a Messenger broadcast. With push off or no app id, the controller
 * releases itself after 7 seconds.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class AppPushController : GlobalSingletonBehaviour<AppPushController>
{
    // Gets called when the player opens the notification.
    private static void HandleNotification(string message, Dictionary<string, object> additionalData, bool isActive)
    { 
        // OneSignal calls this static handler; it forwards to the live singleton and drops the
        // notification if there is none.
        if(_instance != null)
        { _instance.DoNotification(message, additionalData, isActive); }
    }

    protected void DoNotification(string message, Dictionary<string, object> additionalData, bool isActive)
    {
        // Broadcasts only when something has subscribed to the notification event.
        if (Messenger.eventTable.ContainsKey(AppState.EventTypes.pnsNotification))
        {
            Messenger.Broadcast<string, Dictionary<string, object>, bool>(AppState.EventTypes.pnsNotification, message, additionalData, isActive);
        }
    }

    private void Shutdown()
    {
        Release(false);
    }

    private void Start()
    {
        AppSettings.PNSSettings pns = AppSettings.instance.PNS;
        if (pns.enabled && !string.IsNullOrEmpty(pns.appId))
        {
            OneSignal.Init(pns.appId, pns.googleProjectNumber, HandleNotification);
            OneSignal.EnableInAppAlertNotification(false);
            OneSignal.EnableNotificationsWhenActive(true);
        }
        else
        { Invoke("Shutdown", 7); }
    }
}
