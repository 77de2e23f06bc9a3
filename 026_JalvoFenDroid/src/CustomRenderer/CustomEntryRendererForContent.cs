/*
 * Makes a CustomContentEntry select all of its text when it gains focus, but only if its
 * IsTextSelction flag is true.
 */
using Android.Widget;
using JalvoFen.Forms.CustomControls;
using Xamarin.Forms.Platform.Android;

namespace JalvoFen.Droid.CustomRenderer
{
    class CustomEntryRendererForContent : EntryRenderer
    {
        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Entry> e)
        {
            base.OnElementChanged(e);

            // This runs only on first attachment, when there is no previous element, and not again
            // when the element is swapped.
            if (e.OldElement == null)
            {                
                EditText nativeEditText = (EditText)Control;
                if (Element is CustomContentEntry customContentEntry && customContentEntry.IsTextSelction==true)
                    nativeEditText.SetSelectAllOnFocus(true);
            }
        }
    }
}
