using System;
using System.Linq;
using System.Text;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Util;
using Infragistics.Collections;
using Infragistics.Portable.Components;
using Infragistics.Core;
using INotifyCollectionChanged = System.Collections.Specialized.INotifyCollectionChanged;
using NotifyCollectionChangedAction = System.Collections.Specialized.NotifyCollectionChangedAction;
using NotifyCollectionChangedEventArgs = System.Collections.Specialized.NotifyCollectionChangedEventArgs;
using Brush = Infragistics.Core.Graphics.Brush;
using Infragistics.Portable.Runtime;
using System.ComponentModel;
using INotifyPropertyChanged = System.ComponentModel.INotifyPropertyChanged;
using INotifyPropertyChangedImplementation = System.ComponentModel.INotifyPropertyChanged;
using PropertyChangedEventHandler = System.ComponentModel.PropertyChangedEventHandler;
using PropertyChangedEventArgs = System.ComponentModel.PropertyChangedEventArgs;
using BrushCollection = Infragistics.Controls.BrushCollection;
using Inf = Infragistics.Controls.Charts.Implementation;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// 
	/// </summary><remarks>
	/// <para>The CalloutAnnotation class is an annotation that draws a label. The CalloutAnnotation positions the callout's base at 
	/// specified data values on some axis combination.</para>
	/// </remarks>
	/// <seealso cref="Infragistics.Controls.Charts.CalloutLayer"/>
	/// <seealso cref="Infragistics.Controls.Charts.CalloutLayer.Annotations"/>
	/// <seealso cref="Infragistics.Controls.Charts.CalloutLayer.ContentUpdating"/>
	/// <seealso cref="Infragistics.Controls.Charts.CalloutLayer.FormatLabel"/>
	/// <seealso cref="Infragistics.Controls.Charts.CalloutLayer.LabelUpdating"/>
	/// <seealso cref="Infragistics.Controls.Charts.CalloutLayer.UseItemProperties"/>
	public class CalloutAnnotation : IWidgetExternalObject, INotifyPropertyChanged
	{
		#region Members
		/// <summary>
		/// The implementation object this wrapper fronts. Every public property reads and writes
		/// through it, so the wrapper keeps no callout state of its own.
		/// </summary>
		internal readonly Inf.CalloutAnnotation _implementation;
		#endregion // Members

		#region Constructor
		static CalloutAnnotation( )
		{
			// A static constructor runs once, before the first instance is built or a static
			// member is used. This puts the registration call ahead of any wrapping done by the
			// constructors below.
			DataChartExternalObjectRegistration.Init();
		}

		internal CalloutAnnotation( Inf.CalloutAnnotation impl )
		{
			this._implementation = impl;
			// Links the implementation back to this wrapper, so the two form a pair.
			this._implementation.ExternalObject = this;
			// This is a direct cast, so an implementation without INotifyPropertyChanged throws
			// InvalidCastException here rather than skipping the subscription.
			INotifyPropertyChanged i = (INotifyPropertyChanged)this._implementation;
			if ( null != i)
			{
				// The implementation's change notifications are re-raised on this wrapper. The
				// handler is never detached, so the implementation keeps a reference to the
				// wrapper for as long as it lives.
				i.PropertyChanged += new PropertyChangedEventHandler( this.OnImplementation_PropertyChangedImpl );
			}
		}

		/// <summary>
		/// Creates an instance of type <see cref="Infragistics.Controls.Charts.CalloutAnnotation"/>.
		/// </summary>
		public CalloutAnnotation( )
			: this( new Inf.CalloutAnnotation() )
		{
		}
		#endregion // Constructor

		#region Internal Properties


		internal Inf.CalloutAnnotation Implementation
		{
			get
			{
				return this._implementation;

			}
		}
		#endregion // Internal Properties

		#region Base Class Overrides

		#region IWidgetExternalObject Members

		object IWidgetExternalObject.InternalObject
		{
			get { return this.Implementation; }
		}

		#endregion IWidgetExternalObject Members

		#endregion Base Class Overrides

		#region Public Properties

		/// <summary>
		/// Gets or sets a custom object or value of any type whose purpose is to provide any needed custom 
		/// distinguishing characteristic that can aid in its identification within a given collection.
		/// </summary>
		/// <seealso cref="Infragistics.Controls.Charts.CalloutAnnotation.Key"/>
		public object Key
		{
			get
			{
				return this.Implementation.Key;
			}
			set
			{
				this.Implementation.Key = value;
			}
		}

		/// <summary>
		/// Gets or sets the Content object that is displayed for the annotation.
		/// </summary>
		/// <seealso cref="Infragistics.Controls.Charts.CalloutAnnotation.Content"/>
		public object Content
		{
			get
			{
				return this.Implementation.Content;
			}
			set
			{
				this.Implementation.Content = value;
			}
		}

		/// <summary>
		/// Gets or sets the Background Payload bottom padding value.
		/// </summary>
		/// <seealso cref="Infragistics.Controls.Charts.CalloutAnnotation.BackgroundPaddingBottom"/>
		public double BackgroundPaddingBottom
		{
			get
			{
				return this.Implementation.BackgroundPaddingBottom;
			}
			set
			{
				this.Implementation.BackgroundPaddingBottom = value;
			}
		}

		/// <summary>
		/// Gets or sets the Background Payload left padding value.
		/// </summary>
		/// <seealso cref="Infragistics.Controls.Charts.CalloutAnnotation.BackgroundPaddingLeft"/>
		public double BackgroundPaddingLeft
		{
			get
			{
				return this.Implementation.BackgroundPaddingLeft;
			}
			set
			{
				this.Implementation.BackgroundPaddingLeft = value;
			}
		}

		/// <summary>
		/// Gets or sets the Background Payload right padding value.
		/// </summary>
		/// <seealso cref="Infragistics.Controls.Charts.CalloutAnnotation.BackgroundPaddingRight"/>
		public double BackgroundPaddingRight
		{
			get
			{
				return this.Implementation.BackgroundPaddingRight;
			}
			set
			{
				this.Implementation.BackgroundPaddingRight = value;
			}
		}

		/// <summary>
		/// Gets or sets the Background Payload top padding value.
		/// </summary>
		/// <seealso cref="Infragistics.Controls.Charts.CalloutAnnotation.BackgroundPaddingTop"/>
		public double BackgroundPaddingTop
		{
			get
			{
				return this.Implementation.BackgroundPaddingTop;
			}
			set
			{
				this.Implementation.BackgroundPaddingTop = value;
			}
		}

		/// <summary>
		/// Gets or sets the  x value of the callout.
		/// </summary>
		/// <seealso cref="Infragistics.Controls.Charts.CalloutAnnotation.XValue"/>
		public object XValue
		{
			get
			{
				return this.Implementation.XValue;
			}
			set
			{
				this.Implementation.XValue = value;
			}
		}

		/// <summary>
		/// Gets or sets the y value of the callout.
		/// </summary>
		/// <seealso cref="Infragistics.Controls.Charts.CalloutAnnotation.YValue"/>
		public object YValue
		{
			get
			{
				return this.Implementation.YValue;
			}
			set
			{
				this.Implementation.YValue = value;
			}
		}

		/// <summary>
		/// Gets or sets the string value of the given callout.
		/// </summary>
		/// <seealso cref="Infragistics.Controls.Charts.CalloutAnnotation.Text"/>
		public string Text
		{
			get
			{
				return this.Implementation.Text;
			}
			set
			{
				this.Implementation.Text = value;
			}
		}

		/// <summary>
		/// Gets or sets the Background color of the given callout.
		/// </summary>
		/// <seealso cref="Infragistics.Controls.Charts.CalloutAnnotation.Background"/>
		public Brush Background
		{
			get
			{
				// Each get and set converts between the public Brush type and the implementation's
				// brush type. The same conversion applies to Outline, TextColor and LeaderBrush.
				return Infragistics.Core.APIConverter.Convert(this.Implementation.Background);
			}
			set
			{
				this.Implementation.Background = Infragistics.Core.APIConverter.Convert(value);
			}
		}

		/// <summary>
		/// Gets or sets the stroke color of the the given callout.
		/// </summary>
		/// <seealso cref="Infragistics.Controls.Charts.CalloutAnnotation.Outline"/>
		public Brush Outline
		{
			get
			{
				return Infragistics.Core.APIConverter.Convert(this.Implementation.Outline);
			}
			set
			{
				this.Implementation.Outline = Infragistics.Core.APIConverter.Convert(value);
			}
		}

		/// <summary>
		/// Gets or sets the stroke thickness of the given callout.
		/// </summary>
		/// <seealso cref="Infragistics.Controls.Charts.CalloutAnnotation.StrokeThickness"/>
		public double StrokeThickness
		{
			get
			{
				return this.Implementation.StrokeThickness;
			}
			set
			{
				this.Implementation.StrokeThickness = value;
			}
		}

		/// <summary>
		/// Gets or sets the brush that will color the given callout's text.
		/// </summary>
		/// <seealso cref="Infragistics.Controls.Charts.CalloutAnnotation.TextColor"/>
		public Brush TextColor
		{
			get
			{
				return Infragistics.Core.APIConverter.Convert(this.Implementation.TextColor);
			}
			set
			{
				this.Implementation.TextColor = Infragistics.Core.APIConverter.Convert(value);
			}
		}

		/// <summary>
		/// Gets or sets a brush that will be used to draw the leader for the callout.
		/// </summary>
		/// <seealso cref="Infragistics.Controls.Charts.CalloutAnnotation.LeaderBrush"/>
		public Brush LeaderBrush
		{
			get
			{
				return Infragistics.Core.APIConverter.Convert(this.Implementation.LeaderBrush);
			}
			set
			{
				this.Implementation.LeaderBrush = Infragistics.Core.APIConverter.Convert(value);
			}
		}

		/// <summary>
		/// Gets or sets  the series that the callouts are being generated from. This series is used to cull out 
		/// a specific series' callout layer.
		/// </summary>
		/// <seealso cref="Infragistics.Controls.Charts.CalloutAnnotation.Series"/>
		public Series Series
		{
			get
			{
				// The setter stores the implementation series behind the given wrapper, and the
				// getter maps it back to a public Series. Either cast throws InvalidCastException
				// if the mapped object is not a series.
				return (Series)WidgetUtilities.ToExternalObject(this.Implementation.Series);
			}
			set
			{
				this.Implementation.Series = (Infragistics.Controls.Charts.Implementation.Series)WidgetUtilities.FromExternalObject(value);
			}
		}

		#endregion Public Properties

				#region FormatLabel

			/// <summary>
			/// Holds the handlers added by users of this wrapper, kept apart from the
			/// implementation's own event.
			/// </summary>
			AxisFormatLabelEventHandler _formatLabel;
/// <summary>
/// Occurs when the axis is generating values.
/// </summary>
public event AxisFormatLabelEventHandler FormatLabel
{
	add
	{
		// The wrapper attaches to the implementation only when the list goes from empty to
		// non-empty, and detaches only when it goes back to empty. For example, adding two
		// handlers attaches once, and removing both detaches once.
		AxisFormatLabelEventHandler initialHandler = _formatLabel;
		_formatLabel += value;
		if (null != _formatLabel && null == initialHandler)
		{
			this.Implementation.FormatLabel += this.OnFormatLabel;
		}
		// Called on every add and remove, even when the implementation subscription did not
		// change.
		this.Implementation.OnEventChanged("FormatLabel");
	}
	remove
	{
		AxisFormatLabelEventHandler initialHandler = _formatLabel;
		_formatLabel -= value;
		if (null == _formatLabel && null != initialHandler)
		{
			this.Implementation.FormatLabel -= this.OnFormatLabel;
		}
		this.Implementation.OnEventChanged("FormatLabel");
	}
}

				#endregion //FormatLabel

#region INotifyPropertyChanged Members

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		private void OnImplementation_PropertyChangedImpl( object sender, PropertyChangedEventArgs e )
		{
			this.OnImplementation_PropertyChanged( e.PropertyName );
		}

		internal virtual void OnImplementation_PropertyChanged( string propertyName )
		{
            // Under INotifyPropertyChanged, a null or empty name means all properties changed.
            // Both are passed on as an empty string.
            if (string.IsNullOrEmpty(propertyName))
            {
                this.OnPropertyChanged("");
                return;
            }

            // Only names of public properties on this wrapper are re-raised, and any other name
            // from the implementation is dropped. A new public property needs a case here, or
            // listeners never hear of its changes.
            switch (propertyName)
            {
                case "Background":
                case "BackgroundPaddingBottom":
                case "BackgroundPaddingLeft":
                case "BackgroundPaddingRight":
                case "BackgroundPaddingTop":
                case "Content":
                case "Key":
                case "LeaderBrush":
                case "Outline":
                case "Series":
                case "StrokeThickness":
                case "Text":
                case "TextColor":
                case "XValue":
                case "YValue":
                    this.OnPropertyChanged(propertyName);
                    break;
            }
		}


		/// <summary>
		/// Raises the PropertyChanged event.
		/// </summary>
		/// <param name="propertyName">Property name.</param>
		protected virtual void OnPropertyChanged( string propertyName )
		{
			// Copying the delegate first means a handler removed between the null check and the
			// call cannot cause a null invocation.
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if (null != handler)
			{
				handler( this, new PropertyChangedEventArgs( propertyName ) );
			}
		}

		#endregion // INotifyPropertyChanged Members

		#region FormatLabel

		private void OnFormatLabel(object sender, Infragistics.Controls.Charts.Implementation.AxisFormatLabelEventArgs item)
		{
			// Maps the implementation's event args to their public wrapper before user handlers
			// see them.
			this.OnFormatLabel((AxisFormatLabelEventArgs)WidgetUtilities.ToExternalObject(item));
		}

		/// <summary>
		/// Raises the FormatLabel event.
		/// </summary>
		/// <param name="e">EventArgs.</param>
		protected virtual void OnFormatLabel(AxisFormatLabelEventArgs e)
		{
			AxisFormatLabelEventHandler handler = this._formatLabel;
			if (null != handler)
			{
				handler(this, e);
			}
		}

		#endregion //FormatLabel
	}
}
