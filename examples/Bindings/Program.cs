// Example: an app's calls into the generated binding glue. With no Java VM behind Mono.Android's stand-in, every
// call goes through the glue's JNI path and comes back with the VM's default answer (null, 0, false).
using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Graphics.Drawables;
using Coil.Drawable;
using Coil.Transform;
using IO.Intercom.Android.Nexus;
using IO.Intercom.Android.Sdk.Actions;
using IO.Intercom.Android.Sdk.State;

static class Program
{
    static void Main()
    {
        // Coil: wrap a drawable so it scales, and drive its animation.
        var gif = new ScaleDrawable(new ColorDrawable(Color.Red));
        gif.Start();
        gif.SetAlpha(128);
        Console.WriteLine($"ScaleDrawable: child {Show(gif.Child)}, running {gif.IsRunning}, opacity {gif.Opacity}");
        Console.WriteLine($"PixelOpacity.ValueOf(\"OPAQUE\"): {Show(PixelOpacity.ValueOf("OPAQUE"))}, values: {PixelOpacity.Values().Length}");
        Console.WriteLine($"GifExtensions.IsHardware(ARGB_8888): {Coil.Util._GifExtensions.IsHardware(Bitmap.Config.Argb8888)}");
        gif.Stop();

        // Nexus: build the realtime events the Intercom client sends.
        var typing = NexusEvent.GetUserIsTypingEvent("conversation-1", "user-1");
        var subscribe = NexusEvent.GetSubscribeEvent(new List<string> { "topic-a" });
        Console.WriteLine($"NexusEvent typing: {Show(typing)}, subscribe: {Show(subscribe)}, event type AdminIsTyping: {Show(NexusEventType.AdminIsTyping)}");

        // Intercom SDK: an action for the messenger's store and a state snapshot.
        Console.WriteLine($"Actions.ConversationOpened: {Show(Actions.ConversationOpened("conversation-1"))}, MessengerState.Create(true): {Show(MessengerState.Create(true))}");
    }

    static string Show(object o) => o == null ? "(none: no Java side)" : o.ToString();
}
