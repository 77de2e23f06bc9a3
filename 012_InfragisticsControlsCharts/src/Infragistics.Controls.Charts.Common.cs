using System;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics;
using Infragistics.Helpers;
using Infragistics.Controls.Charts.Util;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Extensibility;
using Infragistics.Controls.Charts.Extensibility.Util;
using i = Infragistics.Controls.Charts.Implementation;
using Infragistics.Shared;
using Infragistics.Calculations;
using Infragistics.Calculations.Engine;
using Infragistics.Calculations.Solver;
using Infragistics.Calculations.Procedural;
using Infragistics.Calculations.Procedural.Items;
using Infragistics.Collections;
using Infragistics.Controls.Engine;
using Infragistics.Controls;
using Infragistics.Portable.Runtime;

#region Infragistics.Controls.Charts.Common.SeriesCollection

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// A collection of series which belong to a chart.
	/// </summary>	
	public class SeriesCollection : ObservableCollectionWrapper<Series>, IWidgetExternalObject
	{
		internal readonly i::SeriesCollection _implementation;

		/// <summary>
		/// Initializes a new instance of the SeriesCollection class.
		/// </summary>
		public SeriesCollection()
			: this(new i::SeriesCollection())
		{
		}

		/// <summary>
		/// The base list is an adapter over the engine collection, so adds, removes and reads go
		/// straight to impl. Each item is mapped to its wrapper on the way out and back to its
		/// engine object on the way in, and no second copy of the series is kept here.
		/// </summary>
		internal SeriesCollection(i::SeriesCollection impl) : base((System.Collections.Generic.IList<Series>)new Infragistics.Collections.AdapterNotifyCollection<Series, i::Series>(impl, zz => (Series)WidgetUtilities.ToExternalObject(zz), zz => (i::Series)WidgetUtilities.FromExternalObject(zz)))
		{
			this._implementation = impl;
			// The back link lets the engine hand out this same wrapper when the collection is
			// converted to an external object, instead of a new one each time.
			this._implementation.ExternalObject = this;
		}
		static SeriesCollection()
		{
			// Runs once, before the first instance of this type is built or a static member is
			// used, so Init has been called before any wrapper exists.
			DataChartExternalObjectRegistration.Init();
		}
		internal Infragistics.Controls.Charts.Implementation.SeriesCollection Implementation
		{
			get
			{
				return this._implementation;
			}
		}

		object IWidgetExternalObject.InternalObject
		{
			get
			{
				return this.Implementation;
			}
		}

		private void OnCollectionResetting(Object sender, System.EventArgs e)
		{
			this.OnCollectionResetting(e);
		}
		/// <summary>
		/// Raised when the <see cref="E:CollectionResetting"/> event occurs.
		/// </summary>   
		/// <param name="e">A <see cref="EventArgs"/> instance containing information about the incoming request.</param>
		protected virtual void OnCollectionResetting(System.EventArgs e)
		{
			// Copied to a local so a handler removed between the null check and the call cannot
			// leave a null delegate to invoke.
			var handler = this._collectionResetting;
			if (handler != null)
			{
				handler(this, e);
			}
		}
		EventHandler<System.EventArgs> _collectionResetting;


		/// <summary>
		/// 'CollectionResetting' is triggered when after Clear() is invoked. 
		/// </summary>
		public event EventHandler<System.EventArgs> CollectionResetting
		{
			add
			{
				var temp = _collectionResetting;

				_collectionResetting += value;
				// The engine event is joined only when the first handler arrives. However many
				// handlers are added here, the engine carries at most one forwarding handler for
				// this wrapper.
				if (_collectionResetting != null && temp == null)
				{
					this.Implementation.CollectionResetting += new System.EventHandler<System.EventArgs>(OnCollectionResetting);
				}
				// The engine is told on every add, even when its own subscription did not change.
				this.Implementation.OnEventChanged("CollectionResetting");
			}
			remove
			{
				var temp = _collectionResetting;

				_collectionResetting -= value;
				// The engine event is unhooked only when the last handler leaves. Removing a
				// handler that was never added leaves the list null, so temp is null too and
				// nothing is unhooked.
				if (_collectionResetting == null && temp != null)
				{
					// A freshly built delegate still removes the one added earlier, because
					// delegates compare equal by target and method.
					this.Implementation.CollectionResetting -= new System.EventHandler<System.EventArgs>(OnCollectionResetting);
				}
				this.Implementation.OnEventChanged("CollectionResetting");
			}
		}
	}
}
#endregion // Infragistics.Controls.Charts.Common.SeriesCollection

