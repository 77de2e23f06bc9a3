using Android.Content;
using Android.Runtime;
using Android.Util;
using Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable.Runtime;
using System;
using System.Linq;
using Infragistics.Core;
using Infragistics.DataSources;
using Infragistics.Portable.DataSources;

namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Implementation of Xamarin.Android.
    /// 
    /// An <see cref="ILegend"/> that shows a legend item with a series title for each visible <see cref="ILegendSeries"/>.
    /// </summary>
    public sealed class Legend : LegendBase
	{
		#region Constructors

		/// <summary>
		/// Creates a series legend.
		/// </summary>
		public Legend(Context context)
            : this(new Implementation.Legend(), context)
		{
		}

        /// <summary>
        /// Creates a series legend with attributes.
        /// </summary>
        public Legend(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        /// <summary>
        /// Creates a series legend with attributes and a default style.
        /// </summary>
        public Legend(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
        }

        /// <summary>
        /// Creates a series legend with attributes, a default style attribute and resource.
        /// </summary>
        public Legend(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
            : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }

        /// <summary>
        /// Used by the public Context constructor; the attribute constructors leave the engine
        /// legend to CreateImplementationInstance.
        /// </summary>
        internal Legend(Implementation.Legend impl, Context context)
            : base(impl, context)
        {
        }

        /// <summary>
        /// Creates a series legend from a JNI object reference.
        /// </summary>
        protected Legend(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
        #endregion //Constructors


        #region Implementation

        internal new Implementation.Legend Implementation
		{
			get
			{
				return (Implementation.Legend)this._implementation;
			}
		}
		#endregion //Implementation

        #region Overrides

        /// <summary>
        /// Must return an engine Legend, or the cast in Implementation fails for legends built from
        /// layout attributes.
        /// </summary>
        internal override Implementation.LegendBase CreateImplementationInstance()
        {
            return new Implementation.Legend();
        }

        #endregion // Overrides

        #region Base Class Overrides

        /// <summary>
        /// Legend has no properties of its own, so all notifications come from LegendBase.
        /// </summary>
        internal override void OnImplementation_PropertyChanged(string propertyName)
		 {
			base.OnImplementation_PropertyChanged(propertyName);

		}
		#endregion // Base Class Overrides
	}
}
