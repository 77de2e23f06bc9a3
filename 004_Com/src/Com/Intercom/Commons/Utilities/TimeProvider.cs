using Android.Runtime;

namespace Com.Intercom.Commons.Utilities;

// The binding of the Java interface com.intercom.commons.utilities.TimeProvider, whose constants
// TimeProviderConsts carries.
[Register ("com/intercom/commons/utilities/TimeProvider", DoNotGenerateAcw=true)]
public abstract class TimeProvider : Java.Lang.Object {

    internal TimeProvider ()
    {
    }
}
