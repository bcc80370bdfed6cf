/*
 * Checks that Messenger keeps an event's entry until its last listener is removed, then drops it,
 * after which broadcasting that event or removing a listener from it throws
 * InvalidOperationException.
 */
using System;
using Xunit;

public class MessengerTests : SceneTest
{
    [Fact]
    public void AnEventLeavesWithItsLastListenerAndAnEventWithNoListenerIsAnError()
    {
        Action<string, bool> first = (key, installed) => { };
        Action<string, bool> second = (key, installed) => { };
        Messenger.AddListener("event", first);
        Messenger.AddListener("event", second);
        Messenger.RemoveListener("event", first);
        Assert.True(Messenger.eventTable.ContainsKey("event"));
        Messenger.RemoveListener("event", second);
        Assert.False(Messenger.eventTable.ContainsKey("event"));

        Assert.Throws<InvalidOperationException>(() => Messenger.Broadcast("event", "zoo", true));
        Assert.Throws<InvalidOperationException>(() => Messenger.RemoveListener("event", first));
    }
}
