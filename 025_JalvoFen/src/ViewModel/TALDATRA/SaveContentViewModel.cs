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
    /// The save content page: the content's name, linked asset and sharing, then a new content
    /// (AddContentDetails) or an update of the existing one (UpdateContentDetails).
    /// </summary>
    public class SaveContentViewModel : BaseViewModel
    {
        private readonly IInternetConnectivityService internetConnectivityService;
        private readonly IAnalytics analyticsService;
        private readonly ILocalizationService localizationService;
        private readonly IDataAccessService dataAccessService;
        private readonly IContentService contentService;
        private string contenTtitle;
        private string visibleto1;
        private bool userTapped = true;
        private bool isloading;
        private Result selectedAssetValue;
        private AssetList assetsList = new AssetList();
        private AssetList sortedAssettList = new AssetList();

        public SaveContentViewModel(IInternetConnectivityService internetConnectivityService, IAnalytics analyticsService, ILocalizationService localizationService,
            IDataAccessService dataAccessService, IContentService contentService)
        {
            this.internetConnectivityService = internetConnectivityService;
            this.analyticsService = analyticsService;
            this.localizationService = localizationService;
            this.dataAccessService = dataAccessService;
            this.contentService = contentService;
            SavePageCommand = new RelayCommand(async () => await Save());
            ClosePageCommand = new RelayCommand(() => IOCManager.Container.ResolveOptional<INativePage>()?.DismissSaveContentModalViewController());
            PerformAssetSearch = new RelayCommand<string>(async text =>
            {
                SearchText = text ?? string.Empty;
                await GetAssetSearchResult();
            });
            ArrayShared = new List<string> { localizationService.Localize("VisibleOnlyToMe"), localizationService.Localize("VisibleToMyTeam") };
            visibleto1 = ArrayShared[0];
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

        public ICommand SavePageCommand { get; private set; }

        public ICommand ClosePageCommand { get; private set; }

        public ICommand PerformAssetSearch { get; private set; }

        public string SearchText { get; set; } = string.Empty;

        public string SaveContent => localizationService.Localize("SaveContent");

        public string SaveContentButton => localizationService.Localize("SaveContentButton");

        public string ContentName => localizationService.Localize("ContentName");

        public string ContentLinkAsset => localizationService.Localize("ContentLinkAsset");

        public string LinkToAssetDesc => localizationService.Localize("LinkToAssetDesc");

        public string LinkToAssetPlaceholder => localizationService.Localize("LinkToAssetPlaceholder");

        public string ContentVisibleto => localizationService.Localize("ContentVisibleto");

        public string ContentSharing => localizationService.Localize("ContentSharing");

        /// <summary>
        /// The name the content is saved under.
        /// </summary>
        public string ContenTtitle
        {
            get => contenTtitle;
            set { contenTtitle = value; RaisePropertyChangedEvent(nameof(ContenTtitle)); }
        }

        /// <summary>
        /// Who may see the content: only me, or my team (ShareType).
        /// </summary>
        public List<string> ArrayShared { get; private set; }

        public string Visibleto1
        {
            get => visibleto1;
            set { visibleto1 = value; RaisePropertyChangedEvent(nameof(Visibleto1)); }
        }

        /// <summary>
        /// False while a save the user tapped runs, so it is not sent twice.
        /// </summary>
        public bool UserTapped
        {
            get => userTapped;
            set { userTapped = value; RaisePropertyChangedEvent(nameof(UserTapped)); }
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

        public AssetList AssetsList
        {
            get => assetsList;
            set { assetsList = value; RaisePropertyChangedEvent(nameof(AssetsList)); }
        }

        public AssetList SortedAssettList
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

            ContenTtitle = upsert.Name;
            Visibleto1 = upsert.SharedMode == (int)ShareType.MyTeam ? ArrayShared[1] : ArrayShared[0];
            if (string.IsNullOrEmpty(upsert.Location))
            {
                upsert.Location = Arraylocation?.FirstOrDefault();
            }

            var userEmail = IOCManager.Container.ResolveOptional<ILogOnService>()?.LoggedInUserEmail;
            IsEnableSelection = string.IsNullOrEmpty(upsert.SourceEntityId) || CreatedBy == null || string.Equals(CreatedBy, userEmail, StringComparison.OrdinalIgnoreCase);
            RaisePropertyChangedEvent(nameof(Location));
        }

        /// <summary>
        /// Shows the asset the content is linked to, by its name in the asset list.
        /// </summary>
        public async void GetPreSelectedAssetIfExist()
        {
            var assetId = ContentDetails?.upsert?.AssetId;
            if (string.IsNullOrEmpty(assetId))
            {
                return;
            }

            try
            {
                var asset = (await dataAccessService.GetAllAssets())?.Values.FirstOrDefault(a => a.Id == assetId);
                SelectedAssetValue = new Result { Id = assetId, Name = asset?.Name };
            }
            catch (Exception ex)
            {
                analyticsService.TrackException(ex, "SaveContentViewModel.GetPreSelectedAssetIfExist");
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
                AssetsList = result ?? new AssetList();
                SortedAssettList = new AssetList { Result = (result?.Result ?? new Result[0]).OrderBy(r => r.Name).ToArray() };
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
            if (string.IsNullOrWhiteSpace(ContenTtitle))
            {
                await DisplayErrorMessage(localizationService.Localize("ContentTitleErrorMessage"));
                return false;
            }

            if (!await internetConnectivityService.IsConnected())
            {
                await DisplayErrorMessage(localizationService.Localize("NoNetworkErrorMessage"));
                return false;
            }

            Isloading = true;
            UserTapped = false;
            try
            {
                var upsert = ContentDetails.upsert;
                upsert.Name = ContenTtitle;
                upsert.AssetId = SelectedAssetValue?.Id;
                upsert.SharedMode = (int)(Visibleto1 == ArrayShared[1] ? ShareType.MyTeam : ShareType.OnlyMe);
                if (string.IsNullOrEmpty(upsert.SourceEntityId))
                {
                    // The screen it was saved from becomes the new content (ContentRefershForAddEvent).
                    var currentContent = IOCManager.Container.Resolve<ICurrentlySelectedService>().TALDATRADataService.CurrentContentDetails;
                    currentContent.ContentId = await dataAccessService.AddContentDetails(ContentDetails);
                    currentContent.Title = upsert.Name;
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
                UserTapped = true;
            }
        }
    }
}
