// Stand-in: what the Infragistics Android chart widgets (012) and JalvoFen's chart screens (026) use of Mono.Android
// beyond the shared stand-in.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    /// <summary>The window settings of a view added through the window manager (the charts' tooltip windows).</summary>
    public class WindowManagerLayoutParams : WindowManager.LayoutParams
    {
        public Android.Graphics.Format Format { get; set; }
        public string Title { get; set; }
        public int WindowAnimations { get; set; }
    }

    [Flags]
    public enum MetaKeyStates { None = 0 }

    /// <summary>The system bars' state flags, as a view's SystemUiVisibility takes them (the SystemUiFlags values).</summary>
    [Flags]
    public enum StatusBarVisibility { }

    public sealed partial class MotionEvent
    {
        /// <summary>A pointer's position.</summary>
        public class PointerCoords : Java.Lang.Object
        {
            public float X;
            public float Y;
        }

        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, MetaKeyStates metaState) => Obtain(downTime, eventTime, action, x, y, (int)metaState);

        /// <summary>Copies the position of the pointer at pointerIndex.</summary>
        public void GetPointerCoords(int pointerIndex, PointerCoords outPointerCoords)
        {
            outPointerCoords.X = GetX(pointerIndex);
            outPointerCoords.Y = GetY(pointerIndex);
        }
    }

    public partial class View
    {
        /// <summary>The system bars' state the view asks for (kept; the host has no system bars).</summary>
        public StatusBarVisibility SystemUiVisibility { get; set; }
    }
}

namespace Android.OS
{
    public static class SystemClock
    {
        /// <summary>Milliseconds since the system started.</summary>
        public static long UptimeMillis() => System.Environment.TickCount64;
    }
}

namespace Java.Lang
{
    public partial class Object
    {
        // Xamarin's conversions between .NET strings and Java objects (a view's Tag, say)
        public static implicit operator Object(string value) => value == null ? null : new String(value);
        public static explicit operator string(Object value) => value?.ToString();
    }
}

namespace AndroidX.Core.View
{
    public static class ViewCompat
    {
        public static void SetElevation(Android.Views.View view, float elevation) => view.Elevation = elevation;
    }
}

namespace AndroidX.Fragment.App
{
    public abstract partial class FragmentPagerAdapter
    {
        protected FragmentPagerAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Google.Android.Material.Tabs
{
    public partial class TabLayout
    {
        public const int ModeFixed = 1;
        public const int GravityFill = 0;
    }
}

namespace Google.Android.Material.FloatingActionButton
{
    /// <summary>A round button over the content; it is an image button that can be shown and hidden.</summary>
    [global::Android.Runtime.Register("com/google/android/material/floatingactionbutton/FloatingActionButton")]
    public class FloatingActionButton : global::Android.Widget.ImageButton
    {
        public FloatingActionButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}

namespace Android.Views
{
    /// <summary>The framework's own ids a layout names ("@android:id/text1"), as Android.Resource.Id holds them.</summary>
    internal static class FrameworkIds
    {
        public static int? Find(string reference)
        {
            const string prefix = "@android:id/";
            if (!reference.StartsWith(prefix))
                return null;
            var field = typeof(Android.Resource.Id).GetField(reference.Substring(prefix.Length), System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.IgnoreCase);
            return field == null ? (int?)null : (int)field.GetValue(null);
        }
    }
}
