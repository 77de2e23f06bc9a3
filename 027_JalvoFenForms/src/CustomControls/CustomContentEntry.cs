/*
 * Entry subclass adding a nullable flag, so null stays distinct from false.
 */
using Xamarin.Forms;

namespace JalvoFen.Forms.CustomControls
{
    public class CustomContentEntry : Entry
    {
        #region Public Properties

        public bool? IsTextSelction { get; set; }

        #endregion
    }
}
