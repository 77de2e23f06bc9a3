using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Text;
using Android.Text.Method;
using Android.Widget;
using Autofac;
using Newtonsoft.Json;
using JalvoFen.Droid.Services;
using JalvoFen.IOC;
using JalvoFen.ViewModel;

namespace JalvoFen.Droid.Activities
{
    /// <summary>
    /// The information of a tag (its help text, with links); title and text come as the
    /// navigation parameter.
    /// </summary>
    [Activity(Label = "@string/app_name")]
    public class InformationActivity : BaseActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Information);

            var parameters = JsonConvert.DeserializeObject<Dictionary<string, string>>(Intent.GetStringExtra(NavigationService.NavigationParameterIntentExtraName));
            var viewModel = IOCManager.Container.Resolve<InformationViewModel>();
            parameters.TryGetValue("title", out var title);
            parameters.TryGetValue("information", out var information);
            Title = title;
            viewModel.Information = information;

            FindViewById<TextView>(Resource.Id.title1).Text = title;
            var informationTextView = FindViewById<TextView>(Resource.Id.InfoTextView);
            informationTextView.TextFormatted = Html.FromHtml(viewModel.Information ?? string.Empty);
            informationTextView.MovementMethod = LinkMovementMethod.Instance;
        }
    }
}
