using Android.App;
using Android.OS;
using Autofac;
using JalvoFen.IOC;
using JalvoFen.ViewModel;
using JalvoFen.ViewModel.TALDATRA;

namespace JalvoFen.Droid.Activities
{
    /// <summary>
    /// A content of the portal's framework (an industrial graphic), for the selected content.
    /// </summary>
    [Activity(Label = "")]
    public class FrameworkContentActivity : WebContentActivity
    {
        private FrameworkContentViewModel viewModel;

        protected override BaseViewModel ContentViewModel => viewModel;
        protected override string ContentTitle => viewModel.Title;
        protected override string ContentUrl => viewModel.Url;
        protected override string AccessToken => viewModel.AccessToken;
        protected override bool IsRefreshing => viewModel.IsRefreshing;
        protected override bool OfflineData => viewModel.OfflineData;
        protected override string DisplayMessage => viewModel.DisplayMessage;

        protected override void RefreshAccessToken() => viewModel.RefreshAccessToken();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            viewModel = IOCManager.Container.Resolve<FrameworkContentViewModel>();
            base.OnCreate(savedInstanceState);
        }
    }
}
