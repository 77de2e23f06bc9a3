/*
 * Base for stacked category series: declares the AutoGenerateSeries, ReverseLegendOrder and
 * read-only Series bindable properties and relays the implementation's SeriesCreated event to its
 * own subscribers. The relay handler stays attached to the implementation only while subscribers
 * exist, and InitializeImplementation moves it when the implementation changes.
 */
using Infragistics.Portable.Components.UI.Infrastructure;
using Infragistics.Portable.Components.UI.Primitives;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.WinForms;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable;

using Xamarin.Forms;

using Infragistics.XamarinForms.Controls;

using Infragistics.XamarinForms.Controls.Primitives;

namespace Infragistics.XamarinForms.Controls.Charts {
    public abstract class StackedSeriesBase : CategorySeries {

		static StackedSeriesBase()
		{
			// The validateValue callback only records through MarkHasValue that the property was
			// set and returns true, so no value is rejected.
			AutoGenerateSeriesProperty = BindableProperty.Create("AutoGenerateSeries", typeof(bool), typeof(StackedSeriesBase), false, BindingMode.OneWay,
				validateValue: (o, v) =>
				{
					((StackedSeriesBase)o).MarkHasValue("AutoGenerateSeries");
					return true;
				});
			ReverseLegendOrderProperty = BindableProperty.Create("ReverseLegendOrder", typeof(bool), typeof(StackedSeriesBase), false, BindingMode.OneWay,
				validateValue: (o, v) =>
				{
					((StackedSeriesBase)o).MarkHasValue("ReverseLegendOrder");
					return true;
				});
			// defaultValueCreator gives every instance its own empty collection instead of one
			// shared default; the internal key limits replacement to this assembly.
			SeriesPropertyKey = BindableProperty.CreateReadOnly("Series", typeof(StackedSeriesCollection), typeof(StackedSeriesBase), null, BindingMode.OneWayToSource,
				defaultValueCreator: o => new StackedSeriesCollection());
			SeriesProperty = SeriesPropertyKey.BindableProperty;
			DataChartXfRendererExternalObjectRegistration.Init();
		}

		private StackedSeriesCreatedEventHandler _seriesCreated;

		public static readonly BindableProperty AutoGenerateSeriesProperty;
		public static readonly BindableProperty ReverseLegendOrderProperty;
		internal static readonly BindablePropertyKey SeriesPropertyKey;
		public static readonly BindableProperty SeriesProperty;

		protected StackedSeriesBase() : base()
		{	
		}

		public bool AutoGenerateSeries {
			get {
				return (bool)GetValue(AutoGenerateSeriesProperty);
			}
			set {
				SetValue(AutoGenerateSeriesProperty, value);
			}
		}

		internal IStackedSeriesBaseImplementation Implementation {
			get {
				return (IStackedSeriesBaseImplementation)base.Implementation;
			}
		}

		public bool ReverseLegendOrder {
			get {
				return (bool)GetValue(ReverseLegendOrderProperty);
			}
			set {
				SetValue(ReverseLegendOrderProperty, value);
			}
		}

		public StackedSeriesCollection Series {
			get {
				return (StackedSeriesCollection)GetValue(SeriesProperty);
			}
			internal set {
				SetValue(SeriesPropertyKey, value);
			}
		}

		internal override void InitializeImplementation(ISeriesImplementation newImpl)
		{
			// With subscribers present, detaches the relay from the current implementation and
			// attaches it to newImpl before the base call.
			if (Implementation != null && _seriesCreated != null)
			{
				Implementation.SeriesCreated -= OnSeriesCreated;
			}
			if (newImpl != null && _seriesCreated != null)
			{
				(newImpl as IStackedSeriesBaseImplementation).SeriesCreated += OnSeriesCreated;
			}
			
			base.InitializeImplementation((IStackedSeriesBaseImplementation)newImpl);
		}

		private void OnSeriesCreated(object sender, StackedSeriesCreatedEventArgs e)
		{
			// Copied to a local so a removal by another thread between the check and the call
			// cannot null it; the sender becomes this wrapper.
			StackedSeriesCreatedEventHandler eh = _seriesCreated;
			if (eh != null)
			{
				eh(this, e);
			}
		}

		public event StackedSeriesCreatedEventHandler SeriesCreated
		{
			add 
			{
				StackedSeriesCreatedEventHandler initial = _seriesCreated;
				_seriesCreated += value;
				// Attaches only on the null-to-non-null transition, so two subscribers still
				// attach the relay once; without an implementation, InitializeImplementation
				// attaches it later.
				if (_seriesCreated != null && initial == null && this.Implementation != null )
				{
					this.Implementation.SeriesCreated += OnSeriesCreated;
				}
			}
			remove 
			{
				StackedSeriesCreatedEventHandler initial = _seriesCreated;
				_seriesCreated -= value;
				// Detaches only when the last subscriber leaves; removing a handler that was never
				// added changes nothing.
				if (_seriesCreated == null && initial != null && this.Implementation != null)
				{
					this.Implementation.SeriesCreated -= OnSeriesCreated;
				}
			}
		}
	}
}
