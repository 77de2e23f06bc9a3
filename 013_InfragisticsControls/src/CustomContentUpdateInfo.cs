/*
 * Exposes a portable CustomContentUpdateInfo to public code, forwarding keyed item reads and
 * writes straight to it; the wrapper keeps no state beyond the implementation reference.
 */
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls
{	
    public class CustomContentUpdateInfo : IWidgetExternalObject
    {
        internal readonly Infragistics.Portable.CustomContentUpdateInfo _implementation;

		public CustomContentUpdateInfo() : this(new Infragistics.Portable.CustomContentUpdateInfo()) { }

		internal CustomContentUpdateInfo(Infragistics.Portable.CustomContentUpdateInfo impl)
		{
			_implementation = impl;
			// Links the implementation back to this wrapper through ExternalObject.
			_implementation.ExternalObject = this;
		}

		static CustomContentUpdateInfo()
		{
			DVExternalObjectRegistration.Init();
		}

		internal Infragistics.Portable.CustomContentUpdateInfo Implementation
		{
			get { return _implementation; }
		}
		
		object IWidgetExternalObject.InternalObject
		{
			get { return Implementation; }
		}
		
		public object GetItem(string key)
		{
			return Implementation.GetItem(key);
		}

		public void SetItem(string key, object item)
		{
			Implementation.SetItem(key, item);
		}

		
	
		
	}
}
