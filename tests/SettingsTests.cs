/*
 * Tests that AppSettings reads the Android default asset, exposes values for the active edition
 * and falls back to a blank instance when the asset is missing or not valid JSON, and that
 * PrjSettings names the platform asset and keeps its own defaults.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class SettingsTests : SceneTest
{
    [Fact]
    public void AppSettingsReadTheActiveEditionFromTheShippedAsset()
    {
        Assert.Equal("AppSettings_Android_Default", AppSettings.assetFullName);
        AppSettings settings = AppSettings.instance;
        AppSettings.AppInformation info = settings.appInfo;
        Assert.Equal(MageAppType.Full, info.activeAppType);
        Assert.Equal("com.examplekids.millysday", info.bundleIdentifier);
        Assert.Equal("2.3.1", info.bundleVersion);
        Assert.Equal("com.examplekids.millysday", info.fullVersionAppId);
        Assert.Equal("com.examplekids.millysdaylite", info.liteVersionAppId);
        Assert.True(settings.PNS.enabled);
        Assert.Equal("4c2b7e1a-9d3f-4b8e-a6f0-5e1d2c3b4a59", settings.PNS.appId);
        Assert.Equal("com.examplekids.zoolite", settings.appDomain["zoo"].appLinks[MageAppType.Lite].appId);
        // puzzles has only a Freemium link.
        Assert.Equal(new[] { MageAppType.Freemium }, settings.appDomain["puzzles"].appLinks.Keys);

        // The values follow the active edition.
        info.activeAppType = MageAppType.Lite;
        // Identifier, version and push setting change as soon as the active edition does.
        Assert.Equal("com.examplekids.millysdaylite", info.bundleIdentifier);
        Assert.Equal("2.3.0", info.bundleVersion);
        Assert.False(settings.PNS.enabled);
    }

    [Fact]
    public void AMissingOrUnreadableAppSettingsAssetGivesTheBlankInstance()
    {
        string asset = Path.Combine(AppContext.BaseDirectory, "Resources", "Settings", "AppSettings_Android_Default.asset");
        // The asset is moved aside so loading fails; it is restored in finally.
        File.Move(asset, asset + ".away");
        try
        {
            // Resetting the engine makes instance read the asset again instead of keeping the one
            // already loaded.
            EngineLoop.Reset();
            Assert.Null(AppSettings.instance.appInfo);
            Assert.Empty(AppSettings.instance.appDomain);

            // Text that is not valid JSON gives the same blank instance as a missing file.
            File.WriteAllText(asset, "{ not json");
            EngineLoop.Reset();
            Assert.Null(AppSettings.instance.appInfo);
            Assert.Empty(AppSettings.instance.appDomain);
        }
        finally
        {
            File.Delete(asset);
            File.Move(asset + ".away", asset);
        }
    }

    [Fact]
    public void ProjectSettingsNameThePlatformAssetAndStartFromTheDefaults()
    {
        Assert.Equal("AppSettings_Android_Default", PrjSettings.GetAssetNameToActivePlatform("AppSettings"));
        PrjSettings.PrjPlatformSettings active = PrjSettings.instance.settings.activePlatformSettings;
        // The asset's defaults, where they differ from the code's.
        Assert.True(active.usingIAP);
        Assert.True(active.usingGalleryScreenshot);
        Assert.False(active.usingPlayMaker);
        // The property gives the same object on each read, so changes to it persist.
        Assert.Same(active, PrjSettings.instance.settings.activePlatformSettings);
    }
}
