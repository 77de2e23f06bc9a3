/*
 * Exposes a time axis break as a Xamarin.Forms bindable element with Start, End and Interval
 * values, and lazily produces a platform-side object for it. The static constructor runs two
 * registration Init calls before the type is first used. Each property's validation delegate
 * records the property name through MarkHasValue and then accepts the value. Reading
 * XFInternalObject calls CreateXfMediator while ConcreteObject is null, then passes ConcreteObject
 * to WidgetUtilities.FromExternalObject.
 */
using System;
using Infragistics.XamarinForms.Controls;

#pragma warning disable 1591


namespace Infragistics.XamarinForms.Controls.Charts
{
    public class TimeAxisBreak : ElementBase, Infragistics.Portable.Runtime.IXFWidgetExternalObject
	{
        private object _concreteObject;

		static TimeAxisBreak()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
			DataChartXFExternalObjectRegistration.Init();
		}

		/// <summary>
		/// The validation delegate always returns true, so no DateTime is rejected; it only marks
		/// End as explicitly assigned, even when the value equals the default.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty EndProperty = Xamarin.Forms.BindableProperty.Create(nameof(End), typeof(System.DateTime), typeof(TimeAxisBreak), default(System.DateTime)
			, Xamarin.Forms.BindingMode.OneWay

			,
			// this overrides the default (null) validation delegate
			(Xamarin.Forms.BindableObject o, object v) => {
				(o as TimeAxisBreak).MarkHasValue("End");
				return true;
				}
		);


		/// <summary>
		/// The default is TimeSpan.Zero, and the delegate marks Interval as assigned without
		/// rejecting any value.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty IntervalProperty = Xamarin.Forms.BindableProperty.Create(nameof(Interval), typeof(System.TimeSpan), typeof(TimeAxisBreak), System.TimeSpan.Zero
			, Xamarin.Forms.BindingMode.OneWay

			,
			// this overrides the default (null) validation delegate
			(Xamarin.Forms.BindableObject o, object v) => {
				(o as TimeAxisBreak).MarkHasValue("Interval");
				return true;
				}
		);


		public static readonly Xamarin.Forms.BindableProperty StartProperty = Xamarin.Forms.BindableProperty.Create(nameof(Start), typeof(System.DateTime), typeof(TimeAxisBreak), default(System.DateTime)
			, Xamarin.Forms.BindingMode.OneWay

			,
			// this overrides the default (null) validation delegate
			(Xamarin.Forms.BindableObject o, object v) => {
				(o as TimeAxisBreak).MarkHasValue("Start");
				return true;
				}
		);

		/// <summary>
		/// Backed by a plain field rather than a bindable property, so assigning it raises no
		/// property-change notification.
		/// </summary>
		internal object ConcreteObject
		{
			get
			{
				return this._concreteObject;
			}

			set
			{
				this._concreteObject = value;
			}
		}

		public System.DateTime End
		{
			get
			{
				return (System.DateTime)this.GetValue(TimeAxisBreak.EndProperty);
			}

			set
			{
                this.SetValue(TimeAxisBreak.EndProperty, value);
			}
		}

		public System.TimeSpan Interval
		{
			get
			{
				return (System.TimeSpan)this.GetValue(TimeAxisBreak.IntervalProperty);
			}

			set
			{
                this.SetValue(TimeAxisBreak.IntervalProperty, value);
			}
		}

        object Infragistics.Portable.Runtime.IXFWidgetExternalObject.XFInternalObject
        {
            get
            {
                // Creation is deferred until the internal object is first requested.
                if (this.ConcreteObject == null)
                {
                    this.CreateXfMediator();
                }

                return Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(this.ConcreteObject);
            }
        }

        public System.DateTime Start
		{
			get
			{
				return (System.DateTime)this.GetValue(TimeAxisBreak.StartProperty);
			}

			set
			{
                this.SetValue(TimeAxisBreak.StartProperty, value);
			}
		}

        #region Mediator CreateXfMediator
        /// <summary>
        /// Creates the associated mediator for this class.
        /// </summary>
        private void CreateXfMediator()
        {
            if (this.ConcreteObject == null)
            {
                object concreteObject = null;
                // concreteObject was just set to null, so NativeFromXf always runs here.
                if (concreteObject == null)
                {
                    concreteObject = Portable.Runtime.ExternalObjectFactory.NativeFromXf(this, null);
                }

                // The mediator is built around the native object and given this element as its
                // source; the returned mediator is not kept here.
                Portable.Runtime.ExternalObjectFactory.CreateXfMediator(concreteObject).SetSource(this);
            }
        }
        #endregion // Mediator CreateXfMediator
    }

}
