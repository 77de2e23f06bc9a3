using System;

namespace Infragistics
{
    /// <summary>
    /// Marker attributes with no data. They apply to any target and matter only where code looks
    /// them up by type.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
	public class WinMDTypeAttribute : Attribute
	{
		public WinMDTypeAttribute() { }
	}
    [AttributeUsage(AttributeTargets.All)]
    public class WinMDPropertyToObjectTypeAttribute : Attribute
    {
        public WinMDPropertyToObjectTypeAttribute() { }
    }
}
