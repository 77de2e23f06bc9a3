namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Contains the possible settings for how a grid will display in regards to it's associated series.
	/// </summary>
	public enum GridMode 
	{ 
		/// <summary>  
		/// Do not display grid.  
		/// </summary> 
		None, 

		/// <summary> 
		/// Display grid series before(below) themed series.
		/// </summary> 
		BeforeSeries, 

		/// <summary> 
		/// Display grid series behind themed series. 
		/// </summary> 
		BehindSeries 
	} 
} 
