/*
 * Exposes an analog tag's values for display: Values gives the numbers as a list,
 * TimeValueCollection pairs each number with its timestamp, and Minimum and Maximum give a range
 * that ignores NaN values. Every property is recomputed from TagModel.Values on each read.
 * UpdateValues replaces those values and notifies "Values". When all non-NaN values are equal, the
 * range is widened by one on each side so it is never zero-width.
 */
using System.Collections.ObjectModel;
using JalvoFen.Interfaces;
using JalvoFen.ServerSchema;
using System.Collections.Generic;
using System.Linq;
using JalvoFen.Model;

namespace JalvoFen.ViewModel
{
    public class AnalogTagViewModel : TagViewModel, IAnalogTagViewModel
    {
        public AnalogTagViewModel(Tag tag, string reportId, IAnalytics analyticsService, IAlertService alertService)
            : base(tag, reportId, analyticsService, alertService) { }

        /// <summary>
        /// Gets the values.
        /// </summary>
        /// <value>The values.</value>
        public List<double> Values
        {
            // Builds a new list on every read; when the model has no values, it tracks the problem
            // and returns an empty list, so callers never get null.
            get
            {
                var list = new List<double>();
                if (this.TagModel.Values != null)
                {
                    list = this.TagModel.Values.Select(v => v.NumberValue).ToList();
                }
                else
                {
                    this.AnalyticsService.TrackException("TagViewModel.Values: Unexpected application behavior, no values found.");
                }
                return list;
            }
        }

        public ObservableCollection<TALDATRATagValue> TimeValueCollection
        {
            get {
                var timeValueCollection = new ObservableCollection<TALDATRATagValue>();
                // Same null handling as Values, with each entry carrying its timestamp.
                if (this.TagModel.Values != null)
                {
                    timeValueCollection = new ObservableCollection<TALDATRATagValue>(this.TagModel.Values
                    .Select(v => new TALDATRATagValue { Value = v.NumberValue, TimeStamp = v.DateTimeValue }).ToList());
                }
                else
                {
                    this.AnalyticsService.TrackException("TagViewModel.Values: Unexpected application behavior, no values found.");
                }
                return timeValueCollection;
            }
        }

        public bool ContainsOnlyISODates { get; set; }

        /// <summary>
        /// Gets the minimum.
        /// </summary>
        /// <value>The minimum.</value>
        public double Minimum
        {
            get
            {
                // Values is never null here, so only an empty list gives NaN; each read of Values
                // rebuilds the list.
                if (Values == null || !Values.Any())
                {
                    return double.NaN;
                }

                var valueMinMax = CalculateMinimumAndMaximum();
                double minimum = valueMinMax[0];
                // Example: values {3, 3, NaN} give min 3 and max 3, so Minimum is 2 and Maximum is
                // 4. When all values are NaN, both stay NaN, because NaN never equals NaN.
                if (valueMinMax[0] == valueMinMax[1])
                {
                    minimum--;
                }

                return minimum;
            }
        }

        /// <summary>
        /// Gets the maximum.
        /// </summary>
        /// <value>The maximum.</value>
        public double Maximum
        {
            get
            {
                if (Values == null || !Values.Any())
                {
                    return double.NaN;
                }

                var valueMinMax = CalculateMinimumAndMaximum();
                double maximum = valueMinMax[1];
                if (valueMinMax[0] == valueMinMax[1])
                {
                    maximum++;
                }
                return maximum;
            }
        }

        /// <summary>
        /// Updates the values.
        /// </summary>
        /// <param name="values">The values.</param>
        public void UpdateValues(List<TagValue> values)
        {
            // Minimum, Maximum and TimeValueCollection recompute from the new list on their next
            // read.
            this.TagModel.Values = values;
            this.RaisePropertyChangedEvent("Values");
        }

        private double[] CalculateMinimumAndMaximum()
        {
            double minimum = double.NaN;
            double maximum = double.NaN;
            
            // NaN entries are skipped; if none remain, both bounds stay NaN.
            IEnumerable<double> vMin = Values.Where(tv => !double.IsNaN(tv));
            IEnumerable<double> vMax = Values.Where(tv => !double.IsNaN(tv));
            if (vMin.Any())
            {
                minimum = vMin.Min(tv => tv);
            }
            
            if (vMax.Any())
            {
                maximum = vMax.Max(tv => tv);
            }

            return new double[] { minimum, maximum };
        }
    }
}
