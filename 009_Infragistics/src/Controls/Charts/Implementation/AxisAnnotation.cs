/*
 * Holds the display settings of an axis annotation (a value, optional text, three brushes, a
 * stroke thickness and four padding sides) as dependency properties, and turns them into label
 * text. Every property's change callback goes through RaisePropertyChanged, which sets CheckDirty
 * and then raises PropertyChanged with the property's name. ResolveLabelValue picks the label from
 * Text, then a FormatLabel handler, then Value.ToString(). Separately, ResetCachedExtent arms a
 * one-shot flag that CheckForExtentReset consumes, so the action passed in runs at most once per
 * reset.
 */
using System;
using System.ComponentModel;
using Infragistics.Portable.Components;
using Infragistics.Portable.Interfaces;
using Infragistics.Portable.Graphics;
using Infragistics.Portable.Graphics.Media;
using System.Diagnostics;

namespace Infragistics.Controls.Charts.Implementation
{
		[Infragistics.Portable.Runtime.Widget()]
	[Infragistics.Portable.Runtime.DontObfuscate]
	internal class AxisAnnotation : global::Infragistics.Portable.Components.DependencyObject, global::Infragistics.Portable.Runtime.IWidgetInternalObject, global::Infragistics.Portable.Runtime.IXFWidgetInternalObject, INotifyPropertyChanged, IAxisAnnotation
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private global::System.WeakReference _xfExternalObject = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal object ExternalObject = null;

		internal object XfExternalObject
		{
			get
			{
				return this._xfExternalObject == null ? null : this._xfExternalObject.Target;
			}
			set
			{
				// Assigning null clears the reference; any other value is wrapped in a new
				// WeakReference on each assignment.
				this._xfExternalObject = value == null ? null : new System.WeakReference(value);
			}
		}

		object global::Infragistics.Portable.Runtime.IXFWidgetInternalObject.XFExternalObject
		{
			get
			{
				// Falls back to the factory when no wrapper was assigned or the weak target was
				// collected; the factory result is returned but not stored back into
				// _xfExternalObject.
				return this.XfExternalObject ?? global::Infragistics.Portable.Runtime.ExternalObjectFactory.XfFromInternal(this);
			}
		}

		object global::Infragistics.Portable.Runtime.IWidgetInternalObject.ExternalObject
		{
			get
			{
				return this.ExternalObject ?? global::Infragistics.Portable.Runtime.ExternalObjectFactory.NativeFromInternal(this);
			}
		}

		/// <summary>
		/// These strings match the names passed to DependencyProperty.Register and
		/// RaisePropertyChanged below, so a rename has to change both places.
		/// </summary>
		internal const string ValuePropertyName = "Value";
		internal const string TextPropertyName = "Text";
		internal const string TextColorPropertyName = "TextColor";
		internal const string BackgroundPropertyName = "Background";
		internal const string OutlinePropertyName = "Outline";
		internal const string StrokeThicknessPropertyName = "StrokeThickness";
		internal const string BackgroundPaddingLeftPropertyName = "BackgroundPaddingLeft";
		internal const string BackgroundPaddingTopPropertyName = "BackgroundPaddingTop";
		internal const string BackgroundPaddingRightPropertyName = "BackgroundPaddingRight";
		internal const string BackgroundPaddingBottomPropertyName = "BackgroundPaddingBottom";
		
		/// <summary>
		/// Does nothing here; a subclass may override it.
		/// </summary>
		internal virtual void OnEventChanged(string eventName)
		{
		}

		#region INotifyPropertyChanged member
		public event PropertyChangedEventHandler PropertyChanged;
		#endregion

		/// <summary>
		/// Set by ResetCachedExtent and cleared only by CheckForExtentReset.
		/// </summary>
		protected bool ShouldResetExtent
		{
			get;
			set;
		}

		public void ResetCachedExtent()
		{
			ShouldResetExtent = true;
		}

		/// <summary>
		/// Test-and-clear: the flag is cleared before act runs, so act sees it false. If act calls
		/// ResetCachedExtent, the flag stays armed for the next check. Example: two
		/// ResetCachedExtent calls followed by two checks run act only once.
		/// </summary>
		void IAxisAnnotation.CheckForExtentReset(Action act) 
		{
			if(this.ShouldResetExtent)
			{
				this.ShouldResetExtent = false;
				act(); 
			}
		}

