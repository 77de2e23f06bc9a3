using System;

namespace IO.Intercom.Android.Sdk.Sheets
{
	/// <summary>
	/// Carries the argument of ISheetListener.OnSheetTitleAction to the handlers of ISheetListenerImplementor.
	/// </summary>
	public partial class SheetTitleActionEventArgs : global::System.EventArgs
	{
		public SheetTitleActionEventArgs (string p0)
		{
			this.p0 = p0;
		}

		string p0;

		public string P0 {
			get { return p0; }
		}
	}
}
