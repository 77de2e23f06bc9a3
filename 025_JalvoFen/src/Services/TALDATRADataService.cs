/*
 * Loads and refreshes the data for one selected piece of content (a chart report, a multi-tag
 * alert, a custom tag set or an asset list) and keeps it in CurrentContentDetails. The public
 * entry points build or adjust the content details. RefreshContent and both UpdateTimeFrame
 * overloads then run RefreshContentData, which awaits the tag values and then starts comment and
 * event loading on unawaited background tasks. Progress and results are broadcast through the
 * default Messenger rather than returned. Any data state other than online is recorded on the
 * details through SetCurrentContentOffline. TALDATRASelectionService must be assigned before
 * content is configured, because the selection is cleared and rebuilt during loading.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Views;
using JalvoFen.Interfaces;
using JalvoFen.Model;
using JalvoFen.ServerSchema;
using JalvoFen.Interfaces.TALDATRA;
using JalvoFen.IOC;

namespace JalvoFen.Services
{
    /// <summary>
    /// Implements IWWODataService. Tags are colored from the 30-entry tagColors palette by their
    /// position in the content, which is why the tag-building paths limit coloring to 30 tags.
    /// ColorIndex is found by searching the palette for the assigned color, so palette entries must
    /// stay distinct for the index to match the position.
    /// </summary>
    public class TALDATRADataService : IWWODataService
    {
        // String array to be used for the color of tags on charts and monitors.
        public string[] tagColors =
        {
            "#03A9F4", "#AD1457", "#F57F17", "#8BC34A", "#0277BD", "#FFC107", "#E91E63", "#607D8B", "#283593", "#FF5722",
            "#00BCD4", "#673AB7", "#F44336", "#795548", "#2196F3", "#CDDC39", "#9C27B0", "#009688", "#3F51B5", "#37474F",
            "#558B2F", "#D84315", "#00838F", "#4527A0", "#C62828", "#4E342E", "#1565C0", "#00695C", "#6A1B9A", "#9E9D24"
        };

        /// <summary>
        /// Shared state for the loaded content. ConfigureCustomContent, RefreshAssetsTagData and
        /// the chart branch of RefreshContent replace it outright, and the refresh steps change it
        /// in place. Most methods use it without a null check, so one of those builders must run
        /// first.
        /// </summary>
        public TALDATRAContentDetails CurrentContentDetails { get; set; }

        /// <summary>
        /// Assigned from outside rather than through the constructor. It must be set before
        /// ConfigureCustomContent or AssignContentDetails run, because both clear and rebuild the
        /// tag selection through it.
        /// </summary>
        public IWWOSelectionService TALDATRASelectionService { get; set; }

        private IDataAccessService dataAccessService;
        private ICurrentlySelectedService currentlySelectedService;
        private IAnalytics analyticsService;
        /// <summary>
        /// Both are optional constructor arguments. Every error dialog takes its text from
        /// localizationService, and each analog tag built here receives numberFormatterService.
        /// </summary>
        private ILocalizationService localizationService;
        private INumberFormatterService numberFormatterService;

        /// <summary>
        /// Set true by RefreshContent and both UpdateTimeFrame overloads, and reset in the finally
        /// block of RefreshContentData. It therefore covers the fetch of tag values but not the
        /// background comment and event loads, which finish later.
        /// </summary>
        public bool IsRefreshing { get; private set; }

        /// <summary>
        /// Read from the DataHubEnable user preference on each default-display refresh when that
        /// key exists. While it is true, comment and event retrieval is skipped.
        /// </summary>
        public bool IsDataHubEnabled { get; set; }


        public TALDATRADataService(IDataAccessService dataAccessService, ICurrentlySelectedService currentlySelectedService, ILocalizationService localizationService = null, INumberFormatterService numberFormatterService = null)
        {
            this.dataAccessService = dataAccessService;
            this.currentlySelectedService = currentlySelectedService;
            // The analytics service is resolved from the container here instead of being passed
            // in, so the container must be built before this service is created.
            analyticsService = IOCManager.Container.Resolve<IAnalytics>();
            this.localizationService = localizationService;
            this.numberFormatterService = numberFormatterService;
        }

        /// <summary>
        /// Chooses how the content details are built for the selected report and then runs the
        /// shared refresh. Exceptions are only tracked: no dialog is shown and the content is not
        /// marked offline, unlike failures inside RefreshContentData.
        /// </summary>
        public async Task RefreshContent(bool useCache)
        {
            try
            {
                IsRefreshing = true;
                // Non-chart content is rebuilt from scratch on every call, including its tag list,
                // time frame and selection.
                if (currentlySelectedService.Report.Type != ContentType.Chart)
                {

                    await ConfigureCustomContent();
                }
                else if (((ContentType)currentlySelectedService.Report.ContentType == ContentType.Default) ||
                     CurrentContentDetails == null)
                {
                    // A chart keeps its existing details, and with them the user's chosen time
                    // frame, unless its content type is Default or nothing is loaded yet. Fresh
                    // details start with TimeFrame NotSet so that AssignContentDetails later
                    // adopts the report's own time frame.
                    CurrentContentDetails = new TALDATRAContentDetails()
                    {
                        ContentId = currentlySelectedService.Report.ReportId,
                        SourceEntityId = currentlySelectedService.Report.SourceEntityId,
                        TimeFrame = TimeframeType.NotSet
                    };

                }

                // useCache only reaches the chart data request in RefreshTagData; the non-chart
                // fetch there does not take it.
                await RefreshContentData(useCache);
            }
            catch (Exception e)
            {
                analyticsService.TrackException(e, "TALDATRADataService:RefreshContent");
            }
        }


        public async Task UpdateTimeFrame(TimeframeType timeFrame)
        {
            IsRefreshing = true;
            // NotSet on non-chart content returns to the time frame configured on the report. Any
            // other value is applied to the existing details without explicit bounds. The data is
            // then fetched again with the cache allowed.
            if (timeFrame == TimeframeType.NotSet && currentlySelectedService.Report.Type != ContentType.Chart)
            {
                UpdateCustomReportTimeFrame();
            }
            else
            {
                CurrentContentDetails.UpdateContentTimeFrame(timeFrame, null, null);
            }

            await RefreshContentData();
        }

        /// <summary>
        /// Applies an explicit custom window, for example 08:00 to 12:00, and fetches the data
        /// again. CurrentContentDetails must already exist.
        /// </summary>
        public async Task UpdateTimeFrame(DateTime startTime, DateTime endTime)
        {
            IsRefreshing = true;
            CurrentContentDetails.UpdateContentTimeFrame(TimeframeType.Custom, startTime, endTime);
            await RefreshContentData();
        }

        /// <summary>
        /// Comment loading runs on a separately started task that is not awaited, so the returned
        /// task completes at once. Listeners learn the outcome from CommentsRefreshed, which is
        /// preceded by CommentsRetrieveError if anything threw. Nothing runs when every tag is an
        /// expression tag or the data hub is enabled.
        /// </summary>
        public async Task RefreshChartComments()
        {
            if (!IsExpressionTagsContent() && !IsDataHubEnabled)
            {
                Task.Factory.StartNew(async () =>
                {
                    try
                    {
                        // Only the FQNs of analog tags are requested, over the current StartTime
                        // and EndTime, which must both have values.
                        var analogTags = CurrentContentDetails.Tags.Where(t => t is TALDATRAAnalogTag).Select(t => t.Fqn)
                            .ToList();
                        if (analogTags.Any())
                        {
                            var commentsStatus = await
                                dataAccessService.RetrieveChartComments(analogTags, CurrentContentDetails.StartTime.Value,
                                    CurrentContentDetails.EndTime.Value);

                            // Cached data marks the content as not online but is still applied
                            // below. Any other state leaves the existing comments untouched.
                            if (commentsStatus.DataAccessState != DataAccessState.LoadedOnlineData)
                            {
                                SetCurrentContentOffline(commentsStatus.DataAccessState);
                            }

                            if (commentsStatus.DataAccessState == DataAccessState.LoadedOnlineData ||
                                commentsStatus.DataAccessState == DataAccessState.LoadedCachedData)
                            {
                                foreach (var tag in CurrentContentDetails.Tags)
                                {
                                    // Each tag's comments are cleared first, so a tag with no
                                    // entry in the response ends up with an empty list instead of
                                    // stale comments.
                                    tag.Comments.Clear();
                                    var comments = commentsStatus.Data.TagComments.FirstOrDefault(d => d.FQN == tag.Fqn);
                                    if (comments != null)
                                    {
                                        tag.Comments = comments.CommentSeries;
                                        
                                        // Stamps each comment with its tag's display name and FQN
                                        // so it can be shown and traced without looking up the
                                        // tag.
                                        foreach (var comment in tag.Comments)
                                        {
                                            comment.TagDisplayName = tag.DisplayName;
                                            comment.FQN = tag.Fqn;

                                        }
                                    }
                                }

                                // The server reports that it capped the number of comments. The
                                // user gets an error dialog and an analytics event, and the capped
                                // comments stay applied.
                                if (commentsStatus.Data.HasReachedMax)
                                {
                                    analyticsService.TrackEvent("TooManyComments");
                                    await IOCManager.Container.Resolve<IDialogService>()
                                        .ShowError(localizationService.Localize("MessageReachedMaximumComments"), localizationService.Localize("ApplicationName"), localizationService.Localize("ButtonTextOk"), null);
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Any failure, including a StartTime or EndTime without a value, is
                        // reported as a retrieval error. The finally block still sends
                        // CommentsRefreshed.
                        Messenger.Default.Send(MessengerMessage.CommentsRetrieveError);
                    }
                    finally
                    {
                        Messenger.Default.Send(MessengerMessage.CommentsRefreshed);
                    }
                });
            }
        }

        /// <summary>
        /// Returns true when every tag is an analog expression tag, by comparing the total tag
        /// count with the number of analog tags whose IsExpression is true. Example: three tags of
        /// which two are expression tags gives 3 against 2, so false. With no tags both counts are
        /// zero, so empty content counts as expression-only and comments and events are skipped.
        /// </summary>
        private bool IsExpressionTagsContent()
        {
            var tagCount = CurrentContentDetails.Tags.Count;
            var expTagCount = new List<TALDATRATag>();
            foreach (var tag in CurrentContentDetails.Tags)
            {
                if (tag is TALDATRAAnalogTag analogTag)
                {
                    if (analogTag.IsExpression == true)
                    {
                        expTagCount.Add(analogTag);
                    }
                }
            }

            return tagCount == expTagCount.Count;
        }

        /// <summary>
        /// Rebuilds the details for non-chart content from one of three identities, checked in
        /// order: a multi-tag alert id, a report id, or else the first custom tag FQN. It then
        /// applies the report's time frame and clears the selection. When the metadata came back
        /// online, it adds up to 30 colored tags and selects the first six.
        /// </summary>
        private async Task ConfigureCustomContent()
        {
            var dataAccessState = DataAccessState.LoadedOnlineData;
            Collection<TALDATRATagInformation> tagInformation = new Collection<TALDATRATagInformation>();

            if (!String.IsNullOrEmpty(currentlySelectedService.Report.MultiTagAlertId))
            {
                CurrentContentDetails = new TALDATRAContentDetails()
                {
                    ContentId = currentlySelectedService.Report.MultiTagAlertId,
                    Title = currentlySelectedService.Report.Name1,
                    DefaultDisplay = DisplayType.CompositeChart
                };
                // Alert content takes its tag list from the alert's metadata rather than from
                // CustomTagFQNs.
                var getTagMetadataStatus = await dataAccessService.GetTagMetadata(currentlySelectedService.Report.MultiTagAlertId);
                dataAccessState = getTagMetadataStatus.DataAccessState;
                tagInformation = getTagMetadataStatus.Data?.Tags ?? new Collection<TALDATRATagInformation>();
            }
            else if (!String.IsNullOrEmpty(currentlySelectedService.Report.ReportId))
            {
                CurrentContentDetails = new TALDATRAContentDetails()
                {
                    ContentId = currentlySelectedService.Report.ReportId,
                    Title = currentlySelectedService.Report.Name1,
                    DefaultDisplay = DisplayType.CompositeChart
                };
                // Expression tags and their values are loaded before the metadata of the custom
                // FQNs, so they come first in the tag list. This call uses the details' ContentId
                // as the source entity and passes false for the cache flag.
                await GetExpTagsData(false);

                var contentTagListResponse = await dataAccessService.GetTagMetadata(currentlySelectedService.Report.CustomTagFQNs.ToArray());
                dataAccessState = contentTagListResponse.DataAccessState;
                tagInformation = contentTagListResponse.Data?.Tags ?? new Collection<TALDATRATagInformation>();
            }
            else
            {
                // With neither id set, CustomTagFQNs must hold at least one FQN, and the first one
                // names the content. An empty list throws out to RefreshContent's handler.
                CurrentContentDetails = new TALDATRAContentDetails()
                {
                    ContentId = currentlySelectedService.Report.CustomTagFQNs[0],
                    Title = currentlySelectedService.Report.CustomTagFQNs[0],
                    DefaultDisplay = DisplayType.CompositeChart
                };
                var contentTagListResponse =
                    await dataAccessService.GetTagMetadata(currentlySelectedService.Report.CustomTagFQNs.ToArray());
                dataAccessState = contentTagListResponse.DataAccessState;
                tagInformation = contentTagListResponse.Data?.Tags ?? new Collection<TALDATRATagInformation>();
            }

            // The time frame is set before any tag is added, so later data requests use the
            // report's configured window.
            UpdateCustomReportTimeFrame();

            TALDATRASelectionService.ClearSelection();
            // Cached or failed metadata adds no tags here; only the state is recorded. Expression
            // tags added earlier stay in the list.
            if (dataAccessState != DataAccessState.LoadedOnlineData)
            {
                SetCurrentContentOffline(dataAccessState);
            }
            else
            {
                int i = 0;
                 if (tagInformation.Count > 0)
                {
                    // Take(30) keeps the position-based color lookup inside the 30-entry palette.
                    foreach (var tag in tagInformation.Take(30))
                    {
                        // A single tag gets a fixed color literal for alert content and the first
                        // palette color otherwise, and its ColorIndex is left unset. With several
                        // tags, the tag at position n gets palette entry n and ColorIndex n as
                        // text; for example, position 2 gets the third color and ColorIndex "2".
                        if (tagInformation.Count == 1)
                        {
                            if (currentlySelectedService.Report.Type == ContentType.Alert)
                            {
                                tag.Color = "#FF0000";
                            }
                            else
                            {
                                tag.Color = tagColors[0];
                            }
                        }
                        else
                        {
                            tag.Color = tagColors[tagInformation.IndexOf(tag)];
                            tag.ColorIndex = Array.FindIndex(tagColors, x => x.Contains(tag.Color)).ToString();
                        }

                        // String and discrete tags become state tags, and every other type becomes
                        // an analog tag that formats its values.
                        if (tag.TagType == TagType.String || tag.TagType == TagType.Discrete)
                        {
                            CurrentContentDetails.Tags.Add(new TALDATRAStringTag(tag));
                        }
                        else
                        {
                            CurrentContentDetails.Tags.Add(new TALDATRAAnalogTag(tag, numberFormatterService));
                        }
                    }
                }

                // i is incremented before each selection, so the values 0 through 5 pass and at
                // most six tags are selected, in list order.
                foreach (var tag in CurrentContentDetails.Tags)
                {
                    if (i <= 5)
                    {
                        i++;
                        TALDATRASelectionService.SelectTag(tag.Fqn);
                    }
                }
            }
        }

        /// <summary>
        /// A Custom report time frame parses ContentStartTime and ContentEndTime with the current
        /// culture, stores them as the configured bounds and applies them. Any other report time
        /// frame falls back to LastHour. A string that fails to parse throws to the caller.
        /// </summary>
        private void UpdateCustomReportTimeFrame()
        {
            if (currentlySelectedService.Report.ContentTimeFrameType == TimeframeType.Custom)
            {
                CurrentContentDetails.ContentConfigurationStartTime =
                    DateTime.Parse(currentlySelectedService.Report.ContentStartTime);
                CurrentContentDetails.ContentConfigurationEndTime =
                    DateTime.Parse(currentlySelectedService.Report.ContentEndTime);
                CurrentContentDetails.UpdateContentTimeFrame(TimeframeType.Custom,
                    CurrentContentDetails.ContentConfigurationStartTime,
                    CurrentContentDetails.ContentConfigurationEndTime);
            }
            else
            {
                CurrentContentDetails.UpdateContentTimeFrame(TimeframeType.LastHour, null, null);
            }
        }

        /// <summary>
        /// Works like RefreshChartComments but for events and alarms. It uses the same skip
        /// conditions, the same unawaited background task and the same state handling.
        /// EventsRefreshed is sent at the end every time, preceded by EventsRetrieveError when
        /// something threw.
        /// </summary>
        private async Task RefreshChartEvents()
        {
            if (!IsExpressionTagsContent() && !IsDataHubEnabled)
            {
                Task.Factory.StartNew(async () =>
                {
                    try
                    {
                        var analogTags = CurrentContentDetails.Tags.Where(t => t is TALDATRAAnalogTag).Select(t => t.Fqn)
                            .ToList();
                        if (analogTags.Any())
                        {
                            var eventsStatus =
                                await dataAccessService.RetrieveChartEvents(analogTags,
                                    CurrentContentDetails.StartTime.Value,
                                    CurrentContentDetails.EndTime.Value);

                            if (eventsStatus.DataAccessState != DataAccessState.LoadedOnlineData)
                            {
                                SetCurrentContentOffline(eventsStatus.DataAccessState);
                            }

                            if (eventsStatus.DataAccessState == DataAccessState.LoadedOnlineData ||
                                eventsStatus.DataAccessState == DataAccessState.LoadedCachedData)
                            {
                                foreach (var tag in CurrentContentDetails.Tags)
                                {
                                    // Events, alarms and the too-many flag are reset on every tag,
                                    // so a tag missing from the response shows none.
                                    tag.Events.Clear();
                                    tag.Alarms.Clear();
                                    tag.HasTooManyEvents = false;
                                    var events =
                                        eventsStatus.Data.TagEvents.FirstOrDefault(d => d.FQN == tag.Fqn);
                                    if (events != null)
                                    {
                                        foreach (Event e in events.EventSeries)
                                        {
                                            e.TagDisplayName = tag.DisplayName;
                                        }
                                        // The flag compares the series length with the server's
                                        // per-tag maximum. For example, 501 events with a maximum
                                        // of 500 sets it, while exactly 500 does not.
                                        tag.HasTooManyEvents = events.EventSeries.Count >
                                                               eventsStatus.Data.MaxNumberOfEventsPerTag;
                                        // Alarms are built from the full series. Alarm-set events,
                                        // alarm-clear events and events of type zero are then left
                                        // out of the plain events list.
                                        tag.Alarms = Alarm.BuildAlarmsFromEvents(events.EventSeries);
                                        tag.Events = events.EventSeries
                                            .Where(e => e.Type != EventType.AlarmSet && e.Type != EventType.AlarmClear && e.Type != 0).ToList();
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        Messenger.Default.Send(MessengerMessage.EventsRetrieveError);
                    }
                    finally
                    {
                        Messenger.Default.Send(MessengerMessage.EventsRefreshed);
                    }
                });
            }
        }

        /// <summary>
        /// Records the refresh time only when the whole refresh stayed online. The key is the
        /// prefix followed by the content id, so id 42 gives ContentLastUpdated42. The time is
        /// written in the current culture's format.
        /// </summary>
        private void UpdateContentLastUpdate()
        {
            if (CurrentContentDetails.ContentDataState == DataAccessState.LoadedOnlineData)
            {
                IOCManager.Container.Resolve<IUserPreferencesService>().SaveUserPreference("ContentLastUpdated" + CurrentContentDetails.ContentId, DateTime.Now.ToString());
            }
        }

        /// <summary>
        /// Runs the refresh sequence shared by the public entry points. The state is reset to
        /// online first, so any step that calls SetCurrentContentOffline downgrades it and
        /// UpdateContentLastUpdate then skips saving. Tag values are awaited before
        /// DefaultDisplayDataReady is sent, while comment and event loading is only started.
        /// </summary>
        private async Task RefreshContentData(bool useCache = true)
        {
            try
            {
                // Re-applies the current time frame with its current bounds before anything is
                // fetched.
                CurrentContentDetails.UpdateContentTimeFrame(CurrentContentDetails.TimeFrame, CurrentContentDetails.StartTime, CurrentContentDetails.EndTime);
                CurrentContentDetails.ContentDataState = DataAccessState.LoadedOnlineData;

                Messenger.Default.Send(MessengerMessage.ContentDataRefreshStarted);

                await RefreshDefaultDisplayData(useCache);
                
                Messenger.Default.Send(MessengerMessage.DefaultDisplayDataReady);

                var refreshChartComments = RefreshChartComments();
                var refreshEvents = RefreshChartEvents();

                await Task.WhenAll(refreshChartComments, refreshEvents);

                UpdateContentLastUpdate();
                Messenger.Default.Send(MessengerMessage.ContentDataRefreshed);
            }
            catch (Exception e)
            {
                // A failure shows the generic error dialog and marks the content unable to load;
                // ContentDataRefreshed is not sent in that case.
                await HandleUnexpectedErrorWhileRetrievingData(e, "TALDATRADataService.RefreshContentData");
            }
            finally
            {
                // Clears the flag set by the public entry points whether or not the refresh
                // succeeded.
                IsRefreshing = false;
            }
        }

        /// <summary>
        /// Copies a chart report's metadata and tag list into the details. Times are parsed with
        /// the invariant culture and RoundtripKind, so a value ending in Z keeps a UTC kind. The
        /// report's own time frame is adopted only while TimeFrame is NotSet, so a time frame the
        /// user picked survives later refreshes.
        /// </summary>
        private void AssignContentDetails(
            IEnumerable<TALDATRATagInformation> tagInformation,
            ReportInfo contentMetadata, bool dataCroppedByDataSubscription)
        {
            var startTime = DateTime.Parse(contentMetadata.ContentStartTime, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            var endTime = DateTime.Parse(contentMetadata.ContentEndTime, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            CurrentContentDetails.StartTime = startTime;
            CurrentContentDetails.EndTime = endTime;
            CurrentContentDetails.ContentId = contentMetadata.ReportId;
            CurrentContentDetails.Title = contentMetadata.Name1;
            CurrentContentDetails.DefaultDisplay = contentMetadata.DefaultDisplay;
            CurrentContentDetails.DataCroppedByDataSubscription = dataCroppedByDataSubscription;
            // The server's name is also written back onto the selected report.
            currentlySelectedService.Report.Name1 = contentMetadata.Name1;

            if (CurrentContentDetails.TimeFrame == TimeframeType.NotSet)
            {
                CurrentContentDetails.TimeFrame = contentMetadata.ContentTimeFrameType;
            }

            // The tag list is rebuilt from the response on every chart refresh, and the selection
            // is first narrowed to the FQNs still present.
            CurrentContentDetails.Tags.Clear();

            UpdateExistingSelection(tagInformation.Select(t => t.Fqn));

            foreach (var tag in tagInformation)
            {
                // Only the first 30 positions get a palette color here; later tags are added
                // without a color being set by this method.
                if (tagInformation.ToList().IndexOf(tag) < 30)
                {
                    tag.Color = tagColors[tagInformation.ToList().IndexOf(tag)];
                    tag.ColorIndex = Array.FindIndex(tagColors, x => x.Contains(tag.Color)).ToString();
                }

                if (tag.TagType == TagType.String || tag.TagType == TagType.Discrete)
                {
                    CurrentContentDetails.Tags.Add(new TALDATRAStringTag(tag));
                }
                else
                {
                    CurrentContentDetails.Tags.Add(new TALDATRAAnalogTag(tag, numberFormatterService));
                }
            }

            // Collects the tags flagged as selected in the server data. IsSelected must have a
            // value on every tag.
            var selectedTagsInContent = new Collection<TALDATRATag>();
            foreach (var tag in CurrentContentDetails.Tags)
            {
                if (tag.IsSelected.Value)
                {
                    selectedTagsInContent.Add(tag);
                }
            }

            if (CurrentContentDetails.Tags.Any())
            {
                // When nothing is selected yet, the first six flagged tags are selected and the
                // loop stops at the end of the list. Example: with four flagged tags, tags 0 to 3
                // are selected and the loop breaks at i = 4.
                if (CurrentContentDetails.DefaultDisplay != DisplayType.None && !TALDATRASelectionService.SelectedTags.Any())
                {
                    for (var i = 0; i < 6; i++)
                    {
                        if (i < selectedTagsInContent.Count())
                        {
                            TALDATRASelectionService.SelectTag(selectedTagsInContent.ElementAt(i).Fqn);
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                else if (TALDATRASelectionService.SelectedTags.Count == 0)
                {
                    // Reached when the display type is None and nothing is selected. It applies
                    // the same first-six rule, checking each i without an early break. In both
                    // branches an existing selection stays as UpdateExistingSelection narrowed it.
                    for (var i = 0; i < 6; i++)
                    {
                        if (i < selectedTagsInContent.Count())
                        {
                            TALDATRASelectionService.SelectTag(selectedTagsInContent.ElementAt(i).Fqn);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Keeps only the selected FQNs that still exist in the new tag list. ToList takes the
        /// intersection before the selection is cleared. Example: a selection of A and B with new
        /// tags B and C leaves only B selected.
        /// </summary>
        private void UpdateExistingSelection(IEnumerable<string> newTags)
        {
            var keepTags = TALDATRASelectionService.SelectedTags.Intersect(newTags).ToList();

            TALDATRASelectionService.ClearSelection();
            foreach (var tag in keepTags)
            {
                TALDATRASelectionService.SelectTag(tag);
            }
        }

        private async Task RefreshDefaultDisplayData(bool useCache)
        {
            var userPreferencesService = IOCManager.Container.Resolve<IUserPreferencesService>();
            // When the key is missing, IsDataHubEnabled keeps its previous value. The flag is read
            // before fetching so the later comment and event steps see the current setting.
            if (userPreferencesService.DoesKeyExist("DataHubEnable"))
            {
                IsDataHubEnabled = userPreferencesService.RetrieveBoolUserPreference("DataHubEnable");
            }

            await RefreshTagData(useCache);
            // Runs after the values are assigned so that each tag works out its last value from
            // the new data.
            UpdateTagLastValue();
        }

        private void UpdateTagLastValue()
        {
            foreach (var tag in CurrentContentDetails.Tags)
            {
                tag.UpdateLastValue();
            }
        }

        /// <summary>
        /// Loads a report's expression tags and their values in one request by source entity. Only
        /// tags flagged as expressions are added to the details. Each analog expression tag then
        /// receives, as a TagValues series, the expression values whose FQN matches the tag's FQN
        /// or its expression alias. Failures show the error dialog and mark the content unable to
        /// load, and ConfigureCustomContent carries on afterwards.
        /// </summary>
        private async Task GetExpTagsData(bool useCache)
        {
            try
            {
                var getTagStatus = await dataAccessService
                    .GetTagDataBySourceEntityId(CurrentContentDetails.ContentId,
                        CurrentContentDetails.StartTime, CurrentContentDetails.EndTime,
                        useCache);

                if (getTagStatus.DataAccessState != DataAccessState.LoadedOnlineData)
                {
                    SetCurrentContentOffline(getTagStatus.DataAccessState);
                }

                if (getTagStatus.DataAccessState == DataAccessState.LoadedOnlineData ||
                    getTagStatus.DataAccessState == DataAccessState.LoadedCachedData)
                {
                    foreach (var tag in getTagStatus.Data.Tags)
                    {
                        // Colors come from the tag's position in the full response, which also
                        // counts tags that are not added, and only the first 30 positions are
                        // colored.
                        if (getTagStatus.Data.Tags.ToList().IndexOf(tag) < 30)
                        {
                            tag.Color = tagColors[getTagStatus.Data.Tags.ToList().IndexOf(tag)];
                            tag.ColorIndex = Array.FindIndex(tagColors, x => x.Contains(tag.Color)).ToString();
                        }

                        // IsExpression must have a value on each returned tag.
                        if (tag.IsExpression.Value)
                        {
                            if (tag.TagType == TagType.String || tag.TagType == TagType.Discrete)
                            {
                                CurrentContentDetails.Tags.Add(new TALDATRAStringTag(tag));
                            }
                            else
                            {
                                CurrentContentDetails.Tags.Add(new TALDATRAAnalogTag(tag, numberFormatterService));
                            }
                        }
                    }

                    foreach (var tag in CurrentContentDetails.Tags)
                    {
                        if (tag is TALDATRAAnalogTag analogTag)
                        {
                            if (analogTag.IsExpression == true)
                            {
                                var expTagValues = getTagStatus.Data.ExpressionData.Values
                                    .Where(d => d.FQN == tag.Fqn || d.FQN == tag.ExpressionAlias).ToList();

                                if (expTagValues != null)
                                {
                                    var tagValue = new TagValues()
                                    {
                                        FQN = tag.Fqn,
                                    };
                                    foreach (var value in expTagValues)
                                    {
                                        var valueDateTime = new ValueDateTime()
                                        {
                                            Value = value.Value,
                                            Datetime = value.DateTime
                                        };
                                        tagValue.Values.Add(valueDateTime);
                                    }


                                    analogTag.AddValues(tagValue);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                await HandleUnexpectedErrorWhileRetrievingData(ex, "TALDATRADataService.GetExpTagsData");
            }
        }

        /// <summary>
        /// Chart reports are fetched by source entity, honouring useCache, and their tag list is
        /// rebuilt from the returned report metadata. Other content fetches values for the tags
        /// already in the details over StartTime and EndTime, which must both be set. Cached data
        /// marks the content offline but is still applied; any other non-online state applies
        /// nothing.
        /// </summary>
        private async Task RefreshTagData(bool useCache)
        {
            try
            {
                DataAccessResponse<GetTagResponse> getTagStatus;

                if (currentlySelectedService.Report.Type == ContentType.Chart)
                {
                    getTagStatus = await dataAccessService
                    .GetTagDataBySourceEntityId(CurrentContentDetails.SourceEntityId,
                        CurrentContentDetails.StartTime, CurrentContentDetails.EndTime,
                        useCache);
                }
                else
                {
                    getTagStatus = await dataAccessService.GetTagData(CurrentContentDetails.Tags,
                        CurrentContentDetails.StartTime.Value, CurrentContentDetails.EndTime.Value);
                }

                if (getTagStatus.DataAccessState != DataAccessState.LoadedOnlineData)
                {
                    SetCurrentContentOffline(getTagStatus.DataAccessState);
                }

                if (getTagStatus.DataAccessState == DataAccessState.LoadedOnlineData ||
                    getTagStatus.DataAccessState == DataAccessState.LoadedCachedData)
                {
                    var dataCroppedByDataSubscription = getTagStatus.Data.DataCroppedByDataSubscription;

                    if (currentlySelectedService.Report.Type == ContentType.Chart)
                    {
                        AssignContentDetails(getTagStatus.Data.Tags, getTagStatus.Data.ReportMetadata, dataCroppedByDataSubscription);
                    }

                    // Value assignment is skipped when the content has no tags.
                    if (CurrentContentDetails.Tags.Any())
                    {
                        await AssignValuesToTags(getTagStatus);
                    }
                }
            }
            catch (Exception ex)
            {
                await HandleUnexpectedErrorWhileRetrievingData(ex, "TALDATRADataService.RefreshTagData");
            }
        }

        /// <summary>
        /// Turns an asset tag list into an Assets report on the shared selection and loads today's
        /// values for it. Duplicate FQNs are dropped, the first FQN names the content, up to 30
        /// analog, discrete or string tags are added, and tags of any other type are skipped.
        /// Values are applied only when both requests come back online, and non-online results are
        /// not recorded as a state. An empty list throws at the first index and ends in the error
        /// dialog.
        /// </summary>
        public async Task RefreshAssetsTagData(AssetTagListResponse mainList)
        {
            try
            {
                var currentTime = DateTime.Now;
                // Midnight at the start of today, local time; it is used as the start of the value
                // request below.
                var pastTime = DateTime.Now.Date;

                var tagData = new Collection<string>(mainList.Tags.Select(s => s.Fqn).Distinct().ToList());

                currentlySelectedService.Report = new ReportInfo()
                {
                    Type = ContentType.Assets,
                    CustomTagFQNs = tagData,
                    DefaultDisplay = DisplayType.CompositeChart,
                    Name1 = "statusBar",
                    ContentTimeFrameType = TimeframeType.Today,
                    ContentStartTime = currentTime.ToString(),
                    ContentEndTime = pastTime.ToString()
                };

                CurrentContentDetails = new TALDATRAContentDetails()
                {
                    ContentId = currentlySelectedService.Report.CustomTagFQNs[0],
                    Title = currentlySelectedService.Report.CustomTagFQNs[0],
                    DefaultDisplay = DisplayType.CompositeChart
                };

                var metaDataStatus =
                    await dataAccessService.GetTagMetadata(currentlySelectedService.Report.CustomTagFQNs.ToArray());

                if (metaDataStatus.DataAccessState == DataAccessState.LoadedOnlineData)
                {
                    IEnumerable<TALDATRATagInformation> tagInformation =
                        metaDataStatus.Data?.Tags ?? new Collection<TALDATRATagInformation>();

                    foreach (var tag in tagInformation.Take(30))
                    {
                        switch (tag.TagType)
                        {
                            case TagType.Analog:
                                CurrentContentDetails.Tags.Add(new TALDATRAAnalogTag(tag, numberFormatterService));
                                break;
                            case TagType.Discrete:
                            case TagType.String:
                                CurrentContentDetails.Tags.Add(new TALDATRAStringTag(tag));
                                break;
                        }
                    }

                    var getTagStatus = await dataAccessService.GetTagData(CurrentContentDetails.Tags, pastTime,
                        currentTime).ConfigureAwait(false);

                    if (getTagStatus.DataAccessState == DataAccessState.LoadedOnlineData)
                    {
                        await AssignValuesToTags(getTagStatus);
                    }
                }
            }
            catch (Exception ex)
            {
                await HandleUnexpectedErrorWhileRetrievingData(ex, "TALDATRADataService.RefreshAssetsTagData");
            }
        }

        /// <summary>
        /// Applies one data response to the current tags in passes. Best-fit values go to analog
        /// tags by FQN, then the engineering unit and location come from the response's tag list,
        /// then expression values are added. Pareto states and Gantt series follow for string tags
        /// when present, and the details' Timestamps are cleared last.
        /// </summary>
        private async Task AssignValuesToTags(DataAccessResponse<GetTagResponse> getTagResponse)
        {
            foreach (var tag in CurrentContentDetails.Tags)
            {
                if (tag is TALDATRAAnalogTag analogTag)
                {
                    if (getTagResponse.Data.BestfitData != null)
                    {
                        var tagValues = getTagResponse.Data.BestfitData.TagsWithValues.FirstOrDefault(
                            d => d.FQN == tag.Fqn);
                        analogTag.AddValues(tagValues);
                    }
                }
            }

            foreach (var currentTag in CurrentContentDetails.Tags)
            {
                if (currentTag != null)
                {
                    // Tags are matched by FQN in a nested loop; if the response lists an FQN more
                    // than once, the last match wins.
                    foreach (var tag in getTagResponse.Data.Tags)
                    {
                        if (currentTag.Fqn == tag.Fqn)
                        {
                            currentTag.EngUnit = tag.EngUnit;
                            currentTag.Location = tag.Location;
                        }
                    }
                }
            }

            // Set the expression data options on each analog tag.
            foreach (var tag in CurrentContentDetails.Tags)
            {
                if (tag is TALDATRAAnalogTag analogTag)
                {
                    if (analogTag.IsExpression == true && getTagResponse.Data.ExpressionData != null)
                    {
                        var expTagValues = getTagResponse.Data.ExpressionData.Values.Where(d => d.FQN == tag.Fqn || d.FQN == tag.ExpressionAlias).ToList();

                        // A single expression value is duplicated one day later so the series
                        // holds two points. For example, a value at 10:00 on the 1st also appears
                        // at 10:00 on the 2nd. The duplicate is a new object, so the response's
                        // own value keeps its time.
                        if (expTagValues?.Count == 1)
                        {
                            var expTagValueCopy = new ExpressionTagValue()
                            {
                                Unit = expTagValues[0].Unit,
                                Value = expTagValues[0].Value,
                                DateTime = expTagValues[0].DateTime,
                                FQN = expTagValues[0].FQN,
                                InterpolationType = expTagValues[0].InterpolationType,
                                OpcQuality = expTagValues[0].OpcQuality
                            };

                            expTagValueCopy.DateTime = expTagValueCopy.DateTime.AddDays(1);
                            expTagValues.Add(expTagValueCopy);
                        }

                        if (expTagValues != null)
                        {
                            var tagValue = new TagValues
                            {
                                FQN = tag.Fqn
                            };

                            foreach (var expValue in expTagValues)
                            {
                                var valueDateTime = new ValueDateTime()
                                {
                                    Value = expValue.Value,
                                    Datetime = expValue.DateTime
                                };
                                tagValue.Values.Add(valueDateTime);
                            }

                            analogTag.AddValues(tagValue);
                        }
                    }
                }
            }

            if (getTagResponse.Data.ParetoData != null)
            {
                RefreshParetoData(getTagResponse.Data.ParetoData);
            }

            if (getTagResponse.Data.GanttData != null)
            {
                await RefreshGanttData(getTagResponse.Data.GanttData);
            }

            CurrentContentDetails.Timestamps.Clear();
        }

        /// <summary>
        /// Replaces the states of every string tag with the ones listed for its FQN in the Pareto
        /// data; a tag without an entry ends up with no states.
        /// </summary>
        private void RefreshParetoData(ParetoData paretoData)
        {
            foreach (var tag in CurrentContentDetails.Tags)
            {
                if (tag is TALDATRAStringTag stringTag)
                {
                    stringTag.States.Clear();
                    var tagPareto = paretoData.Tags.FirstOrDefault(t => t.FQN == tag.Fqn);
                    if (tagPareto != null)
                    {
                        foreach (var state in tagPareto.States)
                        {
                            stringTag.AddState(state);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gives each string tag the last Gantt series with its FQN, or null when none matches,
        /// which replaces any previous series. For content other than Assets, it also logs the
        /// transition-count bucket. If any series reports too much data, it tracks that and shows a
        /// dialog.
        /// </summary>
        private async Task RefreshGanttData(GanttData ganttData)
        {
            foreach (var tag in CurrentContentDetails.Tags)
            {
                if (tag is TALDATRAStringTag stringTag)
                {
                    stringTag.StateTransitionsSeries =
                        ganttData.GanttSeries.LastOrDefault(d => d.FQN == tag.Fqn);
                }
            }

            if (currentlySelectedService.Report.Type != ContentType.Assets)
            {
                if (ganttData.GanttSeries != null)
                {
                    TrackNumberOfTransitions(ganttData);

                    if (ganttData.GanttSeries.Count(t => t.HasTooManyData) > 0)
                    {
                        analyticsService.TrackEvent("TooManyStateTransitions");
                        await IOCManager.Container.Resolve<IDialogService>()
                            .ShowError(localizationService.Localize("TooManyData"), localizationService.Localize("ApplicationName"), localizationService.Localize("ButtonTextOk"), null);
                    }
                }
            }
        }

        /// <summary>
        /// Logs one bucket event for the total number of transitions across all series, with
        /// inclusive upper bounds. For example, 100 falls in 0 to 100, both 101 and 300 fall in 100
        /// to 300, and 301 falls in 300 to 1000. A total of zero logs nothing.
        /// </summary>
        private void TrackNumberOfTransitions(GanttData ganttData)
        {
            var totalTransitions = ganttData.GanttSeries.SelectMany(t => t.Transitions).Count();
            if (totalTransitions > 0 && totalTransitions <= 100)
            {
                analyticsService.TrackEvent("NumberOfStateTransitionsBetween_0_And_100");
            }
            else if (totalTransitions > 100 && totalTransitions <= 300)
            {
                analyticsService.TrackEvent("NumberOfStateTransitionsBetween_100_And_300");
            }
            else if (totalTransitions > 300 && totalTransitions <= 1000)
            {
                analyticsService.TrackEvent("NumberOfStateTransitionsBetween_300_And_1000");
            }
            else if (totalTransitions > 1000 && totalTransitions <= 2000)
            {
                analyticsService.TrackEvent("NumberOfStateTransitionsBetween_1000_And_2000");
            }
            else if (totalTransitions > 2000)
            {
                analyticsService.TrackEvent("NumberOfStateTransitionsGreaterThan_2000");
            }
        }

        /// <summary>
        /// Common failure path: tracks the exception with its location label, awaits the error
        /// dialog, then marks the content unable to load.
        /// </summary>
        private async Task HandleUnexpectedErrorWhileRetrievingData(Exception ex, string details)
        {
            analyticsService.TrackException(ex, details);
            await IOCManager.Container.Resolve<IDialogService>()
                .ShowError(localizationService.Localize("UnexpectedErrorMessage"), localizationService.Localize("ApplicationName"), localizationService.Localize("ButtonTextOk"), null);
            SetCurrentContentOffline(DataAccessState.UnableToLoadData);
        }

        /// <summary>
        /// Records any state other than online, including cached data, and broadcasts
        /// ContentIsOffline. Nothing here sets the state back to online; RefreshContentData does
        /// that when it starts.
        /// </summary>
        private void SetCurrentContentOffline(DataAccessState dataAccessState)
        {
            CurrentContentDetails.ContentDataState = dataAccessState;
            Messenger.Default.Send(MessengerMessage.ContentIsOffline);
        }
    }
}
