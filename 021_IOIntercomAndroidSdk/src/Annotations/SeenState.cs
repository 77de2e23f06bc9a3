/*
 * Mirrors the Java SeenState class as three string constants, hide, seen and unseen, for comparing
 * against raw state values. SeenStateConsts keeps an older name registered to the same Java class,
 * but any use of it is a compile error because its Obsolete attribute passes true.
 */
using System;
using Android.Runtime;

namespace IO.Intercom.Android.Sdk.Annotations {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.annotations']/class[@name='SeenState']"
	[Register ("io/intercom/android/sdk/annotations/SeenState", DoNotGenerateAcw=true)]
	public abstract class SeenState : Java.Lang.Object {
		
		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.annotations']/class[@name='SeenState']/field[@name='HIDE']"
		[Register ("HIDE")]
		public const string Hide = "hide";
		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.annotations']/class[@name='SeenState']/field[@name='SEEN']"
		[Register ("SEEN")]
		public const string Seen = "seen";
		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.annotations']/class[@name='SeenState']/field[@name='UNSEEN']"
		[Register ("UNSEEN")]
		public const string Unseen = "unseen";
		/// <summary>
		/// With an internal constructor, code outside this assembly cannot create or subclass the
		/// type and can use only its constants.
		/// </summary>
		internal SeenState () {}
	}
	
	
	[global::System.Obsolete ("Use the 'SeenState' type. This type will be removed in a future release.", true)]
	[Register ("io/intercom/android/sdk/annotations/SeenState", DoNotGenerateAcw=true)]
	public abstract class SeenStateConsts : SeenState {
		private SeenStateConsts () {}
	}
}
