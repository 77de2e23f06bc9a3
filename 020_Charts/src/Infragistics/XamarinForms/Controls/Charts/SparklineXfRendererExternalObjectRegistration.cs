using System;
using System.Collections.Generic;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Registers the pairing of XamSparkline with its Android view (015's SparklineView) both ways,
	/// and the mediator that relays between them. All work happens in the static constructor, so
	/// the tables are filled once per app domain.
	/// </summary>
	static internal class SparklineXfRendererExternalObjectRegistration
	{
		static SparklineXfRendererExternalObjectRegistration()
		{
			// The shared data-visualization registrations run first, so their tables exist
			// before the sparkline's entries are added.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Infragistics.XamarinForms.Controls.DVXfRendererExternalObjectRegistration).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Infragistics.XamarinForms.Controls.DVXFExternalObjectRegistration).TypeHandle);
			((IDictionary<Type, Func<object, object>>)Infragistics.Portable.Runtime.ExternalObjectFactory.NativeToXfTable).Add(typeof(Infragistics.Controls.Charts.SparklineView), (ctx) =>
			{
				return new XamSparkline();
			});
			((IDictionary<Type, Func<object, object>>)Infragistics.Portable.Runtime.ExternalObjectFactory.XFToNativeTable).Add(typeof(XamSparkline), (c) =>
			{
				// The native view is an Android view and needs a Context.
				return new Infragistics.Controls.Charts.SparklineView((Android.Content.Context)c);
			});
			((IDictionary<Type, Func<object, Infragistics.Portable.Runtime.IXFMediator>>)Infragistics.Portable.Runtime.ExternalObjectFactory.XfMediatorTable).Add(typeof(Infragistics.Controls.Charts.SparklineView), (o) =>
			{
				return new XamSparklineMediator<XamSparkline, Infragistics.Controls.Charts.SparklineView>((Infragistics.Controls.Charts.SparklineView)o);
			});
		}

		/// <summary>
		/// Empty: calling it runs the static constructor above.
		/// </summary>
		internal static void Init() { }
	}
}
