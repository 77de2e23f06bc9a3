/*
 * Registers factories in the shared ExternalObjectFactory table that wrap internal sparkline label
 * event args and sparkline objects in their public Android types, once per type initialization.
 */
using Android.App;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts
{
    internal static class SparklineExternalObjectRegistration
    {
        // This code ensures that the external object registrations are created 
        // only once per appdomain.
        static SparklineExternalObjectRegistration()
        {
			// Forces the shared registration's static constructor to run first, before these
			// entries are added.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DVExternalObjectRegistration).TypeHandle); 
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.SparklineFormatLabelEventArgs), (o) => { return new SparklineFormatLabelEventArgs((Infragistics.Controls.Charts.Implementation.SparklineFormatLabelEventArgs)o); });
            ExternalObjectFactory.Table.Add(typeof(Infragistics.Controls.Charts.Implementation.XamSparkline), (o) => { return new SparklineView((Infragistics.Controls.Charts.Implementation.XamSparkline)o, Application.Context); });
        }

        /// <summary>
        /// Calling this empty method is enough to trigger the static constructor above.
        /// </summary>
        internal static void Init() { }
    } 

}
