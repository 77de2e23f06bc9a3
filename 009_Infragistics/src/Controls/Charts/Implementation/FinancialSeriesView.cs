/*
 * Base view for financial series that tracks which category frame it last took in, gives
 * non-thumbnail views a square legend badge and applies a gray drop-shadow default. Each subclass
 * supplies its own bucket calculator.
 */
namespace Infragistics.Controls.Charts.Implementation
{
    using Infragistics.Core.Controls.Charts;

    internal abstract class FinancialSeriesView : SeriesView
    {
        #region Methods

        public int FrameVersion { get; set; }

        /// <summary>
        /// Pair this with UpdateFrameVersion, which stores the frame's version so that the next
        /// check against that same frame returns false.
        /// </summary>
        public bool CheckFrameDirty(CategoryFrame frame)
        {
            if (this.FrameVersion != frame.FrameVersion)
            {
                return true;
            }

            return false;
        }

        public void UpdateFrameVersion(CategoryFrame frame)
        {
            this.FrameVersion = frame.FrameVersion;
        }

        #endregion
        #region Constructor

		public FinancialSeriesView(FinancialSeries model) : base(model)
        {
            // Starting at -1 makes the first check report dirty for any frame whose version isn't
            // -1.
            FrameVersion = -1;
            this.FinancialModel = model;
	        // Runs after FinancialModel is assigned, so an override of CreateBucketCalculator can
	        // already read the model.
	        this.BucketCalculator = this.CreateBucketCalculator();
        }

        #endregion

        #region Public Properties

        [Portable.Runtime.Weak]
        protected internal FinancialSeries FinancialModel { get; set; }
        protected internal FinancialBucketCalculator BucketCalculator { get; set; }

	    public override void OnInit()
	    {
		    base.OnInit();
		    if (!this.IsThumbnailView)
		    {
			    this.Model.DefaultLegendItemBadgeTemplateType =
			    	StandardLegendBadges.Square;
		    }
	    }

	    protected abstract FinancialBucketCalculator CreateBucketCalculator();

	    #endregion

        #region Methods
	    protected override void ApplyDropShadowDefaultSettings()
	    {
		    Portable.Graphics.Media.Color gray = new Portable.Graphics.Media.Color();
		    // A half-transparent gray, blurred by 5 and offset by 2 on both axes.
		    gray.ColorString = "rgba(95,95,95,0.5)";
			this.Model.ShadowColor = gray;
		    this.Model.ShadowBlur = 5;
		    this.Model.ShadowOffsetX = 2;
		    this.Model.ShadowOffsetY = 2;
	    }
        #endregion
    }
}
