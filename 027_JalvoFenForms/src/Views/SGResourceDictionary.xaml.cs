using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace JalvoFen.Forms.Views
{
    /// <summary>
    /// The styles the asset and content pages share (cards, titles, values).
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SGResourceDictionary : ResourceDictionary
    {
        public SGResourceDictionary()
        {
            InitializeComponent();
        }
    }
}
