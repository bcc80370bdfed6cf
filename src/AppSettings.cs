/*
 * Holds the application's configuration as a ScriptableObject that is loaded lazily from Resources
 * the first time instance is read. The asset name comes from PrjSettings for the active platform,
 * and if loading throws, an empty in-memory instance is used instead. Most per-product values live
 * in dictionaries keyed by MageAppType, and the getters and setters read or write the entry for
 * appInfo.activeAppType, so changing that one field switches product name, version, short bundle
 * ID, OBB flags and the PNS entry together. Bundle identifiers are built as prefix + "." + short
 * ID. Dictionary properties create default contents on demand, so callers never receive a null
 * dictionary from them.
 */
using FullInspector;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// Конфигурация параметров приложения
/// </summary>
public partial class AppSettings : BaseScriptableObject<FullInspector.FullSerializerSerializer>
{
    const string appConfigFolderPath = "Assets/AppConfig/";  //путь к папке с файлами настроек (AppConfig)
    #region member

    /// <summary>
    /// Base asset name; PrjSettings.GetAssetNameToActivePlatform decorates it for the active
    /// platform to produce assetFullName, which is the name loaded from Resources.
    /// </summary>
    const string assetName = "AppSettings";
    /// <summary>
    /// Folder inside Resources passed to MgUnityHelper.CreateFromResources together with
    /// assetFullName and the ".asset" extension.
    /// </summary>
    const string subPath = "Settings/"; // Resources
    /// <summary>
    /// Anchored pattern that accepts a whole string made only of digits and dots: "1.2.3" matches,
    /// while "1.2-beta" or " 1.2" does not. AppInformation.GetVersion uses it as a gate before
    /// parsing.
    /// </summary>
    const string bundleVersionPattern = @"^([\d\.]+)$";
    /// <summary>
    /// Cached singleton, filled on the first read of instance and reused by every later read.
    /// </summary>
    static AppSettings _instance = null;
    /// <summary>
    /// Filled on the first read of usingInputMT. After that, the property keeps reading from this
    /// same object rather than asking PrjSettings again.
    /// </summary>
    PrjSettings.PrjPlatformSettings _prjActivePlatformSettings = null;

    #endregion

    #region property

    private static string assetNamePrefix
    {
        get
        {
            // Passes an empty base name, so the result contains only the platform-specific
            // decoration that PrjSettings adds.
            return PrjSettings.GetAssetNameToActivePlatform(string.Empty);
        }
    }
    /// <summary>
    /// Also asset file name
    /// </summary>
    public static string assetFullName
    {
        get
        {
            // Used as the file name to load. It is evaluated on each read, so it follows whatever
            // platform PrjSettings reports as active at that moment.
            return PrjSettings.GetAssetNameToActivePlatform(assetName);
        }
    }
    [Obsolete("use AppSettings.instance")]
    public static AppSettings Instance
    {
        get { return AppSettings.instance; }
    }
    public static AppSettings instance
    {
        get
        {
            // Any exception from loading is swallowed, and the catch block supplies a fresh
            // instance with field defaults in place of the asset.
            try
            {
                // The asset is loaded only while the cache compares equal to null. Because of
                // UnityEngine.Object's overloaded equality, a destroyed instance also counts as
                // null and triggers a reload.
                if (_instance == null)
                {
                    _instance = MgUnityHelper.CreateFromResources<AppSettings>(subPath, assetFullName, ".asset");
                }
            }
            catch
            {
                // The fallback is stored in _instance. Later reads therefore reuse this empty
                // instance and do not retry loading the asset.
                _instance = ScriptableObject.CreateInstance<AppSettings>();
            }

            return _instance;
        }
    }
    [InspectorCategory("ACS")]
    [InspectorOrder(20), InspectorHeader("Push Notification Service (PNS)"), InspectorKeyWidth(0.1f)]
    [InspectorMargin(20)]
    [ShowInInspector]
    public Dictionary<MageAppType, PNSSettings> PNSList
    {
        get
        {
            // On first use, seeds one empty PNSSettings for each of Freemium, Full and Lite, so
            // the inspector shows all three app types.
            if (_PNSList == null)
            {
                _PNSList = new Dictionary<MageAppType, PNSSettings>()
                    {
                        {MageAppType.Freemium, new PNSSettings()},
                        {MageAppType.Full, new PNSSettings()},
                        {MageAppType.Lite, new PNSSettings()},
                    };
            }
            return _PNSList;
        }
        set
        {
            // Assigning null does not clear the dictionary. It keeps the current one, or seeds the
            // three defaults when there is none, so the backing field never stays null through
            // this setter.
            if (value == null)
            {
                if (_PNSList == null)
                {
                    _PNSList = new Dictionary<MageAppType, PNSSettings>()
                    {
                        {MageAppType.Freemium, new PNSSettings()},
                        {MageAppType.Full, new PNSSettings()},
                        {MageAppType.Lite, new PNSSettings()},
                    };
                }
            }
            else
            {
                _PNSList = value;
            }
        }
    }
    /// <summary>
    /// Serialized storage behind PNSList. InspectorHidePrimary hides it so the inspector edits it
    /// only through the property.
    /// </summary>
    [SerializeField]
    [InspectorHidePrimary, InspectorKeyWidth(0.1f)]
    Dictionary<MageAppType, PNSSettings> _PNSList = null;
    /// <summary>
    /// настройки сервиса PNS в активной версии приложения
    /// </summary>
    public PNSSettings PNS
    {
        get
        {
            // Uses the same three-entry seeding as PNSList, so PNS also works when the serialized
            // dictionary was null.
            if (_PNSList == null)
            {
                _PNSList = new Dictionary<MageAppType, PNSSettings>()
                {
                    {MageAppType.Freemium, new PNSSettings()},
                    {MageAppType.Full, new PNSSettings()},
                    {MageAppType.Lite, new PNSSettings()},
                };
            }

            // Reads the active type through appInfo, so appInfo must be non-null here or this line
            // throws NullReferenceException.
            MageAppType activeType = this.appInfo.activeAppType;

            // A dictionary deserialized without the active type (for example, one holding only
            // Full and Lite while Freemium is active) gains a new empty entry here. The returned
            // object is the stored one, so edits to it persist.
            if (!_PNSList.ContainsKey(activeType))
            {
                _PNSList.Add(activeType, new PNSSettings());
            }
            return _PNSList[activeType];
        }
    }
    /// <summary>
    /// Обновление статуса AppLinks при возврате в активное состояние
    /// </summary>
    [InspectorCategory("ACS")]
    [InspectorOrder(20.2)]
    [ShowInInspector]
    [InspectorTooltip("При выходе из фона обновлять статус AppLinks")]
    public bool refreshAppLinksInResume = true;
    /// <summary>
    /// AppLinks для AppDomain активной платформы исполнения:
    /// </summary>
    [InspectorKeyWidth(0.1f)]
    [InspectorCategory("ACS")]
    [InspectorMargin(20), InspectorOrder(20.1), InspectorHeader("AppLinks для AppDomain активной платформы исполнения")]
    [ShowInInspector]
    public Dictionary<string, AppDomainSettings> appDomain
    {
        get
        {
            if (_appDomains == null)
            {
                // Unlike PNSList, this dictionary starts empty: domain keys are free-form strings,
                // so there are no defaults to seed.
                _appDomains = new Dictionary<string, AppDomainSettings>();
            }
            return _appDomains;
        }
        set
        {
            // Same null rule as PNSList: null keeps the existing dictionary, or creates an empty
            // one if none exists.
            if (value == null)
            {
                if (_appDomains == null)
                {
                    _appDomains = new Dictionary<string, AppDomainSettings>();
                }
            }
            else
            {
                _appDomains = value;
            }
        }
    }
    /// <summary>
    /// Serialized storage behind appDomain, hidden in favour of the property.
    /// </summary>
    [SerializeField]
    [InspectorHidePrimary, InspectorKeyWidth(0.1f)]
    Dictionary<string, AppDomainSettings> _appDomains = null;
    #endregion

