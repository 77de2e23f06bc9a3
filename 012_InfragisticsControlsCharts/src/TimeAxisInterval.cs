using System;
using System.ComponentModel;
using Infragistics.Collections;
using Infragistics.Controls.Charts;
using Infragistics.Optimizations;
using Infragistics.Portable.Runtime; 

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Public wrapper over the engine's TimeAxisInterval. Properties forward straight to the inner
	/// object, and changes are reported only when the inner object notifies.
	/// </summary>
	public class TimeAxisInterval : IWidgetExternalObject, INotifyPropertyChanged
	{
		internal readonly Infragistics.Controls.Charts.Implementation.TimeAxisInterval _implementation;

		#region Constructor

		/// <summary>
		/// Runs the shared external-object registration once, before this type is first used.
		/// </summary>
		static TimeAxisInterval()
		{
			DataChartExternalObjectRegistration.Init();
		}

		/// <summary>
		/// Initializes a new instance of the TimeAxisInterval class.
		/// </summary>
		public TimeAxisInterval()
			: this(new Infragistics.Controls.Charts.Implementation.TimeAxisInterval())
		{
		}

		internal TimeAxisInterval(Infragistics.Controls.Charts.Implementation.TimeAxisInterval impl)
		{
			_implementation = impl;
			// Links the inner interval back to this wrapper, so the engine side returns this
			// instance instead of creating another.
			_implementation.ExternalObject = this;
			// Without notifications from the inner object, this wrapper never raises
			// PropertyChanged, because its setters do not raise it themselves.
			INotifyPropertyChanged npc = _implementation as INotifyPropertyChanged;
			if (npc != null)
			{
				npc.PropertyChanged += this.OnImplementation_PropertyChangedImpl;
			}
		}

		#endregion 

		#region Properties

		internal Infragistics.Controls.Charts.Implementation.TimeAxisInterval Implementation
		{
			get
			{
				return this._implementation;
			}
		}

		/// <summary>
		/// Gets the interval for a given interval type.
		/// </summary>
		public double Interval
		{
			get
			{ 
				return this.Implementation.Interval; 
			}
			set
			{
				this.Implementation.Interval = value; 
			}
		}

		/// <summary>
		/// Gets which interval id is being represented.
		/// </summary>
		public TimeAxisIntervalType IntervalType
		{
			get
			{ 
				return (Infragistics.Controls.Charts.TimeAxisIntervalType)this.Implementation.IntervalType; 
			}
			set
			{
				this.Implementation.IntervalType = (Infragistics.Controls.Charts.Implementation.TimeAxisIntervalType)value; 
			}
		}

		object IWidgetExternalObject.InternalObject { get { return this.Implementation; } }

		/// <summary>
		/// Gets the start (low value) of the range of the interval. Exclusive.
		/// </summary>
		public TimeSpan Range
		{
			get
			{ 
				return this.Implementation.Range; 
			}
			set
			{
				this.Implementation.Range = value; 
			}
		}

		#endregion 

		#region Methods


		private void OnImplementation_PropertyChangedImpl(object sender, PropertyChangedEventArgs e)
        {
            OnImplementation_PropertyChanged(e.PropertyName); 
        }

        /// <summary>
        /// Called when [implementation_ property changed].
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
		internal virtual void OnImplementation_PropertyChanged(string propertyName)
		{
			// A null or empty name is re-raised as an empty name, meaning every property may have
			// changed.
			if (string.IsNullOrEmpty( propertyName) )
			{
				this.OnPropertyChanged("");
				return;
			}
			// Only the three exposed names pass through. Other names from the inner object are
			// ignored.
			if (propertyName == "Interval" || propertyName == "IntervalType" || propertyName == "Range" )
			{
				this.OnPropertyChanged(propertyName);
				return;
			}
		}
		#endregion 

		#region INotifyPropertyChanged Members

		/// <summary>
		/// Property changed event.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Called when [property changed].
		/// </summary>
		/// <param name="propertyName">Name of the property.</param>
		protected virtual void OnPropertyChanged(string propertyName)
		{
			// A local copy keeps the call safe if the last handler is removed after the check.
			var h = this.PropertyChanged;
			if (h != null)
			{
				h(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
	}

}
