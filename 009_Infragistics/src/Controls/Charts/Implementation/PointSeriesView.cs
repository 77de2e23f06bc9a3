/*
 * Sets up a point series view: outside thumbnail views it switches markers to automatic and uses
 * the points legend badge, and it supplies the series' default drop shadow.
 */
using Infragistics.Portable;
using Infragistics.Portable.Graphics;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Components;
using Infragistics.Portable.Components.UI;
using Infragistics.Core.Controls.Charts;
using Infragistics.Portable.Runtime;


namespace Infragistics.Controls.Charts.Implementation
{
	internal class PointSeriesView : AnchoredCategorySeriesView
	{
		[Weak]
		protected PointSeries PointModel { get; set; }

		public PointSeriesView(PointSeries model)
			: base(model)
		{
			this.PointModel = model;
		}

		public override void OnInit()
		{
			base.OnInit();

			// Thumbnail views keep their marker type and legend badge unchanged.
			if (!this.IsThumbnailView)
			{
				this.MarkerModel.MarkerType = MarkerType.Automatic;
				this.Model.DefaultLegendItemBadgeTemplateType = StandardLegendBadges.Points;
			}
		}

		protected override void ApplyDropShadowDefaultSettings()
		{
			Color dropShadowColor = new Color();
			dropShadowColor.ColorString = "rgba(95,95,95,0.5)";
			this.Model.ShadowColor = dropShadowColor;

			// Blur 3 with a (2, 2) offset, over the same grey used by the other series views.
			this.Model.ShadowBlur = 3;
			this.Model.ShadowOffsetX = 2;
			this.Model.ShadowOffsetY = 2;
			this.Model.UseSingleShadow = false; // to make it round when outside the plot area need a poiont per series
		}
	}
} 
