using System;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using JalvoFen.Droid.Services;
using JalvoFen.ViewModel;

namespace JalvoFen.Droid.Activities
{
    /// <summary>
    /// A comment on a chart: its text, who sees it (only me, or my team in one of my locations)
    /// and the tag it is on. The comment comes as the navigation parameter; an existing comment
    /// is shown read-only and may be deleted by its author. Saving or deleting goes back.
    /// </summary>
    [Activity(Label = "@string/app_name")]
    public class CommentActivity : BaseActivity
    {
        private CommentViewModel viewModel;
        private EditText commentEditText;
        private Spinner visibilitySpinner;
        private Spinner locationSpinner;

        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Comment);
            Title = LocalizationService.Localize("Comment");

            viewModel = JsonConvert.DeserializeObject<CommentViewModel>(Intent.GetStringExtra(NavigationService.NavigationParameterIntentExtraName), new JsonSerializerSettings { ObjectCreationHandling = ObjectCreationHandling.Replace });

            FindViewById<TextView>(Resource.Id.tagTextView).Text = string.Join(", ", viewModel.TagShortDisplayNames);
            FindViewById<TextView>(Resource.Id.timeTextView).Text = viewModel.TimeStampLocal;

            commentEditText = FindViewById<EditText>(Resource.Id.commentEditText);
            commentEditText.Text = viewModel.CommentText;
            commentEditText.Enabled = !viewModel.IsExistingComment;

            visibilitySpinner = FindViewById<Spinner>(Resource.Id.visibilitySpinner);
            visibilitySpinner.Adapter = new ArrayAdapter<string>(this, Resource.Layout.SimpleListItem, viewModel.VisibilityOptions);
            visibilitySpinner.SetSelection(viewModel.IsPrivate ? 0 : 1);
            visibilitySpinner.Enabled = !viewModel.IsExistingComment;
            visibilitySpinner.ItemSelected += (s, e) => viewModel.IsPrivate = e.Position == 0;

            locationSpinner = FindViewById<Spinner>(Resource.Id.locationSpinner);
            locationSpinner.Enabled = !viewModel.IsExistingComment;
            locationSpinner.ItemSelected += (s, e) => viewModel.SelectedLocation = viewModel.Locations.ElementAt(e.Position);

            var saveButton = FindViewById<Button>(Resource.Id.saveButton);
            saveButton.Text = LocalizationService.Localize("Save");
            saveButton.Visibility = viewModel.IsExistingComment ? ViewStates.Gone : ViewStates.Visible;
            saveButton.Click += SaveButton_Click;

            var deleteButton = FindViewById<Button>(Resource.Id.deleteButton);
            deleteButton.Text = LocalizationService.Localize("PopUpDelete");
            deleteButton.Visibility = viewModel.CanEdit ? ViewStates.Visible : ViewStates.Gone;
            deleteButton.Click += async (s, e) => await viewModel.Delete();

            await viewModel.LoadLocations();
            if (viewModel.Locations != null)
            {
                locationSpinner.Adapter = new ArrayAdapter<string>(this, Resource.Layout.SimpleListItem, viewModel.Locations.ToList());
                locationSpinner.SetSelection(viewModel.LocationIndex);
            }
        }

        private async void SaveButton_Click(object sender, EventArgs e)
        {
            viewModel.CommentText = commentEditText.Text;
            await viewModel.Save();
        }
    }
}
