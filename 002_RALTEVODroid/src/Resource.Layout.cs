namespace RALTEVO.Droid {
	public partial class Resource {
		
		public partial class Layout {
			
			// aapt resource value: 0x7f0b0000
			public const int Tabbar = 2131427328;
			
			// aapt resource value: 0x7f0b0001
			public const int Toolbar = 2131427329;
			
			static Layout () {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
			}
			
			private Layout () {
			}
		}
	}
}
