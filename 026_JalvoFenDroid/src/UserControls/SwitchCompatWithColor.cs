/*
 * Implements a switch that tints its thumb and track with a caller-chosen colour while checked,
 * and grey while unchecked. Three of the constructors subscribe UpdateColors to CheckedChange, and
 * setting CheckedThumbColor applies the tint at once.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using AndroidX.AppCompat.Widget;

namespace JalvoFen.Droid.UserControls
{
    public class SwitchCompatWithColor : SwitchCompat
    {
        private Color checkedThumbColor;

        public SwitchCompatWithColor(Context context) : base(context)
        {
            CheckedChange += SwitchCompatWithColor_CheckedChange;
        }

        public SwitchCompatWithColor(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            CheckedChange += SwitchCompatWithColor_CheckedChange;
        }

        public SwitchCompatWithColor(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            CheckedChange += SwitchCompatWithColor_CheckedChange;
        }

        public SwitchCompatWithColor(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {

        }

        public Color CheckedThumbColor
        {
            set
            {
                this.checkedThumbColor = value;
                UpdateColors();
            }
        }

        private void SwitchCompatWithColor_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            UpdateColors();
        }

        /// <summary>
        /// Reapplies the tint for the current checked state. It runs on every state change and
        /// whenever the colour is set.
        /// </summary>
        private void UpdateColors()
        {
            if (Checked)
            {
                ThumbDrawable.SetColorFilter(checkedThumbColor, PorterDuff.Mode.Multiply);
                // The track uses the same colour at alpha 125 of 255, roughly half opacity.
                // Multiply blends each filter with the drawable's own pixels rather than replacing
                // them.
                TrackDrawable.SetColorFilter(new Color(checkedThumbColor.R, checkedThumbColor.G, checkedThumbColor.B, (byte)125), PorterDuff.Mode.Multiply);
            }
            else
            {
                ThumbDrawable.SetColorFilter(Color.Gray, PorterDuff.Mode.Multiply);
                TrackDrawable.SetColorFilter(Color.LightGray, PorterDuff.Mode.Multiply);
            }
        }
    }
}