    #region DLC, CP, IAP and Scene params

    /// <summary>
    /// DLC параметры
    /// </summary>
    [InspectorOrder(10)]
    [InspectorCategory("DLC")]
    [InspectorHeader("Параметры загружаемого контента (DLC)")]
    [InspectorMargin(20)]
    [ShowInInspector]
    public DLCSettings DLC;

    /// <summary>
    /// Cross-promotion параметры
    /// </summary>
    [InspectorOrder(10.1)]
    [InspectorCategory("DLC")]
    [InspectorHeader("Параметры конфигурации cross-promotion (CP)")]
    [InspectorMargin(20)]
    [ShowInInspector]
    public CPSettings CP;

    /// <summary>
    /// InApp параметры
    /// </summary>
    [InspectorOrder(25)]
    [InspectorCategory("IAP")]
    [InspectorHeader("Параметры конфигурации InApp")]
    [InspectorMargin(20)]
    [ShowInInspector]
    public IAPSettings IAP;

    /// <summary>
    /// Параметры сцен
    /// </summary>
    [InspectorOrder(50)]
    [InspectorCategory("Scene")]
    [InspectorHeader("Конфигурация сцен")]
    [InspectorTooltip("Параметры конфигурации сцен")]
    [InspectorMargin(20), InspectorDivider]
    [ShowInInspector]
    public SceneSettings Scene;

    #endregion

    #region UI params

    /// <summary>
    /// UI параметры
    /// </summary>
    [InspectorOrder(30)]
    [InspectorCategory("UI")]
    [InspectorHeader("Параметры UI: язык, Resources, UIView")]
    [InspectorMargin(20)]
    [ShowInInspector]
    public UISettings UI;

    #endregion

    #region Effect params

    /// <summary>
    /// Effect параметры
    /// </summary>
    [InspectorOrder(30.1)]
    [InspectorCategory("UI")]
    [InspectorHeader("Параметры Effects: fading")]
    [InspectorMargin(20)]
    [ShowInInspector]
    public EffectSettings Effect;

    #endregion
    /// <summary>
    /// Central per-product data. PNS reads activeAppType from it, so it must be assigned (normally
    /// by deserialization) before PNS is used.
    /// </summary>
    [InspectorOrder(1)]
    [InspectorCategory("Main")]
    [InspectorHeader("Параметры Application")]
    [InspectorMargin(16)]
    [ShowInInspector]
    public AppInformation appInfo;
    #region Stuff

    /// <summary>
    /// Is multi-touch supported?
    /// </summary>
    [InspectorCategory("Main")]
    [InspectorHeader("Multi Touch")]
    [InspectorMargin(12), InspectorOrder(48), InspectorDivider]
    [InspectorTooltip("для поддержки проектов без мультитач")]
    [ShowInInspector]
    public bool usingInputMT
    {
        get
        {
            if (_prjActivePlatformSettings == null)
            {
                // The first read fetches the active platform settings from PrjSettings and caches
                // them in _prjActivePlatformSettings.
                _prjActivePlatformSettings = PrjSettings.instance.settings.activePlatformSettings;
            }
            return _prjActivePlatformSettings.usingInputMT;
        }
    }
    /// <summary>
    /// Current Runtime Platform in Play Mode
    /// </summary>
    [InspectorCategory("Main")]
    [InspectorCategory("DLC")]
    [InspectorCategory("ACS")]
    [InspectorHeader("Active Runtime Platform")]
    [InspectorMargin(12), InspectorOrder(49), InspectorDivider]
    [ShowInInspector]
    public RuntimePlatform activePlatform
    {
        get
        {
            // Unlike usingInputMT, this is read from PrjSettings on every call, so it always
            // reflects the current active platform.
            return PrjSettings.instance.settings.activeRuntimePlatform;
        }
    }

    #endregion

    #region Nested classes: Application, Scene(LoadLevel) and UI settings
    /// <summary>
    /// Информация о приложении
    /// </summary>
    [Serializable]
    public class AppInformation : BaseObject
    {
        /// <summary>
        /// Initial value for _prefixBundleId, the first part of every bundle identifier built
        /// below.
        /// </summary>
        private const string defaultPrefixBundleId = "com.examplekids";
        private const string defaultCompanyName = "Example Kids Ltd.";
        /// <summary>
        /// Fallback value for productName and for the short bundle ID lookups when no entry exists
        /// for the requested app type.
        /// </summary>
        private const string defaultProductName = "dummy";

        /// <summary>
        /// Selects a group of app-config assets for GetAppConfigUriPath.
        /// </summary>
        enum AppConfigAssetsGroup
        {
            None,
            Icons,
            SplashImage,
            Manifest
        }
        string GetAppConfigUriPath(AppConfigAssetsGroup assetsGroup, bool commonConfig = false, string subPath = null)
        {
            // Returns an empty string whatever the group, flag or subPath passed in.
            return string.Empty;
        }
        /// <summary>
        /// Имя компании
        /// </summary>
        [InspectorOrder(1.1)]
        [ShowInInspector]
        public string companyName
        {
            get
            {
                // Fixed constant. There is no setter and no per-app-type storage.
                return defaultCompanyName;
            }
        }
        /// <summary>
        /// Product names per app type. The productName property reads and writes only the entry for
        /// _activeAppType.
        /// </summary>
        [InspectorOrder(1.1), SerializeField, InspectorHidePrimary]
        Dictionary<MageAppType, string> _productNames = null;
        /// <summary>
        /// Имя продукта (приложения)
        /// </summary>
        [InspectorOrder(1.11)]
        [ShowInInspector]
        public string productName
        {
            get
            {
                if (_productNames == null)
                {
                    _productNames = new Dictionary<MageAppType, string>();
                }
                // Creates the dictionary if needed, then looks up the active type, passing
                // defaultProductName as the fallback value.
                return _productNames.SafeGet(_activeAppType, defaultProductName);
            }
            set
            {
                if (_productNames == null)
                {
                    _productNames = new Dictionary<MageAppType, string>();
                }
                // Writes only under the active type. To set another product's name, switch
                // activeAppType first.
                _productNames.SafeSet(_activeAppType, value);
            }
        }

