using Xamarin.Forms;

namespace RALTEVO.Views
{
    public partial class WmiSetting : ContentPage
    {
    }
}