		#region Properties

		#region Value
		public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
			"Value",
			typeof(object),
			typeof(AxisAnnotation),
			new PropertyMetadata((object)null, (s, e) => ((AxisAnnotation)s).RaisePropertyChanged("Value", e.OldValue, e.NewValue)));

		public object Value
		{
			get { return (object)GetValue(ValueProperty); }
			set { SetValue(ValueProperty, value); }
		}
		#endregion // Value

		#region Text
		public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
			"Text",
			typeof(string),
			typeof(AxisAnnotation),
			new PropertyMetadata((object)null, (s, e) => ((AxisAnnotation)s).RaisePropertyChanged("Text", e.OldValue, e.NewValue)));

		public string Text
		{
			get { return (string)GetValue(TextProperty); }
			set { SetValue(TextProperty, value); }
		}
		#endregion // Text
		
		
		
		private void RaisePropertyChanged(string propertyName, object oldValue, object newValue)
		{
			// Runs before the event is raised, so PropertyChanged handlers already see CheckDirty
			// set to true.
			PropertyUpdatedOverride(propertyName, oldValue, newValue);

			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Ignores its arguments and only marks the annotation dirty. Nothing in this class sets
		/// CheckDirty back to false.
		/// </summary>
		private void PropertyUpdatedOverride(string propertyName, object oldValue, object newValue)
		{
			CheckDirty = true;
		}

		/// <summary>
		/// Text wins whenever it is non-null, including the empty string. With FormatLabel
		/// attached, every handler receives the same args object, so the last handler to set Label
		/// decides the result, and the label is whatever Label holds afterwards, which may be null.
		/// Example: Text null, no handler, Value 3.5 gives Value.ToString(), which is "3.5" under a
		/// culture that uses a point as its decimal separator.
		/// </summary>
		public string ResolveLabelValue()
		{
			if (Text != null)
			{
				return Text;
			}
			else if (FormatLabel != null)
			{
				// A new args object is built on each call, so no Label value carries over from an
				// earlier resolve.
				var args = new AxisFormatLabelEventArgs
				{
					Item = Value
				};
				FormatLabel(this, args);
				return args.Label;
			}
			else if (Value == null)
			{
				return null;
			}
			else
			{
				return Value.ToString();
			}
		}
		public event AxisFormatLabelEventHandler FormatLabel;
		#region TextColor
		public static readonly DependencyProperty TextColorProperty = DependencyProperty.Register(
			"TextColor",
			typeof(Brush),
			typeof(AxisAnnotation),
			new PropertyMetadata((object)null, (s, e) => ((AxisAnnotation)s).RaisePropertyChanged("TextColor", e.OldValue, e.NewValue)));

		public Brush TextColor
		{
			get { return (Brush)GetValue(TextColorProperty); }
			set { SetValue(TextColorProperty, value); }
		}
		#endregion // TextColor

		#region Background
		public static readonly DependencyProperty BackgroundProperty = DependencyProperty.Register(
			"Background",
			typeof(Brush),
			typeof(AxisAnnotation),
			new PropertyMetadata((object)null, (s, e) => ((AxisAnnotation)s).RaisePropertyChanged("Background", e.OldValue, e.NewValue)));

		public Brush Background
		{
			get { return (Brush)GetValue(BackgroundProperty); }
			set { SetValue(BackgroundProperty, value); }
		}
		#endregion // Background

		#region Outline
		public static readonly DependencyProperty OutlineProperty = DependencyProperty.Register(
			"Outline",
			typeof(Brush),
			typeof(AxisAnnotation),
			new PropertyMetadata((object)null, (s, e) => ((AxisAnnotation)s).RaisePropertyChanged("Outline", e.OldValue, e.NewValue)));

		public Brush Outline
		{
			get { return (Brush)GetValue(OutlineProperty); }
			set { SetValue(OutlineProperty, value); }
		}
		#endregion // Outline

		#region StrokeThickness
		public static readonly DependencyProperty StrokeThicknessProperty = DependencyProperty.Register(
			"StrokeThickness",
			typeof(double),
			typeof(AxisAnnotation),
			new PropertyMetadata((object)0.0, (s, e) => ((AxisAnnotation)s).RaisePropertyChanged("StrokeThickness", e.OldValue, e.NewValue)));

		public double StrokeThickness
		{
			get { return (double)GetValue(StrokeThicknessProperty); }
			set { SetValue(StrokeThicknessProperty, value); }
		}
		#endregion // StrokeThickness
		
		/// <summary>
		/// Becomes true on any property change, through PropertyUpdatedOverride.
		/// </summary>
		internal bool CheckDirty { get; set; }

        /// <summary>
        /// A convenience view over the four side properties, not a dependency property itself. The
        /// getter builds a fresh Thickness on each read, so unset sides come back as NaN.
        /// </summary>
        [Infragistics.Portable.Runtime.SuppressWidgetMember]
		public Thickness BackgroundPadding
		{
			get
			{
				return new Thickness(this.BackgroundPaddingLeft, this.BackgroundPaddingTop, this.BackgroundPaddingRight, this.BackgroundPaddingBottom);
			}
			set
			{
				// Each side is written through its own dependency property, so each one goes
				// through its own change callback rather than a single combined notification.
				this.BackgroundPaddingLeft = value.Left;
				this.BackgroundPaddingTop = value.Top;
				this.BackgroundPaddingRight = value.Right;
				this.BackgroundPaddingBottom = value.Bottom;
			}
		}
		#region BackgroundPadding
		public static readonly DependencyProperty BackgroundPaddingLeftProperty = DependencyProperty.Register(
			"BackgroundPaddingLeft",
			typeof(double),
			typeof(AxisAnnotation),
			new PropertyMetadata(double.NaN, (s, e) => ((AxisAnnotation)s).RaisePropertyChanged("BackgroundPaddingLeft", e.OldValue, e.NewValue)));

		/// <summary>
		/// Declares the same NaN default as the registration metadata; if one of the two changes,
		/// change the other to match.
		/// </summary>
		[Infragistics.Portable.Runtime.WidgetDefaultNumber(double.NaN)]
		public double BackgroundPaddingLeft
		{
			get { return (double)GetValue(BackgroundPaddingLeftProperty); }
			set { SetValue(BackgroundPaddingLeftProperty, value); }
		}

		public static readonly DependencyProperty BackgroundPaddingTopProperty = DependencyProperty.Register(
			"BackgroundPaddingTop",
			typeof(double),
			typeof(AxisAnnotation),
			new PropertyMetadata(double.NaN, (s, e) => ((AxisAnnotation)s).RaisePropertyChanged("BackgroundPaddingTop", e.OldValue, e.NewValue)));

		[Infragistics.Portable.Runtime.WidgetDefaultNumber(double.NaN)]
		public double BackgroundPaddingTop
		{
			get { return (double)GetValue(BackgroundPaddingTopProperty); }
			set { SetValue(BackgroundPaddingTopProperty, value); }
		}

		public static readonly DependencyProperty BackgroundPaddingRightProperty = DependencyProperty.Register(
			"BackgroundPaddingRight",
			typeof(double),
			typeof(AxisAnnotation),
			new PropertyMetadata(double.NaN, (s, e) => ((AxisAnnotation)s).RaisePropertyChanged("BackgroundPaddingRight", e.OldValue, e.NewValue)));

		[Infragistics.Portable.Runtime.WidgetDefaultNumber(double.NaN)]
		public double BackgroundPaddingRight
		{
			get { return (double)GetValue(BackgroundPaddingRightProperty); }
			set { SetValue(BackgroundPaddingRightProperty, value); }
		}

		public static readonly DependencyProperty BackgroundPaddingBottomProperty = DependencyProperty.Register(
			"BackgroundPaddingBottom",
			typeof(double),
			typeof(AxisAnnotation),
			new PropertyMetadata(double.NaN, (s, e) => ((AxisAnnotation)s).RaisePropertyChanged("BackgroundPaddingBottom", e.OldValue, e.NewValue)));

		[Infragistics.Portable.Runtime.WidgetDefaultNumber(double.NaN)]
		public double BackgroundPaddingBottom
		{
			get { return (double)GetValue(BackgroundPaddingBottomProperty); }
			set { SetValue(BackgroundPaddingBottomProperty, value); }
		}
		#endregion // BackgroundPadding
		#endregion // Properties
	}
}