        /// <summary>
        /// Key for every per-app-type dictionary in this class and for AppSettings.PNS. The default
        /// is Full.
        /// </summary>
        [SerializeField, InspectorOrder(1.2), InspectorHidePrimary]
        MageAppType _activeAppType = MageAppType.Full;
        /// <summary>
        /// Тип активного приложения
        /// </summary>
        [InspectorOrder(1.21)]
        [ShowInInspector]
        [InspectorMargin(12)]
        public MageAppType activeAppType
        {
            get
            {
                return _activeAppType;
            }
            set
            {
                // No validation. Assigning a new type immediately changes what productName,
                // bundleVersion, shortBundleId, bundleIdentifier, appId, splitBinary and
                // usePatchOBB return.
                _activeAppType = value;
            }
        }
        [Obsolete("use property activeAppType"), InspectorHidePrimary]
        public MageAppType ActiveAppType
        {
            get
            {
                return _activeAppType;
            }
        }
        public string activeAppTypeStr
        {
            get
            {
                // Enum.GetName returns null for a value that is not a defined MageAppType member,
                // such as one cast from an out-of-range int.
                return Enum.GetName(typeof(MageAppType), _activeAppType);
            }
        }
        [Obsolete("use property activeAppTypeStr")]
        public string ActiveAppTypeStr
        {
            get
            {
                return Enum.GetName(typeof(MageAppType), _activeAppType);
            }
        }

        /// <summary>
        /// Version strings per app type, stored exactly as given to UpdateBuildVersion.
        /// </summary>
        [SerializeField]
        [InspectorOrder(1.3), InspectorHidePrimary]
        Dictionary<MageAppType, string> _bundleVersions = null;

        /// <summary>
        /// Turns a version string into a four-part Version, defaulting to 1.0.0.1. Missing parts,
        /// which System.Version reports as -1, become 0 (or 1 for major), so "2.5" gives 2.5.0.0.
        /// </summary>
        Version GetVersion(string ver)
        {
            Version result = new Version(1, 0, 0, 1);

            if (Regex.IsMatch(ver, bundleVersionPattern))
            {
                Match m = Regex.Match(ver, bundleVersionPattern);
                // Version's constructor throws for a string with a single component such as "7",
                // for more than four parts, for empty parts such as "1..2", or for numbers that
                // overflow int. The catch then leaves the default 1.0.0.1.
                try
                {
                    // Group 0 is the whole match. Because the pattern is anchored, this is the
                    // entire input string.
                    Version oldVer = new Version(m.Groups[0].Value);
                    int major = oldVer.Major < 0 ? 1 : oldVer.Major;
                    int minor = oldVer.Minor < 0 ? 0 : oldVer.Minor;
                    int build = oldVer.Build < 0 ? 0 : oldVer.Build;
                    int revision = oldVer.Revision < 0 ? 0 : oldVer.Revision;
                    result = new Version(major, minor, build, revision);
                }
                catch
                {
                }
            }
            return result;
        }

        int GetBundleCode(Version version)
        {
            return 1000 * (1000 * version.Major + 100 * version.Minor + version.Build) + version.Revision;
        }

        /// <summary>
        /// Версия приложения
        /// </summary>
        [InspectorOrder(1.31)]
        [ShowInInspector]
        public string bundleVersion
        {
            get
            {
                if (_bundleVersions == null)
                {
                    _bundleVersions = new Dictionary<MageAppType, string>();
                }
                return _bundleVersions.SafeGet(_activeAppType, "1.0.0.0");
            }
            // Private setter; outside code changes versions through UpdateBuildVersion.
            private set
            {
                if (_bundleVersions == null)
                {
                    _bundleVersions = new Dictionary<MageAppType, string>();
                }
                // Stores the raw string under the active type; the parsed form is not kept.
                _bundleVersions.SafeSet(_activeAppType, value);
                var ver = GetVersion(value);
            }
        }
        /// <summary>
        /// Stores the string for the current activeAppType only, so switch activeAppType first to
        /// update another product's version. The format is not checked here: any string is kept and
        /// later returned by bundleVersion.
        /// </summary>
        public void UpdateBuildVersion(string newVersion, bool updatePlayerSetings = true)
        {
            bundleVersion = newVersion;
        }

        [SerializeField, InspectorOrder(2.1), InspectorHidePrimary]
        MageAppCategory _productCategory;
        /// <summary>
        /// Категория приложения
        /// </summary>
        [InspectorOrder(2.11)]
        [ShowInInspector]
        [InspectorDivider, InspectorMargin(12)]
        public MageAppCategory productCategory
        {
            get
            {
                // Returns the serialized category. The setter is private, so this value normally
                // changes only through serialized data or the inspector.
                return _productCategory;
            }
            private set
            {
                _productCategory = value;
            }
        }

        #region App Ops

        [SerializeField, InspectorOrder(3.1), InspectorHidePrimary]
        Dictionary<MageAppType, string> _appIds = null;
        /// <summary>
        /// App ID приложения
        /// </summary>
        [InspectorOrder(3.11)]
        [ShowInInspector, InspectorIndent]
        [InspectorHeader("Application ID:"), InspectorDivider, InspectorMargin(12)]
        [InspectorTooltip("App ID приложения используется при поиске в AppStore, etc.")]
        public string appId
        {
            get
            {
                // Derived entirely from bundleIdentifier. With prefix "com.a" and short ID "game"
                // for the active type, this returns "com.a.game".
                return bundleIdentifier;
            }
            private set
            {
            }
        }
        /// <summary>
        /// Application URL Scheme
        /// </summary>
        public string appUrlScheme
        {
            get
            {
                // Equals appId, so the URL scheme follows the same prefix + short ID rule.
                return appId;
            }
        }

