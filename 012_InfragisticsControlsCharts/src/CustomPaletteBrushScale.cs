using Infragistics.Controls.Charts;
using Infragistics.Core;
using Infragistics.Core.Graphics;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// <para>
	/// Represents a list of brushes that can be used as the palette for a chart.
	/// </para>
	/// </summary>
	public class CustomPaletteBrushScale : BrushScale
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CustomPaletteBrushScale"/> class.
		/// </summary>
		public CustomPaletteBrushScale(): this(new Infragistics.Controls.Charts.Implementation.CustomPaletteBrushScale())
		{
		}

        /// <summary>
        /// Wraps an engine palette scale; the public constructor always passes a new one.
        /// </summary>
        internal CustomPaletteBrushScale(Infragistics.Controls.Charts.Implementation.CustomPaletteBrushScale impl)
            : base(impl)
        {
		}
        #region Properties
        #region BrushSelectionMode
        /// <summary>
        /// Gets or sets the method by which brushes from the custom palette are selected.
        /// </summary>
		public BrushSelectionMode BrushSelectionMode
        {
            get
            {
                // Which brush an index gets depends on this mode, interpreted by the engine.
                return (Infragistics.Controls.Charts.BrushSelectionMode)this.Implementation.BrushSelectionMode;
            }
            set
            {
                this.Implementation.BrushSelectionMode = (Infragistics.Controls.Charts.Implementation.BrushSelectionMode)value;
            }
        }

        internal Infragistics.Controls.Charts.Implementation.CustomPaletteBrushScale Implementation
        {
            get
            {
                // Depends on the constructors storing an engine CustomPaletteBrushScale.
                return (Infragistics.Controls.Charts.Implementation.CustomPaletteBrushScale)base._implementation;
            }
        }


        #endregion
		#endregion


        public Brush GetBrush(int index, int total)
        {

            // Index and total go to the engine unchecked, so out-of-range or zero values behave as
            // the engine decides; the brush is converted to the public type.
            return Infragistics.Core.APIConverter.Convert((this.Implementation.GetBrush(index, total)));

        }


		/// <summary>
		/// Only BrushSelectionMode is republished here; other names are left to the base.
		/// </summary>
		internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            base.OnImplementation_PropertyChanged(propertyName);
            switch (propertyName)
            {
                case "BrushSelectionMode":
 					OnPropertyChanged("BrushSelectionMode");
                   break;
            }

        }
    }
}
