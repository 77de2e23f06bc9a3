namespace Infragistics.XamarinForms.Controls.Charts
{
    /// <summary>
    /// Provides data for the callout label updating event.
    /// </summary>
    /// <remarks>
    /// You can use the members of this class to retrieve data for the current item, and to modify the label value for the item.
    /// </remarks>
    public partial class CalloutLabelUpdatingEventArgs : Infragistics.Portable.Runtime.IXFWidgetExternalObject
    {
        /// <summary>
        /// Holds the engine-side event data, so a label set through this type reaches the engine
        /// directly.
        /// </summary>
        internal readonly Infragistics.Controls.Charts.Implementation.CalloutLabelUpdatingEventArgs _implementation;

        /// <summary>
        /// Initializes an instance of <see cref="CalloutLabelUpdatingEventArgs"/>
        /// </summary>
        public CalloutLabelUpdatingEventArgs() : this(new Infragistics.Controls.Charts.Implementation.CalloutLabelUpdatingEventArgs())
        {

        }

        static CalloutLabelUpdatingEventArgs()
        {
            // Registration runs once per type, before the first instance is created.
            DataChartXFExternalObjectRegistration.Init();
        }

        internal CalloutLabelUpdatingEventArgs(Infragistics.Controls.Charts.Implementation.CalloutLabelUpdatingEventArgs impl)
        {

            // The back-reference lets the engine map its event data to this wrapper when the event
            // is raised.
            this._implementation = impl;
            this._implementation.XfExternalObject = this;
        }
    }
}
