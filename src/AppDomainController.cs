/*
 * Tracks, for each app key in the settings' app-domain table, whether a linked app is installed,
 * and opens that app or its store page when asked. DoAwake fills a cache of installed flags for
 * every key. AppIsInstalled reads that cache and can recheck first. RefreshAppLinks rechecks every
 * key and broadcasts "mg_adChangeStateAppLink" with the key and its new state when a flag changes.
 * A refresh runs 7 seconds after Start and, if settings enable it, 3 seconds after each resume.
 * GoAppLink and CheckAppLink try link entries in the same order: Freemium, then Full with Lite as
 * a fallback, then Lite.
 */
using System.Collections.Generic;
using UnityEngine;

public class AppDomainController : GlobalSingletonBehaviour<AppDomainController>
{
    /// <summary>
    /// App-domain settings keyed by app key, taken from AppSettings in DoAwake and only read
    /// afterwards.
    /// </summary>
    private Dictionary<string, AppSettings.AppDomainSettings> _appDomains;
    /// <summary>
    /// Cached installed flag per app key. CheckAppLink and GoAppLink both write it, and both bail
    /// out on keys missing from _appDomains, so its keys stay those seeded in DoAwake.
    /// </summary>
    private Dictionary<string, bool> _appLinkLocal;
    /// <summary>
    /// Copied once from settings in DoAwake; when false, resuming the app does not schedule a
    /// refresh.
    /// </summary>
    private bool _refreshStatus;

    /// <summary>
    /// Keys that were never cached give false. With forceCheck the cache is updated first, so the
    /// answer reflects the current install state rather than the last refresh.
    /// </summary>
    public bool AppIsInstalled(string appKey, bool forceCheck = false)
    {
        if(forceCheck) { CheckAppLink(appKey); }

        if(_appLinkLocal.ContainsKey(appKey))
        { return _appLinkLocal[appKey]; }
        else
        { return false; }
    }

    public void RefreshAppLinks()
    {
        // Loops over a copy of the keys, so the assignments CheckAppLink makes into the dictionary
        // do not run against an enumerator over its live key collection.
        foreach (var key in new List<string>(_appLinkLocal.Keys))
        {
            bool oldState = _appLinkLocal[key];
            CheckAppLink(key);

            // Broadcasts only on a real change, and only when someone has subscribed to the event,
            // which the eventTable lookup checks.
            if (oldState != _appLinkLocal[key] && Messenger.eventTable.ContainsKey("mg_adChangeStateAppLink"))
            { Messenger.Broadcast<string, bool>("mg_adChangeStateAppLink", key, _appLinkLocal[key]); }
        }
    }

    /// <summary>
    /// Returns true when a Freemium or Full entry decided the action. A key with only a Lite entry
    /// still opens the app or its store page but returns false, as does an empty or unknown key or
    /// one with none of the three entries.
    /// </summary>
    public bool GoAppLink(string appKey)
    {
        if(string.IsNullOrEmpty(appKey)) { return false; }
        if(!_appDomains.ContainsKey(appKey)) { return false; }

        AppSettings.AppDomainSettings appDomain = _appDomains[appKey];
        Dictionary<MageAppType, AppSettings.AppLinkSettings> linkSet = appDomain.appLinks;

        string appId;
        string fullAppId;
        string appUri;
        if (linkSet.ContainsKey(MageAppType.Freemium))
        {
            // Go to freemium
            appId = linkSet[MageAppType.Freemium].appId;
            // The installed check uses a local URI built from the app id, while the store call
            // takes the bare id.
            appUri = MgCommonUtils.GetAppLocalUri(appId);
            if (SysUtilsProxy.AppIsInstalled(appUri))
            
            { 
                // The cache is updated here without any broadcast, so listeners only learn of this
                // state at the next RefreshAppLinks if it differs by then.
                _appLinkLocal[appKey] = true;
                SysUtilsProxy.OpenApp(appUri, true); 
            }
            else
            { 
                _appLinkLocal[appKey] = false;
                MgCommonUtils.GetAppInStore(appId); 
            }
            return true;
        }

        if (linkSet.ContainsKey(MageAppType.Full))
        {
            // Goto Full or Lite
            appId = linkSet[MageAppType.Full].appId;
            appUri = MgCommonUtils.GetAppLocalUri(appId);
            if (SysUtilsProxy.AppIsInstalled(appUri))
            {
                _appLinkLocal[appKey] = true;
                SysUtilsProxy.OpenApp(appUri, true);
            }
            else if (linkSet.ContainsKey(MageAppType.Lite))
            {
                // The Full id is kept so the store fallback below can still point at the Full
                // listing.
                fullAppId = appId;
                appId = linkSet[MageAppType.Lite].appId;
                appUri = MgCommonUtils.GetAppLocalUri(appId);
                if (SysUtilsProxy.AppIsInstalled(appUri))
                { 
                    _appLinkLocal[appKey] = true;
                    SysUtilsProxy.OpenApp(appUri, true);
                }
                else
                { 
                    _appLinkLocal[appKey] = false;
                    // When neither Full nor Lite is installed, the store page follows the running
                    // build's own type. A Full build opens the Full listing; any other type opens
                    // the Lite one.
                    if (AppSettings.instance.appInfo.activeAppType == MageAppType.Full)
                    { MgCommonUtils.GetAppInStore(fullAppId); }
                    else
                    { MgCommonUtils.GetAppInStore(appId); }
                }
            }
            else
            { 
                _appLinkLocal[appKey] = false;
                MgCommonUtils.GetAppInStore(appId); 
            }
            return true;
        }

        if (linkSet.ContainsKey(MageAppType.Lite))
        {
            // Go lite
            appId = linkSet[MageAppType.Lite].appId;
            appUri = MgCommonUtils.GetAppLocalUri(appId);
            if (SysUtilsProxy.AppIsInstalled(appUri))
            { 
                _appLinkLocal[appKey] = true;
                SysUtilsProxy.OpenApp(appUri, true); 
            }
            else
            { 
                _appLinkLocal[appKey] = false;
                MgCommonUtils.GetAppInStore(appId); 
            }
        }

        return false;
    }

