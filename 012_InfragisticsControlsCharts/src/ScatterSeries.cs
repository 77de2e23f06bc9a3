/*
 * Sealed public scatter series that adds no members beyond ScatterBase. Its constructor creates an
 * implementation ScatterSeries, and Implementation casts the inherited field back to that type.
 */
namespace Infragistics.Controls.Charts
{
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Util;
using Infragistics.Core;
using Infragistics.Core.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Util;

	public sealed class ScatterSeries : global::Infragistics.Controls.Charts.ScatterBase
	{
		public 
		ScatterSeries() : 
				this(new Infragistics.Controls.Charts.Implementation.ScatterSeries())
		{
		}

		internal ScatterSeries(Infragistics.Controls.Charts.Implementation.ScatterSeries impl) : base(impl)
		{

		}

		
	internal new Infragistics.Controls.Charts.Implementation.ScatterSeries Implementation
	{
		get
		{
			return (Infragistics.Controls.Charts.Implementation.ScatterSeries)this._implementation;
		}
	}
	
		/// <summary>
		/// Only delegates to ScatterBase, which relays the shared scatter properties.
		/// </summary>
		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);
		}
	}
}
