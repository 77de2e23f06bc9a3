/*
 * Edit page for a tag alert that binds to the given view model and preselects the entry in
 * assetSharing matching the view model's selected operation.
 */
using JalvoFen.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.Xaml;
using PanCardView;
using JalvoFen.ServerSchema;

namespace JalvoFen.Forms.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditTagAlert : ContentPage
    {
        private readonly AddMultiTagAlertViewModel addMultiTagAlertViewModel;
        public EditTagAlert(AddMultiTagAlertViewModel addMultiTagAlertViewModel, Alert alert)
		{
			InitializeComponent();
            this.addMultiTagAlertViewModel = addMultiTagAlertViewModel;
            BindingContext = addMultiTagAlertViewModel;
            // The match is made on both DisplayName and OperatorAcronym, not on object identity.
            // FindIndex gives -1 when no operation matches.
            assetSharing.SelectedIndex = this.addMultiTagAlertViewModel.Operations.FindIndex(x => x.DisplayName == this.addMultiTagAlertViewModel.SelectedOperation.DisplayName && x.OperatorAcronym == this.addMultiTagAlertViewModel.SelectedOperation.OperatorAcronym);
		}
	}
}
