/*
 * Wraps an implementation-side callout content updating event args object, and each instance is
 * paired with exactly one implementation object. The public constructor creates a fresh one, while
 * the internal constructor adopts an existing one. Either way, the implementation receives a
 * back-reference to this wrapper.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
    /// <summary>
    /// Event args for callout content updating.
    /// </summary>
    public partial class CalloutContentUpdatingEventArgs : Infragistics.Portable.Runtime.IXFWidgetExternalObject
    {
        internal readonly Infragistics.Controls.Charts.Implementation.CalloutContentUpdatingEventArgs _implementation;

        /// <summary>
        /// Initializes an instance of <see cref="CalloutContentUpdatingEventArgs"/>
        /// </summary>
        public CalloutContentUpdatingEventArgs() : this(new Infragistics.Controls.Charts.Implementation.CalloutContentUpdatingEventArgs())
        {

        }

        static CalloutContentUpdatingEventArgs()
        {
            DataChartXFExternalObjectRegistration.Init();
        }

        internal CalloutContentUpdatingEventArgs(Infragistics.Controls.Charts.Implementation.CalloutContentUpdatingEventArgs impl)
        {

            this._implementation = impl;
            this._implementation.XfExternalObject = this;
        }
    }
}
