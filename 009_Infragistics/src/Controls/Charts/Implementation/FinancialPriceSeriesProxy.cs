/*
 * Lets callers read and set the open, high, low, close and volume member paths, category mode and
 * axes of a financial series through the general Series type, casting the series on each call.
 * MatchesType decides which series count as price series, and the setters then configure such a
 * series. Each getter and setter except SetDisplayType expects the argument to be a
 * FinancialSeries, while SetDisplayType expects a FinancialPriceSeries.
 */
namespace Infragistics.Controls.Charts.Implementation
{
    using System;
    
    

	internal class FinancialPriceSeriesProxy : IFinancialPriceSeriesProxy
	{
		#region Methods

        /// <summary>
        /// Each getter reads the property straight from the series, so the series must really be a
        /// FinancialSeries.
        /// </summary>
        public string GetCloseMemberPath(Series financialSeries)
        {
            var fs = financialSeries as FinancialSeries;
            return fs.CloseMemberPath;
        }

        public string GetHighMemberPath(Series financialSeries)
        {
            var fs = financialSeries as FinancialSeries;
            return fs.HighMemberPath;
        }

        public string GetLowMemberPath(Series financialSeries)
        {
            var fs = financialSeries as FinancialSeries;
            return fs.LowMemberPath;
        }

        public string GetOpenMemberPath(Series financialSeries)
        {
            var fs = financialSeries as FinancialSeries;
            return fs.OpenMemberPath;
        }

        public string GetVolumeMemberPath(Series financialSeries)
        {
            var fs = financialSeries as FinancialSeries;
            return fs.VolumeMemberPath;
        }

        /// <summary>
        /// Returns true only when the series is flagged IsFinancial and its runtime type name ends
        /// in neither Indicator nor Overlay, so a financial series whose class name ends in Overlay
        /// gives false, while one ending in Series gives true.
        /// </summary>
        public bool MatchesType(Series ss)
        {
			if (!ss.IsFinancial)
				return false;

            // The test uses the concrete runtime type name, so a subclass is judged by its own
            // name and not by the name of its base class.
            if (ss.GetType().Name.EndsWith("Indicator") || ss.GetType().Name.EndsWith("Overlay"))
				return false;

			return true;
        }

        public void SetCategoryMode(Series priceSeries, CategoryMode mode)
        {
            var fs = priceSeries as FinancialSeries;
            fs.CategoryMode = mode;
        }

        public void SetCloseMemberPath(Series priceSeries, string v)
        {
            var fs = priceSeries as FinancialSeries;
            fs.CloseMemberPath = v;
        }

        /// <summary>
        /// Unlike the other setters, this one casts to FinancialPriceSeries, so only that narrower
        /// type can take a display type.
        /// </summary>
        public void SetDisplayType(Series priceSeries, PriceDisplayType priceDisplayType)
        {
            var fps = priceSeries as FinancialPriceSeries;
            fps.DisplayType = priceDisplayType;
        }

        public void SetHighMemberPath(Series priceSeries, string v)
        {
            var fs = priceSeries as FinancialSeries;
            fs.HighMemberPath = v;
        }

        public void SetLowMemberPath(Series priceSeries, string v)
        {
            var fs = priceSeries as FinancialSeries;
            fs.LowMemberPath = v;
        }

        public void SetOpenMemberPath(Series priceSeries, string v)
        {
            var fs = priceSeries as FinancialSeries;
            fs.OpenMemberPath = v;
        }

        public void SetVolumeMemberPath(Series priceSeries, string v)
        {
            var fs = priceSeries as FinancialSeries;
            fs.VolumeMemberPath = v;
        }

        public void SetXAxis(Series priceSeries, CategoryAxisBase xAxis)
        {
            var fs = priceSeries as FinancialSeries;
            fs.XAxis = xAxis;
        }

        public void SetYAxis(Series priceSeries, NumericYAxis yAxis)
        {
            var fs = priceSeries as FinancialSeries;
            fs.YAxis = yAxis;
        }

        #endregion
    }
}
