/*
 * Fills ExternalObjectFactory.XFTable with one factory per portable or implementation type. Each
 * factory casts the incoming object and builds the matching Xamarin.Forms wrapper around it. The
 * work happens in the static constructor, so it runs once, the first time the class is touched.
 * Init has an empty body; the wrapper classes call it from their own static constructors only to
 * force that first touch. That ensures the table is filled before any wrapper converts an
 * implementation object.
 */
using Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls
{
    internal static class DVXFExternalObjectRegistration {
		/// <summary>
		/// Runs at most once. Because every wrapper's static constructor calls Init, this runs
		/// before any of those wrappers is first created or its static members are accessed.
		/// </summary>
		static DVXFExternalObjectRegistration()
		{
			#region WidgetRegistration

			// Each entry maps a source type to a lambda that takes the object as object, casts it
			// and returns a new wrapper. For the wrappers defined here, the internal constructor
			// then sets the implementation's XfExternalObject back to the new wrapper.
			ExternalObjectFactory.XFTable.Add(typeof(Infragistics.Portable.BrushCollection), (o) =>
			{
				return new Infragistics.XamarinForms.BrushCollection((Infragistics.Portable.BrushCollection)o);
			});

			ExternalObjectFactory.XFTable.Add(typeof(Infragistics.Portable.CustomContentUpdateInfo), (o) =>
			{
				return new Infragistics.XamarinForms.Controls.CustomContentUpdateInfo((Infragistics.Portable.CustomContentUpdateInfo)o);
			});

			// This key is the chart implementation DataContext type, not a Portable type, so
			// lookups must use that exact type.
			ExternalObjectFactory.XFTable.Add(typeof(Infragistics.Controls.Charts.Implementation.DataContext), (o) =>
			{
				return new Infragistics.XamarinForms.Controls.DataContext((Infragistics.Controls.Charts.Implementation.DataContext)o);
			});

			ExternalObjectFactory.XFTable.Add(typeof(Infragistics.Controls.Charts.DataAdapters.Implementation.DataSeriesAdapter), (o) =>
			{
				return new Infragistics.XamarinForms.Controls.DataSeriesAdapter((Infragistics.Controls.Charts.DataAdapters.Implementation.DataSeriesAdapter)o);
			});

			ExternalObjectFactory.XFTable.Add(typeof(Infragistics.Controls.Charts.DataAdapters.Implementation.DataSeriesAdapterRemovingDuplicatesEventArgs), (o) =>
			{
				return new Infragistics.XamarinForms.Controls.DataSeriesAdapterRemovingDuplicatesEventArgs((Infragistics.Controls.Charts.DataAdapters.Implementation.DataSeriesAdapterRemovingDuplicatesEventArgs)o);
			});

			ExternalObjectFactory.XFTable.Add(typeof(Infragistics.Controls.Charts.DataAdapters.Implementation.DataSeriesAdapterRunEventArgs), (o) =>
			{
				return new Infragistics.XamarinForms.Controls.DataSeriesAdapterRunEventArgs((Infragistics.Controls.Charts.DataAdapters.Implementation.DataSeriesAdapterRunEventArgs)o);
			});

			ExternalObjectFactory.XFTable.Add(typeof(Infragistics.Controls.Charts.DataAdapters.Implementation.DataSeriesCollection), (o) =>
			{
				return new Infragistics.XamarinForms.Controls.DataSeriesCollection((Infragistics.Controls.Charts.DataAdapters.Implementation.DataSeriesCollection)o);
			});

			ExternalObjectFactory.XFTable.Add(typeof(Infragistics.Portable.DoubleValueChangedEventArgs), (o) =>
			{
				return new Infragistics.XamarinForms.Controls.DoubleValueChangedEventArgs((Infragistics.Portable.DoubleValueChangedEventArgs)o);
			});

			ExternalObjectFactory.XFTable.Add(typeof(Infragistics.Controls.Charts.Implementation.PropertyUpdatedEventArgs), (o) =>
			{
				return new Infragistics.XamarinForms.Controls.PropertyUpdatedEventArgs((Infragistics.Controls.Charts.Implementation.PropertyUpdatedEventArgs)o);
			});

			ExternalObjectFactory.XFTable.Add(typeof(Infragistics.Portable.RectChangedEventArgs), (o) =>
			{
				return new Infragistics.XamarinForms.Controls.RectChangedEventArgs((Infragistics.Portable.RectChangedEventArgs)o);
			});

			ExternalObjectFactory.XFTable.Add(typeof(Infragistics.Portable.ScreenRectChangedEventArgs), (o) =>
			{
				return new Infragistics.XamarinForms.Controls.ScreenRectChangedEventArgs((Infragistics.Portable.ScreenRectChangedEventArgs)o);
			});

			#endregion
		}

		/// <summary>
		/// This method will do the static constructor which will do the necessary wrapper type registrations.
		/// </summary>
		internal static void Init()
		{
		}
	}
}
