using System;
using Infragistics.Controls.Charts;
using Infragistics.Core;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Base for the layers that annotate a chart's other series (crosshair, callouts, highlights,
	/// tooltips, final values) over the plot area.
	/// </summary>
	public abstract class AnnotationLayer : Infragistics.Controls.Charts.Series
	{
		/// <summary>
		/// Internal only; each layer passes its own engine layer.
		/// </summary>
		internal AnnotationLayer(Infragistics.Controls.Charts.Implementation.AnnotationLayer impl)
			: base(impl)
		{
		}

		internal new Infragistics.Controls.Charts.Implementation.AnnotationLayer Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.AnnotationLayer)this._implementation;
			}
		}

		/// <summary>
		/// The position, in world units (0 to 1 across the chart), that the layer annotates; NaN when
		/// it follows the pointer.
		/// </summary>
		public Infragistics.Core.Point CursorPosition
		{
			get
			{
				return Infragistics.Core.APIConverter.Convert(this.Implementation.CursorPosition);
			}
			set
			{
				this.Implementation.CursorPosition = Infragistics.Core.APIConverter.Convert(value);
			}
		}

		/// <summary>
		/// Whether the chart's own crosshair is turned off while the layer is present.
		/// </summary>
		public bool IsDefaultCrosshairDisabled
		{
			get { return this.Implementation.IsDefaultCrosshairDisabled; }
			set { this.Implementation.IsDefaultCrosshairDisabled = value; }
		}

		public bool ShouldRenderAsOverlay
		{
			get { return this.Implementation.ShouldRenderAsOverlay; }
			set { this.Implementation.ShouldRenderAsOverlay = value; }
		}

		/// <summary>
		/// Whether the layer annotates the nearest item (true) or the value interpolated at the position.
		/// </summary>
		public bool UseIndex
		{
			get { return this.Implementation.UseIndex; }
			set { this.Implementation.UseIndex = value; }
		}

		/// <summary>
		/// Whether the layer shows in the chart's legend.
		/// </summary>
		public bool UseLegend
		{
			get { return this.Implementation.UseLegend; }
			set { this.Implementation.UseLegend = value; }
		}

		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);
			switch (propertyName)
			{
				case "CursorPosition":
				case "IsDefaultCrosshairDisabled":
				case "ShouldRenderAsOverlay":
				case "UseIndex":
				case "UseLegend":
					this.OnPropertyChanged(propertyName);
					break;
			}
		}
	}
}
