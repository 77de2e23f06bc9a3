namespace Infragistics.Controls.Charts
{
using System;
using System.Linq;
using Infragistics.Core;
using Infragistics.Core.Graphics;
using Infragistics.Controls.Charts;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Util;

	/// <summary>
	/// Legend that shows a scale, backed by an internal ScaleLegend engine object.
	/// </summary>
	public class ScaleLegend : global::Infragistics.Controls.Charts.LegendBase
	{
		

		#region Constructors
		/// <summary>
		/// Initializes a new instance of ScaleLegend with default values.
		/// </summary>
		/// <remarks>This is called when creating ScaleLegend from code.</remarks> 
		public
		ScaleLegend(global::Android.Content.Context context) : 
				this(new Infragistics.Controls.Charts.Implementation.ScaleLegend(), context)
		{


		}
		/// <summary>
		/// Initializes a new instance of ScaleLegend with default values.
		/// </summary>
		/// <remarks>This is called when inflating ScaleLegend from XML.</remarks> 
		public
		ScaleLegend(global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : 
				base(context, attrs)
		{
		}
		/// <summary>
		/// Initializes a new instance of ScaleLegend with default values.
		/// </summary>
		/// <remarks>This is called when inflating ScaleLegend from XML.</remarks> 
		public
		ScaleLegend(global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyle) : 
				base(context, attrs, defStyle)
		{
		}
		/// <summary>
		/// Initializes a new instance of ScaleLegend with default values.
		/// </summary>
		/// <remarks>This is called when inflating ScaleLegend from XML.</remarks> 
		public
		ScaleLegend(global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyleAttr, int defStyleRes) : 
				base(context, attrs, defStyleAttr, defStyleRes)
		{
		}

		/// <summary>
		/// Used when an existing internal legend has to be wrapped; the public code constructor
		/// goes through here with a fresh one.
		/// </summary>
		internal ScaleLegend(Infragistics.Controls.Charts.Implementation.ScaleLegend impl, global::Android.Content.Context context) : 
				base(impl, context)
		{


		}

	/// <summary>
	/// Needed by the Android runtime to rebuild the managed peer from a Java handle, so it must
	/// stay.
	/// </summary>
	protected ScaleLegend(System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
	{
	}

		#endregion

		#region Implementation Property
		/// <summary>
		/// The cast holds only while the base stores an internal ScaleLegend, which
		/// CreateImplementationInstance and the constructors ensure.
		/// </summary>
		internal new Infragistics.Controls.Charts.Implementation.ScaleLegend Implementation
		{
			get
			{
			return (Infragistics.Controls.Charts.Implementation.ScaleLegend)this._implementation;
			}
		}
		#endregion Implementation Property


		/// <summary>
		/// The XML inflation constructors leave creation to the base, which calls this to get an
		/// instance of the right type.
		/// </summary>
		internal override Infragistics.Controls.Charts.Implementation.LegendBase CreateImplementationInstance()
		{
			return new Infragistics.Controls.Charts.Implementation.ScaleLegend();
		}

		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);
		}

		#region CommonOverrides

	/// <summary>
	/// 100 density-independent units turned into pixels, so the minimum size stays the same
	/// physical size at any screen density.
	/// </summary>
	protected override int SuggestedMinimumHeight
	{
		get
		{
			return (int)Infragistics.Portable.DeviceUtils.ToPixelUnits( 100 );
		}
	}

	protected override int SuggestedMinimumWidth
	{
		get
		{
			return (int)Infragistics.Portable.DeviceUtils.ToPixelUnits( 75 );
		}
	}
 
		#endregion CommonOverrides
	
	}
}