        /// <summary>
        /// App ID полной версии приложения
        /// </summary>
        [InspectorOrder(3.2)]
        [ShowInInspector]
        [InspectorIndent, InspectorMargin(12)]
        [InspectorTooltip("Используется в Lite версии: GetFullVersion, etc.!")]
        [InspectorComment(CommentType.Warning, "App ID полной версии приложения!")]
        public string fullVersionAppId
        {
            get
            {
                // Freemium is treated as its own full version. Any other active type, including
                // Lite, gets the Full product's identifier.
                return (activeAppType == MageAppType.Freemium) ? GetBundleIdentifier(MageAppType.Freemium) : GetBundleIdentifier(MageAppType.Full);
            }
            private set
            {
            }
        }
        /// <summary>
        /// Идентификатор бандла лайт версии приложения во внешнем сервисе 
        /// (appstore, google, windows, etc.).
        /// </summary>
        [InspectorOrder(3.21)]
        [InspectorIndent]
        [ShowInInspector]
        [InspectorMargin(12)]
        [InspectorComment(CommentType.Warning, "App ID лайт версии приложения!")]
        public string liteVersionAppId
        {
            get
            {
                // Mirrors fullVersionAppId: Freemium returns its own identifier, and every other
                // type returns Lite's.
                return (activeAppType == MageAppType.Freemium) ? GetBundleIdentifier(MageAppType.Freemium) : GetBundleIdentifier(MageAppType.Lite);
            }
            private set
            {
            }
        }
        /// <summary>
        /// Ссылка на полную версию приложения в магазине Google
        /// </summary>
        /// <returns></returns>
        public string GetFullVersionUri()
        {
            // Always uses the Full entry, even when Freemium is active, which differs from
            // fullVersionAppId. A missing Full short ID yields the prefix + ".*" form from
            // GetBundleIdentifier.
            return "market://details?id=" + GetBundleIdentifier(MageAppType.Full);
        }
        /// <summary>
        /// Возвращает ссылку на приложение в магазине.
        /// </summary>
        /// <param name="appId">Идентификатор бандла. Задается для перекрестного поиска полных и лайт версий.</param>
        /// <returns></returns>
        public string GetUriInStore(string appId = null)
        {
            // Null or empty falls back to this app's own id.
            if (string.IsNullOrEmpty(appId))
            {
                appId = this.appId;
            }
            // An explicit argument is appended unchanged, so passing another product's bundle ID
            // gives that product's store link.
            return "market://details?id=" + appId;
        }
        /// <summary>
        /// Applicaton URL Scheme. SearApp ID полной версии. URI приложения в платформе исполнениия игры.
        /// </summary>
        [NotSerialized]
        public string fullVersionAppUrlScheme
        {
            get
            {
                // The value is computed once, from fullVersionAppId, and then cached. Later
                // changes to activeAppType or to short IDs do not change what this returns for the
                // same object.
                if (string.IsNullOrEmpty(_fullVersionAppUrlScheme))
                {
                    _fullVersionAppUrlScheme = fullVersionAppId;
                }
                return _fullVersionAppUrlScheme;
            }
        }
        /// <summary>
        /// Not serialized, so it starts empty after every load and is recomputed on the first read.
        /// </summary>
        [NonSerialized]
        string _fullVersionAppUrlScheme = string.Empty;
        /// <summary>
        /// Applicaton URL Scheme. Searcb App ID полной версии.
        /// </summary>
        /// <returns></returns>
        public string GetFullVersionAppUrl()
        {
            // Returns the cached URL scheme described above.
            return fullVersionAppUrlScheme;
        }
        public string GetAppsDevUri()
        {
            // Returns a fixed constant and is not configurable per asset.
            return "http://kids.example/";
        }

        /// <summary>
        /// Short bundle IDs per app type. This is the single source for bundleIdentifier,
        /// GetBundleIdentifier, the full/lite short ID properties and IsCurrentAppProduct.
        /// </summary>
        [SerializeField]
        [InspectorOrder(3.3), InspectorHidePrimary]
        Dictionary<MageAppType, string> _shortBundleIds = null;

        /// <summary>
        /// Идентификатор бандла активного приложения
        /// </summary>
        [InspectorOrder(3.31)]
        [ShowInInspector]
        [InspectorDivider, InspectorMargin(8)]
        public string shortBundleId
        {
            get
            {
                if (_shortBundleIds == null)
                {
                    _shortBundleIds = new Dictionary<MageAppType, string>();
                }
                // Falls back to defaultProductName. As a result, bundleIdentifier takes its ".*"
                // branch only when the stored entry itself is null or empty.
                return _shortBundleIds.SafeGet(_activeAppType, defaultProductName);
            }
            private set
            {
                if (_shortBundleIds == null)
                {
                    _shortBundleIds = new Dictionary<MageAppType, string>();
                }
                _shortBundleIds.SafeSet(_activeAppType, value);
            }
        }
        /// <summary>
        /// Идентификатор короткого бандла полной версии приложения
        /// </summary>
        public string fullVersionShortBundleId
        {
            get
            {
                if (_shortBundleIds == null)
                {
                    _shortBundleIds = new Dictionary<MageAppType, string>();
                }

                // Freemium counts as its own full version, matching the rule in fullVersionAppId.
                if (_activeAppType == MageAppType.Freemium)
                {
                    return _shortBundleIds.SafeGet(_activeAppType, defaultProductName);
                }
                else
                {
                    return _shortBundleIds.SafeGet(MageAppType.Full, defaultProductName);
                }
            }
        }
        /// <summary>
        /// Идентификатор короткого бандла лайт версии приложения
        /// </summary>
        public string liteVersionShortBundleId
        {
            get
            {
                if (_shortBundleIds == null)
                {
                    _shortBundleIds = new Dictionary<MageAppType, string>();
                }

                // Always reads the Lite entry, whatever the active type.
                return _shortBundleIds.SafeGet(MageAppType.Lite, defaultProductName);
            }
        }

