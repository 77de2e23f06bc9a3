/*
 * Xamarin.Forms page whose constructor only loads the layout defined in its XAML.
 */
using Xamarin.Forms;

namespace RALTEVO.Views
{
    public partial class Setting_GaugeDisplay : ContentPage
    {
        public Setting_GaugeDisplay()
        {
            InitializeComponent();
        }
    }
}
