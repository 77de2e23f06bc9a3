/*
 * Gives the custom Editor's native text control a transparent background and leaves everything
 * else to the base renderer.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using CustomEditor = JalvoFen.Forms.CustomControls.CustomEditor;

namespace JalvoFen.Droid.CustomRenderer
{
    public class CustomEditorRenderer : EditorRenderer
    {
        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Editor> e)
        {
            base.OnElementChanged(e);


            // The native control is touched only once the base renderer has created it.
            if (Control != null)
            {
                Control.SetBackgroundColor(Android.Graphics.Color.Transparent);
            }

        }
    }
}
