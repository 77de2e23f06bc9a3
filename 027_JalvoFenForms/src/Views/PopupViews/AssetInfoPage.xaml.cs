/*
 * Displays asset details on a XAML page whose bindings read from a view model supplied by the
 * caller.
 */
using JalvoFen.ViewModel.TALDATRA;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace JalvoFen.Forms.Views.PopupViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AssetInfoPage : ContentPage
    {
        public AssetInfoPage(AssetDetailsViewModel assetDetailsViewModel)
        {
            InitializeComponent();
            // Assigned after InitializeComponent, so the controls built there inherit this
            // context.
            BindingContext = assetDetailsViewModel;
        }
    }
}