#region Infragistics.Controls.Charts.Common.SizeScale
namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// An axis with the sole purpose of transforming values for the purpose of Size Projections.
	/// </summary>
	public class SizeScale : IWidgetExternalObject, System.ComponentModel.INotifyPropertyChanged
	{
		internal readonly i::SizeScale _implementation;

		/// <summary>
		/// Intializes a new instance of SizeScale
		/// </summary>
		public SizeScale()
			: this(new i::SizeScale())
		{
		}

		internal SizeScale(i::SizeScale impl)
		{
			this._implementation = impl;
			this._implementation.ExternalObject = this;
			// Only an engine object that implements INotifyPropertyChanged feeds PropertyChanged
			// here. Otherwise this wrapper never raises PropertyChanged for engine-side changes.
			var notifyPropertyChanged = this._implementation as System.ComponentModel.INotifyPropertyChanged;

			if (notifyPropertyChanged != null)
			{
				notifyPropertyChanged.PropertyChanged += new PropertyChangedEventHandler(OnImplementation_PropertyChangedImpl);
			}
		}
		static SizeScale()
		{
			DataChartExternalObjectRegistration.Init();
		}
		internal Infragistics.Controls.Charts.Implementation.SizeScale Implementation
		{
			get
			{
				return this._implementation;
			}
		}

		/// <summary>
		/// Gets or sets whether to enable logarithmic calculations and transformations.
		/// </summary>
		public bool IsLogarithmic
		{
			get
			{
				return this.Implementation.IsLogarithmic;
			}
			set
			{
				this.Implementation.IsLogarithmic = value;
			}
		}

		object IWidgetExternalObject.InternalObject
		{
			get
			{
				return this.Implementation;
			}
		}

		/// <summary>
        /// Gets or sets the value of the logarithmic base to use.
        /// </summary>
		public int LogarithmBase
		{
			get
			{
				return this.Implementation.LogarithmBase;
			}
			set
			{
				this.Implementation.LogarithmBase = value;
			}
		}
		
		/// <summary>
        /// Gets or sets the max value to use. The units are presumed to be in DIPs.
        /// </summary>
		public double MaximumValue
		{
			get
			{
				// The engine holds pixels, and the value is converted through DIPs both ways, so a
				// read always returns DIPs whatever unit was used to set it. By the Android rule
				// px = dip × density, 10 DIP at density 2.0 is held as 20 pixels.
				double r1 = AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, this.Implementation.MaximumValue);
				return r1;
			}
			set
			{
				this.Implementation.MaximumValue = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value);
			}
		}
		
		/// <summary>
        /// Method for setting MaximumValue.
        /// </summary>
		public void SetMaximumValue(Android.Util.ComplexUnitType unit, double value)
		{
			// Converts from the given unit to pixels. MaximumValue still reads back in DIPs, so a
			// value set in another unit comes back as a different number.
			this.Implementation.MaximumValue = AndroidAPIConverter.ToPixelUnits(unit, value);
		}

		/// <summary>
        /// Gets or sets the minimum value to use. The units are presumed to be in DIPs.
        /// </summary>
		public double MinimumValue
		{
			get
			{
				// Same pixel storage and DIP round trip as MaximumValue.
				double r1 = AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, this.Implementation.MinimumValue);
				return r1;
			}
			set
			{
				this.Implementation.MinimumValue = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value);
			}
		}
		
		/// <summary>
        /// Method for setting MinimumValue.
        /// </summary>
		public void SetMinimumValue(Android.Util.ComplexUnitType unit, double value)
		{
			// Converts from the given unit to pixels. MinimumValue still reads back in DIPs, so a
			// value set in another unit comes back as a different number.
			this.Implementation.MinimumValue = AndroidAPIConverter.ToPixelUnits(unit, value);
		}

		private void OnImplementation_PropertyChangedImpl(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			OnImplementation_PropertyChanged(e.PropertyName);
		}

		internal virtual void OnImplementation_PropertyChanged(string propertyName)
		{
			// A null or empty name means every property may have changed, and it is passed on as
			// the empty string.
			if (string.IsNullOrEmpty(propertyName))
			{
				this.OnPropertyChanged("");
				return;
			}
			// Names not listed here are dropped. A new public property needs its name added before
			// its change is raised. Subclasses add their own names after calling this.
			switch (propertyName)
			{
				case "IsLogarithmic":
				case "LogarithmBase":
				case "MaximumValue":
				case "MinimumValue":
					this.OnPropertyChanged(propertyName);
					break;
			}
		}
		/// <summary>
		/// Called when the control's property changes.
		/// </summary>
		/// <param name="propertyName">The property name.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA2109:ReviewVisibleEventHandlers")]
		protected virtual void OnPropertyChanged(String propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		/// <summary>
		/// Occurs when a control property value changes.
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;


		private void OnPropertyUpdated(object sender, Infragistics.Controls.Charts.Implementation.PropertyUpdatedEventArgs e)
		{
			// The engine arguments are mapped to their wrapper. The cast throws if that mapping
			// yields anything other than a PropertyUpdatedEventArgs.
			this.OnPropertyUpdated((PropertyUpdatedEventArgs)WidgetUtilities.ToExternalObject(e));
		}
		/// <summary>
		/// Raised when the <see cref="E:PropertyUpdated"/> event occurs.
		/// </summary>   
		/// <param name="e">A <see cref="PropertyUpdatedEventArgs"/> instance containing information about the incoming request.</param>
		protected virtual void OnPropertyUpdated(PropertyUpdatedEventArgs e)
		{
			var handler = this._propertyUpdated;
			if (handler != null)
			{
				handler(this, e);
			}
		}
		PropertyUpdatedEventHandler _propertyUpdated;


		/// <summary>
		/// Occurs when the value for any dependency property on this object has changed... all object can raise this event.
		/// </summary>
		public event PropertyUpdatedEventHandler PropertyUpdated
		{
			add
			{
				var temp = _propertyUpdated;

				_propertyUpdated += value;
				// Same first-handler rule as CollectionResetting on SeriesCollection, so the
				// engine holds one forwarding handler at most.
				if (_propertyUpdated != null && temp == null)
				{
					this.Implementation.PropertyUpdated += new Infragistics.Controls.Charts.Implementation.PropertyUpdatedEventHandler(OnPropertyUpdated);
				}
				this.Implementation.OnEventChanged("PropertyUpdated");
			}
			remove
			{
				var temp = _propertyUpdated;

				_propertyUpdated -= value;
				// Unhooks only when the last handler leaves. A removal of a handler never added
				// changes nothing on the engine.
				if (_propertyUpdated == null && temp != null)
				{
					this.Implementation.PropertyUpdated -= new Infragistics.Controls.Charts.Implementation.PropertyUpdatedEventHandler(OnPropertyUpdated);
				}
				this.Implementation.OnEventChanged("PropertyUpdated");
			}
		}
	}
}
#endregion // Infragistics.Controls.Charts.Common.SizeScale

