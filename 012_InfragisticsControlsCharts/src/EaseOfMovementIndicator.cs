/*
 * Exposes an ease of movement indicator as a public series type whose state lives in an
 * implementation object kept by the StrategyBasedIndicator base. It adds no properties of its own.
 * The public constructor only supplies a matching implementation, and the Implementation getter
 * downcasts the base field to that type.
 */
namespace Infragistics.Controls.Charts
{
	using global::System.Text;
	using global::Android.Content;
	using global::Android.Views;
	using global::Android.Widget;
	using global::Android.Graphics;
	using global::Android.Util;
	using global::Infragistics.Core;
	using global::Infragistics.Portable.Runtime;
	using Infragistics.Controls.Charts.Implementation;
	using Infragistics.Controls.Charts;
	using System.Windows;
	using Infragistics.Core.Framework;
	using Infragistics.Core.Charts;
	using Infragistics.Portable.Components.UI.Framework;
	using Infragistics.Portable.Components.UI;
	using Infragistics.Core.Layouts;
	using Infragistics.Core.Media;
	using Infragistics.Portable.Controls;
	using Infragistics.Controls.Charts;
	
	
	
	
	
	
	
	
	public class EaseOfMovementIndicator : global::Infragistics.Controls.Charts.StrategyBasedIndicator
	{
		
		/// <summary>
		/// Initializes a new instance of the <see cref="EaseOfMovementIndicator"/> class.
		/// </summary>
		public EaseOfMovementIndicator()
			: this(new Infragistics.Controls.Charts.Implementation.EaseOfMovementIndicator())
		{
		}
		
		
		
		internal EaseOfMovementIndicator(Infragistics.Controls.Charts.Implementation.EaseOfMovementIndicator impl)
			: base(impl)
		{
		}
		
		internal Infragistics.Controls.Charts.Implementation.EaseOfMovementIndicator Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.EaseOfMovementIndicator)this._implementation;
			}
		}

		/// <summary>
		/// Adds no property names of its own, so the base alone handles every notification.
		/// </summary>
		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);
		}
	}
}