        /// <summary>
        /// Returns true when the argument equals the stored short ID of any of Lite, Full or
        /// Freemium, checked in that order with ordinal string equality.
        /// </summary>
        public bool IsCurrentAppProduct(string shortBundleId)
        {
            if (_shortBundleIds == null)
            {
                _shortBundleIds = new Dictionary<MageAppType, string>();
            }
            // defaultProductName is passed as the fallback for each lookup, so passing that same
            // name returns true whenever one of these types has no entry.
            var sid = _shortBundleIds.SafeGet(MageAppType.Lite, defaultProductName);
            if (sid == shortBundleId)
            {
                return true;
            }
            sid = _shortBundleIds.SafeGet(MageAppType.Full, defaultProductName);
            if (sid == shortBundleId)
            {
                return true;
            }
            sid = _shortBundleIds.SafeGet(MageAppType.Freemium, defaultProductName);
            if (sid == shortBundleId)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Shared prefix for every app type. Unlike the short IDs, it is a single value, not a
        /// per-type dictionary.
        /// </summary>
        [SerializeField]
        [InspectorOrder(3.35), InspectorHidePrimary]
        string _prefixBundleId = defaultPrefixBundleId;

        /// <summary>
        /// Префикс (имя) идентификатора бандла
        /// </summary>
        [InspectorOrder(3.36)]
        [ShowInInspector]
        public string prefixBundleId
        {
            get { return _prefixBundleId; }
            private set { _prefixBundleId = value; }
        }
        public string GetLowerInvariantPrefixBundleId()
        {
            // The prefix must be non-null; a null serialized value makes ToLowerInvariant throw.
            return _prefixBundleId.ToLowerInvariant();
        }
        /// <summary>
        /// Идентификатор бандла приложения
        /// </summary>
        [InspectorOrder(3.4)]
        [ShowInInspector]
        [InspectorMargin(12), InspectorIndent, InspectorTooltip("!C BundleIdentifier = prefixBundleId + shortBundleId")]
        [InspectorHeader("Application Bundle Identifier:"), InspectorDivider]
        [NotSerialized]
        public string bundleIdentifier
        {
            get
            {
                // Uses the shortBundleId property, which includes the defaultProductName fallback,
                // rather than reading the dictionary directly.
                string shortBundleId = this.shortBundleId;
                if (string.IsNullOrEmpty(shortBundleId))
                {
                    // The wildcard form prefix + ".*" is produced only for a stored null or empty
                    // short ID.
                    shortBundleId = prefixBundleId + ".*";
                }
                else
                {
                    shortBundleId = prefixBundleId + "." + shortBundleId;
                }
                return shortBundleId;
            }
        }
        /// <summary>
        /// Получает идентификатор бандла по типу приложения
        /// </summary>
        /// <param name="appType"></param>
        /// <returns></returns>
        public string GetBundleIdentifier(MageAppType appType)
        {
            // Unlike bundleIdentifier, this lookup uses an empty fallback. A missing entry
            // therefore gives prefix + ".*" instead of prefix + "." + defaultProductName.
            if (_shortBundleIds == null)
            {
                return _prefixBundleId + ".*";
            }
            var scId = _shortBundleIds.SafeGet(appType, string.Empty);
            if (string.IsNullOrEmpty(scId))
            {
                return _prefixBundleId + ".*";
            }
            return _prefixBundleId + "." + scId;
        }
        [NotSerialized]
        public bool isAndroid
        {
            get
            {
                // Constant true, which makes the InspectorShowIf("isAndroid") fields below always
                // visible.
                return true;
            }
        }

        [NotSerialized]
        public bool isAndroidOBB
        {
            get
            {
                // Constant false, so usePatchOBB stays hidden in the inspector.
                return false;
            }
        }
        /// <summary>
        /// Магазин приложений
        /// </summary>
        [InspectorHeader("Android settings")]
        [InspectorOrder(7), InspectorDivider]
        [InspectorMargin(12)]
        [InspectorShowIf("isAndroid")]
        [ShowInInspector]
        [InspectorComment(CommentType.Info, "Магазин распространения:")]
        public MageAppAndroidStore androidStore;

        /// <summary>
        /// Per-app-type flag read by splitBinary and also required by usePatchOBB.
        /// </summary>
        [SerializeField, InspectorHidePrimary]
        Dictionary<MageAppType, bool> _splitBinary = null;
        [SerializeField, InspectorHidePrimary]
        Dictionary<MageAppType, bool> _usePatchOBB = null;

        /// <summary>
        /// Android: использовать Expansion файл (OBB)
        /// </summary>
        [InspectorOrder(7.2), InspectorHeader("APK Expansion")]
        [InspectorMargin(10)]
        [InspectorShowIf("isAndroid")]
        [ShowInInspector]
        public bool splitBinary
        {
            get
            {
                // Seeds false for all three types before the active-type lookup.
                if (_splitBinary == null)
                {
                    _splitBinary = new Dictionary<MageAppType, bool>()
                    {
                        {MageAppType.Full, false},
                        {MageAppType.Lite, false},
                        {MageAppType.Freemium, false},
                    };
                }
                return _splitBinary.SafeGet(_activeAppType, false);
            }
            private set
            {
                if (_splitBinary == null)
                {
                    _splitBinary = new Dictionary<MageAppType, bool>()
                    {
                        {MageAppType.Full, false},
                        {MageAppType.Lite, false},
                        {MageAppType.Freemium, false},
                    };
                }
                // Writes only the active type's flag; the private setter limits changes to this
                // class.
                _splitBinary.SafeSet(_activeAppType, value);
            }
        }

        /// <summary>
        /// Android: использовать установщик ASP
        /// </summary>
        [InspectorOrder(7.21)]
        [ShowInInspector]
        [InspectorShowIf("isAndroidOBB")]
        public bool usePatchOBB
        {
            get
            {
                if (_usePatchOBB == null)
                {
                    _usePatchOBB = new Dictionary<MageAppType, bool>()
                    {
                        {MageAppType.Full, false},
                        {MageAppType.Lite, false},
                        {MageAppType.Freemium, false},
                    };
                }
                bool result = _usePatchOBB.SafeGet(_activeAppType, false);
                // Returns true only when both this flag and splitBinary are true for the active
                // type. A stored true has no effect while splitBinary is false.
                return result && splitBinary;
            }
            private set
            {
                if (_usePatchOBB == null)
                {
                    _usePatchOBB = new Dictionary<MageAppType, bool>()
                    {
                        {MageAppType.Full, false},
                        {MageAppType.Lite, false},
                        {MageAppType.Freemium, false},
                    };
                }
                // Stores the raw flag; the splitBinary condition applies only when reading.
                _usePatchOBB.SafeSet(_activeAppType, value);
            }
        }
        #endregion
    }
    /// <summary>
    /// PNS: настройки сервиса оповещений.
    /// </summary>
    [Serializable]
    public class PNSSettings : BaseObject
    {
        /// <summary>
        /// Controls inspector visibility of appId and googleProjectNumber through InspectorShowIf.
        /// </summary>
        public bool enabled;
        /// <summary>
        /// pnsAppId: Идентификатор приложения для использования при регистрации в сервисе.
        /// </summary>
        [InspectorShowIf("enabled")]
        public string appId;
        /// <summary>
        /// AI:pnsSenderID - номер проекта (Numeric project number)
        /// </summary>        
        [InspectorShowIf("enabled")]
        public string googleProjectNumber;
    }
    /// <summary>
    /// One app identifier for a single app type inside an AppDomainSettings entry.
    /// </summary>
    [Serializable]
    public class AppLinkSettings : BaseObject
    {
        public string appId;
    }
    [Serializable]
    public class AppDomainSettings : BaseObject
    {
        /// <summary>
        /// AI:appLinks - списки AppLinks для полных и лайт версий
        /// </summary>
        [InspectorKeyWidth(0.1f), InspectorHidePrimary, SerializeField]
        Dictionary<MageAppType, AppLinkSettings> _appLinks = null;

