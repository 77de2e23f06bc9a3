/*
 * Republishes string constants of the Java class, each registered under its Java field name.
 * Because they are const, their values are copied into calling code at build time and reading them
 * needs no JNI call. Note that names and values differ in places, for example IntercomDataPrefs
 * holds INTERCOM_SDK_DATA. A second, obsolete type keeps the name PreferenceKeysConsts.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Utilities {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.utilities']/class[@name='PreferenceKeys']"
	[Register ("io/intercom/android/sdk/utilities/PreferenceKeys", DoNotGenerateAcw=true)]
	public abstract class PreferenceKeys : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.utilities']/class[@name='PreferenceKeys']/field[@name='INTERCOM_DATA_PREFS']"
		[Register ("INTERCOM_DATA_PREFS")]
		public const string IntercomDataPrefs = (string) "INTERCOM_SDK_DATA";

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.utilities']/class[@name='PreferenceKeys']/field[@name='INTERCOM_DEDUPER_PREFS']"
		[Register ("INTERCOM_DEDUPER_PREFS")]
		public const string IntercomDeduperPrefs = (string) "INTERCOM_DEDUPER_PREFS";

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.utilities']/class[@name='PreferenceKeys']/field[@name='INTERCOM_PREFS']"
		[Register ("INTERCOM_PREFS")]
		public const string IntercomPrefs = (string) "INTERCOM_SDK_PREFS";

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.utilities']/class[@name='PreferenceKeys']/field[@name='INTERCOM_PUSH_PREFS']"
		[Register ("INTERCOM_PUSH_PREFS")]
		public const string IntercomPushPrefs = (string) "INTERCOM_SDK_PUSH_PREFS";

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.utilities']/class[@name='PreferenceKeys']/field[@name='INTERCOM_SHUTDOWN_PREFS']"
		[Register ("INTERCOM_SHUTDOWN_PREFS")]
		public const string IntercomShutdownPrefs = (string) "INTERCOM_SHUTDOWN_PREFS";

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.utilities']/class[@name='PreferenceKeys']/field[@name='INTERCOM_USER_PREFS']"
		[Register ("INTERCOM_USER_PREFS")]
		public const string IntercomUserPrefs = (string) "INTERCOM_SDK_USER_PREFS";

		/// <summary>
		/// Internal on an abstract class: no instances can exist, and only this assembly can derive
		/// from it, as PreferenceKeysConsts does.
		/// </summary>
		internal PreferenceKeys ()
		{
		}

	}

	/// <summary>
	/// Passing true turns any use of this type into a compile error; it maps to the same Java class
	/// as PreferenceKeys.
	/// </summary>
	[global::System.Obsolete ("Use the 'PreferenceKeys' type. This type will be removed in a future release.", true)]
	[global::Android.Runtime.Register ("io/intercom/android/sdk/utilities/PreferenceKeys", DoNotGenerateAcw=true)]
	public abstract class PreferenceKeysConsts : global::IO.Intercom.Android.Sdk.Utilities.PreferenceKeys {
		/// <summary>
		/// Private, so this type can neither be instantiated nor subclassed.
		/// </summary>
		PreferenceKeysConsts ()
		{
		}
	}
}
