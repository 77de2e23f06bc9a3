using RALTEVO.Views;
using Xamarin.Forms;

namespace RALTEVO
{
    public partial class App
    {
        partial void AddLogTab(TabbedPage tabs)
        {
            tabs.Children.Add(new Log { BindingContext = m_ViewModel });
        }
    }
}
