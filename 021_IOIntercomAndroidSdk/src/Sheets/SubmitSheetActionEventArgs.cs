using System;

namespace IO.Intercom.Android.Sdk.Sheets
{
	/// <summary>
	/// Carries the argument of ISheetListener.OnSubmitSheetAction to the handlers of ISheetListenerImplementor.
	/// </summary>
	public partial class SubmitSheetActionEventArgs : global::System.EventArgs
	{
		public SubmitSheetActionEventArgs (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p0)
		{
			this.p0 = p0;
		}

		global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p0;

		public global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> P0 {
			get { return p0; }
		}
	}
}
