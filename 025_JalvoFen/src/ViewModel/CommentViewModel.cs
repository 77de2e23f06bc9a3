/*
 * Represents one chart comment for viewing and editing, and sends its save and delete operations
 * to the backend service. Its services are resolved from the container in the parameterless
 * constructor, so instances can be built with object initializers, as the chart overlay selection
 * does. Save and Delete follow the same steps: refuse in demo mode, check connectivity, fetch an
 * access token, call the service, broadcast CommentsRefreshRequired and navigate back.
 * IsProcessing stays true while they run, and errors appear as localized dialogs. LoadLocations
 * fills the location choices used for team-shared comments.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Views;
using Newtonsoft.Json;
using JalvoFen.Interfaces;
using JalvoFen.IOC;
using JalvoFen.ServerSchema;
using JalvoFen.Utilities;

namespace JalvoFen.ViewModel
{
	public class CommentViewModel : BaseViewModel, IChartOverlayViewModel
	{
		#region Fields

		private readonly IJalvoFenService jalvoFenService;
		private readonly IInternetConnectivityService internetConnectivityService;
		private readonly IDialogService dialogService;
		private readonly ILocalizationService localizationService;
		private readonly IAnalytics analyticsService;
		private bool isProcessing;
		private readonly ILogOnService logOnService;
		private readonly IDateFormatterService dateFormatter;
		private readonly INavigationService navigationService;
		private IEnumerable<string> locations;
		private bool isPrivate;

		#endregion

		#region Constructor / destructor

		public CommentViewModel()
		{
			jalvoFenService = IOCManager.Container.Resolve<IJalvoFenService>();
			internetConnectivityService = IOCManager.Container.Resolve<IInternetConnectivityService>();
			dialogService = IOCManager.Container.Resolve<IDialogService>();
			localizationService = IOCManager.Container.Resolve<ILocalizationService>();
			analyticsService = IOCManager.Container.Resolve<IAnalytics>();
			logOnService = IOCManager.Container.Resolve<ILogOnService>();
			dateFormatter = IOCManager.Container.Resolve<IDateFormatterService>();
			navigationService = IOCManager.Container.Resolve<INavigationService>();

			VisibilityOptions = new List<string>
			{
				localizationService.Localize("VisibleOnlyToMe"),
				localizationService.Localize("VisibleToMyTeam")
			};
		}

		#endregion

		#region Properties
		public string Id { get; set; }
		public List<string> VisibilityOptions { get; private set; }
		/// <summary>
		/// Falls back to a one-item list holding SelectedTagDisplayName when no tag list was set.
		/// </summary>
		public List<string> TagNames => SelectedTags != null ? SelectedTags : new List<string> { SelectedTagDisplayName };
		public List<string> TagShortNames { get; set; }

		/// <summary>
		/// Uses TagShortNames when it has at least one entry; otherwise it truncates TagNames.
		/// </summary>
		public List<string> TagShortDisplayNames
		{
			get
			{
				if (TagShortNames != null && TagShortNames.Count > 0)
				{
					return TagNameGrinder.TruncateStringsInList(TagShortNames);
				}

				return TagNameGrinder.TruncateStringsInList(TagNames);
			}
		}

		public string SelectedTagDisplayName { get; set; }
		public List<string> SelectedTags { get; set; }
		public DateTime TimeStampUTC { get; set; }
		/// <summary>
		/// Converts the stored time to device local time before formatting. ToLocalTime treats a
		/// DateTime of Unspecified kind as UTC.
		/// </summary>
		public string TimeStampLocal => dateFormatter.GetFormattedDateTime(TimeStampUTC.ToLocalTime());

		public bool IsPrivate
		{
			get => isPrivate;
			set
			{
				isPrivate = value;
				RaisePropertyChangedEvent("IsPrivate");
			}
		}
		/// <summary>
		/// Only existing comments whose UserEmail matches the signed-in user's email, ignoring
		/// case, can be edited. JsonIgnore keeps this out of serialized output.
		/// </summary>
		[JsonIgnore]
		public bool CanEdit => IsExistingComment && logOnService.LoggedInUserEmail.Equals(UserEmail, StringComparison.OrdinalIgnoreCase);
		[JsonIgnore]
		public bool IsEditMode { get; set; }
		public string CommentText { get; set; }
		public int SelectedTagIndex { get; set; }
		/// <summary>
		/// Serialized under the name ViewOnlyMode rather than the property name.
		/// </summary>
		[JsonProperty("ViewOnlyMode")]
		public bool IsExistingComment { get; set; }
		public int LocationIndex { get; private set; }
		public string SelectedLocation { get; set; }
		public string UserName { get; set; }
		public string UserEmail { get; set; }
		public IEnumerable<string> Locations
		{
			get => locations;
			set
			{
				locations = value;
				RaisePropertyChangedEvent("Locations");
			}
		}

		public bool IsProcessing
		{
			get => isProcessing;
			set
			{
				isProcessing = value;
				RaisePropertyChangedEvent("IsProcessing");
			}
		}

		#endregion

		#region IChartOverlayViewModel implementation 
		public string FQN { get; set; }
		public string TagDisplayName => SelectedTagDisplayName;
		public string Value => localizationService.Localize("Comment");
		public DateTime Timestamp => TimeStampUTC;
		#endregion

		#region Public methods

		/// <summary>
		/// Asks for confirmation before any network work, and a declined dialog returns before
		/// IsProcessing is touched. The no-connectivity return inside the try still runs the
		/// finally block, so IsProcessing is reset.
		/// </summary>
		public async Task Delete()
		{
			var demoService = IOCManager.Container.Resolve<IDemoService>();
			if (demoService.IsDemoActive)
			{
				await DisplayErrorMessage("DeleteCommentActionNotAllowedInDemoMode");
				return;
			}
			var result = await dialogService.ShowMessage(
				localizationService.Localize("DialogCommentDeletionConfirmDialogText"),
				localizationService.Localize("ApplicationName"),
				localizationService.Localize("DialogContinueButtonText"),
				localizationService.Localize("DialogCancelButtonText"),
				null);
			if (!result)
			{
				return;
			}

			IsProcessing = true;

			try
			{
				var hasConnectivity = await internetConnectivityService.IsConnected();

				if (!hasConnectivity)
				{
					await DisplayErrorMessage("NoNetworkErrorMessage");
					return;
				}

				var token = await logOnService.RetrieveAccessToken();
				await jalvoFenService.DeleteComment(token, Id);
				Messenger.Default.Send(MessengerMessage.CommentsRefreshRequired);
				navigationService.GoBack();
			}
			catch (Exception ex)
			{
				analyticsService.TrackException(ex, "CommentViewModel.Delete");
				await DisplayErrorMessage("UnexpectedErrorMessage");
			}
			finally
			{
				IsProcessing = false;
			}
		}

		public async Task Save()
		{
			var demoService = IOCManager.Container.Resolve<IDemoService>();
			if (demoService.IsDemoActive)
			{
				await DisplayErrorMessage("SaveCommentActionNotAllowedInDemoMode");
				return;
			}

			IsProcessing = true;
			try
			{
				var hasConnectivity = await internetConnectivityService.IsConnected();

				if (!hasConnectivity)
				{
					await DisplayErrorMessage("NoNetworkErrorMessage");
					return;
				}

				var token = await logOnService.RetrieveAccessToken();
				// The target FQN is SelectedTags[SelectedTagIndex] when a tag list exists, so the
				// index must be within that list; otherwise the comment's own FQN is sent.
				var addCommentInfo = new AddCommentInfo
				{
					Id = Id,
					DateTime = TimeStampUTC.ToString("o", CultureInfo.InvariantCulture), //ISO 8601
					Text = CommentText,
					FQN = SelectedTags != null ? SelectedTags[SelectedTagIndex] : FQN,
					SharedMode = IsPrivate ? "Private" : "Team"
				};

				// Location is attached only to team-shared comments; private ones leave it unset.
				if (!IsPrivate)
				{
					addCommentInfo.Location = SelectedLocation;
				}

				await jalvoFenService.AddComment(addCommentInfo, token);
				Messenger.Default.Send(MessengerMessage.CommentsRefreshRequired);
				navigationService.GoBack();
			}
			catch (Exception ex)
			{
				analyticsService.TrackException(ex, "CommentViewModel.Save");
				await DisplayErrorMessage("UnexpectedErrorMessage");
			}
			finally
			{
				IsProcessing = false;
			}
		}

		public async Task LoadLocations()
		{
			IsProcessing = true;
			var hasConnectivity = await internetConnectivityService.IsConnected();

			if (!hasConnectivity)
			{
				navigationService.GoBack();
				await DisplayErrorMessage("NoNetworkErrorMessage");
				return;
			}

			try
			{
				var token = await logOnService.RetrieveAccessToken();

				List<string> tags = new List<string>();
				if (SelectedTags == null)
					tags.Add(FQN);
				else
					tags = SelectedTags;

				var locationsList = await jalvoFenService.GetUserLocations(tags, token);

				// Keeps the earlier selection if the server still returns it, otherwise falls back
				// to the first entry. With ["A","B"], a current "B" gives index 1, while "C" gives
				// index 0 and SelectedLocation "A". An empty list makes ElementAt throw, which the
				// catch turns into the unexpected-error dialog.
				var selectedIndex = Array.FindIndex(locationsList.ToArray(), x => x == SelectedLocation);
				LocationIndex = (selectedIndex >= 0) ? selectedIndex : 0;
				SelectedLocation = locationsList.ElementAt(LocationIndex);
				// Assigned last, so the Locations change notification fires after SelectedLocation
				// and LocationIndex already hold their new values.
				Locations = locationsList;
			}
			catch (Exception ex)
			{
				analyticsService.TrackException(ex, "CommentViewModel.LoadLocations");
				await DisplayErrorMessage("UnexpectedErrorMessage");
			}
			finally
			{
				IsProcessing = false;
			}
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Localizes the given key and shows it with the application name as title and a single OK
		/// button.
		/// </summary>
		private async Task DisplayErrorMessage(string errorMessageKey)
		{
			await dialogService.ShowError(
				localizationService.Localize(errorMessageKey),
				localizationService.Localize("ApplicationName"),
				localizationService.Localize("ButtonTextOk"),
				null);
		}

		#endregion
	}
}