        /// <summary>
        /// Список AppLinks для AppDomain х
        /// </summary>
        [InspectorKeyWidth(0.1f)]
        [InspectorHeader("Список AppLinks для AppDomain")]
        [InspectorMargin(20)]
        [ShowInInspector]
        public Dictionary<MageAppType, AppLinkSettings> appLinks
        {
            get
            {
                if (_appLinks == null)
                {
                    // Seeds empty links for Freemium, Full and Lite, the same way PNSList does.
                    _appLinks = new Dictionary<MageAppType, AppLinkSettings>()
                        {
                            {MageAppType.Freemium, new AppLinkSettings()},
                            {MageAppType.Full, new AppLinkSettings()},
                            {MageAppType.Lite, new AppLinkSettings()},
                        };
                }
                return _appLinks;
            }
            set
            {
                // Null keeps the current dictionary, or seeds the three defaults, so the field is
                // never left null through this setter.
                if (value == null)
                {
                    if (_appLinks == null)
                    {
                        _appLinks = new Dictionary<MageAppType, AppLinkSettings>()
                        {
                            {MageAppType.Freemium, new AppLinkSettings()},
                            {MageAppType.Full, new AppLinkSettings()},
                            {MageAppType.Lite, new AppLinkSettings()},
                        };
                    }
                }
                else
                {
                    _appLinks = value;
                }
            }
        }


    }
    /// <summary>
    /// DLC (Downloadable content) configuration
    /// </summary>
    [Serializable]
    public class DLCSettings : BaseObject
    {
        private const string defaultSuffixContentUri = @"http://content.example/app";
        /// <summary>
        /// Suffix content uri: актуальный префикс index.html. Фоновая загрузка контента.
        /// </summary>
        [InspectorOrder(2)]
        [ShowInInspector]
        public string suffixContentUri
        {
            get
            {
                // Returns a fixed constant with no setter, so it cannot vary per asset.
                return defaultSuffixContentUri;
            }
        }
    }
    /// <summary>
    /// Cross-promotion configuration
    /// </summary>
    [Serializable]
    public class CPSettings : BaseObject
    {
        /// <summary>
        /// Gates inspector visibility of resetActiveUpdate, which its tooltip says applies only in
        /// test mode.
        /// </summary>
        [InspectorOrder(1)]
        [InspectorComment(CommentType.Warning, "TestMode: тестовый режим.")]
        public bool testMode = false;
        /// <summary>
        /// Сброс сохраненных настроек: Если true то сбрасывает сохраненные настройки!
        /// </summary>
        [InspectorOrder(2)]
        [InspectorShowIf("testMode")]
        [InspectorComment(CommentType.None, "!D TestMode: Сброс сохраненных настроек.")]
        [InspectorTooltip(@"Применяется при testMode == true. Если true то сбрасывает сохраненные настройки!")]
        public bool resetActiveUpdate = true;

        /// <summary>
        /// Отключить кросс промоушен
        /// </summary>
        [InspectorOrder(0.1)]
        [InspectorComment(CommentType.Warning, "Отключить кросс промоушен")]
        public bool disable;

        /// <summary>
        /// Индекс сцены с которой отключается фоновая загрузка контента. Если -1, то работает всегда.
        /// </summary>
        [InspectorOrder(4)]
        [InspectorTooltip(@"Индекс сцены с которой отключается фоновая загрузка контента. Если -1, то работает всегда.")]
        [InspectorComment(CommentType.None, "Индекс сцены с которой отключается фоновая загрузка контента.")]
        public int denyRunUpdateFromLevel = -1;
        /// <summary>
        /// View mode for cross-promotion UI, defaulting to CrossPromotionView.
        /// </summary>
        [InspectorOrder(5)]
        public MageAppUIViewMode UIViewMode = MageAppUIViewMode.CrossPromotionView;

        /// <summary>
        /// waitBeforeCompleteImagesLoading: pause before complete LoadingImages (sec). >= defaultValue.
        /// </summary>
        [InspectorComment(CommentType.None, "Пауза перед завершением задачи загрузки изображений. (>=0.25 sec)")]
        [InspectorOrder(6)]
        public float waitBeforeCompleteImagesLoading = 0.25f;

        /// <summary>
        /// Flag for projects that provide only a landscape UIView prefab.
        /// </summary>
        [InspectorOrder(5.2)]
        [InspectorComment(CommentType.Warning, @"alwaysLandscape: в проекте только префаб для landscape UIView")]
        public bool alwaysLandscape = false;

        /// <summary>
        /// Serialized prefab paths per UI language. Reads go through UriPrefabs, which replaces
        /// empty data.
        /// </summary>
        [SerializeField]
        [InspectorOrder(5.5)]
        [InspectorHidePrimary]
        Dictionary<MageAppUILang, string> _uriPrefabs = null;
        [ShowInInspector]
        [InspectorOrder(5.51)]
        public Dictionary<MageAppUILang, string> UriPrefabs
        {
            get
            {
                // A null or empty dictionary is replaced by defaults for en, ru and cn, all
                // pointing to the same prefab path. Other languages get no entry.
                if (_uriPrefabs == null || _uriPrefabs.Count < 1)
                {
                    _uriPrefabs = new Dictionary<MageAppUILang, string>()
                    {
                        {MageAppUILang.en, @"UI/CPUIViewControl"},
                        {MageAppUILang.ru, @"UI/CPUIViewControl"},
                        {MageAppUILang.cn, @"UI/CPUIViewControl"},
                    };
                }
                return _uriPrefabs;
            }
            set
            {
                // Accepts any value, including null or empty. The next read then replaces it with
                // the defaults.
                _uriPrefabs = value;
            }
        }
    }
    /// <summary>
    /// In-App configuration
    /// </summary>
    [Serializable]
    public class IAPSettings : BaseObject
    {
        /// <summary>
        /// IAP: флаг использования вызова внутренних покупок
        /// </summary>
        [InspectorOrder(1)]
        public bool enabled;
        /// <summary>
        /// Visible only when IAP is enabled; defaults to InAppView.
        /// </summary>
        [InspectorOrder(2)]
        [InspectorShowIf("enabled")]
        [InspectorName("UIView Mode")]
        public MageAppUIViewMode UIViewMode = MageAppUIViewMode.InAppView;
        /// <summary>
        /// Flag for broadcasting PlayMaker events; it has no InspectorShowIf, so it stays visible
        /// in both modes.
        /// </summary>
        [InspectorOrder(2.1)]
        [InspectorName("Broadcast PlayMaker Events")]
        public bool broadcastPMEvents = true;


