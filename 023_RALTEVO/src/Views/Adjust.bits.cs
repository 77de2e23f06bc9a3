using Xamarin.Forms;

namespace RALTEVO.Views
{
    public partial class Adjust
    {
        /// <summary>
        /// Packs switches into one value, the first switch in the highest bit: (on, off, on) gives
        /// 0b101.
        /// </summary>
        int IsNoValue(params Switch[] switches)
        {
            int nValue = 0;
            foreach (Switch sw in switches) nValue = (nValue << 1) | (sw.IsToggled ? 1 : 0);
            return nValue;
        }

        /// <summary>
        /// Bit nBit of a value given as text; no text or text that is not a number reads as false.
        /// </summary>
        bool IsNullToFalse(string strValue, int nBit)
        {
            return int.TryParse(strValue, out int nValue) && ((nValue >> nBit) & 1) == 1;
        }
    }
}
