using Xamarin.Forms;

namespace JalvoFen.Forms.CustomControls
{
    /// <summary>
    /// A search bar whose border width a renderer draws.
    /// </summary>
    public class SearchBarCustomControl : SearchBar
    {
        public static readonly BindableProperty BorderSizeProperty =
            BindableProperty.Create(nameof(BorderSize), typeof(double), typeof(SearchBarCustomControl), 0d);

        public double BorderSize
        {
            get { return (double)GetValue(BorderSizeProperty); }
            set { SetValue(BorderSizeProperty, value); }
        }
    }
}