        /// <summary>
        /// IAP: флаг режима покупки полной версии
        /// </summary>
        private bool isGetFullVersion
        {
            get
            {
                // The inverse of enabled. The inspector therefore shows either the in-app purchase
                // set (UIViewMode, UriPrefabs) or the get-full-version set
                // (GetFullVersionViewMode, GetFullVersionUriPrefabs), never both.
                return enabled == false;
            }
        }

        [InspectorOrder(2)]
        [InspectorShowIf("isGetFullVersion")]
        public MageAppUIViewMode GetFullVersionViewMode = MageAppUIViewMode.BuyFullVersionView;

        /// <summary>
        /// UI preffabs for UI Langs
        /// </summary>
        [InspectorHidePrimary, InspectorOrder(3)]
        [SerializeField]
        Dictionary<MageAppUILang, string> _uriPrefabs;

        /// <summary>
        /// Prefab paths for the get-full-version view, read through GetFullVersionUriPrefabs.
        /// </summary>
        [InspectorHidePrimary, InspectorOrder(3)]
        [SerializeField]
        Dictionary<MageAppUILang, string> _uriGfVPrefabs;

        [ShowInInspector]
        [InspectorOrder(3.1)]
        [InspectorShowIf("enabled")]
        public Dictionary<MageAppUILang, string> UriPrefabs
        {
            get
            {
                // A null or empty dictionary becomes defaults for en, ru and cn, all using the
                // in-app prefab path.
                if (_uriPrefabs == null || _uriPrefabs.Count < 1)
                {
                    _uriPrefabs = new Dictionary<MageAppUILang, string>()
                    {
                        {MageAppUILang.en, @"UI/InAppUIViewControl"},
                        {MageAppUILang.ru, @"UI/InAppUIViewControl"},
                        {MageAppUILang.cn, @"UI/InAppUIViewControl"},
                    };
                }
                return _uriPrefabs;
            }
            set
            {
                _uriPrefabs = value;
            }
        }
        [ShowInInspector]
        [InspectorOrder(3.1)]
        [InspectorShowIf("isGetFullVersion")]
        public Dictionary<MageAppUILang, string> GetFullVersionUriPrefabs
        {
            get
            {
                // Same default-on-empty rule as UriPrefabs, but using the get-full-version prefab
                // path.
                if (_uriGfVPrefabs == null || _uriGfVPrefabs.Count < 1)
                {
                    _uriGfVPrefabs = new Dictionary<MageAppUILang, string>()
                    {
                        {MageAppUILang.en, @"UI/GetFullVersionViewControl"},
                        {MageAppUILang.ru, @"UI/GetFullVersionViewControl"},
                        {MageAppUILang.cn, @"UI/GetFullVersionViewControl"},
                    };
                }
                return _uriGfVPrefabs;
            }
            set
            {
                _uriGfVPrefabs = value;
            }
        }
        /// <summary>
        /// The 0.2 to 2.0 range is an inspector slider limit only. Code that assigns this field
        /// directly is not clamped.
        /// </summary>
        [InspectorTooltip("Задержка перед закрытием UIView InApp/GetFullVersion для создания эффектов")]
        [InspectorRange(0.2f, 2.0f)]
        [InspectorOrder(4.1)]
        public float timeWaitBeforeClose = 0.2f;
        /// <summary>
        /// Отслеживать наличие полной версии на устройстве в процессе работы менеджера внутренних покупок.
        /// </summary>
        [InspectorMargin(12)]
        [InspectorHeader("Отслеживать наличие полной врсии на устройстве")]
        [InspectorOrder(6)]
        public bool trackFullVersion = true;
    }
    [Serializable]
    public class SceneSettings : BaseObject
    {
        /// <summary>
        /// Fixed scene indices: logo 0, main 1, content 2. They are computed properties, so they
        /// cannot vary per asset.
        /// </summary>
        [ShowInInspector]
        public int LogoIndex { get { return 0; } }
        [ShowInInspector]
        public int MainIndex { get { return 1; } }
        [ShowInInspector]
        public int ContentIndex { get { return 2; } }
        [InspectorComment(CommentType.None, "Splash scene (custom Logotype)")]
        [InspectorMargin(6)]
        public int SplahIndex
        {
            get;
            private set;
        }
        [InspectorComment(CommentType.None, "Очистка ресурсов")]
        [InspectorTooltip("Сцена для очистки ресурсов")]
        [InspectorMargin(6)]
        public int CleanerIndex
        {
            get;
            private set;
        }
    }
    /// <summary>
    /// UI configuration
    /// </summary>
    [Serializable]
    public class UISettings : BaseObject
    {
        /// <summary>
        /// Number of entries seeded in supportedLang, one per listed language including none. Both
        /// the getter and setter use it as the completeness check.
        /// </summary>
        const int LangCount = 12;
        private const string defaultUrlHome = "http://kids.example";
        private const string defaultUrlSupport = "http://kids.example";
        /// <summary>
        /// Language support
        /// Not  - false
        /// !C!R let us use english and russian
        /// </summary>
        [SerializeField, InspectorHidePrimary]
        Dictionary<MageAppUILang, bool> _supportedLang;
        /// <summary>
        /// Поддержка Multi-Language
        /// </summary>
        [ShowInInspector]
        [InspectorComment(CommentType.None, "!R")]
        public bool isMultiLang
        {
            get
            {
                return _isMultiLang;
            }
            private set
            {
                _isMultiLang = value;
            }
        }
        /// <summary>
        /// Поддерживаемый Языки
        /// При поддержке Multi-Lang == false, то единственный поддерживается другой должен быть false!
        /// </summary>
        [InspectorShowIf("_isMultiLang")]
        [ShowInInspector]
        public Dictionary<MageAppUILang, bool> supportedLang
        {
            get
            {
                // Any dictionary with fewer than 12 entries is discarded and replaced by defaults
                // in which only en and ru are true. For example, data deserialized with 11 entries
                // loses its flags; one with 12 or more is kept as-is.
                if (_supportedLang == null || _supportedLang.Count < LangCount)
                {
                    if (_supportedLang != null)
                    {
                        // Clears the old dictionary in place before replacing it, so any caller
                        // still holding the previous reference sees it emptied.
                        _supportedLang.Clear();
                    }
                    _supportedLang = new Dictionary<MageAppUILang, bool>()
                    {
                        {MageAppUILang.none, false},
                        {MageAppUILang.en, true},
                        {MageAppUILang.ru, true},
                        {MageAppUILang.jp, false},
                        {MageAppUILang.fr, false},
                        {MageAppUILang.sp, false},
                        {MageAppUILang.it, false},
                        {MageAppUILang.pt, false},
                        {MageAppUILang.de, false},
                        {MageAppUILang.cn, false},
                        {MageAppUILang.kr, false},
                        {MageAppUILang.tr, false}
                    };
                }
                return _supportedLang;
            }
            set
            {
                // Only a dictionary with exactly 12 entries is accepted. Null or any other size is
                // ignored without an error, and the current value stays.
                if (value != null && value.Count == LangCount)
                {
                    _supportedLang = value;
                }
            }
        }
        [Obsolete("AppSettings - use property supportedLang")]
        public Dictionary<MageAppUILang, bool> SupportedLang
        {
            get
            {
                return supportedLang;
            }
        }
        /// <summary>
        /// On/off multi-lanaguage display only two langages (en, ru).
        /// </summary>
        [SerializeField, InspectorHidePrimary]
        bool _isMultiLang = true;

