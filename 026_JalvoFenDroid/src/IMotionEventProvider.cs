using Android.Views;

namespace JalvoFen.Droid
{
    /// <summary>
    /// A screen that remembers the last touch-down, so a long press can show its menu where the finger is.
    /// </summary>
    public interface IMotionEventProvider
    {
        MotionEvent LastLongPressInfo { get; set; }
    }
}
