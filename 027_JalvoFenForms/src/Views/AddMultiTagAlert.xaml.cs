/*
 * Code-behind for a Xamarin.Forms page that builds alerts for several selected tags of one content
 * type. The constructor resolves its services from the Autofac container, builds the view model,
 * makes it the binding context and subscribes to its property changes before asking it to create
 * the alerts. Changes to Alerts, isViewVisiable and InvalidPage refresh the tag list and decide
 * whether the FAB button is shown. Row buttons hand their bound Alert to the view model for delete
 * or edit, the switch sets AndOr, and saving opens AlertMenu as a popup that shares this view
 * model.
 */
using Autofac;
using Rg.Plugins.Popup.Services;
using JalvoFen.IOC;
using JalvoFen.Interfaces;
using JalvoFen.Model;
using JalvoFen.ServerSchema;
using JalvoFen.ViewModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace JalvoFen.Forms.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddMultiTagAlert
    {
        AddMultiTagAlertViewModel addMultiTagAlertViewModel;
        ILocalizationService localizationService;
        IAnalytics analyticsService;

        public AddMultiTagAlert(ContentType contentType, List<string> selectedTags, JalvoFen.ServerSchema.MultiTagAlert multiTagAlert)
        {
            InitializeComponent();
            var internetConnectivityService = IOCManager.Container.Resolve<IInternetConnectivityService>();
            analyticsService = IOCManager.Container.Resolve<IAnalytics>();

            localizationService = IOCManager.Container.Resolve<ILocalizationService>();
            IDataAccessService dataAccessService = IOCManager.Container.Resolve<IDataAccessService>();
            IContentService contentService = IOCManager.Container.Resolve<IContentService>();
            IAlertService alertService = IOCManager.Container.Resolve<IAlertService>();
            ILogOnService logOnService = IOCManager.Container.Resolve<ILogOnService>();
            

            addMultiTagAlertViewModel = new AddMultiTagAlertViewModel(internetConnectivityService, analyticsService, localizationService, dataAccessService, contentService, selectedTags, contentType, alertService, logOnService, multiTagAlert);
            BindingContext = addMultiTagAlertViewModel;
            // Subscribing before CreateAlertsForTags runs means any Alerts notification raised
            // during that call already reaches the handler.
            addMultiTagAlertViewModel.PropertyChanged += addMultiTagAlertViewModel_PropertyChanged;
            addMultiTagAlertViewModel.CreateAlertsForTags();

        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // The FAB appears only in portrait and only for a valid page. For example, width 400
            // and height 800 shows it unless InvalidPage is set, while 800 by 400 always hides it.
            // Unlike the property handler, this check does not look at isViewVisiable.
            if (width < height)
            {
                if (addMultiTagAlertViewModel.InvalidPage)
                {
                    FAB.IsVisible = false;
                }
                else
                {
                    FAB.IsVisible = true;
                }
            }
            else
            {
                FAB.IsVisible = false;
            }
        }

        private void addMultiTagAlertViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Alerts")
            {
                // The view model may raise PropertyChanged off the UI thread, so list and button
                // updates are posted to the main thread.
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            // Clearing ItemsSource first means handing back the same collection
                            // instance still counts as a change for the ListView. An empty Alerts
                            // list leaves the source null.
                            TagsListView.ItemsSource = null;
                            if (addMultiTagAlertViewModel.Alerts.Count > 0)
                            {
                                TagsListView.ItemsSource = addMultiTagAlertViewModel.Alerts;
                            }

                            // The FAB is shown only when the page is valid and the view is
                            // visible. The two handlers below apply the same rule when either flag
                            // changes alone.
                            if (!addMultiTagAlertViewModel.InvalidPage && addMultiTagAlertViewModel.isViewVisiable)
                            {
                                FAB.IsVisible = true;
                            }
                            else
                            {
                                FAB.IsVisible = false;
                            }
                        });
                    }
                    catch (Exception xExcep)
                    {
                        analyticsService.TrackException(xExcep, "AddMultiTagAlert.addMultiTagAlertViewModel_PropertyChanged: Unable to update property for multitag alert");
                    }
                });
            }
            if (e.PropertyName == "isViewVisiable")
            {
                if (!addMultiTagAlertViewModel.InvalidPage && addMultiTagAlertViewModel.isViewVisiable)
                {
                    FAB.IsVisible = true;
                }
                else
                {
                    FAB.IsVisible = false;
                }
            }
            if (e.PropertyName == "InvalidPage")
            {
                if (!addMultiTagAlertViewModel.InvalidPage && addMultiTagAlertViewModel.isViewVisiable)
                {
                    FAB.IsVisible = true;
                }
                else
                {
                    FAB.IsVisible = false;
                }
            }
        }

        private void DeleteButton_Clicked(object sender, EventArgs e)
        {

            // The button's BindingContext is the Alert of its list row. The cast throws if the
            // template binds any other type.
            var alert = (JalvoFen.ServerSchema.Alert)((Button)sender).BindingContext;
            Device.BeginInvokeOnMainThread(async () =>
            {
                // DisplayAlert returns true only when the delete button is pressed, so cancelling
                // leaves the alert in place.
                var result = await this.DisplayAlert(localizationService.Localize("AlertConfirmDelete"),
                localizationService.Localize("DeleteAlertTag"),
                localizationService.Localize("AlertDeleteButton"),
                localizationService.Localize("AlertCancelButton"));
                if (result)
                    addMultiTagAlertViewModel.AlertDeleteTag(alert);
            });
        }

        private void OnToggled(object sender, ToggledEventArgs e)
        {
            // A switch that is on joins the tag alerts with "Or", and one that is off joins them
            // with "And".
            if (e.Value == true)
            {
                addMultiTagAlertViewModel.AndOr = "Or";
            }
            else
            {
                addMultiTagAlertViewModel.AndOr = "And";
            }
        }

        private void EditAlertButton_Clicked(object sender, EventArgs e)
        {
            var alert = (JalvoFen.ServerSchema.Alert)((Button)sender).BindingContext;
            // Editing goes through the view model's command, with the row's Alert as the
            // parameter.
            addMultiTagAlertViewModel.EditTagCommand.Execute(alert);
        }

        private async void SaveButton_clicked(object sender, EventArgs e)
        {
            // AlertMenu gets this same view model instance, so whatever it changes is seen by this
            // page's bindings and handler.
            await PopupNavigation.PushAsync(new AlertMenu(addMultiTagAlertViewModel));
        }
    }
}