#region Infragistics.Controls.Charts.Common.SliceClickEventArgs
namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Event arguments for clicking and tapping a slice in a pie
	/// </summary>
	public class SliceClickEventArgs : System.EventArgs, IWidgetExternalObject
	{
		internal readonly i::SliceClickEventArgs _implementation;

		/// <summary>
		/// Instances are only built inside this assembly, around an existing engine object.
		/// </summary>
		internal SliceClickEventArgs(i::SliceClickEventArgs impl)
		{
			this._implementation = impl;
			this._implementation.ExternalObject = this;
		}
		static SliceClickEventArgs()
		{
			DataChartExternalObjectRegistration.Init();
		}
		/// <summary>
		/// The data context this object belongs to
		/// </summary>
		public object DataContext
		{
			get
			{
				return this.Implementation.DataContext;
			}
		}
		internal Infragistics.Controls.Charts.Implementation.SliceClickEventArgs Implementation
		{
			get
			{
				return this._implementation;
			}
		}
		/// <summary>
		/// Drives whether or not this slice should be exploded
		/// </summary>
		public bool IsExploded
		{
			get
			{
				return this.Implementation.IsExploded;
			}
			set
			{
				// Writes straight through to the engine object, so the change is visible to
				// whatever holds that object.
				this.Implementation.IsExploded = value;
			}
		}
		/// <summary>
		/// Returns true if this slice is representing the "Others" slice
		/// </summary>
		public bool IsOthersSlice
		{
			get
			{
				return this.Implementation.IsOthersSlice;
			}
		}
		/// <summary>
		/// Drive whether or not this slice is selected
		/// </summary>
		public bool IsSelected
		{
			get
			{
				return this.Implementation.IsSelected;
			}
			set
			{
				// Writes straight through to the engine object, like IsExploded.
				this.Implementation.IsSelected = value;
			}
		}

		object IWidgetExternalObject.InternalObject
		{
			get
			{
				return this.Implementation;
			}
		}
	}
}
#endregion // Infragistics.Controls.Charts.Common.SliceClickEventArgs