    /// <summary>
    /// Uses the same entry order as GoAppLink but only writes the cache. Its return value follows
    /// the same rule as GoAppLink's, and the callers in this class ignore it.
    /// </summary>
    private bool CheckAppLink(string appKey)
    {
        if (string.IsNullOrEmpty(appKey)) { return false; }
        if (!_appDomains.ContainsKey(appKey)) { return false; }

        AppSettings.AppDomainSettings appDomain = _appDomains[appKey];
        Dictionary<MageAppType, AppSettings.AppLinkSettings> linkSet = appDomain.appLinks;

        string appId = string.Empty;
        string appUri;
        if (linkSet.ContainsKey(MageAppType.Freemium))
        {
            // Go to freemium
            appId = linkSet[MageAppType.Freemium].appId;
            appUri = MgCommonUtils.GetAppLocalUri(appId);
            // A Freemium entry alone decides the state; Full and Lite entries for the same key are
            // not checked.
            _appLinkLocal[appKey] = SysUtilsProxy.AppIsInstalled(appUri);
            return true;
        }

        if (linkSet.ContainsKey(MageAppType.Full))
        {
            // Goto Full or Lite
            appId = linkSet[MageAppType.Full].appId;
            appUri = MgCommonUtils.GetAppLocalUri(appId);
            // Either install counts. For example, Full missing and Lite installed gives true.
            if (SysUtilsProxy.AppIsInstalled(appUri))
            { _appLinkLocal[appKey] = true; }
            else if (linkSet.ContainsKey(MageAppType.Lite))
            {
                appId = linkSet[MageAppType.Lite].appId;
                appUri = MgCommonUtils.GetAppLocalUri(appId);
                _appLinkLocal[appKey] = SysUtilsProxy.AppIsInstalled(appUri);
            }
            else
            { _appLinkLocal[appKey] = false; }
            return true;
        }

        if (linkSet.ContainsKey(MageAppType.Lite))
        {
            // Go lite
            appId = linkSet[MageAppType.Lite].appId;
            appUri = MgCommonUtils.GetAppLocalUri(appId);
            _appLinkLocal[appKey] = SysUtilsProxy.AppIsInstalled(appUri);
        }

        return false;
    }

    #region GlobalSingletonBehaviour
    protected override void DoAwake()
    {
        base.DoAwake();
        // Must run before the loop, because CheckAppLink reads _appDomains and writes into
        // _appLinkLocal.
        _appDomains = AppSettings.instance.appDomain;
        _appLinkLocal = new Dictionary<string, bool>();
        _refreshStatus = AppSettings.instance.refreshAppLinksInResume;
        foreach (var key in _appDomains.Keys)
        { 
            // Each key is seeded with false before its check, so it exists even when CheckAppLink
            // leaves it unwritten, such as a key with no recognized link entry.
            _appLinkLocal.Add(key, false);
            CheckAppLink(key);
        }
    }
    #endregion

    private void Start()
    {
        // Delayed by 7 seconds; only listeners registered by then receive the broadcasts.
        MgCoroutineHelper.WaitThenCallback(7, () => RefreshAppLinks());
    }

    private void OnApplicationPause(bool pauseStatus)
    {
        // Acts only on resume, when pauseStatus is false. For example, after the user installs the
        // app from its store page and comes back, the refresh 3 seconds later flips the key to
        // true and broadcasts it.
        if(pauseStatus || !_refreshStatus) { return; }
        MgCoroutineHelper.WaitThenCallback(3, () => RefreshAppLinks());
    }
}
