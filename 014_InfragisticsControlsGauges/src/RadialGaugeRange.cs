using System.ComponentModel;
using Infragistics.Core;
using Infragistics.Controls.Gauges.Primitives;
using Infragistics.Controls.Gauges.Implementation;
using Infragistics.Core.Graphics;
using Infragistics.Portable.Runtime;
using Android.Util;


namespace Infragistics.Controls.Gauges
{
	/// <summary>
	/// A range within a <see cref="XamRadialGauge"/>.
	/// </summary>
	public class RadialGaugeRange : IWidgetExternalObject, INotifyPropertyChanged
	{
		internal readonly XamRadialGaugeRange _implementation;
		
		public RadialGaugeRange ( )
			: this (new XamRadialGaugeRange())
		{
		}
		
		internal RadialGaugeRange ( XamRadialGaugeRange impl )
		{
			this._implementation = impl;
			// Lets the engine object reach the public wrapper that owns it.
			this._implementation.ExternalObject = this;
			
			
			INotifyPropertyChanged impl_propChanged = this._implementation as INotifyPropertyChanged;
			// If the engine object does not implement INotifyPropertyChanged, engine-side changes
			// are never reported from here.
			if (impl_propChanged != null)
			{
				impl_propChanged.PropertyChanged += this.OnImplementation_PropertyChangedImpl;
			}
		}
		

		/// <summary>
		/// Registration happens once, before this type is first used.
		/// </summary>
		static RadialGaugeRange()
		{
			GaugeExternalObjectRegistration.Init();
		}
		
		/// <summary>
		/// Gets or sets the brush to use when filling the shape of the graph range.
		/// </summary>
		public Infragistics.Core.Graphics.Brush Brush
		{
			get { return (global::Infragistics.Core.APIConverter.Convert(this.Implementation.Brush)); }
			set { this.Implementation.Brush = Infragistics.Core.APIConverter.Convert(value); }
		}
		
		/// <summary>
		/// Gets or sets the value where the range ends.
		/// </summary>
		public double EndValue
		{
			get { return this.Implementation.EndValue; }
			set { this.Implementation.EndValue = value; }
		}
		
		internal XamRadialGaugeRange Implementation
		{
			get { return this._implementation; }
		}
		
		/// <summary>
		/// Gets or sets where the inner end extent should be located.
		/// </summary>
		public double InnerEndExtent
		{
			get { return this.Implementation.InnerEndExtent; }
			set { this.Implementation.InnerEndExtent = value; }
		}
		
		/// <summary>
		/// Gets or sets where the inner start extent should be located.
		/// </summary>
		public double InnerStartExtent
		{
			get { return this.Implementation.InnerStartExtent; }
			set { this.Implementation.InnerStartExtent = value; }
		}
		
		object IWidgetExternalObject.InternalObject
		{
			get { return this.Implementation; }
		}
		
		/// <summary>
		/// Gets or sets the name of the graph range.
		/// </summary>
		public string Name
		{
			get { return this.Implementation.Name; }
			set { this.Implementation.Name = value; }
		}
		
		/// <summary>
		/// Gets or sets where the outer end extent should be located.
		/// </summary>
		public double OuterEndExtent
		{
			get { return this.Implementation.OuterEndExtent; }
			set { this.Implementation.OuterEndExtent = value; }
		}
		
		/// <summary>
		/// Gets or sets where the outer start extent should be located.
		/// </summary>
		public double OuterStartExtent
		{
			get { return this.Implementation.OuterStartExtent; }
			set { this.Implementation.OuterStartExtent = value; }
		}
		
		/// <summary>
		/// Gets or sets the brush to use when drawing the the outline of the graph range shape.
		/// </summary>
		public Infragistics.Core.Graphics.Brush Outline
		{
			get { return (global::Infragistics.Core.APIConverter.Convert(this.Implementation.Outline)); }
			set { this.Implementation.Outline = Infragistics.Core.APIConverter.Convert(value); }
		}
		
		/// <summary>
		/// Gets or sets the value where the range starts.
		/// </summary>
		public double StartValue
		{
			get { return this.Implementation.StartValue; }
			set { this.Implementation.StartValue = value; }
		}
		
		/// <summary>
		/// Gets or sets the thickness of the outline around the graph range shape.
		/// </summary>
		public double StrokeThickness
		{
			// Callers work in device-independent units, but the engine holds pixels. With one dip
			// equal to two pixels, assigning 1.5 stores 3, and the getter gives back 1.5.
			get { return AndroidAPIConverter.FromPixelUnits (global::Android.Util.ComplexUnitType.Dip, this.Implementation.StrokeThickness); }
			set { this.Implementation.StrokeThickness = AndroidAPIConverter.ToPixelUnits (global::Android.Util.ComplexUnitType.Dip, value); }
		}
		
		/// <summary>
		/// Accepts any Android unit; the StrokeThickness getter still answers in dips.
		/// </summary>
		public void SetStrokeThickness(ComplexUnitType unit, double value)
		{
			this.Implementation.StrokeThickness = AndroidAPIConverter.ToPixelUnits (unit, value);
		}
		
		
		private void OnImplementation_PropertyChangedImpl (object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
		{
			OnImplementation_PropertyChanged(e.PropertyName);
		}
		
		internal virtual void OnImplementation_PropertyChanged(string propertyName)
		{
			// A null or empty name becomes an empty string, the INotifyPropertyChanged signal that
			// all properties may have changed.
			if (string.IsNullOrEmpty(propertyName))
			{
				OnPropertyChanged(string.Empty);
				return;
			}
			
			// Only the listed public property names pass through. Other engine names are ignored,
			// so each new public property must be listed here.
			switch (propertyName)
			{
				case "Brush":
				case "EndValue":
				case "InnerEndExtent":
				case "InnerStartExtent":
				case "Name":
				case "OuterEndExtent":
				case "OuterStartExtent":
				case "Outline":
				case "StartValue":
				case "StrokeThickness":
				{
					this.OnPropertyChanged(propertyName);
					break;
				}
			}
		}
		
		protected virtual void OnPropertyChanged(string propertyName)
		{
			// Copying the handler keeps the call valid even if the last listener unsubscribes
			// after the null check.
			PropertyChangedEventHandler eh = this.PropertyChanged;
			if (eh != null)
			{
				eh(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Occurs when a property on an object has changed.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
	}

}
