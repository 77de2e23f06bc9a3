/*
 * Maps each implementation type to a lambda that wraps an implementation instance in its public
 * counterpart, filling ExternalObjectFactory.Table when this class's static constructor runs.
 * Public wrapper types call Init from their own static constructors. Because touching a static
 * member triggers the static constructor first, the table is filled before the first instance of
 * those wrapper types exists.
 */
using System.Linq;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Gauges
{
	internal static class GaugeExternalObjectRegistration
	{
		static GaugeExternalObjectRegistration()
		{			
			// Forces the shared data-visualization registrations to run before these gauge entries
			// are added; RunClassConstructor runs a type's static constructor at most once, so
			// calling it again does not repeat them.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DVExternalObjectRegistration).TypeHandle);
			
			// Each lambda casts its argument to its key type, so the cast throws if the lambda is
			// ever handed an object of any other type.
			ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Gauges.Implementation.AlignLinearGraphLabelEventArgs), o => new AlignLinearGraphLabelEventArgs((Infragistics.Controls.Gauges.Implementation.AlignLinearGraphLabelEventArgs)o));
			ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Gauges.Implementation.AlignRadialGaugeLabelEventArgs), o => new AlignRadialGaugeLabelEventArgs((Infragistics.Controls.Gauges.Implementation.AlignRadialGaugeLabelEventArgs)o));

			// The view wrappers need an Android context and the factory passes none, so they are
			// built with the application-wide context.
			ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Gauges.Implementation.XamBulletGraph), o => new BulletGraphView((Infragistics.Controls.Gauges.Implementation.XamBulletGraph)o, Android.App.Application.Context));
			ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Gauges.Implementation.FormatLinearGraphLabelEventArgs), o => new FormatLinearGraphLabelEventArgs((Infragistics.Controls.Gauges.Implementation.FormatLinearGraphLabelEventArgs)o));
			ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Gauges.Implementation.FormatRadialGaugeLabelEventArgs), o => new FormatRadialGaugeLabelEventArgs((Infragistics.Controls.Gauges.Implementation.FormatRadialGaugeLabelEventArgs)o));
			ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Gauges.Implementation.XamLinearGauge), o => new LinearGaugeView((Infragistics.Controls.Gauges.Implementation.XamLinearGauge)o, Android.App.Application.Context));
			ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Gauges.Implementation.XamLinearGraphRange), o => new LinearGraphRange((Infragistics.Controls.Gauges.Implementation.XamLinearGraphRange)o));
			ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Gauges.Implementation.LinearGraphRangeCollection), o => new LinearGraphRangeCollection((Infragistics.Controls.Gauges.Implementation.LinearGraphRangeCollection)o));
			ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Gauges.Implementation.XamRadialGaugeRange), o => new RadialGaugeRange((Infragistics.Controls.Gauges.Implementation.XamRadialGaugeRange)o));
			ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Gauges.Implementation.RadialGaugeRangeCollection), o => new RadialGaugeRangeCollection((Infragistics.Controls.Gauges.Implementation.RadialGaugeRangeCollection)o));
			ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Gauges.Implementation.XamRadialGauge), o => new RadialGaugeView((Infragistics.Controls.Gauges.Implementation.XamRadialGauge)o, Android.App.Application.Context));
									
		}

		/// <summary>
		/// Empty on purpose: calling it only guarantees that the static constructor above has
		/// already run.
		/// </summary>
		internal static void Init()
		{
			// call this method from a static constructor in an outer type to register types against external objects here.
		}
	}
}