#region Infragistics.Controls.Charts.Common.SlowStochasticOscillatorIndicator
namespace Infragistics.Controls.Charts
{
	public class SlowStochasticOscillatorIndicator : StrategyBasedIndicator
	{
		/// <summary>
		/// Intializes a new instance of SlowStochasticOscillatorIndicator
		/// </summary>
		public SlowStochasticOscillatorIndicator()
			: this(new i::SlowStochasticOscillatorIndicator())
		{
		}

		internal SlowStochasticOscillatorIndicator(i::SlowStochasticOscillatorIndicator impl)
			: base(impl)
		{
		}
		internal Infragistics.Controls.Charts.Implementation.SlowStochasticOscillatorIndicator Implementation
		{
			get
			{
				// The cast holds because both constructors hand the base an
				// i::SlowStochasticOscillatorIndicator.
				return (Infragistics.Controls.Charts.Implementation.SlowStochasticOscillatorIndicator)_implementation;
			}
		}

		/// <summary>
        /// Specifies the number of data items to take into account during calculation of oscillator.
        /// </summary>
		public int Period
		{
			get
			{
				return this.Implementation.Period;
			}
			set
			{
				this.Implementation.Period = value;
			}
		}


		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			// The base runs first so names it knows are still raised. This override only adds
			// Period.
			base.OnImplementation_PropertyChanged(propertyName);

			switch (propertyName)
			{
				
				case "Period":
					this.OnPropertyChanged(propertyName);
					break;
			}
		}


	}
}
#endregion // Infragistics.Controls.Charts.Common.SlowStochasticOscillatorIndicator

#region Infragistics.Controls.Charts.Common.SplineAreaFragment
namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// The internal constructors and EditorBrowsable Never keep this type out of member lists. It
	/// can only be created inside this assembly.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class SplineAreaFragment : SplineFragmentBase
	{
		internal SplineAreaFragment()
			: this(new i::SplineAreaFragment())
		{
		}

		internal SplineAreaFragment(i::SplineAreaFragment impl)
			: base(impl)
		{
		}
		internal Infragistics.Controls.Charts.Implementation.SplineAreaFragment Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.SplineAreaFragment)_implementation;
			}
		}


		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);

		}


	}
}
#endregion // Infragistics.Controls.Charts.Common.SplineAreaFragment

#region Infragistics.Controls.Charts.Common.SplineAreaSeries
namespace Infragistics.Controls.Charts
{
	public sealed class SplineAreaSeries : SplineSeriesBase
	{
		/// <summary>
		/// Intializes a new instance of SplineAreaSeries
		/// </summary>
		public SplineAreaSeries()
			: this(new i::SplineAreaSeries())
		{
		}

		internal SplineAreaSeries(i::SplineAreaSeries impl)
			: base(impl)
		{
		}
		internal Infragistics.Controls.Charts.Implementation.SplineAreaSeries Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.SplineAreaSeries)_implementation;
			}
		}


		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);

		}


	}
}
#endregion // Infragistics.Controls.Charts.Common.SplineAreaSeries

