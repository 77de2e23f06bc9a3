/*
 * Converts Xamarin.Forms Easing functions to integer codes and back, so an easing can be stored or
 * passed as an int. Codes 1 to 10 map the same way in both directions. Unmatched input is handled
 * differently by each method: an unknown easing gives 0, but 0 or any other unknown code gives
 * BounceOut.
 */
using GalaSoft.MvvmLight.Messaging;
using Xamarin.Forms;

namespace JalvoFen.Forms.Utilities
{
    public class ProgressRingUtils
    {
        public static int EasingMethodToInt(Easing easingMethod)
        {
            int easyingValue = 0;
            // Compares against the library's static Easing instances, so a custom Easing built
            // from a function matches none of them and yields 0.
            if (easingMethod == Easing.BounceIn)
            { easyingValue = 1; }
            else if (easingMethod == Easing.BounceOut)
            { easyingValue = 2; }
            else if (easingMethod == Easing.CubicIn)
            { easyingValue = 3; }
            else if (easingMethod == Easing.CubicInOut)
            { easyingValue = 4; }
            else if (easingMethod == Easing.CubicOut)
            { easyingValue = 5; }
            else if (easingMethod == Easing.SinIn)
            { easyingValue = 6; }
            else if (easingMethod == Easing.SinInOut)
            { easyingValue = 7; }
            else if (easingMethod == Easing.SinOut)
            { easyingValue = 8; }
            else if (easingMethod == Easing.SpringIn)
            { easyingValue = 9; }
            else if (easingMethod == Easing.SpringOut)
            { easyingValue = 10; }
            else
            { easyingValue = 0; }
            // For example, Easing.CubicInOut returns 4 and Easing.Linear falls through to 0.
            return easyingValue;
        }
        public static Easing IntToEasingMethod(int value)
        {
            Easing easing;
            // Each case mirrors a code from EasingMethodToInt, so 4 gives back CubicInOut.
            switch (value)
            {
                case 1:
                    easing = Easing.BounceIn;
                    break;
                case 2:
                    easing = Easing.BounceOut;
                    break;
                case 3:
                    easing = Easing.CubicIn;
                    break;
                case 4:
                    easing = Easing.CubicInOut;
                    break;
                case 5:
                    easing = Easing.CubicOut;
                    break;
                case 6:
                    easing = Easing.SinIn;
                    break;
                case 7:
                    easing = Easing.SinInOut;
                    break;
                case 8:
                    easing = Easing.SinOut;
                    break;
                case 9:
                    easing = Easing.SpringIn;
                    break;
                case 10:
                    easing = Easing.SpringOut;
                    break;
                // 0 and any out-of-range code give BounceOut, so Easing.Linear becomes 0 and comes
                // back as BounceOut.
                default:
                    easing = Easing.BounceOut;
                    break;
            }
            return easing;
        }

    }
}
