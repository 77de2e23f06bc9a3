using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Autofac;
using GalaSoft.MvvmLight.Command;
using JalvoFen.Interfaces;
using JalvoFen.IOC;
using JalvoFen.Model;
using JalvoFen.ServerSchema;
using JalvoFen.ViewModel.ListViewModel;

namespace JalvoFen.ViewModel.TALDATRA
{
    /// <summary>
    /// The tag search page: searches tags on the server and hands the ticked ones on, to open them
    /// as content (or to add them to the open content) or to build a multi-tag alert.
    /// </summary>
    public class SearchTagListViewModel : BaseViewModel
    {
        private readonly IInternetConnectivityService internetConnectivityService;
        private readonly IAnalytics analyticsService;
        private readonly ILocalizationService localizationService;
        private readonly IDataAccessService dataAccessService;
        private readonly IContentService contentService;
        private readonly ContentType contentType;
        private TagSuggestList tagsSuggestList = new TagSuggestList();
        private MultiSelectViewModel listViewModel;
        private bool isloading;
        private bool isAddTagButtonEnable;
        private System.Drawing.Color addTagTextColor = System.Drawing.Color.LightGray;
        private int searches;

        public SearchTagListViewModel(IInternetConnectivityService internetConnectivityService, IAnalytics analyticsService, ILocalizationService localizationService,
            IDataAccessService dataAccessService, IContentService contentService, List<string> tags, ContentType contentType)
        {
            this.internetConnectivityService = internetConnectivityService;
            this.analyticsService = analyticsService;
            this.localizationService = localizationService;
            this.dataAccessService = dataAccessService;
            this.contentService = contentService;
            this.contentType = contentType;
            SelectedTags = tags ?? new List<string>();
            PerformTagSearch = new RelayCommand<string>(async query => await GetTagSearchResult(query));
            AddTagsCommand = new RelayCommand(async () => await AddTags());
            ClosePageCommand = new RelayCommand(() => IOCManager.Container.ResolveOptional<INativePage>()?.DismissModalViewController());
            DismissPageCommand = ClosePageCommand;
        }

        public string DisplayName { get; set; }

        public string ContentId { get; set; }

        public bool iSNavigateFromContentDetails { get; set; }

        public MultiTagAlert MultiTagAlert { get; set; }

        public List<string> SelectedTags { get; set; }

        public string SearchText { get; set; } = string.Empty;

        public string SearchTagPlaceholder => localizationService.Localize("SearchTags");

        public ICommand PerformTagSearch { get; private set; }

        public ICommand AddTagsCommand { get; private set; }

        public ICommand ClosePageCommand { get; private set; }

        public ICommand DismissPageCommand { get; private set; }

        public TagSuggestList TagsSuggestList
        {
            get => tagsSuggestList;
            set { tagsSuggestList = value; RaisePropertyChangedEvent(nameof(TagsSuggestList)); }
        }

        public MultiSelectViewModel ListViewModel
        {
            get => listViewModel;
            set { listViewModel = value; RaisePropertyChangedEvent(nameof(ListViewModel)); }
        }

        public bool Isloading
        {
            get => isloading;
            set { isloading = value; RaisePropertyChangedEvent(nameof(Isloading)); }
        }

        public bool IsAddTagButtonEnable
        {
            get => isAddTagButtonEnable;
            set { isAddTagButtonEnable = value; RaisePropertyChangedEvent(nameof(IsAddTagButtonEnable)); }
        }

        public System.Drawing.Color AddTagTextColor
        {
            get => addTagTextColor;
            set { addTagTextColor = value; RaisePropertyChangedEvent(nameof(AddTagTextColor)); }
        }

        /// <summary>
        /// Searches the last search text again.
        /// </summary>
        public Task GetTagSearchResult()
        {
            return GetTagSearchResult(SearchText);
        }

        /// <summary>
        /// Asks the server for the tags that match the text (best ranked first); the list then
        /// offers them for ticking. Only the latest search's result is shown (typing then pressing
        /// search asks twice; the page trims each list it is told of once).
        /// </summary>
        public async Task GetTagSearchResult(string query)
        {
            SearchText = query ?? string.Empty;
            var search = ++searches;
            if (!await internetConnectivityService.IsConnected())
            {
                await DisplayErrorMessage(localizationService.Localize("NoNetworkErrorMessage"));
                return;
            }

            Isloading = true;
            try
            {
                analyticsService.TrackEvent("SearchTags");
                var result = await dataAccessService.GetTagListResult("Tag", SearchText);
                if (search != searches)
                {
                    return;
                }

                TagsSuggestList = result ?? new TagSuggestList();
                ListViewModel = new MultiSelectViewModel(TagsSuggestList.value.ToList());
                foreach (var item in ListViewModel.ItemMultiSource.Where(i => SelectedTags.Contains(i.TagSuggestItem.Value)))
                {
                    item.IsSelected = true;
                    item.IconName = "checked_box";
                }
            }
            catch (Exception ex)
            {
                analyticsService.TrackException(ex, "SearchTagListViewModel.GetTagSearchResult");
                await DisplayErrorMessage(localizationService.Localize("UnexpectedErrorMessage"));
            }
            finally
            {
                Isloading = false;
            }
        }

        public void ShowToastMessage()
        {
            IOCManager.Container.ResolveOptional<IToastService>()?.ShowTost(localizationService.Localize("MaximumTagsSelected"));
        }

        /// <summary>
        /// Hands the ticked tags on: to a multi-tag alert, to the open content, or opens them as
        /// new tag content.
        /// </summary>
        public async Task AddTags()
        {
            if (!SelectedTags.Any())
            {
                return;
            }

            var tags = new Collection<string>(SelectedTags.ToList());
            var nativePage = IOCManager.Container.ResolveOptional<INativePage>();
            if (contentType == ContentType.Alert)
            {
                nativePage?.DismissModalViewController();
                nativePage?.XamarinFormAddMultiTagAlertPageNavigation(ContentType.Alert, tags.ToList(), MultiTagAlert ?? new MultiTagAlert());
            }
            else if (iSNavigateFromContentDetails && ContentId != null)
            {
                nativePage?.DismissModalViewController();
                await contentService.OpenContent(ContentId, tags, contentType, DisplayName);
            }
            else
            {
                nativePage?.DismissModalViewController();
                await contentService.OpenContent(tags, contentType, DisplayName);
            }
        }
    }
}
