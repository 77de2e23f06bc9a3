/*
 * Read-only holder for the five onImageClicked arguments. The implementor builds one for each Java
 * click and hands it to its managed event handler, and each value is read back through the
 * property with the matching name.
 */
using System;
using Android.Runtime;

namespace IO.Intercom.Android.Sdk.Blocks {
	public class ImageClickEventArgs : global::System.EventArgs {
		public ImageClickEventArgs (string p0, string p1, global::Android.Widget.ImageView p2, int p3, int p4)
		{
			this.p0 = p0;
			this.p1 = p1;
			this.p2 = p2;
			this.p3 = p3;
			this.p4 = p4;
		}

		public string P0 {
			get { return p0; }
		}
		string p0;
		public string P1 {
			get { return p1; }
		}
		string p1;
		public global::Android.Widget.ImageView P2 {
			get { return p2; }
		}
		global::Android.Widget.ImageView p2;
		public int P3 {
			get { return p3; }
		}
		int p3;
		public int P4 {
			get { return p4; }
		}
		int p4;
	}
}
