/*
 * Keeps an obsolete alias bound to the same Java type as TimeProvider, and any use of it fails
 * compilation.
 */
using Android.Runtime;

namespace Com.Intercom.Commons.Utilities;

[global::Android.Runtime.Register ("com/intercom/commons/utilities/TimeProvider", DoNotGenerateAcw=true)]
[global::System.Obsolete ("Use the 'TimeProvider' type. This type will be removed in a future release.", error: true)]
public abstract class TimeProviderConsts :
    TimeProvider {

    /// <summary>
    /// Being private, it stops any code outside this class from creating or deriving from it.
    /// </summary>
    private TimeProviderConsts ()
    {
    }
}
