// Stand-in: the data-series adapter's default rules (category series from numeric columns, scatter series from x/y columns, recursion into sub-collections), written from the analyzer and run context they use.
using System.Collections;
using System.Linq;
using Infragistics.Core.Controls.DataSource;

namespace Infragistics.Core.Controls.Charts.DataAdapters.Rules
{
    /// <summary>
    /// One category series per numeric column, labelled by the first string column (or, failing that, by a
    /// date column, which makes the category axis a date-time one).
    /// </summary>
    public class SimpleCategorySeriesRule : IDataSeriesAdapterRule
    {
        private const int DistinctCheckThreshold = 100;

        public int Priority { get { return 0; } }

        public void Evaluate(DataSeriesAdapterRunContext context)
        {
            var analyzer = context.Analyzer;
            var source = context.GetCurrentDataSource();
            if (source == null || source.ActualSchema == null)
                return;
            string[] values = analyzer.GetAllNumericProperties().Except(analyzer.GetAllPropertiesWithIntent("DontPlot")).ToArray();
            if (values.Length == 0)
                return;
            string label = analyzer.GetFirstStringPropertyPreferringDistinct(DistinctCheckThreshold);
            string date = label == null ? analyzer.GetFirstDateTimeProperty() : null;
            var axis = DataSeriesAxisType.Category;
            if (date != null)
                axis = analyzer.IsMonotonic(source, date, DistinctCheckThreshold) ? DataSeriesAxisType.ContinuousDateTime : DataSeriesAxisType.DiscreteDateTime;
            foreach (var value in values)
            {
                var series = new DataSeries
                {
                    Name = value,
                    Title = analyzer.GetTitleString(null, new[] { value }) ?? analyzer.ExpandCamelCasedWords(value),
                    Data = source.ItemsSource,
                    Priority = this.Priority,
                    SuggestedSeries = DataSeriesType.Line,
                    SuggestedPrimaryAxis = axis,
                    SuggestedSecondaryAxis = DataSeriesAxisType.Linear
                };
                series.AddMemberPathHint(value, DataSeriesIntent.PrimarySeriesValue);
                if (label != null)
                    series.AddMemberPathHint(label, DataSeriesIntent.AxisLabelValue);
                if (date != null)
                    series.AddMemberPathHint(date, DataSeriesIntent.AxisDateValue);
                context.AddDataSeries(series);
            }
        }
    }

    /// <summary>A scatter series when the items have numeric X and Y columns (named so, or marked with those intents).</summary>
    public class SimpleScatterSeriesRule : IDataSeriesAdapterRule
    {
        public int Priority { get { return 1; } }

        public void Evaluate(DataSeriesAdapterRunContext context)
        {
            var analyzer = context.Analyzer;
            var source = context.GetCurrentDataSource();
            if (source == null || source.ActualSchema == null)
                return;
            var numeric = analyzer.GetAllNumericProperties();
            string x = First(analyzer.GetAllPropertiesWithIntent("SeriesX"), numeric) ?? numeric.FirstOrDefault(p => p == "X" || p == "x");
            string y = First(analyzer.GetAllPropertiesWithIntent("SeriesY"), numeric) ?? numeric.FirstOrDefault(p => p == "Y" || p == "y");
            if (x == null || y == null)
                return;
            var series = new DataSeries
            {
                Name = y,
                Title = analyzer.GetParentTitle() ?? analyzer.ExpandCamelCasedWords(y),
                Data = source.ItemsSource,
                Priority = this.Priority,
                SuggestedSeries = DataSeriesType.ScatterPoint,
                SuggestedPrimaryAxis = DataSeriesAxisType.Linear,
                SuggestedSecondaryAxis = DataSeriesAxisType.Linear
            };
            series.AddMemberPathHint(x, DataSeriesIntent.SeriesX);
            series.AddMemberPathHint(y, DataSeriesIntent.SeriesY);
            context.AddDataSeries(series);
        }

        private static string First(string[] candidates, string[] numeric)
        {
            return candidates.FirstOrDefault(numeric.Contains);
        }
    }

    /// <summary>Runs the rules again on each item's sub-collections (for example, each region's list of sales).</summary>
    public class SubCollectionsRule : IDataSeriesAdapterRule
    {
        public int Priority { get { return 0; } }

        public void Evaluate(DataSeriesAdapterRunContext context)
        {
            var analyzer = context.Analyzer;
            var source = context.GetCurrentDataSource();
            if (source == null || source.ActualSchema == null)
                return;
            foreach (var property in analyzer.GetAllCollectionProperties())
            {
                for (int i = 0; i < source.ActualCount; i++)
                {
                    var item = source.GetItemAtIndex(i);
                    var sub = source.GetItemValue(item, property) as IEnumerable;
                    if (sub == null || sub is string)
                        continue;
                    var subPath = property + "[" + i + "]";
                    context.SetSubPathTitle(subPath, analyzer.GetTitleString(item, null));
                    context.Adapter.RecurseRules(context, sub, subPath, true);
                }
            }
        }
    }
}
