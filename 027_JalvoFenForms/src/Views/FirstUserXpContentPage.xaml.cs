/*
 * Shows a first-run page without a back button; pressing its button runs the callback the caller
 * passed in, which leaves navigation onward to that caller.
 */
using System;
using Xamarin.Forms;
using JalvoFen.Forms.ViewModel;
using JalvoFen.Interfaces;
using Autofac;
using JalvoFen.IOC;

namespace JalvoFen.Forms.Views
{
    public partial class FirstUserXpContentPage : ContentPage
    {
		Action endPage;

        public FirstUserXpContentPage(Action endPage)
        {
            NavigationPage.SetHasBackButton(this, false);
            this.endPage = endPage;
			InitializeComponent ();
            var _localizationService = IOCManager.Container.Resolve<ILocalizationService>();
        }
        public string GotItButtonText { get; set; }
        public async void OnGotItPressed(object sender, EventArgs args)
        {
            // A null callback throws here, not in the constructor.
            endPage.Invoke();
        }
    }
}