#region Infragistics.Controls.Charts.Common.SplineFragment
namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Like SplineAreaFragment, this can only be created inside this assembly and is hidden from
	/// member lists.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class SplineFragment : SplineFragmentBase
	{
		internal SplineFragment()
			: this(new i::SplineFragment())
		{
		}

		internal SplineFragment(i::SplineFragment impl)
			: base(impl)
		{
		}
		internal Infragistics.Controls.Charts.Implementation.SplineFragment Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.SplineFragment)_implementation;
			}
		}


		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);

		}


	}
}
#endregion // Infragistics.Controls.Charts.Common.SplineFragment

#region Infragistics.Controls.Charts.Common.SplineFragmentBase
namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// This class is used to represent a portion of a logical Column in a stacked series.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public abstract class SplineFragmentBase : SplineSeriesBase
	{
		internal SplineFragmentBase(i::SplineFragmentBase impl)
			: base(impl)
		{
		}
		internal Infragistics.Controls.Charts.Implementation.SplineFragmentBase Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.SplineFragmentBase)_implementation;
			}
		}


		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);

		}


	}
}
#endregion // Infragistics.Controls.Charts.Common.SplineFragmentBase

#region Infragistics.Controls.Charts.Common.SplineSeries
namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Represents a series that draws a series of smoothly connected line segments.
	/// </summary>
	public sealed class SplineSeries : SplineSeriesBase
	{
		/// <summary>
		/// Intializes a new instance of SplineSeries
		/// </summary>
		public SplineSeries()
			: this(new i::SplineSeries())
		{
		}

		internal SplineSeries(i::SplineSeries impl)
			: base(impl)
		{
		}
		internal Infragistics.Controls.Charts.Implementation.SplineSeries Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.SplineSeries)_implementation;
			}
		}


		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);

		}


	}
}
#endregion // Infragistics.Controls.Charts.Common.SplineSeries

#region Infragistics.Controls.Charts.Common.SplineSeriesBase
namespace Infragistics.Controls.Charts
{
	public abstract class SplineSeriesBase : HorizontalAnchoredCategorySeries
	{
		internal SplineSeriesBase(i::SplineSeriesBase impl)
			: base(impl)
		{
		}
		/// <summary>
		/// Each subclass hides this with its own Implementation of a narrower type. The cast holds
		/// because every constructor down the chain passes an engine object of the matching type or
		/// a subtype.
		/// </summary>
		internal Infragistics.Controls.Charts.Implementation.SplineSeriesBase Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.SplineSeriesBase)_implementation;
			}
		}

		/// <summary>
		/// Specifies the type of spline to draw.
		/// </summary>
		public SplineType SplineType
		{
			get
			{
				return (Infragistics.Controls.Charts.SplineType)this.Implementation.SplineType;
			}
			set
			{
				this.Implementation.SplineType = (Infragistics.Controls.Charts.Implementation.SplineType)value;
			}
		}


		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			// The base runs first, so names handled higher up still reach listeners. This level
			// adds only SplineType.
			base.OnImplementation_PropertyChanged(propertyName);

			switch (propertyName)
			{
				
				case "SplineType":
					this.OnPropertyChanged(propertyName);
					break;
			}
		}


	}
}
#endregion // Infragistics.Controls.Charts.Common.SplineSeriesBase

#region Infragistics.Controls.Charts.Common.Stacked100AreaSeries
namespace Infragistics.Controls.Charts
{
	public class Stacked100AreaSeries : StackedAreaSeries
	{
		/// <summary>
		/// Intializes a new instance of Stacked100AreaSeries
		/// </summary>
		public Stacked100AreaSeries()
			: this(new i::Stacked100AreaSeries())
		{
		}

		/// <summary>
		/// The engine object travels up through StackedAreaSeries, so every Implementation cast
		/// along the chain sees an i::Stacked100AreaSeries.
		/// </summary>
		internal Stacked100AreaSeries(i::Stacked100AreaSeries impl)
			: base(impl)
		{
		}
		internal Infragistics.Controls.Charts.Implementation.Stacked100AreaSeries Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.Stacked100AreaSeries)_implementation;
			}
		}


		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);

		}


	}
}
#endregion // Infragistics.Controls.Charts.Common.Stacked100AreaSeries

