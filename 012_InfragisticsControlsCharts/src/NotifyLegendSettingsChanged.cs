/*
 * Internal callback signature that receives a LegendSettings instance and returns nothing.
 */
namespace Infragistics.Controls.Charts
{
	internal delegate void NotifyLegendSettingsChanged(LegendSettings settings);
}
