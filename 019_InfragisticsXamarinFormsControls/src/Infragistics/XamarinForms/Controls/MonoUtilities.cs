/*
 * Returns the 32-bit FNV-1a hash of the string's UTF-16 chars, one char per step; null yields 0.
 */
namespace Infragistics.XamarinForms.Controls
{
    internal sealed class MonoUtilities
    {
	    internal static uint ComputeStringHash(string s)
	    {
            uint hash = default(uint);
		    if (s != null) 
		    {
			    hash = 2166136261;
			    for (int i = 0; i < s.Length; i++)
				    hash = ((uint)s[i] ^ hash) * 16777619;
		    }
		    return (uint)hash;
	    }
    }
}
