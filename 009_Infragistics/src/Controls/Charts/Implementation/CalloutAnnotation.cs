using System;
using System.ComponentModel;
using Infragistics.Portable.Collections;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.Components;
using Infragistics.Portable.Graphics.Primitives;
using Infragistics.Portable.Graphics.Media.Imaging;
using Infragistics.Portable.Utility.Reflection;
using Infragistics.Portable.Graphics.Media;

namespace Infragistics.Controls.Charts.Implementation
{
    /// <summary>
    /// An annotation that presents a call-out with a container at a specified location.
    /// </summary>
    /// <remarks>
    /// <para class="body">To use the CalloutAnnotation, set up the <see cref="CalloutAnnotation.XValue"/> and <see cref="CalloutAnnotation.YValue"/> properties
    /// and associate it with a series using the <see cref="CalloutAnnotation.Series"/> property.</para>
    /// <para class="body">The <see cref="CalloutAnnotation.Content"/> can be set to content which will be displayed embedded in the callout.</para>
    /// </remarks>
    [Widget]
    [DontObfuscate]
    internal class CalloutAnnotation : DependencyObject, IWidgetInternalObject, IXFWidgetInternalObject, INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Held weakly so this annotation does not keep its external counterpart alive. Once that
        /// object is collected, the getter returns null and the interface property below asks the
        /// factory again.
        /// </summary>
        WeakReference _xfExternalObject;

        internal object ExternalObject;

        /// <summary>
        /// These names are what PropertyChanged reports. Each must match the string passed to the
        /// matching DependencyProperty.Register call, or listeners filtering by name will miss the
        /// change.
        /// </summary>
        internal const string XValuePropertyName = "XValue";
        internal const string YValuePropertyName = "YValue";
        internal const string TextPropertyName = "Text";
        internal const string KeyPropertyName = "Key";
        internal const string ContentPropertyName = "Content";
        internal const string SeriesPropertyName = "Series";
        internal const string TextColorPropertyName = "TextColor";
        internal const string BackgroundPropertyName = "Background";
        internal const string OutlinePropertyName = "Outline";
        internal const string LeaderBrushPropertyName = "LeaderBrush";
        internal const string StrokeThicknessPropertyName = "StrokeThickness";
        internal const string BackgroundPaddingLeftPropertyName = "BackgroundPaddingLeft";
        internal const string BackgroundPaddingTopPropertyName = "BackgroundPaddingTop";
        internal const string BackgroundPaddingRightPropertyName = "BackgroundPaddingRight";
        internal const string BackgroundPaddingBottomPropertyName = "BackgroundPaddingBottom";

        #endregion // Fields
        #region XfExternalObject

        internal object XfExternalObject
        {
            get
            {
                // Copied to a local so the null test and the Target read use the same reference.
                // Target itself can still be null if the referent has already been collected.
                var __fieldValue = _xfExternalObject;
                if (__fieldValue == null)
                    return null; return __fieldValue.Target;
            }
            set
            {
                // Assigning null drops the reference outright instead of wrapping null in a
                // WeakReference.
                _xfExternalObject = value != null ? new WeakReference(value) : null;
            }
        }

        #endregion // XfExternalObject

        #region IXFWidgetInternalObject Members

