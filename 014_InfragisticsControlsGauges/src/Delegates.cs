/*
 * Declares handler signatures for the label align and format events of linear graphs and radial
 * gauges, each taking a sender and a typed argument object.
 */
namespace Infragistics.Controls.Gauges
{
    public delegate void AlignLinearGraphLabelHandler(object sender, AlignLinearGraphLabelEventArgs args);

    public delegate void AlignRadialGaugeLabelHandler(object sender, AlignRadialGaugeLabelEventArgs args);

    public delegate void FormatLinearGraphLabelHandler(object sender, FormatLinearGraphLabelEventArgs args);

    public delegate void FormatRadialGaugeLabelHandler(object sender, FormatRadialGaugeLabelEventArgs args);
}
