/*
 * Mutable flag that a handler sets to report whether it takes a button click.
 */
using System;

namespace IO.Intercom.Android.Sdk.Blocks {
	public partial class ShouldHandleClicksEventArgs : global::System.EventArgs {
		public ShouldHandleClicksEventArgs (bool handled)
		{
			this.handled = handled;
		}
		
		bool handled;
		public bool Handled {
			get { return handled; }
			set { this.handled = value; }
		}
	}
}
