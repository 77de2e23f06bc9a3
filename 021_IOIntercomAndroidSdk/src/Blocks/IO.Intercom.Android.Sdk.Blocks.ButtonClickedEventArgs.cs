/*
 * Read-only carrier for the view and the string passed to a button-click callback; both are set
 * once, in the constructor.
 */
using System;

namespace IO.Intercom.Android.Sdk.Blocks {
	public partial class ButtonClickedEventArgs : global::System.EventArgs {
		public ButtonClickedEventArgs (global::Android.Views.View? p0, string? p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}
		
		global::Android.Views.View? p0;
		public global::Android.Views.View? P0 {
			get { return p0; }
		}

		string? p1;
		public string? P1 {
			get { return p1; }
		}
	}
}
