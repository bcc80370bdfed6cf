/// <summary>
/// Edition of an app.
/// </summary>
public enum MageAppType
{
    Freemium,
    Full,
    Lite
}

public enum MageAppUILang
{
    none,
    en,
    ru,
    jp,
    fr,
    sp,
    it,
    pt,
    de,
    cn,
    kr,
    tr
}

public enum MageAppUIViewMode
{
    CrossPromotionView,
    InAppView,
    BuyFullVersionView
}

public enum MageAppBrand
{
    MAGE
}

public enum MageAppStore
{
    Default
}

public enum MageAppCategory
{
}

public enum MageAppAndroidStore
{
}
