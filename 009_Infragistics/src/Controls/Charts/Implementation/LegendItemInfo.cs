/*
 * Holds the text shown for one legend entry, together with links marked Weak to the legend item
 * object, its series and its data context.
 */
namespace Infragistics.Controls.Charts.Implementation
{
    internal class LegendItemInfo
    {
        internal string Text
        {
            get;
            set;
        }

        [Portable.Runtime.Weak]
        internal object LegendItem
        {
            get;
            set;
        }
        [Portable.Runtime.Weak]
        internal Core.Controls.Charts.ILegendSeries Series
        {
            get;
            set;
        }

        [Portable.Runtime.Weak]
        internal object DataContext
        {
            get;
            set;
        }
    }
}
