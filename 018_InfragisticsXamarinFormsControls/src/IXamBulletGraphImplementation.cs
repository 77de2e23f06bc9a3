/*
 * Contract a bullet graph implementation meets for this layer: format and align label events,
 * mapping a point to a scale value, exporting visual data as an object or serialized string, and
 * flushing.
 */
using Xamarin.Forms;
using Point = Xamarin.Forms.Point;
using Infragistics.Controls.Gauges;
using Infragistics.Portable.Themes;
using Infragistics.Portable;
using Infragistics.XamarinForms.Controls.Gauges;

namespace Infragistics.XamarinForms.Controls.Gauges
{
    internal interface IXamBulletGraphImplementation
    {
        event FormatLinearGraphLabelHandler FormatLabel;

        event AlignLinearGraphLabelHandler AlignLabel;

        double GetValueForPoint(Point point);

        Infragistics.Controls.Gauges.VisualData.BulletGraphVisualData ExportVisualData();

        string ExportSerializedVisualData();

        void Flush();
    }
}
