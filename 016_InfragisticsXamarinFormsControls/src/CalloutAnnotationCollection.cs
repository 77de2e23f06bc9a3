/*
 * Wraps an implementation-side callout annotation collection so that Xamarin.Forms code works with
 * CalloutAnnotation wrappers while the implementation holds its own annotation objects. The base
 * observable collection sits on an adapter over the implementation collection. That adapter gets
 * two delegates: one turns an implementation item into its wrapper and one turns a wrapper back
 * into the implementation item. The implementation also gets a back-reference to this wrapper.
 */
using Infragistics.Collections;
using Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls.Charts
{
    /// <summary>
    /// Represents a list of callout annotations.
    /// </summary>
    public partial class CalloutAnnotationCollection : ObservableCollectionWrapper<CalloutAnnotation>, IXFWidgetExternalObject
    {
        internal readonly Infragistics.Controls.Charts.Implementation.CalloutAnnotationCollection _implementation;

        /// <summary>
        /// Initializes an instance of <see cref="CalloutAnnotationCollection"/>
        /// </summary>
        public CalloutAnnotationCollection()
            : this(new Infragistics.Controls.Charts.Implementation.CalloutAnnotationCollection())
        {

        }

        static CalloutAnnotationCollection()
        {
            // Runs before the first instance is created, so it precedes both constructors.
            DataChartXFExternalObjectRegistration.Init();
        }

        internal CalloutAnnotationCollection(Infragistics.Controls.Charts.Implementation.CalloutAnnotationCollection impl)
            : base(new AdapterNotifyCollection<CalloutAnnotation, Infragistics.Controls.Charts.Implementation.CalloutAnnotation>(impl, 
            zz => (CalloutAnnotation)WidgetUtilities.ToXFExternalObject(zz), 
            zz => (Infragistics.Controls.Charts.Implementation.CalloutAnnotation)WidgetUtilities.FromXFExternalObject(zz)))
        {
            this._implementation = impl;
            // Set only after the field is assigned, so the back-reference points at a wrapper that
            // already holds its implementation.
            this._implementation.XfExternalObject = this;
        }
    }
}
