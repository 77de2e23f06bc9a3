/*
 * Holds axis title settings by reusing axis label settings, centering text horizontally and
 * setting all four margins to NaN, and adds a Position value. Setting Position raises a property
 * change, which PropertyUpdatedOverride turns into a label invalidation and axis re-render once
 * the settings belong to an axis in a series viewer.
 */
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts.Implementation
{
    using Infragistics.Controls.Charts.Util;
    using Infragistics.Portable.Components;
    using Infragistics.Portable.Components.UI;

    [WidgetFlattenedMemberInfoAttribute("{0}{1}")]
    internal class TitleSettings : AxisLabelSettings
    {
        #region Constants

        internal const string AxisTitlePositionPropertyName = "AxisTitlePosition";
        internal const AxisTitlePosition PositionPropertyDefaultValue = AxisTitlePosition.Auto;

        #endregion

        AxisTitlePosition _titlePosition;

        public TitleSettings()
            : base()
        {
            this.HorizontalAlignment = HorizontalAlignment.Center;


            this.LeftMargin = double.NaN;
            this.RightMargin = double.NaN;
            this.TopMargin = double.NaN;
            this.BottomMargin = double.NaN;
        }

		#region Position

        /// <summary>
        /// Gets or sets value specifying the location of the title.
        /// </summary>
        public AxisTitlePosition Position
        {
            get
            {
                return _titlePosition;
            }
            set
            {
                AxisTitlePosition oldValue = _titlePosition;
                _titlePosition = value;
                // Raised on every set, even when the value is unchanged, so assigning the same
                // position still re-renders an attached axis.
                this.RaisePropertyChanged(AxisTitlePositionPropertyName, oldValue, value);
            }
        }
		#endregion Position

        protected override void PropertyUpdatedOverride(object sender, string propertyName, object oldValue, object newValue)
        {
            base.PropertyUpdatedOverride(sender, propertyName, oldValue, newValue);

            // Changes made before the settings reach an axis with a series viewer only update
            // state here.
            if (this.Axis == null || this.Axis.SeriesViewer == null)
                return;

            if (propertyName == AxisTitlePositionPropertyName)
            {
				// The flag is set before RenderAxis so that render call sees it.
				this.Axis.MustInvalidateLabels = true;
                this.Axis.RenderAxis();
            }
        }
    }
}
