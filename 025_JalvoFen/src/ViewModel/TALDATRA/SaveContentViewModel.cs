using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Autofac;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using JalvoFen.Interfaces;
using JalvoFen.IOC;
using JalvoFen.Model;

namespace JalvoFen.ViewModel.TALDATRA
{
    /// <summary>
    /// The save content page: the content's name, location and linked asset, then a new content
    /// (AddContentDetails) or an update of the existing one (UpdateContentDetails).
    /// </summary>
    public class SaveContentViewModel : BaseViewModel
    {
        private readonly IInternetConnectivityService internetConnectivityService;
        private readonly IAnalytics analyticsService;
        private readonly ILocalizationService localizationService;
        private readonly IDataAccessService dataAccessService;
        private readonly IContentService contentService;
        private string contentName;
        private bool isloading;
        private Result selectedAssetValue;
        private Task<AssetList> assetsList = Task.FromResult(new AssetList());
        private Task<AssetList> sortedAssettList = Task.FromResult(new AssetList());

        public SaveContentViewModel(IInternetConnectivityService internetConnectivityService, IAnalytics analyticsService, ILocalizationService localizationService,
            IDataAccessService dataAccessService, IContentService contentService)
        {
            this.internetConnectivityService = internetConnectivityService;
            this.analyticsService = analyticsService;
            this.localizationService = localizationService;
            this.dataAccessService = dataAccessService;
            this.contentService = contentService;
            SaveContent = new RelayCommand(async () => await Save());
            DismissPageCommand = new RelayCommand(() => IOCManager.Container.ResolveOptional<INativePage>()?.DismissSaveContentModalViewController());
        }

        public ContentUpsert ContentDetails { get; set; }

        public List<string> Arraylocation { get; set; } = new List<string>();

        public string CreatedBy { get; set; }

        /// <summary>
        /// The name can be edited only for a new content or by the user who created it.
        /// </summary>
        public bool IsEnableSelection { get; private set; } = true;

        public Action actionAddtag { get; set; }

        public ContentV3EntityResponse ContentV3Details { get; private set; }

        public EntityResponse TagsEntityList { get; private set; }

        public ICommand SaveContent { get; private set; }

        public ICommand DismissPageCommand { get; private set; }

        public string SearchText { get; set; } = string.Empty;

        public string ContentName
        {
            get => contentName;
            set { contentName = value; RaisePropertyChangedEvent(nameof(ContentName)); }
        }

        public string Location => ContentDetails?.upsert?.Location;

        public bool Isloading
        {
            get => isloading;
            set { isloading = value; RaisePropertyChangedEvent(nameof(Isloading)); }
        }

        public Result SelectedAssetValue
        {
            get => selectedAssetValue;
            set { selectedAssetValue = value; RaisePropertyChangedEvent(nameof(SelectedAssetValue)); }
        }

        public Task<AssetList> AssetsList
        {
            get => assetsList;
            set { assetsList = value; RaisePropertyChangedEvent(nameof(AssetsList)); }
        }

        public Task<AssetList> SortedAssettList
        {
            get => sortedAssettList;
            set { sortedAssettList = value; RaisePropertyChangedEvent(nameof(SortedAssettList)); }
        }

        /// <summary>
        /// Reads the saved content (when it exists) for its creator and name.
        /// </summary>
        public async void GetContentV3EntityDetails()
        {
            var sourceEntityId = ContentDetails?.upsert?.SourceEntityId;
            if (string.IsNullOrEmpty(sourceEntityId))
            {
                return;
            }

            try
            {
                ContentV3Details = await dataAccessService.GetContentV3(sourceEntityId);
                CreatedBy = CreatedBy ?? ContentV3Details?.CreatedBy;
            }
            catch (Exception ex)
            {
                analyticsService.TrackException(ex, "SaveContentViewModel.GetContentV3EntityDetails");
            }
        }

