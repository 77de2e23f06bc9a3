namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Enumerator holding the different response options when our window rect changes.
    /// </summary>
    public enum WindowResponse
    {
        /// <summary>
        /// When our window changes, this will wait until the refresh completes before it takes action on the change.
        /// </summary>
        Deferred,

        /// <summary>
        /// When our window changes, this action will take place immediately.
        /// </summary>
        Immediate
    }
}
