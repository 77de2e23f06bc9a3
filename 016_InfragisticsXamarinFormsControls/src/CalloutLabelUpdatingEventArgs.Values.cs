namespace Infragistics.XamarinForms.Controls.Charts
{
    public partial class CalloutLabelUpdatingEventArgs
    {
        /// <summary>
        /// Gets the data item being used.
        /// </summary>
        public object Item
        {
            get
            {
                // Read-only data item; only Label can be changed through this type.
                return this.Implementation.Item;
            }
        }

        /// <summary>
        /// Gets or sets the label text used for the callout.
        /// </summary>
        public object Label
        {
            get
            {
                return this.Implementation.Label;
            }
            set
            {
                // Typed as object; the value is passed to the engine unchanged, with no conversion
                // to text here.
                this.Implementation.Label = value;
            }
        }

        /// <summary>
        /// Gets the value for the item on the XAxis. The callout is anchored to this value.
        /// </summary>
        public object XValue
        {
            get
            {
                // Anchor values are read-only here; a handler can change the label but not where
                // the callout sits.
                return this.Implementation.XValue;
            }
        }

        /// <summary>
        /// Gets the value for the item on the YAxis. The callout is anchored to this value.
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