        /// <summary>
        /// Fills the fields from the content: its name, and its location (the first of the
        /// user's locations for a new one).
        /// </summary>
        public void GetFormatedContentDataForControl()
        {
            var upsert = ContentDetails?.upsert;
            if (upsert == null)
            {
                return;
            }

            ContentName = upsert.Name;
            if (string.IsNullOrEmpty(upsert.Location))
            {
                upsert.Location = Arraylocation?.FirstOrDefault();
            }

            var userEmail = IOCManager.Container.ResolveOptional<ILogOnService>()?.LoggedInUserEmail;
            IsEnableSelection = string.IsNullOrEmpty(upsert.SourceEntityId) || CreatedBy == null || string.Equals(CreatedBy, userEmail, StringComparison.OrdinalIgnoreCase);
            RaisePropertyChangedEvent(nameof(Location));
        }

        public void GetPreSelectedAssetIfExist()
        {
            var assetId = ContentDetails?.upsert?.AssetId;
            if (!string.IsNullOrEmpty(assetId))
            {
                SelectedAssetValue = new Result { Id = assetId, Name = ContentV3Details?.Name };
            }
        }

        /// <summary>
        /// Reads the entities of the content's tags (their assets).
        /// </summary>
        public async void GetTagsEntityListDetails()
        {
            var tags = ContentDetails?.upsert?.LayoutInfo?.TagDetails?.Select(t => t.TagName).ToArray();
            if (tags == null || tags.Length == 0)
            {
                return;
            }

            try
            {
                TagsEntityList = await dataAccessService.GetTagEntityList(tags);
            }
            catch (Exception ex)
            {
                analyticsService.TrackException(ex, "SaveContentViewModel.GetTagsEntityListDetails");
            }
        }

        /// <summary>
        /// The assets that match the search text, for the link-to-asset list.
        /// </summary>
        public async Task GetAssetSearchResult()
        {
            Isloading = true;
            try
            {
                var result = await dataAccessService.GetSearchSuggestResult(new SearchSuggestQuery { Query = SearchText, Top = 32, Filter = new List<Filter>() });
                AssetsList = Task.FromResult(result ?? new AssetList());
                SortedAssettList = Task.FromResult(new AssetList { Result = (result?.Result ?? new Result[0]).OrderBy(r => r.Name).ToArray() });
            }
            catch (Exception ex)
            {
                analyticsService.TrackException(ex, "SaveContentViewModel.GetAssetSearchResult");
            }
            finally
            {
                Isloading = false;
            }
        }

        /// <summary>
        /// Saves the content under the name given: an update when it already has a source entity,
        /// a new content otherwise.
        /// </summary>
        public async Task<bool> Save()
        {
            if (string.IsNullOrWhiteSpace(ContentName))
            {
                await DisplayErrorMessage(localizationService.Localize("ContentNameRequired"));
                return false;
            }

            if (!await internetConnectivityService.IsConnected())
            {
                await DisplayErrorMessage(localizationService.Localize("NoNetworkErrorMessage"));
                return false;
            }

            Isloading = true;
            try
            {
                var upsert = ContentDetails.upsert;
                upsert.Name = ContentName;
                upsert.AssetId = SelectedAssetValue?.Id;
                if (string.IsNullOrEmpty(upsert.SourceEntityId))
                {
                    await dataAccessService.AddContentDetails(ContentDetails);
                    Messenger.Default.Send(MessengerMessage.NewContentAdded);
                }
                else
                {
                    await dataAccessService.UpdateContentDetails(ContentDetails, true);
                    Messenger.Default.Send(MessengerMessage.ContentUpdate);
                }

                analyticsService.TrackEvent("SaveContent");
                IOCManager.Container.ResolveOptional<INativePage>()?.CloseSaveContentModalViewController();
                return true;
            }
            catch (Exception ex)
            {
                analyticsService.TrackException(ex, "SaveContentViewModel.Save");
                await DisplayErrorMessage(localizationService.Localize("UnexpectedErrorMessage"));
                return false;
            }
            finally
            {
                Isloading = false;
            }
        }
    }
}
