namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Enumerator holding the time axis interval types.
    /// </summary>
    public enum TimeAxisIntervalType
    {
		/// <summary>
		///   Ticks and them being used as our interval.
		/// </summary>
		Ticks,

		/// <summary>
		///   Milliseconds and them being used as our interval.
		/// </summary>   
        Milliseconds,

		/// <summary>
		///   Seconds and them being used as our interval.
		/// </summary>   
        Seconds,

		/// <summary>
		///   Minutes and them being used as our interval.
		/// </summary>   
        Minutes,

        /// <summary>
		///   Hours and them being used as our interval.
		/// </summary>   
        Hours,

		/// <summary>
		///   Day and them being used as our interval.
		/// </summary>   
        Days,

		/// <summary>
		///   Weeks and them being used as our interval.
		/// </summary>   
        Weeks,

		/// <summary>
		///   Months and them being used as our interval.
		/// </summary>   
        Months,

		/// <summary>
		///   Years and them being used as our interval.
		/// </summary>   
        Years
    }
}