#region Infragistics.Controls.Charts.Common.Stacked100BarSeries
namespace Infragistics.Controls.Charts
{
	public class Stacked100BarSeries : StackedBarSeries
	{
		/// <summary>
		/// Intializes a new instance of Stacked100BarSeries
		/// </summary>
		public Stacked100BarSeries()
			: this(new i::Stacked100BarSeries())
		{
		}

		/// <summary>
		/// Inherits RadiusX and RadiusY from StackedBarSeries. Their change notices come from that
		/// class's override, which this one calls.
		/// </summary>
		internal Stacked100BarSeries(i::Stacked100BarSeries impl)
			: base(impl)
		{
		}
		internal Infragistics.Controls.Charts.Implementation.Stacked100BarSeries Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.Stacked100BarSeries)_implementation;
			}
		}


		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);

		}


	}
}
#endregion // Infragistics.Controls.Charts.Common.Stacked100BarSeries

#region Infragistics.Controls.Charts.Common.Stacked100ColumnSeries
namespace Infragistics.Controls.Charts
{
	public class Stacked100ColumnSeries : StackedColumnSeries
	{
		/// <summary>
		/// Intializes a new instance of Stacked100ColumnSeries
		/// </summary>
		public Stacked100ColumnSeries()
			: this(new i::Stacked100ColumnSeries())
		{
		}

		/// <summary>
		/// Inherits RadiusX and RadiusY from StackedColumnSeries. Their change notices come from
		/// that class's override, which this one calls.
		/// </summary>
		internal Stacked100ColumnSeries(i::Stacked100ColumnSeries impl)
			: base(impl)
		{
		}
		internal Infragistics.Controls.Charts.Implementation.Stacked100ColumnSeries Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.Stacked100ColumnSeries)_implementation;
			}
		}


		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);

		}


	}
}
#endregion // Infragistics.Controls.Charts.Common.Stacked100ColumnSeries

#region Infragistics.Controls.Charts.Common.Stacked100LineSeries
namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Represents a series that draws a series of connected line segments that represent a logical column in a Stacked Series.
	/// </summary>
	public class Stacked100LineSeries : StackedLineSeries
	{
		/// <summary>
		/// Intializes a new instance of Stacked100LineSeries
		/// </summary>
		public Stacked100LineSeries()
			: this(new i::Stacked100LineSeries())
		{
		}

		internal Stacked100LineSeries(i::Stacked100LineSeries impl)
			: base(impl)
		{
		}
		internal Infragistics.Controls.Charts.Implementation.Stacked100LineSeries Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.Stacked100LineSeries)_implementation;
			}
		}


		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);

		}


	}
}
#endregion // Infragistics.Controls.Charts.Common.Stacked100LineSeries

#region Infragistics.Controls.Charts.Common.Stacked100SplineAreaSeries
namespace Infragistics.Controls.Charts
{
	public class Stacked100SplineAreaSeries : StackedSplineAreaSeries
	{
		/// <summary>
		/// Intializes a new instance of Stacked100SplineAreaSeries
		/// </summary>
		public Stacked100SplineAreaSeries()
			: this(new i::Stacked100SplineAreaSeries())
		{
		}

		internal Stacked100SplineAreaSeries(i::Stacked100SplineAreaSeries impl)
			: base(impl)
		{
		}
		internal Infragistics.Controls.Charts.Implementation.Stacked100SplineAreaSeries Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.Stacked100SplineAreaSeries)_implementation;
			}
		}


		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);

		}


	}
}
#endregion // Infragistics.Controls.Charts.Common.Stacked100SplineAreaSeries

#region Infragistics.Controls.Charts.Common.Stacked100SplineSeries
namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Represents a series similar to a spline that uses proportions for each value.
	/// </summary>
	public class Stacked100SplineSeries : StackedSplineSeries
	{
		/// <summary>
		/// Intializes a new instance of Stacked100SplineSeries
		/// </summary>
		public Stacked100SplineSeries()
			: this(new i::Stacked100SplineSeries())
		{
		}

		internal Stacked100SplineSeries(i::Stacked100SplineSeries impl)
			: base(impl)
		{
		}
		internal Infragistics.Controls.Charts.Implementation.Stacked100SplineSeries Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.Stacked100SplineSeries)_implementation;
			}
		}


		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);

		}


	}
}
#endregion // Infragistics.Controls.Charts.Common.Stacked100SplineSeries