        /// <summary>
        /// AI:defaultLanguage: язык UI по умолчанию.
        /// </summary>
        [SerializeField, InspectorHidePrimary]
        MageAppUILang _defaultLang = MageAppUILang.en;
        /// <summary>
        /// Default Lang
        /// 0 - en
        /// 1 - ru
        /// </summary>
        [ShowInInspector]
        [InspectorComment(CommentType.None, "!R")]
        public MageAppUILang defaultLang
        {
            get
            {
                return _defaultLang;
            }
            private set
            {
                // Only en, ru and cn are accepted. Any other value is logged as an error and
                // ignored, leaving the previous language.
                if (value == MageAppUILang.en || value == MageAppUILang.ru || value == MageAppUILang.cn)
                {
                    _defaultLang = value;
                }
                else
                {
                    Debug.LogError(MgUnityExtension.AddTime(@"AppSettings:DefaultLang: '") + value + "' no suppoerted value!");
                }
            }
        }

        [Obsolete("AppSettings - use property defaultLang")]
        public MageAppUILang DefaultLang
        {
            get { return _defaultLang; }
        }

        /// <summary>
        /// Cache for defaultLangStr, initially empty.
        /// </summary>
        string _defaultLangStr = string.Empty;
        public string defaultLangStr
        {
            get
            {
                // The name is computed once from defaultLang and then cached. A later change to
                // _defaultLang is not reflected while the cache is non-empty.
                if (string.IsNullOrEmpty(_defaultLangStr))
                {
                    _defaultLangStr = Enum.GetName(typeof(MageAppUILang), defaultLang);
                }
                return _defaultLangStr;
            }
        }
        [Obsolete("AppSettings - use property defaultLangStr")]
        public string DefaultLangStr
        {
            get
            {
                return defaultLangStr;
            }
        }

        /// <summary>
        /// Url: Домашняя страница
        /// </summary>
        [ShowInInspector]
        [InspectorMargin(12)]
        [InspectorComment(CommentType.None, "Сайт: домашняя страница")]
        public string UrlHome
        {
            get
            {
                // Fixed constant, not editable per asset.
                return defaultUrlHome;
            }
        }

        /// <summary>
        /// Url: Страница поддержки
        /// </summary>
        [InspectorComment(CommentType.None, "Сайт: страница поддержки")]
        [ShowInInspector]
        public string UrlSupport
        {
            get
            {
                // Fixed constant, not editable per asset.
                return defaultUrlSupport;
            }
        }

        /// <summary>
        /// UI text resources uri
        /// </summary>
        [InspectorComment(CommentType.None, "Путь к текстовым assets в Resources")]
        [ShowInInspector]
        public string UriTexts
        {
            get
            {
                // Resources-relative folder for UI texts. The trailing slash lets callers append a
                // file name directly.
                return "UI/Texts/";
            }
        }
        /// <summary>
        /// UI texture resources uri
        /// </summary>
        [InspectorComment(CommentType.None, "Путь к текстурам в Resources")]
        [ShowInInspector]
        public string UriTextures
        {
            get
            {
                // Resources-relative folder for UI textures, also ending in a slash for direct
                // appending.
                return "UI/Textures/";
            }
        }
        /// <summary>
        /// UI sound resources uri
        /// </summary>
        [InspectorComment(CommentType.None, "Путь к звуковым эффектам в Resources")]
        [ShowInInspector]
        public string UriSounds
        {
            get
            {
                // Sound folder that UriClick prefixes to clickName.
                return "UI/Sounds/";
            }
        }

        /// <summary>
        /// Not serialized, so it starts as "SingleClick" after every load.
        /// </summary>
        [NonSerialized]
        string _clickName = "SingleClick";
        /// <summary>
        /// Front ui sound click effect
        /// </summary>
        [InspectorComment(CommentType.None, "Имя аудиофайла клика")]
        [ShowInInspector]
        public string clickName
        {
            get
            {
                return _clickName;
            }
            private set
            {
                // Null or empty input resets the name to "SingleClick" instead of storing an empty
                // name.
                if (!string.IsNullOrEmpty(value))
                {
                    _clickName = value;
                }
                else
                {
                    _clickName = "SingleClick";
                }
            }
        }
        [ShowInInspector]
        public string UriClick
        {
            get
            {
                // Concatenates the folder and file name. With the defaults this gives
                // "UI/Sounds/SingleClick", with no extension added.
                return UriSounds + clickName;
            }
        }
        /// <summary>
        /// Screen SleepTimeout.NeverSleep = -1 or SleepTimeout.SystemSetting = -2
        /// </summary>
        [InspectorComment(CommentType.None, "Screen SleepTimeout.NeverSleep = -1 or SleepTimeout.SystemSetting = -2")]
        public int sleepTimeout = -1;
    }
    /// <summary>
    /// Groups default parameters for screen fading and for the Parental Gate background dimming.
    /// </summary>
    [Serializable]
    public class EffectSettings : BaseObject
    {
        /// <summary>
        /// Параметры эффектов затемнения экрана
        /// </summary>
        [InspectorTooltip("Параметры по умолчанию для ScreenFading")]
        public Mage.Effects.FadingParams fading;
        /// <summary>
        /// Параметры эффектов затемнения фона для Parental Gate
        /// </summary>
        [InspectorTooltip("Параметры по умолчанию для фона затемнения Parental Gate")]
        public Mage.Effects.BackScreenParams parentalGateBackScreen;
    }
    #endregion

}
