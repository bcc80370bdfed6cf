/*
 * A project-wide settings asset, loaded lazily from Resources, holding the brand and per-platform
 * feature and debug flags. Settings for the running platform are created on first access by
 * shallow-copying a default set, so each platform starts from the defaults and can then be changed
 * separately. GetAssetNameToActivePlatform combines the active platform name and its store setting
 * into asset names.
 */
using System;
using System.Collections.Generic;
using FullInspector;
using UnityEngine;

public class PrjSettings : ScriptableObject {
    /// <summary>
    /// Passed with subPath and ".asset" to MgUnityHelper.CreateFromResources when loading the
    /// asset.
    /// </summary>
    private const string assetName = "PrjSettings";
    private const string subPath = "Settings/";
    /// <summary>
    /// The cached asset; the getter below fills it on first use.
    /// </summary>
    private static PrjSettings _instance;

    [Header("Параметры настройки проетка")]
    [FullInspector.InspectorOrder(2d)]
    public PrjSettingsContainer settings;

    public static PrjSettings instance {
        // The null check covers loading only. If loading throws, an in-memory instance from
        // CreateInstance is used instead of the saved asset. If loading returns null without
        // throwing, the next access tries again.
        get {
            try {
                if (_instance==null) {
                    _instance = MgUnityHelper.CreateFromResources<PrjSettings> (subPath, assetName, ".asset");
                }
            } catch {
                _instance = CreateInstance<PrjSettings> ();
            }
            return _instance;
        }
    }

    /// <summary>
    /// For example, "Config" on Android with the store set to Default gives
    /// "Config_Android_Default".
    /// </summary>
    public static string GetAssetNameToActivePlatform(string assetName)
    {
        PrjSettingsContainer p = instance.settings;
        return assetName + "_" + p.activeRuntimePlatformStr + "_" + p.activePlatformSettings.appStore;
    }

    [Serializable]
    public class PrjSettingsContainer : BaseObject
    {
        /// <summary>
        /// Template for platforms without their own entry; each one gets a shallow copy, so later
        /// edits to this template do not reach platforms already created.
        /// </summary>
        [InspectorOrder(2.2)]
        [SerializeField]
        [InspectorMargin(16)]
        [InspectorHidePrimary]
        private PrjPlatformSettings _defaultSettings = new PrjPlatformSettings();

        /// <summary>
        /// Saved brand value, exposed through the brand property below.
        /// </summary>
        [SerializeField]
        [InspectorOrder(1d)]
        [InspectorHidePrimary]
        private MageAppBrand _brand = MageAppBrand.MAGE;

        [InspectorOrder(1.1)]
        [ShowInInspector]
        public MageAppBrand brand {
            get {
                return _brand;
            }
            set {
                _brand = value;
            }
        }

        /// <summary>
        /// Computed on each read and never saved; it picks which entry of _platformSettings is
        /// used.
        /// </summary>
        [ShowInInspector]
        [InspectorOrder(1.2)]
        [NotSerialized]
        public RuntimePlatform activeRuntimePlatform {
            get {
                return MgUnityHelper.GetRuntimePlatform ();
            }
        }

        [NotSerialized]
        public string activeRuntimePlatformStr {
            get {
                // Gives the enum member name, such as "IPhonePlayer" or "Android", used in built
                // asset names.
                return Enum.GetName(typeof(RuntimePlatform), activeRuntimePlatform);
            }
        }

        /// <summary>
        /// Saved per-platform settings. The accessors below rebuild it when it is null.
        /// </summary>
        [SerializeField]
        [InspectorOrder(2d)]
        [InspectorHidePrimary]
        private Dictionary<RuntimePlatform, PrjPlatformSettings> _platformSettings; 
         
        [ShowInInspector]
        [InspectorOrder(2.1)]
        [InspectorHeader("Platform dependency settings")]
        [InspectorMargin(16)]
        [InspectorDivider]
        public PrjPlatformSettings activePlatformSettings 
        {
            // Reading has a side effect. For example, the first read on Android with a null map
            // creates {Android: copy of defaults}, and later reads on another platform add that
            // platform's own copy.
            get{
                RuntimePlatform platform = activeRuntimePlatform;
                if (_platformSettings == null) {
                    _platformSettings = 
                        new Dictionary<RuntimePlatform, PrjPlatformSettings>
                        {
                            {platform, _defaultSettings.ShallowCopy()}
                        };
                }
                if (!_platformSettings.ContainsKey(platform)) 
                { 
                    _platformSettings.Add(platform, _defaultSettings.ShallowCopy());
                }
                return _platformSettings[platform];
            }
            private set{
                // Rebuilds the map before the write in the same way as the getter, then stores the
                // value for the active platform through SafeSet.
                RuntimePlatform platform = activeRuntimePlatform;
                if(_platformSettings == null) {
                    _platformSettings = 
                        new Dictionary<RuntimePlatform, PrjPlatformSettings>
                    {
                        {platform, _defaultSettings.ShallowCopy()}
                    };
                }
                _platformSettings.SafeSet(platform, value);
            }
        }

    }


