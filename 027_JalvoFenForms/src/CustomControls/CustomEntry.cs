/*
 * Sealed Entry subclass with only an empty constructor, so it cannot be subclassed.
 */
using Xamarin.Forms;

namespace JalvoFen.Forms.CustomControls
{
    public sealed class CustomEntry : Entry
    {
        #region Constructor
        public CustomEntry()
        {
        }
        #endregion
    }
}
