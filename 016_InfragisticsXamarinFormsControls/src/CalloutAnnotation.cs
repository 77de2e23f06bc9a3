namespace Infragistics.XamarinForms.Controls.Charts
{
    /// <summary>
    /// Represents an annotation that anchors to a supplied coordinate, 
    /// renders a leader line, and then attaches a text or label.
    /// </summary>
    public partial class CalloutAnnotation : System.ComponentModel.INotifyPropertyChanged, Infragistics.Portable.Runtime.IXFWidgetExternalObject
    {
        /// <summary>
        /// Every public member forwards to this engine object, so the wrapper holds no state of its
        /// own apart from its event handler lists.
        /// </summary>
        internal readonly Infragistics.Controls.Charts.Implementation.CalloutAnnotation _implementation;

        /// <summary>
        /// Initializes an instance of <see cref="CalloutAnnotation"/>
        /// </summary>
        public CalloutAnnotation() : this(new Infragistics.Controls.Charts.Implementation.CalloutAnnotation())
        {

        }

        static CalloutAnnotation()
        {
            // Runs before any instance exists, so the mapping between wrapper and engine types is
            // in place before the first conversion.
            DataChartXFExternalObjectRegistration.Init();
        }

        internal CalloutAnnotation(Infragistics.Controls.Charts.Implementation.CalloutAnnotation impl)
        {

            // The back-reference lets the engine object be turned into this same wrapper later,
            // instead of a fresh one each time.
            this._implementation = impl;
            this._implementation.XfExternalObject = this;
        }
    }
}
