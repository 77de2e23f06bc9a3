/*
 * Drives a tag-picking page. The constructor resolves services from the Autofac container, makes a
 * SearchTagListViewModel the binding context and starts the tag search without awaiting it. When
 * the view model reports a new TagsSuggestList, the handler trims it and merges the already
 * selected tags into it as NEWTAG entries. It then wraps the list in a MultiSelectViewModel and
 * flips those entries' selection. Taps toggle items while fewer than 30 tags are selected, and
 * each tap rebuilds the selected-tag list, which enables or greys out the add button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JalvoFen.Forms.CustomBehavior;
using JalvoFen.IOC;
using JalvoFen.Interfaces;
using JalvoFen.Model;
using JalvoFen.Resources;
using JalvoFen.ServerSchema;
using JalvoFen.ViewModel.ListViewModel;
using JalvoFen.ViewModel.TALDATRA;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace JalvoFen.Forms.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchTags : ContentPage
    {
        TALDATRAQuickViewModel quickViewModel;
        SearchTagListViewModel searchTagListViewModel;
        IAnalytics analyticsService;
        public SearchTags(List<string> Tags,ContentType contentType,
                          string DisplayName = null, string ContentId = null,
                          bool iSNavigateFromContentDetails = false, MultiTagAlert multiTagAlert = null)
        {
            InitializeComponent();
            var internetConnectivityService = Autofac.ResolutionExtensions.Resolve<IInternetConnectivityService>(IOCManager.Container);
            analyticsService = Autofac.ResolutionExtensions.Resolve<IAnalytics>(IOCManager.Container);
            var localizationService = Autofac.ResolutionExtensions.Resolve<ILocalizationService>(IOCManager.Container);
            var dataAccessService = Autofac.ResolutionExtensions.Resolve<IDataAccessService>(IOCManager.Container);
            var contentService = Autofac.ResolutionExtensions.Resolve<IContentService>(IOCManager.Container);
            searchTagListViewModel = new SearchTagListViewModel(internetConnectivityService, analyticsService, localizationService, dataAccessService, contentService,Tags,contentType);
            // The handler is attached before any property is set and before the search starts, so
            // the first TagsSuggestList update cannot be missed.
            searchTagListViewModel.PropertyChanged += SearchTagListViewModel_PropertyChanged;
            // Empty strings are normalised to null, so the view model sees either null or a
            // non-empty value.
            searchTagListViewModel.DisplayName = string.IsNullOrEmpty(DisplayName) ? null : DisplayName;
            searchTagListViewModel.ContentId = string.IsNullOrEmpty(ContentId) ? null : ContentId;
            searchTagListViewModel.iSNavigateFromContentDetails = iSNavigateFromContentDetails;
            searchTagListViewModel.MultiTagAlert = multiTagAlert == null ? null : multiTagAlert;
            this.BindingContext = searchTagListViewModel;
            // This async void call is not awaited, so the constructor carries on at once and the
            // results arrive later through SearchTagListViewModel_PropertyChanged.
            GetDefaultTagListData();
            // Sets the initial button state from SelectedTags, treating null as an empty list.
            UpdateSelectedTags();
        }

        void SearchTagListViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "TagsSuggestList")
            {
                // The work is marshalled to the main thread because it replaces the ListView's
                // ItemsSource, and the change notification may be raised from the search
                // continuation.
                Device.BeginInvokeOnMainThread(() =>
                {
                    if (searchTagListViewModel.TagsSuggestList.value.Count > 0)
                    {
                        try
                        {
                            // The first suggestion is discarded; the Count check above guarantees
                            // RemoveAt(0) has an element to remove.
                            searchTagListViewModel.TagsSuggestList.value.RemoveAt(0);
                            // That method contains no await, so it finishes before the next line
                            // copies the list, and the NEWTAG types it sets are what the loop
                            // below reads.
                            ConfgureSearchResultsOnPreTagsSelection(searchTagListViewModel.SelectedTags);
                            // ToList hands the multi-select view model a snapshot, so later
                            // changes to TagsSuggestList do not reach it.
                            searchTagListViewModel.ListViewModel = new MultiSelectViewModel(searchTagListViewModel.TagsSuggestList.value.ToList());
                            for (int i = 0; i < searchTagListViewModel.ListViewModel.ItemMultiSource.Count; i++)
                            {
                                if (searchTagListViewModel.ListViewModel.ItemMultiSource[i].TagSuggestItem.Type == "NEWTAG")
                                {
                                    // The selection is flipped rather than set: an entry with
                                    // IsSelected false becomes true and shows checked_box.
                                    searchTagListViewModel.ListViewModel.ItemMultiSource[i].IsSelected = !searchTagListViewModel.ListViewModel.ItemMultiSource[i].IsSelected;
                                    searchTagListViewModel.ListViewModel.ItemMultiSource[i].ItemBackground = Color.Transparent;
                                    searchTagListViewModel.ListViewModel.ItemMultiSource[i].IconName = searchTagListViewModel.ListViewModel.ItemMultiSource[i].IsSelected ? "checked_box" : "unchecked_box";
                                }
                            }
                            // ItemsSource is assigned directly so the ListView shows the new items
                            // without relying on a binding.
                            TagsListView.ItemsSource = searchTagListViewModel.ListViewModel.ItemMultiSource;
                        }
                        catch (Exception ex)
                        {
                            analyticsService.TrackException(ex, "SearchTagListViewModel.SearchTagListViewModel_PropertyChanged: Unable to get property update from tag list.");
                        }
                    }
                });
            }
        }

        void UpdateSelectedTags()
        {
            // When SelectedTags is not null, this is the same list object, not a copy, and checked
            // items are appended to it. A caller must reset SelectedTags first, or values already
            // present would be added again.
            var _selectedTags = new List<string>();
            if (searchTagListViewModel.SelectedTags != null)
                _selectedTags = searchTagListViewModel.SelectedTags;
            if (searchTagListViewModel.ListViewModel != null)
            {
                foreach (var item in searchTagListViewModel.ListViewModel.ItemMultiSource)
                {
                    if (item.IsSelected)
                        _selectedTags.Add(item.TagSuggestItem.Value.ToString());
                }
            }
            searchTagListViewModel.SelectedTags = _selectedTags;
            // Example: with two checked items the list holds two values, so the button turns black
            // and is enabled; with none it is light grey and disabled.
            if (_selectedTags.Count > 0)
            {
                EnableDisableAddTagsButton(true);
            }
            else
            {
                EnableDisableAddTagsButton(false);
            }
        }

        void EnableDisableAddTagsButton(bool IsAddTagEnabled)
        {
            if (IsAddTagEnabled)
            {
                // These are System.Drawing colours, not Xamarin.Forms colours, assigned to the
                // view model's AddTagTextColor.
                searchTagListViewModel.AddTagTextColor = System.Drawing.Color.Black;
                searchTagListViewModel.IsAddTagButtonEnable = true;
            }
            else
            {
                searchTagListViewModel.AddTagTextColor = System.Drawing.Color.LightGray;
                searchTagListViewModel.IsAddTagButtonEnable = false;
            }
        }

        /// <summary>
        /// Confgures the search results on pre tags selection.
        /// </summary>
        async void ConfgureSearchResultsOnPreTagsSelection(List<string> preSelTags)
        {
            // A null or empty list leaves the suggestions untouched. Each tag that matches a
            // suggestion relabels every match as NEWTAG. Any other tag is appended as a new NEWTAG
            // entry with FieldName "fqn", so it appears in the list even if the search did not
            // return it.
            if(preSelTags!=null)
            {
                if(preSelTags.Count > 0)
                {
                    for (int i = 0; i < preSelTags.Count; i++)
                    {
                        var _tag = preSelTags[i].ToString();
                        if(IsTagPresentInMasterList (_tag, searchTagListViewModel.TagsSuggestList.value))
                        {
                            foreach (var item in searchTagListViewModel.TagsSuggestList.value)
                            {
                                if(item.Value == _tag)
                                {
                                    item.Type = "NEWTAG";
                                }
                            }
                        }
                        else
                        {
                            var _singleTagValue = new TagSuggest();
                            _singleTagValue.Value = _tag;
                            _singleTagValue.Type = "NEWTAG";
                            _singleTagValue.FieldName = "fqn";
                            searchTagListViewModel.TagsSuggestList.value.Add(_singleTagValue);
                        }
                    }
                }
            }
        }

        bool IsTagPresentInMasterList(string tagName,IList<TagSuggest> tagSuggests)
        {
            // A linear scan using string ==, which is an exact, case-sensitive comparison; an
            // empty list yields false.
            bool isMatch = false;
            foreach (var item in tagSuggests)
            {
                if(tagName == item.Value)
                {
                    isMatch = true;
                    break;
                }
            }
            return isMatch;
        }

        public async void GetDefaultTagListData()
        {
            await searchTagListViewModel.GetTagSearchResult();
        }

        void TagsListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            // The tapped item is cast to the multi-select item type so it can be matched against
            // ItemMultiSource.
            var item = (ItemsMultiSelectVm)e.Item;
            try
            {
                // Toggling is allowed only while fewer than 30 tags are selected; otherwise a
                // toast is shown and no item changes.
                if (searchTagListViewModel.SelectedTags.Count < 30)
                {
                    if (searchTagListViewModel.ListViewModel.ItemMultiSource.Count > 0)
                    {
                        for (int i = 0; i < searchTagListViewModel.ListViewModel.ItemMultiSource.Count; i++)
                        {
                            // The match is by reference, so only the exact instance that was
                            // tapped is toggled.
                            if (searchTagListViewModel.ListViewModel.ItemMultiSource[i] == item)
                            {
                                searchTagListViewModel.ListViewModel.ItemMultiSource[i].IsSelected = !searchTagListViewModel.ListViewModel.ItemMultiSource[i].IsSelected;
                                searchTagListViewModel.ListViewModel.ItemMultiSource[i].ItemBackground = Color.Transparent;
                                searchTagListViewModel.ListViewModel.ItemMultiSource[i].IconName = searchTagListViewModel.ListViewModel.ItemMultiSource[i].IsSelected ? "checked_box" : "unchecked_box";
                            }
                        }
                    }
                    TagsListView.ItemsSource = searchTagListViewModel.ListViewModel.ItemMultiSource;
                }
                else
                {
                    Device.BeginInvokeOnMainThread(() =>
                     {
                         (searchTagListViewModel).ShowToastMessage();
                     });
                }
                // SelectedTags is cleared before UpdateSelectedTags rebuilds it from the checked
                // items, which keeps values from being counted twice.
                searchTagListViewModel.SelectedTags = new List<string>();
                UpdateSelectedTags();
            }
            catch (Exception ex)
            {
                // Any exception is reported to analytics, leaving the list as it was.
                analyticsService.TrackException(ex, "SearchTagListViewModel.TagsListView_ItemTapped: Unable to tap tag from the list.");
            }
        }
    }
}
