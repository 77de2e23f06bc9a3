namespace Infragistics.Core.Controls.DataSource
{
	/// <summary>
	/// Default implementation of the <see cref="ISectionInformation" /> interface, used internally by data sources.
	/// </summary>
	public class DefaultSectionInformation: ISectionInformation
	{
		private int _startIndex;
		private int _endIndex;
		private string[] _groupKeyProperties;
		private object[] _groupKeyValues;
		private ISummaryResult[] _summaryResults;

		/// <summary>
		/// Creates a new instance of the DefaultSectionInformation class.
		/// </summary>
		/// <param name="startIndex">The start index.</param>
		/// <param name="endIndex">The end index.</param>
		/// <param name="groupKeyProperties">The group key properties.</param>
		/// <param name="groupKeyValues">The group key values.</param>
		/// <param name="summaryResults">The summary results.</param>
		public DefaultSectionInformation(int startIndex, int endIndex, string[] groupKeyProperties, object[] groupKeyValues, ISummaryResult[] summaryResults)
		{
			// The arrays are stored as given, not copied, so later changes made by the caller show
			// through the getters. No argument is checked, so null arrays and any pair of indices
			// are accepted.
			_startIndex = startIndex;
			_endIndex = endIndex;
			_groupKeyProperties = groupKeyProperties;
			_groupKeyValues = groupKeyValues;
			_summaryResults = summaryResults;
		}

		#region ISectionInformation Members

		/// <summary>
		/// Gets the start index of the section.
		/// </summary>
		public int StartIndex
		{
			get { return _startIndex; }
		}

		/// <summary>
		/// Gets the end index of the section.
		/// </summary>
		public int EndIndex
		{
			get { return _endIndex; }
		}

		/// <summary>
		/// Gets the group key values for this section.
		/// </summary>
		public object[] GroupKeyValues
		{
			// Returns the stored array itself, so writing to it changes this section.
			get { return _groupKeyValues; }
		}

		/// <summary>
		/// Gets the group key properties for this section.
		/// </summary>
		public string[] GroupKeyProperties
		{
			get { return _groupKeyProperties; }
		}

		/// <summary>
		/// Gets the summary results for this section.
		/// </summary>
		public ISummaryResult[] SummaryResults
		{
			get { return _summaryResults; }
		}

		#endregion ISectionInformation Members
	}
}
