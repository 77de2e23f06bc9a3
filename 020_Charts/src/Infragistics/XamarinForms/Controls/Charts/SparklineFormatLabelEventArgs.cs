/*
 * Wraps an implementation-side format-label event args object in a public Xamarin.Forms object and
 * links the two both ways. Label reads and writes pass straight through to the implementation, and
 * Value is read-only. The static constructor calls the empty Init, which makes the registration
 * class's static constructor run. That constructor first runs DVXFExternalObjectRegistration's
 * static setup, then adds a factory to ExternalObjectFactory.XFTable that builds a wrapper from an
 * implementation object.
 */
using Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls.Charts
{
    public class SparklineFormatLabelEventArgs : IXFWidgetExternalObject
    {
        internal readonly Infragistics.Controls.Charts.Implementation.SparklineFormatLabelEventArgs _implementation;

        public SparklineFormatLabelEventArgs() : this(new Infragistics.Controls.Charts.Implementation.SparklineFormatLabelEventArgs() )
        {
            
        }

        internal SparklineFormatLabelEventArgs(Infragistics.Controls.Charts.Implementation.SparklineFormatLabelEventArgs impl)
        {
            _implementation = impl;
            // This back-reference gives each implementation object the wrapper built around it.
            // The public constructor creates a fresh implementation and also comes through here.
            _implementation.XfExternalObject = this;
        }

        static SparklineFormatLabelEventArgs()
        {
           SparklineXFExternalObjectRegistration.Init();
        }

        internal Infragistics.Controls.Charts.Implementation.SparklineFormatLabelEventArgs Implementation
        {
            get { return this._implementation; }
        }

        object IXFWidgetExternalObject.XFInternalObject
        {
            get { return this.Implementation; }
        }

        public string Label
        {
            get { return this.Implementation.Label; }
            set { this.Implementation.Label = value; }
        }

        public object Value
        {
           get { return this.Implementation.Value;}
        }

    }

    internal static class SparklineXFExternalObjectRegistration
   {
      static SparklineXFExternalObjectRegistration()
      {
         // RunClassConstructor makes sure the shared registration has run before this entry is
         // added; it does nothing if it has already run.
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DVXFExternalObjectRegistration).TypeHandle);

         ExternalObjectFactory.XFTable.Add(typeof(Infragistics.Controls.Charts.Implementation.SparklineFormatLabelEventArgs), o => 
            new SparklineFormatLabelEventArgs( (Infragistics.Controls.Charts.Implementation.SparklineFormatLabelEventArgs)o) );
      }

      internal static void Init()
      {
      }
   }
}
