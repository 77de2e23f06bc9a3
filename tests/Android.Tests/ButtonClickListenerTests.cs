using IO.Intercom.Android.Sdk.Blocks;
using Xunit;

public class ButtonClickListenerTests
{
    // A click is handled only with a handler attached; then the handlers' Handled answer (true unless one says no) wins.
    [Fact]
    public void ShouldHandleClicksAnswersFromItsHandlers()
    {
        var listener = new IButtonClickListenerImplementor(new object());
        Assert.False(listener.ShouldHandleClicks());
        listener.ShouldHandleClicksHandler += (s, e) => { };
        Assert.True(listener.ShouldHandleClicks());
        listener.ShouldHandleClicksHandler += (s, e) => e.Handled = false;
        Assert.False(listener.ShouldHandleClicks());
    }
}
