/*
 * Tests how app link buttons and AppDomainController choose what a touch opens. Depending on which
 * editions are installed and which edition is active, the result is a companion app, a store page
 * or nothing, and on full builds a parental gate is asked first. Player commands drive simulated
 * time, install state, pause and resume, and Run returns what those commands printed. GoAppLink
 * and Touch clear the captured output first, so each returns only what its one action printed,
 * trimmed.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class AppLinkTests : SceneTest
{
    private const string fullStorePage = "OpenURL: market://details?id=com.examplekids.zoo";
    private const string liteStorePage = "OpenURL: market://details?id=com.examplekids.zoolite";

    /// <summary>
    /// The answer to the question that the parental gate printed last.
    /// </summary>
    private static string RightAnswer(string printed)
    {
        // Takes the last match because earlier gate questions may still be in the text; for "how
        // much is 3 + 4?" it returns "answer 7", and with no question printed the index is -1 and
        // the lookup throws.
        MatchCollection questions = Regex.Matches(printed, @"how much is (\d+) \+ (\d+)\?");
        GroupCollection sum = questions[questions.Count - 1].Groups;
        return "answer " + (int.Parse(sum[1].Value) + int.Parse(sum[2].Value));
    }

    [Fact]
    public void ControllerRechecksTheDeviceSevenSecondsAfterStartAndBroadcastsOnlyChanges()
    {
        Player player = new Player(new[] { "zoo", "colors" });
        int broadcasts = 0;
        Messenger.AddListener<string, bool>("mg_adChangeStateAppLink", (key, installed) => broadcasts++);

        // At 6.9 s the controller has not yet rechecked, so the installed lite app is not seen; by
        // 7.1 s the button switches to the local app and one broadcast has gone out.
        Assert.Contains("button zoo: shows zoo.store", Run(player, "install com.examplekids.zoolite", "wait 6.9", "show"));
        Assert.Contains("button zoo: shows zoo.local, parental gate off", Run(player, "wait 0.2", "show"));
        Assert.Equal(1, broadcasts);

        // After a resume the refresh comes 3 s later, and only a changed state is broadcast.
        Run(player, "pause", "resume", "wait 4");
        Assert.Equal(1, broadcasts);
        // Uninstalling changes the state, so this recheck broadcasts a second time.
        Assert.Contains("button zoo: shows zoo.store", Run(player, "uninstall com.examplekids.zoolite", "pause", "resume", "wait 3", "show"));
        Assert.Equal(2, broadcasts);
    }

    [Fact]
    public void ButtonOnAFullBuildAsksTheGateUntilTheAppIsInstalled()
    {
        Player player = new Player(new[] { "zoo", "nothere" });
        Assert.Contains("button nothere: shows nothere.store", Run(player, "show"));
        // The nothere key has no app links, so even the right answer opens nothing.
        Assert.DoesNotContain("Open", Run(player, RightAnswer(Run(player, "touch nothere"))));

        Assert.Contains("Parental gate: how much is", Run(player, "touch zoo"));
        // A wrong answer opens nothing, and the next touch has to ask the gate again.
        Assert.DoesNotContain("Open", Run(player, "answer 1000"));
        Assert.Contains(fullStorePage, Run(player, RightAnswer(Run(player, "touch zoo"))));

        // The install is only seen at the recheck after resume, hence the wait of more than 3 s.
        Assert.Contains("button zoo: shows zoo.local", Run(player, "install com.examplekids.zoolite", "pause", "resume", "wait 4", "show"));
        string printed = Run(player, "touch zoo");
        Assert.DoesNotContain("Parental gate", printed);
        Assert.Contains("OpenApp: com.examplekids.zoolite://", printed);
    }

    [Fact]
    public void LinksGoFreemiumFirstThenFullWithLiteAsFallbackThenLite()
    {
        new Player(new string[0]);
        SysUtilsProxy.SetInstalled("com.examplekids.zoo://", true);
        SysUtilsProxy.SetInstalled("com.examplekids.zoolite://", true);
        // With both installed the full app's local URI is opened; once it is gone the lite app is
        // the fallback.
        Assert.Equal("OpenApp: com.examplekids.zoo://", GoAppLink("zoo"));
        SysUtilsProxy.SetInstalled("com.examplekids.zoo://", false);
        Assert.Equal("OpenApp: com.examplekids.zoolite://", GoAppLink("zoo"));
        // With nothing installed, colors leads to its lite store page.
        Assert.Equal("OpenURL: market://details?id=com.examplekids.colorslite", GoAppLink("colors"));
        // Unknown and empty keys print nothing.
        Assert.Equal("", GoAppLink("nothere"));
        Assert.Equal("", GoAppLink(""));

        // A Freemium link wins even though the lite app is still installed; as it is not
        // installed, its store page is opened.
        AppSettings.instance.appDomain["zoo"].appLinks[MageAppType.Freemium] = new AppSettings.AppLinkSettings { appId = "com.examplekids.puzzlesfree" };
        Assert.Equal("OpenURL: market://details?id=com.examplekids.puzzlesfree", GoAppLink("zoo"));
    }

    [Fact]
    public void WithNeitherFullNorLiteAFullBuildGoesToTheFullPageAndAnyOtherToTheLitePage()
    {
        new Player(new string[0]);
        Assert.Equal(fullStorePage, GoAppLink("zoo"));
        // The active edition is read at each call, so switching it changes the target without a
        // new Player.
        AppSettings.instance.appInfo.activeAppType = MageAppType.Lite;
        Assert.Equal(liteStorePage, GoAppLink("zoo"));
    }

    [Fact]
    public void ALiteBuildSkipsTheGateAndATouchIsDroppedWhileLockedOrDisabled()
    {
        AppSettings.instance.appInfo.activeAppType = MageAppType.Lite;
        OpenAppLinkButton button = new GameObject("zoo").AddComponent<OpenAppLinkButton>();
        button.appKey = "zoo";
        EngineLoop.Advance(0);

        // A lite build opens the store page at once, with no gate question.
        Assert.Equal(liteStorePage, Touch(button));
        AppState.instance.lockWidgets = true;
        Assert.Equal("", Touch(button));
        button.ignoreLockWidget = true;
        Assert.Equal(liteStorePage, Touch(button));
        // canExecute false drops the touch even though ignoreLockWidget is set.
        button.widgetSettings.canExecute = false;
        Assert.Equal("", Touch(button));

        // A destroyed button stops listening.
        Object.Destroy(button.gameObject);
        Assert.False(Messenger.eventTable.ContainsKey("mg_adChangeStateAppLink"));
    }

    private string GoAppLink(string appKey)
    {
        output.GetStringBuilder().Clear();
        AppDomainController.instance.GoAppLink(appKey);
        // Trim removes the trailing newline, so "" means nothing was printed.
        return output.ToString().Trim();
    }

    private string Touch(OpenAppLinkButton button)
    {
        output.GetStringBuilder().Clear();
        // SendMessage calls the handler Unity uses for a click on the object's collider.
        button.gameObject.SendMessage("OnMouseUpAsButton");
        return output.ToString().Trim();
    }
}
