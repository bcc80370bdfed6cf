using Xunit;

/// <summary>
/// Tests that opened push notifications are broadcast with whether the app was active, and that a
/// lite build, where push is off, removes only the push controller seven seconds after start.
/// </summary>
public class PushTests : SceneTest
{
    [Fact]
    public void OpenedNotificationsAreBroadcastWithWhetherTheAppWasActive()
    {
        Player player = new Player(new string[0]);
        Assert.Equal("pnsNotification: \"hello\", active True", Run(player, "push hello").Trim());
        // After a pause the notification reports active False.
        Assert.Equal("pnsNotification: \"again\", active False", Run(player, "pause", "push again").Trim());

        // With no listener nothing is broadcast.
        Messenger.eventTable.Clear();
        Assert.Equal("", Run(player, "push unheard"));
    }

    [Fact]
    public void WithPushOffTheControllerShutsItselfDownSevenSecondsAfterStart()
    {
        AppSettings.instance.appInfo.activeAppType = MageAppType.Lite;
        Player player = new Player(new string[0]);

        // At 6.9 s the controller is still there; by 7.1 s it has removed itself and later pushes
        // print nothing.
        Assert.Contains("push controller: present", Run(player, "wait 6.9", "show"));
        Assert.Contains("push controller: gone", Run(player, "wait 0.2", "show"));
        Assert.Equal("", Run(player, "push hello"));
        // Only the component goes: the App object and its other behaviour stay.
        Assert.Equal("App", AppDomainController.instance.gameObject.name);
    }
}
