/*
 * Builds the table that ExternalObjectFactory uses to wrap internal objects in their public
 * counterparts. Each entry maps an internal type to a lambda that constructs the same-named type
 * of this namespace around the instance. Those constructors, as the shown event-args wrappers do,
 * attach themselves as the instance's ExternalObject. The wrapper classes call Init from their own
 * static constructors, so the table is filled before any wrapper is first used.
 */
using Infragistics.Portable.Runtime;
namespace Infragistics.Controls
{
	using Infragistics.Controls.Charts;
	using Infragistics.Controls.Charts.DataAdapters;
	using Infragistics.Controls.Charts.DataAdapters.Implementation;
	using Infragistics.Controls.Charts.Implementation;
	using Infragistics.Portable;
	internal static class DVExternalObjectRegistration
	{
		/// <summary>
		/// Runs once per application domain, before the first access to any member of this class,
		/// which is when every mapping gets registered.
		/// </summary>
		static DVExternalObjectRegistration()
		{
			ExternalObjectFactory.Table.Add(typeof(Infragistics.Portable.BrushCollection), (object o) => new BrushCollection((Infragistics.Portable.BrushCollection)o));
			ExternalObjectFactory.Table.Add(typeof(Infragistics.Portable.CustomContentUpdateInfo), (object o) => new CustomContentUpdateInfo((Infragistics.Portable.CustomContentUpdateInfo)o));
			ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.DataContext), (object o) => new DataContext((Infragistics.Controls.Charts.Implementation.DataContext)o));
			ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.DataAdapters.Implementation.DataSeriesAdapter), (object o) => new DataSeriesAdapter((Infragistics.Controls.Charts.DataAdapters.Implementation.DataSeriesAdapter)o));
			ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.DataAdapters.Implementation.DataSeriesAdapterRemovingDuplicatesEventArgs), (object o) => new DataSeriesAdapterRemovingDuplicatesEventArgs((Infragistics.Controls.Charts.DataAdapters.Implementation.DataSeriesAdapterRemovingDuplicatesEventArgs)o));
			ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.DataAdapters.Implementation.DataSeriesAdapterRunEventArgs), (object o) => new DataSeriesAdapterRunEventArgs((Infragistics.Controls.Charts.DataAdapters.Implementation.DataSeriesAdapterRunEventArgs)o));
			ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.DataAdapters.Implementation.DataSeriesCollection), (object o) => new DataSeriesCollection((Infragistics.Controls.Charts.DataAdapters.Implementation.DataSeriesCollection)o));
			ExternalObjectFactory.Table.Add(typeof(Infragistics.Portable.DoubleValueChangedEventArgs), (object o) => new DoubleValueChangedEventArgs((Infragistics.Portable.DoubleValueChangedEventArgs)o));
			ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.PropertyUpdatedEventArgs), (object o) => new PropertyUpdatedEventArgs((Infragistics.Controls.Charts.Implementation.PropertyUpdatedEventArgs)o));
			ExternalObjectFactory.Table.Add(typeof(Infragistics.Portable.RectChangedEventArgs), (object o) => new RectChangedEventArgs((Infragistics.Portable.RectChangedEventArgs)o));
			ExternalObjectFactory.Table.Add(typeof(Infragistics.Portable.ScreenRectChangedEventArgs), (object o) => new ScreenRectChangedEventArgs((Infragistics.Portable.ScreenRectChangedEventArgs)o));
		}

		/// <summary>
		/// Deliberately empty: calling it is enough to trigger the static constructor above, which
		/// does the real work.
		/// </summary>
		internal static void Init()
		{
		}
	}
}
