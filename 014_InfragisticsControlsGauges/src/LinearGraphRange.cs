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
	/// A range within a <see cref="XamLinearGauge"/>.
	/// </summary>
	public class LinearGraphRange : IWidgetExternalObject, INotifyPropertyChanged
	{
		internal readonly XamLinearGraphRange _implementation;
		
		public LinearGraphRange ( )
			: this (new XamLinearGraphRange())
		{
		}
		
		internal LinearGraphRange ( XamLinearGraphRange impl )
		{
			this._implementation = impl;
			// Links the engine object back to this wrapper so it can find the public object that
			// owns it.
			this._implementation.ExternalObject = this;
			
			
			INotifyPropertyChanged impl_propChanged = this._implementation as INotifyPropertyChanged;
			// Change events are forwarded only when the engine object raises them; otherwise
			// PropertyChanged never fires from engine changes.
			if (impl_propChanged != null)
			{
				impl_propChanged.PropertyChanged += this.OnImplementation_PropertyChangedImpl;
			}
		}
		

		/// <summary>
		/// Runs the registration once, before the first instance or static use of this type.
		/// </summary>
		static LinearGraphRange()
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
		
		internal XamLinearGraphRange Implementation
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
			// The public value is in device-independent units, while the engine stores pixels. The
			// getter converts back, so on a screen where one dip is two pixels, setting 1.5 stores
			// 3 and reads back 1.5.
			get { return AndroidAPIConverter.FromPixelUnits (global::Android.Util.ComplexUnitType.Dip, this.Implementation.StrokeThickness); }
			set { this.Implementation.StrokeThickness = AndroidAPIConverter.ToPixelUnits (global::Android.Util.ComplexUnitType.Dip, value); }
		}
		
		/// <summary>
		/// Takes any Android unit, but StrokeThickness still reports the result in dips.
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
			// A null or empty name is passed on as an empty string, which by the
			// INotifyPropertyChanged convention means every property may have changed.
			if (string.IsNullOrEmpty(propertyName))
			{
				OnPropertyChanged(string.Empty);
				return;
			}
			
			// Only names of this wrapper's public properties are raised. Any other engine name is
			// dropped, so a new public property needs its name added here.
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
			// The handler is copied first so that a listener removed after the null check cannot
			// cause a null call.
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
