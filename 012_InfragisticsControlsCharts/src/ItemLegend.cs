using Android.Content;
using Android.Runtime;
using Android.Util;
using Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable.Runtime;
using System;
using System.Linq;
using Infragistics.Core;
using Infragistics.Core.Controls.Charts;
using Infragistics.Portable.DataSources;
using Infragistics.DataSources;

namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Implementation of Xamarin.Android.
    /// 
    /// An <see cref="ILegend"/> that shows legend items based on primary values within data for any visible <see cref="ILegendSeries"/> and row based appearances on the series.
    /// </summary>
    public class ItemLegend : LegendBase
	{
		#region Constructors

		/// <summary>
		/// Creates a ItemLegend.
		/// </summary>
		public ItemLegend(Context context)
            : this(new Implementation.ItemLegend(), context)
		{
		}

        /// <summary>
        /// Creates a ItemLegend with attributes.
        /// </summary>
        public ItemLegend(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        /// <summary>
        /// Creates a ItemLegend with attributes and a default style.
        /// </summary>
        public ItemLegend(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
        }

        /// <summary>
        /// Creates a ItemLegend with attributes, a default style attribute and resource.
        /// </summary>
        public ItemLegend(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
            : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }

        /// <summary>
        /// Used by the public Context constructor, which passes a fresh engine legend; the
        /// attribute constructors go to the base without one.
        /// </summary>
        internal ItemLegend(Implementation.ItemLegend impl, Context context)
            : base(impl, context)
        {
        }

        /// <summary>
        /// Creates a ItemLegend from a JNI object reference.
        /// </summary>
        protected ItemLegend(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
        #endregion //Constructors


        #region Implementation

        internal new Implementation.ItemLegend Implementation
		{
			get
			{
				return (Implementation.ItemLegend)this._implementation;
			}
		}
		#endregion //Implementation

        #region Overrides

        /// <summary>
        /// Called when the engine legend is not passed in, as in the attribute and JNI
        /// constructors; it must return an ItemLegend, or the cast in Implementation fails.
        /// </summary>
        internal override Implementation.LegendBase CreateImplementationInstance()
        {
            return new Implementation.ItemLegend();
        }

        #endregion // Overrides

        #region Base Class Overrides

        /// <summary>
        /// No properties of its own; every change is handled by LegendBase.
        /// </summary>
        internal override void OnImplementation_PropertyChanged(string propertyName)
		 {
			base.OnImplementation_PropertyChanged(propertyName);
		}
		#endregion // Base Class Overrides
	}
}
