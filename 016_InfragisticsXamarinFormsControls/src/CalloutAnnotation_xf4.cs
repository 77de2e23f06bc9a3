using Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls.Charts
{
    public partial class CalloutAnnotation
    {
        /// <summary>
        /// Gets or sets the object to be used for generating the callout content.
        /// </summary>
        /// <seealso cref="FormatLabel"/>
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
        /// Gets or sets the brush used for the background of the callout.
        /// </summary>
        public Brush Background
        {
            get
            {
                // Brushes are converted on every get and set, so the getter may return a new Brush
                // each call rather than the instance that was set.
                return Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.Implementation.Background);
            }
            set
            {
                this.Implementation.Background = Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(value);
            }
        }

        /// <summary>
        /// Gets or sets the bottom padding between the background and the content of the callout.
        /// </summary>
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
        /// Gets or sets the left padding between the background and the content of the callout.
        /// </summary>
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
        /// Gets or sets the right padding between the background and the content of the callout.
        /// </summary>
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
        /// Gets or sets the top padding between the background and the content of the callout.
        /// </summary>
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
        /// Gets or sets an object that is attached to the callout instance and can be used to carry custom or 
        /// additional data.
        /// </summary>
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
        /// Gets or sets the brush that is used to fill the leader line of the callout.
        /// </summary>
        public Brush LeaderBrush
        {
            get
            {
                return Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.Implementation.LeaderBrush);
            }
            set
            {
                this.Implementation.LeaderBrush = Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(value);
            }
        }

        /// <summary>
        /// Gets or sets the brush for the outline of the callout.
        /// </summary>
        public Brush Outline
        {
            get
            {
                return Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.Implementation.Outline);
            }
            set
            {
                this.Implementation.Outline = Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(value);
            }
        }

        /// <summary>
        /// Gets or sets the series that is linked to this instance.
        /// </summary>
        public Series Series
        {
            get
            {
                // Maps the engine series back to its wrapper through the registered
                // back-reference.
                return (Series)WidgetUtilities.ToXFExternalObject(this.Implementation.Series);
            }
            set
            {
                // A series wrapper must unwrap to an engine Series; any other engine type fails
                // the cast here.
                this.Implementation.Series = (Infragistics.Controls.Charts.Implementation.Series)WidgetUtilities.FromXFExternalObject(value);
            }
        }

        /// <summary>
        /// Gets or sets the stroke thickness for the leader and outline of the callout.
        /// </summary>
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
        /// Gets or sets the text that will be used to generate the content of the callout.
        /// </summary>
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
        /// Gets or sets the value for the color of the text.
        /// </summary>
        public Brush TextColor
        {
            get
            {
                return Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.Implementation.TextColor);
            }
            set
            {
                this.Implementation.TextColor = Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(value);
            }
        }

        /// <summary>
        /// Gets or sets value on the XAxis to which this callout is anchored.
        /// </summary>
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
        /// Gets or sets value on the YAxis to which this callout is anchored.
        /// </summary>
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
        /// Handlers are kept here, and the engine event is subscribed only while this list is
        /// non-empty.
        /// </summary>
        private AxisFormatLabelEventHandler _formatLabel = null;
        private System.ComponentModel.PropertyChangedEventHandler _propertyChanged = null;

        private void OnFormatLabel(object sender, Infragistics.Controls.Charts.Implementation.AxisFormatLabelEventArgs item)
        {
            // Converts the engine event data to its wrapper so handlers receive the public event
            // args type.
            this.OnFormatLabel((AxisFormatLabelEventArgs)WidgetUtilities.ToXFExternalObject(item));

        }

        /// <summary>
        /// Occurs when the label of callout should be formatted.
        /// </summary>
        /// <seealso cref="Content"/>
        public event AxisFormatLabelEventHandler FormatLabel
        {
            add
            {
                // The value before the change shows whether this add is the first subscriber.
                AxisFormatLabelEventHandler existing = this._formatLabel;
                this._formatLabel += value;
                // Hooks the engine once, on the first handler, so extra subscribers never add
                // duplicate engine callbacks. Adding null leaves the list unchanged and hooks
                // nothing.
                if (null != this._formatLabel && null == existing)
                {
                    this.Implementation.FormatLabel += OnFormatLabel;
                }
            }
            remove
            {
                AxisFormatLabelEventHandler existing = this._formatLabel;
                this._formatLabel -= value;
                // Unhooks only when the last handler goes; removing a handler that was never added
                // leaves the list and the engine hook as they were.
                if (null == this._formatLabel && null != existing)
                {
                    this.Implementation.FormatLabel -= OnFormatLabel;
                }
            }
        }

        /// <summary>
        /// Raises the <see cref="FormatLabel"/> event.
        /// </summary>
        /// <param name="e">The data for the event</param>
        /// <seealso cref="Content"/>
        protected virtual void OnFormatLabel(AxisFormatLabelEventArgs e)
        {
            // Reading into a local means a handler removed on another thread cannot make the
            // invoke hit null after the check.
            AxisFormatLabelEventHandler handler = this._formatLabel;
            if (null != handler)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event.
        /// </summary>
        /// <param name="propertyName">Changed property name.</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Local copy so the null check and the invoke see the same delegate.
            var handler = this._propertyChanged;
            if (null != handler)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Stored locally only; nothing in these files raises it except a call to
                // OnPropertyChanged.
                this._propertyChanged += value;
            }

            remove
            {
                this._propertyChanged -= value;
            }
        }
    }
}