    [Serializable]
    public class PrjPlatformSettings : BaseObject
    {
        /// <summary>
        /// Store variant for this platform; its enum name becomes the last part of names built by
        /// GetAssetNameToActivePlatform.
        /// </summary>
        [InspectorOrder(1d)]
        [SerializeField]
        [InspectorHidePrimary]
        private MageAppStore _appStore = MageAppStore.Default;

        /// <summary>
        /// MemberwiseClone copies every field. The fields declared in this class are all enums or
        /// bools, so the copy shares no mutable state with the default set.
        /// </summary>
        public PrjPlatformSettings ShallowCopy ()
        {
            return (PrjPlatformSettings) MemberwiseClone();
        }

        [InspectorOrder(1.1)]
        [ShowInInspector]
        public MageAppStore appStore {
            get {
                return _appStore;
            }
            set {
                _appStore = value;
            }
        }

        /// <summary>
        /// Off unless set on a platform.
        /// </summary>
        [InspectorOrder(2d)]
        [SerializeField]
        [InspectorHidePrimary]
        private bool _usingUnityAnalytics = false;
        
        /// <summary>
        /// Включение/Отключение использования Unity Analytics
        /// </summary>
        [ShowInInspector]
        [InspectorOrder(2.1)]
        [InspectorHeader("Unity packages")]
        [InspectorTooltip("MAGE_ANALYTICS - Включение/Отключение Unity Analytics")]
        [InspectorMargin(4)]
        public bool usingUnityAnalytics {
            get {
                return _usingUnityAnalytics;
            }
            set {
                _usingUnityAnalytics = value;
            }
        }

        /// <summary>
        /// On by default, unlike the analytics and IAP flags.
        /// </summary>
        [SerializeField]
        [InspectorOrder(3d)]
        [InspectorHidePrimary]
        private bool _usingInputMT = true;
        
        /// <summary>
        /// Режим мультитач. Есть возможность отключить для случаев, когда надо отключить случайное
        /// срабатывания кнопок в тачскрин устройствах. В случае необходиомсти последующей работы, включить,
        /// отредактировать и отключить.
        /// </summary>
        [InspectorOrder(3.1)]
        [InspectorHeader("Mage packages")]
        [InspectorTooltip("MAGE_MT - InputMT для поддержки мультитач в проектах без мультитач")]
        [InspectorMargin(8)]
        [ShowInInspector]
        public bool usingInputMT {
            get {
                return _usingInputMT;
            }
            set {
                _usingInputMT = value;
            }
        }

        /// <summary>
        /// Off by default for every platform copied from the defaults.
        /// </summary>
        [SerializeField]
        [InspectorOrder(4d)]
        [InspectorHidePrimary]
        private bool _usingIAP = false;

        /// <summary>
        /// Определяет что будет использоваться IAP
        /// </summary>
        [InspectorOrder(4.1)]
        [InspectorName("using IAP")]
        [InspectorMargin(8)]
        [InspectorHeader("3rd party packages")]
        [ShowInInspector]
        public bool usingIAP {
            get {
                return _usingIAP;
            }
            set {
                _usingIAP = value;
            }
        } 
           
        /// <summary>
        /// On by default, as is _usingUni2d below.
        /// </summary>
        [SerializeField]
        [InspectorOrder(5d)]
        [InspectorHidePrimary]
        private bool _usingPlayMaker = true;
        
        /// <summary>
        /// Определяет что будет использоваться PlayMaker. 
        /// </summary>
        [InspectorOrder(5.1)]
        [ShowInInspector]
        public bool usingPlayMaker {
            get {
                return _usingPlayMaker;
            }
            set {
                _usingPlayMaker = value;
            }
        }
            
        /// <summary>
        /// Saved value behind usingUni2d; on by default.
        /// </summary>
        [SerializeField]
        [InspectorOrder(6d)]
        [InspectorHidePrimary]
        private bool _usingUni2d = true;
        
        /// <summary>
        /// Определяет что будет usingUni2d. 
        /// </summary>
        [InspectorOrder(6.1)]
        [ShowInInspector]
        public bool usingUni2d {
            get {
                return _usingUni2d;
            }
            set {
                _usingUni2d = value;
            }
        }
        
        /// <summary>
        /// On by default. AppPushController reads its own PNS settings from AppSettings rather than
        /// this flag.
        /// </summary>
        [SerializeField]
        [InspectorOrder(7d)]
        [InspectorHidePrimary]
        private bool _usingPush = true;
        
