namespace Infragistics.XamarinForms.Controls.Charts
{
    public partial class CalloutContentUpdatingEventArgs
    {
        /// <summary>
        /// Gets or sets the content that defines the current content for the callout.
        /// </summary>
        /// <remarks>
        /// You can use this property to supply arbitrary text to the callout.
        /// </remarks>
        public object Content
        {
            get
            {
                return this.Implementation.Content;
            }
            set
            {
                // The value is stored on the engine event data, which is where the engine reads
                // the content back from.
                this.Implementation.Content = value;
            }
        }

        /// <summary>
        /// Gets item to which this event applies.
        /// </summary>
        public object Item
        {
            get
            {
                // Read-only; handlers can change the content but not which item or anchor values
                // it belongs to.
                return this.Implementation.Item;
            }
        }

        /// <summary>
        /// Gets value on the X axis to which this instance applies
        /// </summary>
        public object XValue
        {
            get
            {
                return this.Implementation.XValue;
            }
        }

        /// <summary>
        /// Gets value on the Y axis to which this instance applies
        /// </summary>
        public object YValue
        {
            get
            {
                return this.Implementation.YValue;
            }
        }
    }
}
