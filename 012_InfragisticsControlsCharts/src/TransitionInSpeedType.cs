namespace Infragistics.Controls.Charts
{
    /// <summary>
    ///Enumerator holding the speed types for transition in..
    /// </summary>
    public enum TransitionInSpeedType
    {
		/// <summary>
		///   Chart will determine animation speed automatically.
		/// </summary>
		Auto,

		/// <summary>
		///   Chart will animate at a normal speed.
		/// </summary>
        Normal,

		/// <summary>
		///   Chart will scale speed based on item value.
		/// </summary>
        ValueScaled,

        /// <summary>
		///   Chart will scale speed based on item index.
		/// </summary>
        IndexScaled,

        /// <summary>
		///   Chart will randomize animation.
		/// </summary>
        Random
    }
}