#region Infragistics.Controls.Charts.Common.StackedAreaSeries
namespace Infragistics.Controls.Charts
{
	public class StackedAreaSeries : HorizontalStackedSeriesBase
	{
		/// <summary>
		/// Intializes a new instance of StackedAreaSeries
		/// </summary>
		public StackedAreaSeries()
			: this(new i::StackedAreaSeries())
		{
		}

		internal StackedAreaSeries(i::StackedAreaSeries impl)
			: base(impl)
		{
		}
		internal Infragistics.Controls.Charts.Implementation.StackedAreaSeries Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.StackedAreaSeries)_implementation;
			}
		}


		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);

		}


	}
}
#endregion // Infragistics.Controls.Charts.Common.StackedAreaSeries

#region Infragistics.Controls.Charts.Common.StackedBarSeries
namespace Infragistics.Controls.Charts
{
	public class StackedBarSeries : VerticalStackedSeriesBase
	{
		/// <summary>
		/// Intializes a new instance of StackedBarSeries
		/// </summary>
		public StackedBarSeries()
			: this(new i::StackedBarSeries())
		{
		}

		internal StackedBarSeries(i::StackedBarSeries impl)
			: base(impl)
		{
		}
		internal Infragistics.Controls.Charts.Implementation.StackedBarSeries Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.StackedBarSeries)_implementation;
			}
		}

		/// <summary>
		/// The Horizontal Radius of the Corner to use On this Bar.
		/// </summary>
		public double RadiusX
		{
			get
			{
				return this.Implementation.RadiusX;
			}
			set
			{
				// Passed to the engine as given, with no unit conversion, unlike the DIP-based
				// values on SizeScale.
				this.Implementation.RadiusX = value;
			}
		}
		/// <summary>
		/// The Vertical Radius of the Corner to use On this Bar.
		/// </summary>
		public double RadiusY
		{
			get
			{
				return this.Implementation.RadiusY;
			}
			set
			{
				this.Implementation.RadiusY = value;
			}
		}


		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			// Stacked100BarSeries inherits this override, so its radius changes are raised too.
			base.OnImplementation_PropertyChanged(propertyName);

			switch (propertyName)
			{
				
				case "RadiusX":
				// Both radii share one branch. Each raises its own name, so listeners can tell
				// them apart.
				case "RadiusY":
					this.OnPropertyChanged(propertyName);
					break;
			}
		}


	}
}
#endregion // Infragistics.Controls.Charts.Common.StackedBarSeries

#region Infragistics.Controls.Charts.Common.StackedColumnSeries
namespace Infragistics.Controls.Charts
{
	public class StackedColumnSeries : HorizontalStackedSeriesBase
	{
		/// <summary>
		/// Intializes a new instance of StackedColumnSeries
		/// </summary>
		public StackedColumnSeries()
			: this(new i::StackedColumnSeries())
		{
		}

		internal StackedColumnSeries(i::StackedColumnSeries impl)
			: base(impl)
		{
		}
		internal Infragistics.Controls.Charts.Implementation.StackedColumnSeries Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.StackedColumnSeries)_implementation;
			}
		}

		/// <summary>
		/// The Horizontal Radius of the Corner to use On this Column.
		/// </summary>
		public double RadiusX
		{
			get
			{
				return this.Implementation.RadiusX;
			}
			set
			{
				// Passed to the engine as given, with no unit conversion.
				this.Implementation.RadiusX = value;
			}
		}
		/// <summary>
		/// The Vertical Radius of the Corner to use On this Column.
		/// </summary>
		public double RadiusY
		{
			get
			{
				return this.Implementation.RadiusY;
			}
			set
			{
				this.Implementation.RadiusY = value;
			}
		}


		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			// Stacked100ColumnSeries inherits this override, so its radius changes are raised too.
			base.OnImplementation_PropertyChanged(propertyName);

			switch (propertyName)
			{
				
				case "RadiusX":
				case "RadiusY":
					this.OnPropertyChanged(propertyName);
					break;
			}
		}


	}
}
#endregion // Infragistics.Controls.Charts.Common.StackedColumnSeries