        object IXFWidgetInternalObject.XFExternalObject
        {
            // Falls back to the factory when no counterpart was assigned or the weak one was
            // collected. The factory's result is not stored back into XfExternalObject here.
            get { return XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); }
        }

        #endregion

        #region IWidgetInternalObject Members

        object IWidgetInternalObject.ExternalObject
        {
            // Unlike XfExternalObject, this field is a strong reference. A value assigned here
            // stays alive as long as the annotation does.
            get { return ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); }
        }

        #endregion

        #region Event Change Support

        /// <summary>
        /// Empty hook for subclasses. Nothing in this class calls it.
        /// </summary>
        internal virtual void OnEventChanged(string eventName)
        {
        }

        #endregion // Event Change Support

        #region PropertyChangedEventHandler

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion PropertyChangedEventHandler
		
		#region Wrapper

		internal CalloutAnnotationWrapper Wrapper { get; set; }

		#endregion Wrapper
		
		#region XValueProperty

		/// <summary>
		/// Specifies the value for the X axis value of the annotation.
		/// </summary>
		public object XValue
		{
			get
			{
				// Typed as object so either axis kind can take a value. The default is the boxed
				// double 0.0, not null, so an unset annotation sits at zero.
				return GetValue(XValueProperty);
			}
			set
			{
				SetValue(XValueProperty, value);
			}
		}

		/// <summary>
		/// Specifies the value for the X axis value of the annotation.
		/// </summary>
		/// <see cref="CalloutAnnotation.XValue"/>
		public static readonly DependencyProperty XValueProperty =
			DependencyProperty.Register("XValue", typeof(object), typeof(CalloutAnnotation), new PropertyMetadata((object)0.0, (sender, e) =>
				{
					(sender as CalloutAnnotation).RaisePropertyChanged(CalloutAnnotation.XValuePropertyName, e.OldValue, e.NewValue);
				}));

		#endregion

		#region YValueProperty

		/// <summary>
		/// Specifies the value for the Y axis value of the annotation.
		/// </summary>
		public object YValue
		{
			get
			{
				// Same as XValue: the type is object and the default is the boxed double 0.0.
				return GetValue(YValueProperty);
			}
			set
			{
				SetValue(YValueProperty, value);
			}
		}

		/// <summary>
		/// Specifies the value for the Y axis value of the annotation.
		/// </summary>
		/// <see cref="CalloutAnnotation.YValue"/>
		public static readonly DependencyProperty YValueProperty =
			DependencyProperty.Register("YValue", typeof(object), typeof(CalloutAnnotation), new PropertyMetadata((object)0.0, (sender, e) =>
				{
					(sender as CalloutAnnotation).RaisePropertyChanged(CalloutAnnotation.YValuePropertyName, e.OldValue, e.NewValue);
				}));

		#endregion

		#region TextProperty

		/// <summary>
		/// Specifies the text displayed within the call-out
		/// </summary>
		public string Text
		{
			get
			{
				// A null default casts to string without error, so Text reads as null until set.
				return (string)GetValue(TextProperty);
			}
			set
			{
				SetValue(TextProperty, value);
			}
		}

		/// <summary>
		/// Specifies the text displayed within the call-out
		/// </summary>
		/// <see cref="CalloutAnnotation.Text"/>
		public static readonly DependencyProperty TextProperty =
			DependencyProperty.Register("Text", typeof(string), typeof(CalloutAnnotation), new PropertyMetadata((object)null, (sender, e) =>
				{
					(sender as CalloutAnnotation).RaisePropertyChanged(CalloutAnnotation.TextPropertyName, e.OldValue, e.NewValue);
				}));

		#endregion

		#region KeyProperty

		/// <summary>
		/// Specifies the optional key of the annotation.
		/// </summary>
		public object Key
		{
			get
			{
				// The default is null. The value is stored as given with no conversion, and
				// changes raise PropertyChanged like every other property.
				return GetValue(KeyProperty);
			}
			set
			{
				SetValue(KeyProperty, value);
			}
		}

		/// <summary>
		/// Specifies the optional key of the annotation.
		/// </summary>
		/// <see cref="CalloutAnnotation.Key"/>
		public static readonly DependencyProperty KeyProperty =
			DependencyProperty.Register("Key", typeof(object), typeof(CalloutAnnotation), new PropertyMetadata((object)null, (sender, e) =>
				{
					(sender as CalloutAnnotation).RaisePropertyChanged(CalloutAnnotation.KeyPropertyName, e.OldValue, e.NewValue);
				}));

		#endregion

		#region ContentProperty

		/// <summary>
		/// Specifies the content of the callout
		/// </summary>
		public object Content
		{
			get
			{
				return GetValue(ContentProperty);
			}
			set
			{
				SetValue(ContentProperty, value);
			}
		}

		/// <summary>
		/// Specifies the content of the callout
		/// </summary>
		/// <see cref="CalloutAnnotation.Content"/>
		public static readonly DependencyProperty ContentProperty =
			DependencyProperty.Register("Content", typeof(object), typeof(CalloutAnnotation), new PropertyMetadata((object)null, (sender, e) =>
				{
					(sender as CalloutAnnotation).RaisePropertyChanged(CalloutAnnotation.ContentPropertyName, e.OldValue, e.NewValue);
				}));

		#endregion

		#region SeriesProperty

		/// <summary>
		/// Specifies the series to which the annotation is attached
		/// </summary>
		public Series Series
		{
			get
			{
				// The default is null, meaning no series is attached. The cast fails only if a
				// non-Series value gets stored through the DependencyProperty directly.
				return (Series)GetValue(SeriesProperty);
			}
			set
			{
				SetValue(SeriesProperty, value);
			}
		}

		/// <summary>
		/// Specifies the series to which the annotation is attached
		/// </summary>
		/// <see cref="CalloutAnnotation.Series"/>
		public static readonly DependencyProperty SeriesProperty =
			DependencyProperty.Register("Series", typeof(Series), typeof(CalloutAnnotation), new PropertyMetadata((object)null, (sender, e) =>
				{
					(sender as CalloutAnnotation).RaisePropertyChanged(CalloutAnnotation.SeriesPropertyName, e.OldValue, e.NewValue);
				}));

		#endregion

		#region RaisePropertyChanged

		/// <summary>
		/// Every dependency property callback in this class funnels through here. The dirty flag is
		/// set before PropertyChanged fires, so handlers already see CheckDirty as true.
		/// </summary>
		private void RaisePropertyChanged(string propertyName, object oldValue, object newValue)
        {
			this.PropertyUpdatedOverride(propertyName, oldValue, newValue);
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

		private void PropertyUpdatedOverride(string propertyName, object oldValue, object newValue)

		{
			// Any property change marks the annotation dirty, whichever property it was. Nothing
			// in this class sets the flag back to false.
			this.CheckDirty = true;
		}

		#endregion // RaisePropertyChanged
		
		#region Events

        #region FormatLabel

		public event AxisFormatLabelEventHandler FormatLabel;

        #endregion // FormatLabel
		#endregion Events
		
		#region Properties
		#region TextColor

		/// <summary>
		/// Gets or sets the brush object used to determine the appearance of the text in the call-out.
		/// </summary>
		/// <description><p class="body">Gets or sets the brush object used to determine the appearance of the text in the call-out.</p></description>
		/// <example>
		/// <para class="body">The example below demonstrates the ability to set TextColor to change the color used to render the call-out text.</para>
		/// <code language="xaml">
		/// &lt;ig:CalloutAnnotation TextColor="Black"&gt;&lt;/ig:CalloutAnnotation&gt;
		/// </code>
		/// </example>
		public Brush TextColor
		{
			get
			{
				return (Brush)GetValue(TextColorProperty);
			}
			set
			{
				SetValue(TextColorProperty, value);
			}
		}

		/// <summary>
		/// Identifies the TextColor dependency property.
		/// </summary>
		/// <see cref="CalloutAnnotation.TextColor"/>
		public static readonly DependencyProperty TextColorProperty =
			DependencyProperty.Register("TextColor", typeof(Brush), typeof(CalloutAnnotation), new PropertyMetadata((object)null, (sender, e) =>
				{
					(sender as CalloutAnnotation).RaisePropertyChanged(CalloutAnnotation.TextColorPropertyName, e.OldValue, e.NewValue);
				}));

		#endregion // TextColor

		#region Background

		/// <summary>
		/// Gets or sets the brush object used to determine the appearance of the background of the call-out.
		/// </summary>
		/// <description><p class="body">Gets or sets the brush object used to determine the appearance of the background of the call-out.</p></description>
		/// <example>
		/// <para class="body">The example below demonstrates the ability to set Background to change the color used to render the call-out background.</para>
		/// <code language="xaml">
		/// &lt;ig:CalloutAnnotation Background="Black"&gt;&lt;/ig:CalloutAnnotation&gt;
		/// </code>
		/// </example>
		public Brush Background
		{
			get
			{
				return (Brush)GetValue(BackgroundProperty);
			}
			set
			{
				SetValue(BackgroundProperty, value);
			}
		}

		/// <summary>
		/// Identifies the Background dependency property.
		/// </summary>
		/// <see cref="CalloutAnnotation.Background"/>
		public static readonly DependencyProperty BackgroundProperty =
			DependencyProperty.Register("Background", typeof(Brush), typeof(CalloutAnnotation), new PropertyMetadata((object)null, (sender, e) =>
				{
					(sender as CalloutAnnotation).RaisePropertyChanged(CalloutAnnotation.BackgroundPropertyName, e.OldValue, e.NewValue);
				}));

		#endregion // Background

		#region Outline

		/// <summary>
		/// Gets or sets the brush object used to determine the appearance of the background outline of the call-out and the leader.
		/// </summary>
		/// <description><p class="body">Gets or sets the brush object used to determine the appearance of the background outline of the call-out and the leader.</p></description>
		/// <example>
		/// <para class="body">The example below demonstrates the ability to set Outline to change the color used to render the call-out outline.</para>
		/// <code language="xaml">
		/// &lt;ig:CalloutAnnotation Outline="Black"&gt;&lt;/ig:CalloutAnnotation&gt;
		/// </code>
		/// </example>
		public Brush Outline
		{
			get
			{
				return (Brush)GetValue(OutlineProperty);
			}
			set
			{
				SetValue(OutlineProperty, value);
			}
		}

		/// <summary>
		/// Identifies the Outline dependency property.
		/// </summary>
		/// <see cref="CalloutAnnotation.Outline"/>
		public static readonly DependencyProperty OutlineProperty =
			DependencyProperty.Register("Outline", typeof(Brush), typeof(CalloutAnnotation), new PropertyMetadata((object)null, (sender, e) =>
				{
					(sender as CalloutAnnotation).RaisePropertyChanged(CalloutAnnotation.OutlinePropertyName, e.OldValue, e.NewValue);
				}));

		#endregion // Outline

		#region LeaderBrush

		/// <summary>
		/// Gets or sets the brush object used to determine the appearance of the leader of the call-out.
		/// </summary>
		/// <description><p class="body">Gets or sets the brush object used to determine the appearance of the leader of the call-out.</p></description>
		/// <example>
		/// <para class="body">The example below demonstrates the ability to set LeaderBrush to change the color used to render the call-out leader.</para>
		/// <code language="xaml">
		/// &lt;ig:CalloutAnnotation LeaderBrush="Black"&gt;&lt;/ig:CalloutAnnotation&gt;
		/// </code>
		/// </example>
		public Brush LeaderBrush
		{
			get
			{
				return (Brush)GetValue(LeaderBrushProperty);
			}
			set
			{
				SetValue(LeaderBrushProperty, value);
			}
		}

		/// <summary>
		/// Identifies the LeaderBrush dependency property.
		/// </summary>
		/// <see cref="CalloutAnnotation.LeaderBrush"/>
		public static readonly DependencyProperty LeaderBrushProperty =
			DependencyProperty.Register("LeaderBrush", typeof(Brush), typeof(CalloutAnnotation), new PropertyMetadata((object)null, (sender, e) =>
				{
					(sender as CalloutAnnotation).RaisePropertyChanged(CalloutAnnotation.LeaderBrushPropertyName, e.OldValue, e.NewValue);
				}));

		#endregion // LeaderBrush

		#region StrokeThickness

		/// <summary>
		/// Gets or sets the thickness of the outline and the leader.
		/// </summary>
		/// <description><p class="body">Gets or sets the thickness of the outline and the leader.</p></description>
		/// <see cref="double"/>
		/// <example>
		/// <para class="body">The example below demonstrates the ability to set this property to change the thickness of the outline and leader strokes.</para>
		/// <code language="xaml">
		/// &lt;ig:CalloutAnnotation StrokeThickness="3"&gt;&lt;/ig:CalloutAnnotation&gt;
		/// </code>
		/// </example>
		public double StrokeThickness
		{
			get
			{
				// The default is registered as (object)0.0, a boxed double, which this cast
				// requires. Unlike the padding sides, the stroke thickness starts at zero rather
				// than NaN.
				return (double)GetValue(StrokeThicknessProperty);
			}
			set
			{
				SetValue(StrokeThicknessProperty, value);
			}
		}

		/// <summary>
		/// Identifies the StrokeThickness dependency property.
		/// </summary>
		/// <see cref="CalloutAnnotation.StrokeThickness"/>
		public static readonly DependencyProperty StrokeThicknessProperty =
			DependencyProperty.Register("StrokeThickness", typeof(double), typeof(CalloutAnnotation), new PropertyMetadata((object)0.0, (sender, e) =>
				{
					(sender as CalloutAnnotation).RaisePropertyChanged(CalloutAnnotation.StrokeThicknessPropertyName, e.OldValue, e.NewValue);
				}));

		#endregion // StrokeThickness
		#region CheckDirty
		/// <summary>
		/// Starts false and becomes true after the first property change. Clearing it is up to
		/// whoever consumes it.
		/// </summary>
		internal bool CheckDirty { get; set; }
		#endregion // CheckDirty
		#region BackgroundPadding

		/// <summary>
		/// Gets or sets the padding used around a background for text of the callout.
		/// </summary>
		/// <description><p class="body">Gets or sets the padding used around a background for text of the callout.</p></description>
		/// <see cref="Thickness"/>
		[SuppressWidgetMemberAttribute]
		public Thickness BackgroundPadding
		{
			get
			{
				// Not a dependency property of its own, so no PropertyChanged is raised under the
				// name BackgroundPadding. A fresh instance returns NaN on all four sides, because
				// each side defaults to NaN.
				return new Thickness(this.BackgroundPaddingLeft, this.BackgroundPaddingTop, this.BackgroundPaddingRight, this.BackgroundPaddingBottom);
			}
			set
			{
				// Each side is written through its own dependency property. Listeners may
				// therefore get one notification per side, and can see a padding where only the
				// earlier sides have their new values. Order is left, top, right, bottom.
				this.BackgroundPaddingLeft = value.Left;
				this.BackgroundPaddingTop = value.Top;
				this.BackgroundPaddingRight = value.Right;
				this.BackgroundPaddingBottom = value.Bottom;
			}
		}

		#endregion // BackgroundPadding

		#region BackgroundPaddingLeft
		/// <summary>
		/// Gets or sets the left padding used around a background for text of the callout.
		/// </summary>
		/// <description><p class="body">Gets or sets the left padding used around a background for text of the callout.</p></description>
		/// <see cref="double"/>
		[WidgetDefaultNumberAttribute(Double.NaN)]
		public double BackgroundPaddingLeft
		{
			get
			{
				// The metadata default is a boxed double (NaN), so this unboxing cast succeeds
				// before any value is set. An int default here would fail the cast. NaN never
				// compares equal with ==, so callers must test double.IsNaN to detect an unset
				// side.
				return (double)GetValue(BackgroundPaddingLeftProperty);
			}
			set
			{
				SetValue(BackgroundPaddingLeftProperty, value);
			}
		}

		/// <summary>
		/// Identifies the BackgroundPaddingLeft dependency property.
		/// </summary>
		/// <see cref="CalloutAnnotation.BackgroundPaddingLeft"/>
		public static readonly DependencyProperty BackgroundPaddingLeftProperty =
			DependencyProperty.Register("BackgroundPaddingLeft", typeof(double), typeof(CalloutAnnotation), new PropertyMetadata((object)double.NaN, (sender, e) =>
				{
					(sender as CalloutAnnotation).RaisePropertyChanged(CalloutAnnotation.BackgroundPaddingLeftPropertyName, e.OldValue, e.NewValue);
				}));

		#endregion // BackgroundPaddingLeft

		#region BackgroundPaddingTop
		/// <summary>
		/// Gets or sets the top padding used around a background for text of the callout.
		/// </summary>
		/// <description><p class="body">Gets or sets the top padding used around a background for text of the callout.</p></description>
		/// <see cref="double"/>
		[WidgetDefaultNumberAttribute(Double.NaN)]
		public double BackgroundPaddingTop
		{
			get
			{
				// Same rules as BackgroundPaddingLeft: the default is NaN and must be detected
				// with double.IsNaN.
				return (double)GetValue(BackgroundPaddingTopProperty);
			}
			set
			{
				SetValue(BackgroundPaddingTopProperty, value);
			}
		}

		/// <summary>
		/// Identifies the BackgroundPaddingTop dependency property.
		/// </summary>
		/// <see cref="CalloutAnnotation.BackgroundPaddingTop"/>
		public static readonly DependencyProperty BackgroundPaddingTopProperty =
			DependencyProperty.Register("BackgroundPaddingTop", typeof(double), typeof(CalloutAnnotation), new PropertyMetadata((object)double.NaN, (sender, e) =>
				{
					(sender as CalloutAnnotation).RaisePropertyChanged(CalloutAnnotation.BackgroundPaddingTopPropertyName, e.OldValue, e.NewValue);
				}));

		#endregion // BackgroundPaddingTop

		#region BackgroundPaddingRight
		/// <summary>
		/// Gets or sets the right padding used around a background for text of the callout.
		/// </summary>
		/// <description><p class="body">Gets or sets the right padding used around a background for text of the callout.</p></description>
		/// <see cref="double"/>
		[WidgetDefaultNumberAttribute(Double.NaN)]
		public double BackgroundPaddingRight
		{
			get
			{
				// Same rules as BackgroundPaddingLeft: the default is NaN and must be detected
				// with double.IsNaN.
				return (double)GetValue(BackgroundPaddingRightProperty);
			}
			set
			{
				SetValue(BackgroundPaddingRightProperty, value);
			}
		}

		/// <summary>
		/// Identifies the BackgroundPaddingRight dependency property.
		/// </summary>
		/// <see cref="CalloutAnnotation.BackgroundPaddingRight"/>
		public static readonly DependencyProperty BackgroundPaddingRightProperty =
			DependencyProperty.Register("BackgroundPaddingRight", typeof(double), typeof(CalloutAnnotation), new PropertyMetadata((object)double.NaN, (sender, e) =>
				{
					(sender as CalloutAnnotation).RaisePropertyChanged(CalloutAnnotation.BackgroundPaddingRightPropertyName, e.OldValue, e.NewValue);
				}));

		#endregion // BackgroundPaddingRight
		#region BackgroundPaddingBottom
		/// <summary>
		/// Gets or sets the bottom padding used around a background for text of the callout.
		/// </summary>
		/// <description><p class="body">Gets or sets the bottom padding used around a background for text of the callout.</p></description>
		/// <see cref="double"/>
		[WidgetDefaultNumberAttribute(Double.NaN)]
		public double BackgroundPaddingBottom
		{
			get
			{
				// Same rules as BackgroundPaddingLeft: the default is NaN and must be detected
				// with double.IsNaN.
				return (double)GetValue(BackgroundPaddingBottomProperty);
			}
			set
			{
				SetValue(BackgroundPaddingBottomProperty, value);
			}
		}

		/// <summary>
		/// Identifies the BackgroundPaddingBottom dependency property.
		/// </summary>
		/// <see cref="CalloutAnnotation.BackgroundPaddingBottom"/>
		public static readonly DependencyProperty BackgroundPaddingBottomProperty =
			DependencyProperty.Register("BackgroundPaddingBottom", typeof(double), typeof(CalloutAnnotation), new PropertyMetadata((object)double.NaN, (sender, e) =>
				{
					(sender as CalloutAnnotation).RaisePropertyChanged(CalloutAnnotation.BackgroundPaddingBottomPropertyName, e.OldValue, e.NewValue);
				}));
		#endregion // BackgroundPaddingBottom

		#endregion // Properties

		#region Constructor
		/// <summary>
		/// All initial values come from the registered property metadata, so the constructor has
		/// nothing to set.
		/// </summary>
		public CalloutAnnotation()
		{
		}
		#endregion // Constructor
	}
}
