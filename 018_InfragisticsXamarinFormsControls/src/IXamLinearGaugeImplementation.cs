/*
 * Contract for a linear gauge implementation; compared with the bullet graph contract, it also
 * raises ValueChanged and can test whether a point hits the needle.
 */
using Xamarin.Forms;
using Point = Xamarin.Forms.Point;
using Infragistics.Portable.Themes;
using Infragistics.Portable;
using Infragistics.XamarinForms.Controls.Gauges;

namespace Infragistics.XamarinForms.Controls.Gauges
{
    internal interface IXamLinearGaugeImplementation
    {
        event FormatLinearGraphLabelHandler FormatLabel;

        event AlignLinearGraphLabelHandler AlignLabel;

        event Infragistics.XamarinForms.Controls.DoubleValueChangedEventHandler ValueChanged;

        double GetValueForPoint(Point point);

        bool NeedleContainsPoint(Point point);

        /// <summary>
        /// The isFinger flag lets callers mark touch input; how it changes the hit test is left to
        /// the implementation.
        /// </summary>
        bool NeedleContainsPoint(Point point, bool isFinger);

        Infragistics.Portable.Gauges.VisualData.LinearGaugeVisualData ExportVisualData();

        string ExportSerializedVisualData();

        void Flush();
    }
}
