using System;
using System.Linq;
using Java.Lang;
using Infragistics.Controls.Charts.Util;
using V4Support = Android.Support.V4;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Graphics;
#if !OPEN
using Infragistics.Controls.Charts.Implementation.Styles;
using Infragistics.Portable.Controls;
using Infragistics.Controls.Charts.Implementation.Primitives;
using Infragistics.Portable;
using Infragistics.Portable.Protocols;
using Infragistics.Portable.Util;
using Infragistics.Controls.Charts.Implementation;
using Infragistics.Controls.Charts.Implementation.Editors;
#else
using Infragistics.Controls.Charts.Implementation.Styles;
using Infragistics.Portable;
using Infragistics.Controls.Charts.Implementation.Primitives;
using Infragistics.Portable.Controls;
using Infragistics.Portable.Util;
using Infragistics.Portable.Protocols;
using Infragistics.Controls.Charts.Implementation;
using Infragistics.Controls.Charts.Implementation.Editors;
#endif

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// The PieChartView component enables users to create pie charts with Xamarin.Android.
	/// </summary>
	public class PieChartView : PieChartViewBase
	{
        /// <summary>
        /// is an implementation of the OnTouchListener and represents what happens when a motion event occurs on Android
        /// </summary>
        /// <param name="e">The MotionEvent instance that occurs</param>
        /// <returns>true if the event has been consumed; false if no user handled this action</returns>
        public override bool OnTouchEvent(MotionEvent e)
        {
            bool handled = this.EventProxy.OnTouchEvent(e);
            if (base.OnTouchEvent(e))
            {
                return true;
            }

            return handled;
        }


        internal AndroidEventProxy EventProxy { get; private set; }

        SkiaSharpAndroidComponentProxy Proxy { get; set; }

        /// <summary>
        /// Releases all unmanaged resources associated with an instance of the PieChartView.
        /// </summary>
        /// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (this.Proxy != null)
            {
                this.Proxy.Dispose();
                this.Proxy = null;
            }
        }

        /// <summary>
        /// When overridden, implements what happens when a View must draw its content
        /// </summary>
        /// <param name="canvas">The Canvas on which the View should draw</param>
        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);

            this.Proxy.OnRender(canvas);
        }

        /// <summary>
        /// When overridden, implements what happens when the View's size changes
        /// </summary>
        /// <param name="w">The View's current width</param>
        /// <param name="h">The View's current height</param>
        /// <param name="oldw">The old width of the View</param>
        /// <param name="oldh">The old height of the View</param>
        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);

            this.Proxy.OnResize(w, h);
        }

        #region Constructors

        /// <summary>
        /// Creates a new instance of the <see cref="PieChartView"/> class.
        /// </summary>
        /// <param name="context">The Context the XamPieChart</param>
        public PieChartView(Context context)
            : this(new Infragistics.Controls.Charts.Implementation.XamPieChart(), context)
        {
        }

        /// <summary>
        /// Creates a new instance of the <see cref="PieChartView"/> class.
        /// </summary>
        /// Comparing to the AttrsConstructor each of rest of the constructors just passes an instance of an interface called IAttributeSet. As this instance can be any instance of any class no initialization is used in the code and no additional initialization was done here.
        /// <param name="context">The Context the XamPieChart</param>
        /// <param name="attrs">The IAttributeSet that was taken from the XAML file that we can use to provide some characteristics to the XamSeriesView at the time of its creation (e.g. width, height); the information is for a PieChartItem</param>
        public PieChartView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            this.OnCreateImplementation();
        }

        /// <summary>
        /// Creates a new instance of the <see cref="PieChartView"/> class.
        /// </summary>
        /// <param name="context">The Context the XamPieChart</param>
        /// <param name="attrs">The IAttributeSet that was taken from the XAML file that we can use to provide some characteristics to the XamSeriesView at the time of its creation (e.g. width, height); the information is for a PieChartItem</param>
        /// <param name="defStyle">An extra parameter useful when doing customization</param>
        public PieChartView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            this.OnCreateImplementation();
        }

        /// <summary>
        /// Creates a new instance of the <see cref="PieChartView"/> class.
        /// </summary>
        /// <param name="context">The Context the XamPieChart</param>
        /// <param name="attrs">The IAttributeSet that was taken from the XAML file which we can use to provide some characteristics to the XamSeriesView at the time of its creation (such as width or height); the information is for a PieChartItem</param>
        /// <param name="defStyleAttr">An extra parameter useful when doing customization</param>
        /// <param name="defStyleRes">An extra parameter useful when doing customization</param>
        public PieChartView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
            : base(context, attrs, defStyleAttr, defStyleRes)
        {
            this.OnCreateImplementation();
        }

        #region Implementation constructors


        internal PieChartView(Infragistics.Controls.Charts.Implementation.XamPieChart impl, Context context) 
			: base(impl, context)
		{
            OnCreateImplementation();
		}

		/// <summary>
		///  This constructor notifies the .NET framework to wire up all the required interop code with the corresponding Java class. If you leave this constructor out (as we did in the first sample), you will need to use XML bindings to define your native classes in Xamarin.Android, while this constructor wires up your Xamarin.Android classes the .NET framework will handle all of the management for you. 
		/// </summary>
		/// <param name="javaReference"></param>
		/// <param name="transfer"></param>
		protected PieChartView(IntPtr javaReference, JniHandleOwnership transfer)
			: base(javaReference, transfer)
		{
            OnCreateImplementation();
        }

        #endregion Implementation constructors

        #endregion Constructors

        #region Public Properties

        internal Infragistics.Controls.Charts.Implementation.XamPieChart Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.XamPieChart)_implementation;
			}
		}

		#endregion //Public Properties

		#region Private Methods

        internal override Infragistics.Controls.Charts.Implementation.PieChartBase CreateImplementationInstance()
		{
			return new Infragistics.Controls.Charts.Implementation.XamPieChart();
		}

        private void OnCreateImplementation()
        {
            SetBackgroundColor(Color.White);
            if (DataContextExternalConversions.Implementation == null)
            {
                DataContextExternalConversions.Implementation = new DefaultChartExternalConversions();
            }
            this.EventProxy = new AndroidEventProxy(this);
            var settings = new NoTrialComponentSettings();
            Proxy = new SkiaSharpAndroidComponentProxy(EventProxy, this, settings);
            Implementation.View.ViewManager.CreateCustomRenderingContainer = () => new RenderingContainer(this.Context);
            Implementation.View.ViewManager.CreateLegendBadgeContainer = () => new RenderingContainer(this.Context) { SkipDetachCleanup = false };
            Implementation.CreateLegendItemContent = () => new DefaultLegendItemContent(new LegendItemAdapter(Context), Context);
            Implementation.ProvideContainer(Proxy);
        }

		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);
		}

		#endregion // Private Methods
	}
}
