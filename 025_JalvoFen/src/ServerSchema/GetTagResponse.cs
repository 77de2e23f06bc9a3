using System.Collections.Generic;

namespace JalvoFen.ServerSchema
{
    /// <summary>
    /// Tag chart data. The populated parts depend on the chart: best fit, Pareto, Gantt or
    /// expression values.
    /// </summary>
    public class GetTagResponse : IData
    {
        /// <summary>
        /// Data to be presented as a line chart
        /// </summary>
        public BestfitData BestfitData { get; set; }

        /// <summary>
        /// Pareto data for pareto charts
        /// </summary>
        public ParetoData ParetoData { get; set; }

        /// <summary>
        /// Gantt data for gantt charts
        /// </summary>
        public GanttData GanttData { get; set; }

        /// <summary>
        /// Metadata of the Tags that are included in the QuickView
        /// </summary>
        public ICollection<TALDATRATagInformation> Tags { get; set; }

        public ReportInfo ReportMetadata { get; set; }

        /// <summary>
        /// Set when the server shortened the data because of the data subscription.
        /// </summary>
        public bool DataCroppedByDataSubscription { get; set; }

        public ExpressionTagData ExpressionData { get; set; }
    }

    /// <summary>
    /// Values of an expression tag, read from the JSON "value" field.
    /// </summary>
    public class ExpressionTagData
    {
        [Newtonsoft.Json.JsonProperty("value")]
        public ICollection<ExpressionTagValue> Values { get; set; }
    }

    public class ExpressionTagValue
    {
        public string Unit { get; set; }

        public InterpolationType InterpolationType { get; set; }

        public string FQN { get; set; }

        public System.DateTime DateTime { get; set; }

        public double OpcQuality { get; set; }

        /// <summary>
        /// Null marks a point that has no value.
        /// </summary>
        public double? Value { get; set; }
    }

    /// <summary>
    /// Line chart series, one per tag. The constructor starts with an empty list.
    /// </summary>
    public class BestfitData
    {
        public BestfitData()
        {
            TagsWithValues = new List<TagValues>();
        }

        public List<TagValues> TagsWithValues { get; set; }
    }

    /// <summary>
    /// Ordered points of one tag, identified by its FQN.
    /// </summary>
    public class TagValues
    {
        public TagValues()
        {
            Values = new List<ValueDateTime>();
        }

        public string FQN { get; set; }

        public List<ValueDateTime> Values { get; set; }
    }

    /// <summary>
    /// Value and time may be null on their own.
    /// </summary>
    public class ValueDateTime
    {
        public double? Value { get; set; }

        public System.DateTime? Datetime { get; set; }
    }
}
