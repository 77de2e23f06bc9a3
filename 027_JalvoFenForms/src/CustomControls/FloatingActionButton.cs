using Xamarin.Forms;

namespace JalvoFen.Forms.CustomControls
{
    /// <summary>
    /// A round button floating over the page: its image and command are the Button's, ButtonColor
    /// is the colour a renderer fills it with.
    /// </summary>
    public class FloatingActionButton : Button
    {
        public static readonly BindableProperty ButtonColorProperty =
            BindableProperty.Create(nameof(ButtonColor), typeof(Color), typeof(FloatingActionButton), Color.Accent);

        public Color ButtonColor
        {
            get { return (Color)GetValue(ButtonColorProperty); }
            set { SetValue(ButtonColorProperty, value); }
        }
    }
}