        /// <summary>
        /// Определяет что будет usingPush. 
        /// </summary>
        [InspectorOrder(7.1)]
        [ShowInInspector]
        public bool usingPush {
            get {
                return _usingPush;
            }
            set {
                _usingPush = value;
            }
        }

        /// <summary>
        /// The order value 7.5 places this flag between the push and OBB entries in the inspector.
        /// </summary>
        [InspectorOrder(7.5)]
        [SerializeField]
        [InspectorHidePrimary]
        private bool _usingGalleryScreenshot = false;

        /// <summary>
        /// Определяет что будет usingGalleryScreenshot. 
        /// </summary>
        [InspectorOrder(7.51)]
        [ShowInInspector]
        public bool usingGalleryScreenshot {
            get {
                return _usingGalleryScreenshot;
            }
            set {
                _usingGalleryScreenshot = value;
            }
        }

        /// <summary>
        /// Off by default, as are all the debug flags that follow.
        /// </summary>
        [InspectorOrder(8d)]
        [SerializeField]
        [InspectorHidePrimary]
        private bool _usingOBB = false;

        /// <summary>
        /// Определяет что будет usingOBB. 
        /// </summary>
        [InspectorOrder(8.1)]
        [ShowInInspector]
        [InspectorName("using OBB")]
        public bool usingOBB {
            get {
                return _usingOBB;
            }
            set {
                _usingOBB = value;
            }
        }
        /// <summary>
        /// Saved value behind fileLog; its header starts the debug group in the inspector.
        /// </summary>
        [SerializeField]
        [InspectorOrder(20d)]
        [InspectorHidePrimary]
        private bool _fileLog = false;

        /// <summary>
        /// Определяет создание логов в файле Application.persistentDataPath/AppLogs.txt
        /// </summary>
        [InspectorOrder(20.1)]
        [InspectorHeader("Debug settings")]
        [InspectorTooltip("MAGE_FILE_LOG - запись сообщений unity console в файл Application.persistentDataPath/AppLogs.txt")]
        [InspectorMargin(8)]
        [ShowInInspector]
        public bool fileLog {
            get {
                return _fileLog;
            }
            set {
                _fileLog = value;
            }
        }

        /// <summary>
        /// Saved value behind mageDebug.
        /// </summary>
        [SerializeField]
        [InspectorOrder(21d)]
        [InspectorHidePrimary]
        private bool _mageDebug = false;
        
        /// <summary>
        /// Определяет включение расширенного вывода сообщений для проектов, написанных на Mage
        /// </summary>
        [InspectorTooltip("MAGE_DEBUG - расширенный вывод сообщений в консоль")]
        [InspectorOrder(21.1)]
        [ShowInInspector]
        public bool mageDebug {
            get {
                return _mageDebug;
            }
            set {
                _mageDebug = value;
            }
        }

        [InspectorOrder(22d)]
        [SerializeField]
        [InspectorHidePrimary]
        private bool _IAPDebug = false;
        
        /// <summary>
        /// Определяет включение тестового режима для IAP
        /// </summary>
        [InspectorTooltip("MAGE_IAP_DEBUG - тестовый режим для проверки IAP")]
        [InspectorOrder(22.1)]
        [InspectorName("IAP Debug")]
        [ShowInInspector]
        public bool IAPDebug {
            get {
                return _IAPDebug;
            }
            set {
                _IAPDebug = value;
            }
        }

        /// <summary>
        /// Uses the same order values, 22 and 22.1, as the IAP debug flag, so these numbers do not
        /// decide which of the two is shown first.
        /// </summary>
        [InspectorOrder(22d)]
        [SerializeField]
        [InspectorHidePrimary]
        private bool _DLCDebug = false;
        
        /// <summary>
        /// Определяет включение тестового режима для DLC
        /// </summary>
        [InspectorTooltip("MAGE_DLC_DEBUG - тестовый режим для проверки DLC")]
        [InspectorOrder(22.1)]
        [InspectorName("DLC Debug")]
        [ShowInInspector]
        public bool DLCDebug {
            get {
                return _DLCDebug;
            }
            set {
                _DLCDebug = value;
            }
        }

        /// <summary>
        /// Saved value behind pushDebug, the last entry in the inspector order.
        /// </summary>
        [InspectorOrder(23d)]
        [SerializeField]
        [InspectorHidePrimary]
        private bool _pushDebug = false;
        
        /// <summary>
        /// тестовый режим для проверки push notification
        /// </summary>
        [InspectorTooltip("MAGE_PUSH_DEBUG - тестовый режим для проверки push notification")]
        [InspectorOrder(23.1)]
        [ShowInInspector]
        public bool pushDebug {
            get {
                return _pushDebug;
            }
            set {
                _pushDebug = value;
            }
        }
    }
}
