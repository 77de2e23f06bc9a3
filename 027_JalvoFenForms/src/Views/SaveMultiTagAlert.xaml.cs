/*
 * Page for editing a multi-tag alert, bound to the view model passed in. The name field is
 * editable only when the page action is "New Alert". Save shows an error dialog when the alert's
 * name is blank, and otherwise runs the view model's save command.
 */
namespace JalvoFen.Forms.Views {
    using System;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    
    
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class SaveMultiTagAlert : global::Xamarin.Forms.ContentPage {
        
        private global::JalvoFen.ViewModel.AddMultiTagAlertViewModel addMultiTagAlertViewModel;
        
        public SaveMultiTagAlert(global::JalvoFen.ViewModel.AddMultiTagAlertViewModel addMultiTagAlertViewModel) {
            this.InitializeComponent();
            this.addMultiTagAlertViewModel = addMultiTagAlertViewModel;
            BindingContext = this.addMultiTagAlertViewModel;
            // Any other action string, null included, disables saveContentName, since string
            // equality here is exact and case-sensitive.
            if (this.addMultiTagAlertViewModel.PageAction == "New Alert")
            {
                saveContentName.IsEnabled = true;
            }
            else
            {
                saveContentName.IsEnabled = false;
            }
        }
        
        private void Save_Clicked(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(addMultiTagAlertViewModel.MultiTagAlert.Name))
            {
                // The dialog is queued on the UI thread and not awaited, so the handler returns at
                // once without saving.
                Device.BeginInvokeOnMainThread(async () =>
                    await DisplayAlert("Error", addMultiTagAlertViewModel.EnterNameAlertName, "Ok")
                );
            }
            else
            {
                addMultiTagAlertViewModel.SaveMultiTagsAlertCommand.Execute(null);
            }
        }
    }
}
