/*
 * Editor subclass whose empty constructor adds no behaviour of its own.
 */
using Xamarin.Forms;

namespace JalvoFen.Forms.CustomControls
{
    public class CustomEditor : Editor
    {
        public CustomEditor()
        {
        }
    }
}
