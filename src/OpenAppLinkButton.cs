/*
 * A button that shows one of two objects depending on whether the app for appKey is installed, and
 * on tap opens it or its store page through AppDomainController. It gets the installed state from
 * the controller at start, from "mg_adChangeStateAppLink" broadcasts when subscribed, and from a
 * forced recheck on each tap. A parental gate is required only for store links in a Full build.
 */
using System;
using FullInspector;
using UnityEngine;

/// <summary>
/// Расширение ButtonWidget для поддержки открытия AppLink с учетом установки приложения 
/// </summary>
public class OpenAppLinkButton : ButtonWidget
{
    #region Inspector
    [InspectorMargin(16)]
    [InspectorCategory("Action")]
    public string appKey;

    [InspectorCategory("Action")]
    [InspectorTooltip("Сделать актиным GameObject, когда AppLink локальная(приложение установленно)")]
    public GameObject localAppLink;

    [InspectorCategory("Action")]
    [InspectorTooltip("Сделать актиным GameObject, когда AppLink магазтна(приложение не установленно)")]
    public GameObject storeAppLink;

    [InspectorMargin(16)]
    [InspectorCategory("Action")]
    [InspectorTooltip("Если false то позволяет блокировать обработку Touch через AppState.Instance.lockWidgets")]
    public bool ignoreLockWidget = false;
    #endregion

    /// <summary>
    /// The running build's app type, read in DoAwake; the AppIsInstalled setter uses it to decide
    /// the parental gate.
    /// </summary>
    private MageAppType _appType;
    private bool _appIsInstalled = false;

    /// <summary>
    /// Setter only: it toggles the two objects and recomputes the gate. For example, a Full build
    /// with the app missing gives true &amp;&amp; true, so the gate is on; a Lite build or an
    /// installed app leaves it off.
    /// </summary>
    protected bool AppIsInstalled
    {
        set
        {
            _appIsInstalled = value;
            if (localAppLink != null)
            { localAppLink.SetActive(_appIsInstalled); }
            if (storeAppLink != null)
            { storeAppLink.SetActive(!_appIsInstalled); }
            widgetSettings.parentalGate = !_appIsInstalled;
            widgetSettings.parentalGate &= (_appType == MageAppType.Full);
        }
    }

    [InspectorCategory("Action")]
    public bool addListenerRefreshAppLink = true;
    
    #region Base class implementation  
    private void OnRefreshAppLink(string a_appKey, bool isInstalled)
    {
        // Broadcasts carry every key, so only the one matching this button's appKey is applied.
        if(appKey == a_appKey) { AppIsInstalled = isInstalled; }
    }

    protected override void DoAwake()
    {
        _appType = AppSettings.instance.appInfo.activeAppType;
        // DoDestroy removes the listener under the same flag, so the flag decides both subscribing
        // and unsubscribing.
        if(addListenerRefreshAppLink) 
        { Messenger.AddListener<string, bool>("mg_adChangeStateAppLink", OnRefreshAppLink); }
    }

    protected override void DoStart()
    {
        AppIsInstalled = AppDomainController.instance.AppIsInstalled(appKey);
    }

    protected override bool DoBreakTouch()
    {
        // A touch is dropped when widgets are globally locked (unless ignoreLockWidget is set) or
        // when widgetSettings.canExecute is false.
        return (!ignoreLockWidget && AppState.instance.lockWidgets) || !widgetSettings.canExecute;
    }
    
    protected override void DoTouch()
    {
        // A forced recheck runs before the gate is read, so the gate matches the current install
        // state rather than a cached one.
        AppIsInstalled = AppDomainController.instance.AppIsInstalled(appKey, true);
        if (widgetSettings.parentalGate)
        {
            // With the gate on, GoAppLink runs from the callback passed to the gate view, whose
            // argument is unused.
            AppState.instance.parentalGateSvc.CreateUIView((p) => AppDomainController.instance.GoAppLink(appKey));
        }
        else
        { AppDomainController.instance.GoAppLink(appKey); }
    }

    protected override void DoDestroy()
    {
        if(addListenerRefreshAppLink && Messenger.eventTable.ContainsKey("mg_adChangeStateAppLink"))
        { Messenger.RemoveListener<string, bool>("mg_adChangeStateAppLink", OnRefreshAppLink); }
    }

    #endregion
}
