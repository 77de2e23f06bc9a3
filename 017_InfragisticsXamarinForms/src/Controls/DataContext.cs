using Infragistics.Portable.Runtime;
using System.ComponentModel;
using System.Linq;

namespace Infragistics.XamarinForms.Controls
{
	/// <summary>
	/// This is a thin wrapper. Every property reads or writes the implementation object, and the
	/// wrapper holds no state of its own apart from its event handlers.
	/// </summary>
	public class DataContext : Infragistics.Core.IExternalizable, INotifyPropertyChanged, IXFWidgetExternalObject
	{
		/** DANGER!  The code in this file is copied from platform specific implementations (wrappers) of data visualization objects. When you paste new code in here 
		 * (to add, delete or update functionality) you should replace any calls to concrete types in the 
		 * Infragistics.Controls.Charts.Implementation namespace with WidgetUtilities.FromXFExternalObject() and wrap 
		 * all return types from the Impl with WidgetUtilities.ToXFExternalObject().
		 */

		internal readonly Infragistics.Controls.Charts.Implementation.DataContext _implementation;

		private PropertyChangedEventHandler _propertyChanged;

		public DataContext()
			: this( new Infragistics.Controls.Charts.Implementation.DataContext() ) { }

		internal DataContext( Infragistics.Controls.Charts.Implementation.DataContext impl )
		{
			this._implementation = impl;
			// This links back from the implementation, so later wrapping returns this same
			// instance instead of building a new wrapper.
			this._implementation.XfExternalObject = this;
		}

		static DataContext()
		{
			// This calls the empty Init so that the registration class's static constructor runs
			// before any wrapper mapping is needed.
			DVXFExternalObjectRegistration.Init();
		}

        public object Series
        {
            get { 
                // Series crosses the boundary as an object and is converted in both directions, so
                // callers see wrappers and the implementation sees internal types.
                return WidgetUtilities.ToXFExternalObject(this.Implementation.Series); }
            set { 
                Implementation.Series = WidgetUtilities.FromXFExternalObject(value); }
        }

		public Infragistics.XamarinForms.Brush ActualItemBrush
		{
			// Brushes are converted on every get and set; the implementation holds only its own
			// brush type.
			get { return XFAPIConverter.ConvertInternal( this.Implementation.ActualItemBrush ); }
			set { this.Implementation.ActualItemBrush = XFAPIConverter.ConvertInternal( value ); }
		}

		internal Infragistics.Controls.Charts.Implementation.DataContext Implementation
		{
			get { return this._implementation; }
		}

		public object Item
		{
			get { return this.Implementation.Item; }
			set { this.Implementation.Item = value; }
		}

		public Infragistics.XamarinForms.Brush ItemBrush
		{
			get { return XFAPIConverter.ConvertInternal( this.Implementation.ItemBrush ); }
			set { this.Implementation.ItemBrush = XFAPIConverter.ConvertInternal( value ); }
		}

		public object ItemLabel
		{
			get { return this.Implementation.ItemLabel; }
			set { this.Implementation.ItemLabel = value; }
		}

		object IXFWidgetExternalObject.XFInternalObject
		{
			get { return this.Implementation; }
		}

		public object LegendLabel
		{
			get { return this.Implementation.LegendLabel; }
			set { this.Implementation.LegendLabel = value; }
		}

		public double Opacity
		{
			get { return this.Implementation.Opacity; }
			set { this.Implementation.Opacity = value; }
		}

		public Infragistics.XamarinForms.Brush Outline
		{
			get { return XFAPIConverter.ConvertInternal( this.Implementation.Outline ); }
			set { this.Implementation.Outline = XFAPIConverter.ConvertInternal( value ); }
		}

		public double Thickness
		{
			get { return this.Implementation.Thickness; }
			set { this.Implementation.Thickness = value; }
		}

		object Infragistics.Core.IExternalizable.ToExternalObject()
		{
			// This returns the implementation's external object, not this wrapper.
			return ( (Infragistics.Core.IExternalizable)this.Implementation ).ToExternalObject();
		}

		/// <summary>
		/// Called when a property on the object changes.
		/// </summary>
		/// <param name="propertyName">The name of the property.</param>
		protected virtual void OnPropertyChanged( string propertyName )
		{
			// The handler is copied to a local first, so a subscriber removed on another thread
			// cannot make the invoked delegate null after the check.
			var propChanged = _propertyChanged;
			if ( propChanged != null )
				propChanged( this, new PropertyChangedEventArgs( propertyName ) );
		}

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				_propertyChanged += value;
			}
			remove
			{
				_propertyChanged -= value;
			}
		}
	}
}
