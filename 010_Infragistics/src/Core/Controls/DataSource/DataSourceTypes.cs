/*
 * Declares data source callbacks and handlers for schema changes, execution, filter building, page
 * loads and row expansion. It also declares enums for page request priority, row types, schema
 * property types, section header display and summary scope.
 */
using Infragistics.Portable.Runtime;

namespace Infragistics.Core.Controls.DataSource
{
	[TSWidget]
	public delegate void DataSourceDataProviderSchemaChangedHandler(object sender, DataSourceDataProviderSchemaChangedEventArgs args);

	[DontHide]
	[TSWidget]
	public delegate void DataSourceExecutionContextExecuteCallback();

	[DontHide]
	public delegate FilterExpression DataSourceFilterBuilderBuildCallback(FilterFactory b);

	/// <summary>
	/// A loaded page arrives together with the current full count and the actual page size used.
	/// </summary>
	[DontHide]
	public delegate void DataSourcePageLoadedCallback(IDataSourcePage page, int currentFullCount, int actualPageSize);

	[DontHide]
	[TSWidget]
	public enum DataSourcePageRequestPriority
	{
		/// <summary>
		/// Implicit values make Low 0, Normal 1 and High 2, so priorities compare in that order.
		/// </summary>
		Low,
		Normal,
		High
	}

	[TSWidget]
	public delegate void DataSourceRowExpansionChangedHandler(object sender, DataSourceRowExpansionChangedEventArgs args);

	[DontHide]
	[XamWidget]
	public enum DataSourceRowType
	{
		Normal,
		SectionHeader,
		SectionFooter,
		ShiftedRow,
		SummaryRowRoot,
		SummaryRowSection,
		Custom
	}

	[TSWidget]
	public delegate void DataSourceSchemaChangedHandler(object sender, DataSourceSchemaChangedEventArgs args);

	[DontHide]
	[TSWidget]
	public enum DataSourceSchemaPropertyType
	{
		/// <summary>
		/// The summary calculators switch on these members to choose their casts and comparisons.
		/// </summary>
		StringValue,
		IntValue,
		BooleanValue,
		LongValue,
		ShortValue,
		DoubleValue,
		DecimalValue,
		SingleValue,
		DateTimeValue,
		DateTimeOffsetValue,
		ByteValue,
		ObjectValue
	}

	[DontHide]
	[DontObfuscate]
	[XamWidget]
	public enum DataSourceSectionHeaderDisplayMode
	{
		Combined,
		Split,
		Hierarchical
	}

	[DontHide]
	[DontObfuscate]
	[XamWidget]
	public enum DataSourceSummaryScope
	{
		Both,
		Root,
		Sections,
		None
	}
}
