/*
 * Declares an Editor subclass that inherits all multi-line text input behaviour unchanged.
 */
using Xamarin.Forms;

namespace RALTEVO.Views
{
    public class WhiteEditor : Editor
    {
        public WhiteEditor()
        {
        }
    }

}
