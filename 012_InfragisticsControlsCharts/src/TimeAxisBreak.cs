using System;
using System.ComponentModel;
using Infragistics.Collections;
using Infragistics.Controls.Charts;
using Infragistics.Optimizations;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Public wrapper over the engine's TimeAxisBreak. It stores no state of its own: every
    /// property reads or writes the inner object.
    /// </summary>
    public class TimeAxisBreak : IWidgetExternalObject, INotifyPropertyChanged
	{
        internal readonly Infragistics.Controls.Charts.Implementation.TimeAxisBreak	_implementation;

		#region Constructor

		/// <summary>
		/// A static constructor, so the chart's external-object registration runs once, before the
		/// first instance or static member of this type is used.
		/// </summary>
		static TimeAxisBreak()
		{
			DataChartExternalObjectRegistration.Init();
		}


		/// <summary>
		/// Initializes a new instance of the TimeAxisBreak class.
		/// </summary>
		public TimeAxisBreak() : this(new Infragistics.Controls.Charts.Implementation.TimeAxisBreak())
		{
        }

        internal TimeAxisBreak(Infragistics.Controls.Charts.Implementation.TimeAxisBreak  impl)
        {
			_implementation = impl;
            // Links the inner break back to this wrapper, so the engine side reaches this same
            // instance rather than a new one.
            _implementation.ExternalObject = this;
            // Setters only forward values, so change notifications come only from the inner
            // object. If it does not implement INotifyPropertyChanged, this wrapper never raises
            // PropertyChanged.
            INotifyPropertyChanged npc = _implementation as INotifyPropertyChanged;
            if (npc != null)
            {
                npc.PropertyChanged += this.OnImplementation_PropertyChangedImpl;
            }
        }

		#endregion 

		#region Properties

		/// <summary>
		/// Gets the end of the time break.
		/// </summary>
		public DateTime End
		{
			get
			{ 
				return this.Implementation.End; 
			}
			set
			{
				this.Implementation.End = value; 
			}
		}

		internal Infragistics.Controls.Charts.Implementation.TimeAxisBreak Implementation
		{
			get
			{
				return this._implementation;
			}
		}

		/// <summary>
		/// Gets the ordinal interval to skip within the time break.
		/// </summary>
		public TimeSpan Interval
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

		object IWidgetExternalObject.InternalObject { get { return this.Implementation; } }

		/// <summary>
		/// Gets the beginning of the time break.
		/// </summary>
		public DateTime Start
		{
			get
			{ 
				return this.Implementation.Start; 
			}
			set
			{
				this.Implementation.Start = value; 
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
			// A null or empty name means all properties changed. It is re-raised as an empty name
			// so that listeners refresh everything.
			if (string.IsNullOrEmpty( propertyName) )
			{
				this.OnPropertyChanged("");
				return;
			}
			// Only names this wrapper exposes are re-raised. Any other name from the inner object
			// is dropped.
			if (propertyName == "End" || propertyName == "Interval" || propertyName == "Start" )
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
			// Copied to a local so that a handler removed between the null check and the call
			// cannot cause a null invocation.
			var h = this.PropertyChanged;
			if (h != null)
			{
				h(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
	}
}
