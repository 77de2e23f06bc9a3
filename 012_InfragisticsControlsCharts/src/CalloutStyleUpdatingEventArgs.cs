using System;
using Infragistics.Controls.Charts;
using Media = Infragistics.Controls;
using Windows = System.Windows;
using Infragistics.Portable.Runtime;
using Infragistics.Core;
using Infragistics.Core.Graphics;

namespace Infragistics.Controls.Charts
{
	/// <summary>
    /// Provides information for the <see cref="CalloutLayer.CalloutStyleUpdating"/> event.
    /// </summary>
    /// <remarks>
    /// <para>Set the appropriate properties to change the look of the each callout.</para>
    /// </remarks>
    public class CalloutStyleUpdatingEventArgs : Infragistics.Portable.Runtime.IWidgetExternalObject
	{
		/// <summary>
		/// Each wrapper owns exactly one engine args object, and that object points back to this
		/// wrapper.
		/// </summary>
		internal readonly Charts.Implementation.CalloutStyleUpdatingEventArgs _implementation;

        /// <summary>
        /// Initializes a new instance of the <see cref="CalloutStyleUpdatingEventArgs"/> class.
        /// </summary>
        public CalloutStyleUpdatingEventArgs() : this(new Charts.Implementation.CalloutStyleUpdatingEventArgs())
        {
        }


        internal CalloutStyleUpdatingEventArgs(Charts.Implementation.CalloutStyleUpdatingEventArgs impl)
		{
			this._implementation = impl;
			// The back link lets later lookups of the engine args return this same wrapper instead
			// of creating a new one.
			this._implementation.ExternalObject = this;
		}

        static CalloutStyleUpdatingEventArgs()
        {
            // Runs once per type, before the first instance, so the mapping between engine and
            // public types exists before any conversion.
            DataChartExternalObjectRegistration.Init();
        }
        /// <summary>
        /// Gets or sets the 'Brush' to use for callout background.
        /// </summary>
        public Infragistics.Core.Graphics.Brush Background
        {
            get
            {
                // Every get converts the engine brush to a public brush, so successive reads may
                // return different objects.
                return Infragistics.Core.APIConverter.Convert(this.Implementation.Background);
            }

            set
            {
                // A handler's change takes effect only because it is written straight into the
                // engine args, which the layer reads after the event.
                this.Implementation.Background = Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets the underlying implementation instance.
        /// </summary>
        internal Charts.Implementation.CalloutStyleUpdatingEventArgs Implementation
		{
			get
			{
				return this._implementation;
			}
		}

		/// <summary>
        /// Gets the item instance to access the callout for from the event.
        /// </summary>
		public object Item
		{
			get
			{
				return this.Implementation.Item;
			}
		}

		object Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
		{
			get
			{
				return this.Implementation;
			}
		}

        /// <summary>
        /// Gets or sets the 'Brush' to use for callout position leaders.
        /// </summary>
        public Infragistics.Core.Graphics.Brush LeaderBrush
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
        /// Gets or sets the 'Brush' to use for callout outline.
        /// </summary>
        public Infragistics.Core.Graphics.Brush Outline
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
        /// Gets or sets the series to use for the callout.
        /// </summary>
        public Series Series
        {
            get
            {
                return (Series)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.Series);
            }

            set
            {
                // The public series is unwrapped to its engine object, because the engine args
                // only hold engine types.
                this.Implementation.Series = (Charts.Implementation.Series)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(value);
            }
        }

        /// <summary>
        /// Gets or sets the thickness of the callout outline.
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
        /// Gets or sets the text 'Brush' to use for text callout.
        /// </summary>
        public Infragistics.Core.Graphics.Brush TextColor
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
        /// Gets the X value of the callout.
        /// </summary>
        public object XValue
        {
            get
            {
                return this.Implementation.XValue;
            }
        }

        /// <summary>
        /// Gets the Y value of the callout.
        /// </summary>
        public object YValue
        {
            get
            {
                return this.Implementation.YValue;
            }
        }
    }
}
