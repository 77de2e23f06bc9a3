using System;
using System.ComponentModel;
using Infragistics.Collections;
using Infragistics.Controls.Charts;
using Infragistics.Optimizations;
using Infragistics.Portable.Runtime; 

namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Represents item that stores a format string applicable for a specific date range. Each item in 
    /// the TimeXAxis.LabelFormat collection must specify a Range greater than the previous item of 
    /// collection. If the highest value range is less than the range of the labels on the axis, the 
    /// format matching that range will be used since this is the default format. If one or more 
    /// labels are not populated in the greatest difference range set, the next closest range will be 
    /// used instead. This is to ensure that labels are populated only with a trimmed version of the 
    /// label. 
    /// </summary>
	public class TimeAxisLabelFormat : IWidgetExternalObject, INotifyPropertyChanged
	{
		internal readonly Infragistics.Controls.Charts.Implementation.TimeAxisLabelFormat _implementation;

		#region Constructor

		/// <summary>
		/// Runs the shared external-object registration once, before any use of this type.
		/// </summary>
		static TimeAxisLabelFormat()
		{
			DataChartExternalObjectRegistration.Init();
		}

		/// <summary>
		/// Initializes a new instance of the TimeAxisLabelFormat class.
		/// </summary>
		public TimeAxisLabelFormat()
			: this(new Infragistics.Controls.Charts.Implementation.TimeAxisLabelFormat())
		{
		}

		internal TimeAxisLabelFormat(Infragistics.Controls.Charts.Implementation.TimeAxisLabelFormat impl)
		{
			_implementation = impl;
			// Links the inner format back to this wrapper, so the engine maps it to this same
			// instance.
			_implementation.ExternalObject = this;
			// Change notifications depend entirely on the inner object. The setters below only
			// forward values and raise nothing themselves.
			INotifyPropertyChanged npc = _implementation as INotifyPropertyChanged;
			if (npc != null)
			{
				npc.PropertyChanged += this.OnImplementation_PropertyChangedImpl;
			}
		}

		#endregion 

		#region Properties

		/// <summary>
		/// The format string expression to use for the associated range.
		/// </summary>
		public string Format
		{
			get
			{ 
				return this.Implementation.Format; 
			}
			set
			{
				this.Implementation.Format = value; 
			}
		}

		internal Infragistics.Controls.Charts.Implementation.TimeAxisLabelFormat Implementation
		{
			get
			{
				return this._implementation;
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
			// Passed through unchanged. This wrapper does not compare it with the ranges of other
			// items in the collection.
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
			// A null or empty name means all properties changed. It is forwarded as an empty name
			// so that listeners refresh everything.
			if (string.IsNullOrEmpty( propertyName) )
			{
				this.OnPropertyChanged("");
				return;
			}
			// Only Format and Range are re-raised. Other names coming from the inner object are
			// dropped.
			if (propertyName == "Format" || propertyName == "Range" )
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
			// Copied to a local so that an unsubscribe between the check and the call cannot leave
			// a null delegate to invoke.
			var h = this.PropertyChanged;
			if (h != null)
			{
				h(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
	}

}
