/*
 * Wraps a chart DataContext for public use: properties read and write the implementation directly,
 * with brushes converted by APIConverter and Series mapped between its external and internal forms
 * by WidgetUtilities. The constructor subscribes to the implementation's PropertyChanged, and each
 * notification passes through OnImplementation_PropertyChanged, which re-raises a fixed set of
 * names from this wrapper so listeners on the wrapper see changes made on either side.
 */
using Infragistics.Portable;
using Infragistics.Core.Graphics;
using Infragistics.ComponentModel.Internal;
using Infragistics.Core;
using PropertyChangedEventArgs = System.ComponentModel.PropertyChangedEventArgs;
using PropertyChangedEventHandler = System.ComponentModel.PropertyChangedEventHandler;
using PropertyChangingEventArgs = System.ComponentModel.PropertyChangingEventArgs;
using PropertyChangingEventHandler = System.ComponentModel.PropertyChangingEventHandler;
using INotifyPropertyChanged = System.ComponentModel.INotifyPropertyChanged;
using INotifyPropertyChanging = System.ComponentModel.INotifyPropertyChanging;
using System.ComponentModel;
using System;
using Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable.Runtime;
namespace Infragistics.Controls
{
		
    
    
    public class DataContext : IExternalizable, IWidgetExternalObject, INotifyPropertyChanged
    {
        #region Fields

        internal readonly Charts.Implementation.DataContext _implementation;

		#endregion
			
		#region Constructors

        public DataContext() : this(new Charts.Implementation.DataContext()) { }

        internal DataContext(Charts.Implementation.DataContext impl)
        {
            _implementation = impl;
			_implementation.ExternalObject = this;
            // The subscription gives the implementation a delegate to this wrapper, so the wrapper
            // stays reachable at least as long as the implementation it listens to.
            System.ComponentModel.INotifyPropertyChanged npc = _implementation;
            if (npc != null)
                npc.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnImplementation_PropertyChangedImpl);

        }

		static DataContext()
		{
			// Ensures the registration runs once before any DataContext is created.
			DVExternalObjectRegistration.Init();
		}
        #endregion

		#region Public Methods

		Object IExternalizable.ToExternalObject()
		{
			return ((IExternalizable)Implementation).ToExternalObject();
		}

		#endregion

		#region Public Properties
		public Brush ActualItemBrush
		{
			get { return APIConverter.Convert(Implementation.ActualItemBrush);}
			set { Implementation.ActualItemBrush = APIConverter.Convert(value);}
		}		
		
		internal Charts.Implementation.DataContext Implementation
		{
			get { return _implementation; }
		}
        
		
		public object Item
		{
			get { return Implementation.Item;}
			set { Implementation.Item = value;}
		}		
		
		public Brush ItemBrush
		{
			get { return APIConverter.Convert(Implementation.ItemBrush);}
			set { Implementation.ItemBrush = APIConverter.Convert(value);}
		}		
		
		public object ItemLabel
		{
			get { return Implementation.ItemLabel;}
			set { Implementation.ItemLabel = value;}
		}		
		
		object IWidgetExternalObject.InternalObject
		{
			get { return Implementation; }
		}
		
		public object LegendLabel
		{
			get { return Implementation.LegendLabel;}
			set { Implementation.LegendLabel = value;}
		}		
		
		public double Opacity
		{
			get { return Implementation.Opacity;}
			set { Implementation.Opacity = value;}
		}		
		
		public Brush Outline
		{
			get { return APIConverter.Convert(Implementation.Outline);}
			set { Implementation.Outline = APIConverter.Convert(value);}
		}		
		
		public double Thickness
		{
			get { return Implementation.Thickness;}
			set { Implementation.Thickness = value;}
		}		
		
		public object Series
		{
			// Reading yields the external form of the internal series, and a value set here is
			// turned back into its internal object first.
			get { return WidgetUtilities.ToExternalObject(Implementation.Series); }
			set { Implementation.Series = WidgetUtilities.FromExternalObject(value); }
		}

		
		#endregion

		#region Partial Class Support Methods

		private void OnImplementation_PropertyChangedImpl(object sender, PropertyChangedEventArgs e)
		{
			OnImplementation_PropertyChanged(e.PropertyName);			
		}
		internal virtual void OnImplementation_PropertyChanged(string propertyName)
		{
			// Some targets don't support getting the hash code of a null string
			if( string.IsNullOrEmpty( propertyName ) )
			{
				// A null or empty name is reported as the empty string, which PropertyChanged
				// listeners take to mean that every property may have changed.
				this.OnPropertyChanged( "" );
				return;
			}

			// Only these names are re-raised; a change reported under any other name, including
			// Series, is not forwarded.
			switch( propertyName )
			{
			case "ActualItemBrush":
			case "Item":
			case "ItemBrush":
			case "ItemLabel":
			case "LegendLabel":
			case "Opacity":
			case "Outline":
			case "Thickness":
				this.OnPropertyChanged( propertyName );
				break;
			}
		}

		#endregion

		#region Events

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(string propertyName)
		{
			// Copying the handler to a local keeps a concurrent unsubscribe from clearing it
			// between the null check and the call.
			var pc = PropertyChanged;
			if (pc != null)
				pc(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion
    }
}
