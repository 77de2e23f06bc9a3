using System;
using IO.Intercom.Android.Nexus;
using Xunit;

public class NexusListenerTests
{
    // The implementor fans each listener callback out to its own handler, with the owner as sender.
    [Fact]
    public void CallbacksReachTheirHandlersWithTheOwnerAsSender()
    {
        var owner = new object();
        var listener = new INexusListenerImplementor(owner);
        Assert.True(INexusListenerImplementor.__IsEmpty(listener));
        var seen = "";
        listener.OnConnectHandler += (s, e) => seen += s == owner ? "connect " : "wrong-sender ";
        listener.NotifyEventHandler += (s, e) => seen += e.P0 == null ? "event " : "event? ";
        listener.OnConnect();
        listener.NotifyEvent(null);
        listener.OnShutdown();
        Assert.Equal("connect event ", seen);
        Assert.False(INexusListenerImplementor.__IsEmpty(listener));
    }
}
