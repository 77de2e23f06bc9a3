/*
 * Contract for a radial gauge implementation: label events, ValueChanged, needle hit-testing, and
 * mapping between scale values, angles and points.
 */
using Xamarin.Forms;
using Point = Xamarin.Forms.Point;
using Infragistics.Portable.Themes;
using Infragistics.Portable;
using Infragistics.XamarinForms.Controls.Gauges;

namespace Infragistics.XamarinForms.Controls.Gauges
{
    internal interface IXamRadialGaugeImplementation
    {
        event FormatRadialGaugeLabelHandler FormatLabel;

        event AlignRadialGaugeLabelHandler AlignLabel;

        event Infragistics.XamarinForms.Controls.DoubleValueChangedEventHandler ValueChanged;

        double ScaleValue(double value);

        /// <summary>
        /// The parameter is named angle; UnscaleValue takes a number from that space back to a
        /// value, the opposite direction of ScaleValue.
        /// </summary>
        double UnscaleValue(double angle);

        double GetValueForPoint(Point point);

        /// <summary>
        /// Takes an extent as well as a value, so the returned point depends on both.
        /// </summary>
        Point GetPointForValue(double value, double extent);

        bool NeedleContainsPoint(Point point);

        bool NeedleContainsPoint(Point point, bool isFinger);

        void Flush();

        Infragistics.Portable.Gauges.VisualData.GaugeVisualData ExportVisualData();

        string ExportSerializedVisualData();
    }
}
