/*
 * Supplies the string keys that the rest of the program passes to its localized-resource lookup,
 * along with three enums for time ranges, sharing scope and messenger notifications. Most keys are
 * built with nameof, so each key's text is the constant's own identifier. Renaming such a constant
 * silently changes the key it looks up, so the matching resource entry must be renamed along with
 * it. A handful of keys are string literals whose text differs from the constant name. Because
 * every key is const, its text is copied into calling code at compile time, so a changed value
 * takes effect only after those callers are rebuilt.
 */
using System;

namespace JalvoFen.Interfaces
{
    /// <summary>
    /// These constants represent resource names (keys) used to retrieve localized resource values from
    /// Resources.resx. Be sure to keep those resource names in sync for future references or debugging
    /// sanity.
    /// </summary>
    public static class LocalizationKeys
    {
        /// <summary>
        /// nameof(ApplicationName) evaluates at compile time to the text "ApplicationName". This
        /// key, like every nameof-based key below, is exactly the identifier it is assigned to.
        /// </summary>
        public const string ApplicationName = nameof(ApplicationName);
        /// <summary>
        /// Unlike the nameof keys, this literal differs from its constant name. Code refers to
        /// MessageNoNetwork, but the resource entry is named NoNetworkErrorMessage, so a search of
        /// the resources for the constant name finds nothing.
        /// </summary>
        public const string MessageNoNetwork = "NoNetworkErrorMessage";
        /// <summary>
        /// This is a literal key: the resource entry is InvalidThresholdErrorMessage, not
        /// MessageInvalidThreshold.
        /// </summary>
        public const string MessageInvalidThreshold = "InvalidThresholdErrorMessage";
        /// <summary>
        /// MessageInvalidThreshold2 uses nameof, so its resource entry is named
        /// MessageInvalidThreshold2. It does not follow the InvalidThresholdErrorMessage pattern of
        /// the key above, so the two threshold keys are named differently in the resources.
        /// </summary>
        public const string MessageInvalidThreshold2 = nameof(MessageInvalidThreshold2);
        public const string MessageInvalidCharForNumericValue = nameof(MessageInvalidCharForNumericValue);
        /// <summary>
        /// The two literal keys here drop the Message prefix and move the word to the end. For
        /// example, MessageUnexpectedError looks up UnexpectedErrorMessage.
        /// </summary>
        public const string MessageUnexpectedErrorPullToRefresh = "UnexpectedErrorMessagePullToRefresh";
        public const string MessageUnexpectedError = "UnexpectedErrorMessage";
        /// <summary>
        /// These three literals keep the ErrorMessage suffix but drop the leading Message. For
        /// example, MessageJournalTitleErrorMessage looks up JournalTitleErrorMessage.
        /// </summary>
        public const string MessageJournalTitleErrorMessage = "JournalTitleErrorMessage";
        public const string MessageContentTitleErrorMessage = "ContentTitleErrorMessage";
        public const string MessageContentTitleExistsErrorMessage = "ContentTitleExistsErrorMessage";
        /// <summary>
        /// From this line on, the ErrorMessage keys use nameof, so the Message prefix stays in the
        /// resource name, unlike the three literal keys just above.
        /// </summary>
        public const string MessageContentViewerRoleUserDeleteErrorMessage = nameof(MessageContentViewerRoleUserDeleteErrorMessage);
        public const string MessageContentViewerRoleUserLocationErrorMessage = nameof(MessageContentViewerRoleUserLocationErrorMessage);
        public const string MessageAlertViewerRoleUserDeleteErrorMessage = nameof(MessageAlertViewerRoleUserDeleteErrorMessage);
        public const string MessageAlertViewerRoleUserLocationErrorMessage = nameof(MessageAlertViewerRoleUserLocationErrorMessage);
        public const string EmptyNoAlertListViewRoleUserMessage = nameof(EmptyNoAlertListViewRoleUserMessage);
        public const string ContentTitleNotOwnerErrorMessage = nameof(ContentTitleNotOwnerErrorMessage);
        public const string ContentTagMessage = nameof(ContentTagMessage);
        /// <summary>
        /// ResourceManager matches names case-sensitively unless IgnoreCase is set. The lowercase
        /// "entry" and "olderentries" inside the two journal error keys below must therefore appear
        /// exactly that way in the resources.
        /// </summary>
        public const string JournalPast7Days = nameof(JournalPast7Days);
        public const string JournalOlder = nameof(JournalOlder);
        public const string JournalNoentryPast7DaysErrorMessage = nameof(JournalNoentryPast7DaysErrorMessage);
        public const string JournalNoolderentriesErrorMessage = nameof(JournalNoolderentriesErrorMessage);
        public const string MessageBasicSubscriptionError = nameof(MessageBasicSubscriptionError);

        /// <summary>
        /// This group holds keys for an unsupported chart type, an unsupported alert type, a
        /// multi-tag alert and a report that cannot be found. Each needs its own resource entry.
        /// </summary>
        public const string MessageUnsupportedChartType = nameof(MessageUnsupportedChartType);
        public const string MessageUnsupportedAlertType = nameof(MessageUnsupportedAlertType);
        public const string MultiTagAlert = nameof(MultiTagAlert);
        public const string MessageReportNotFound = nameof(MessageReportNotFound);

        /// <summary>
        /// Button captions are keys like any other, so each caption's text, and its translation,
        /// lives in the resources rather than here.
        /// </summary>
        public const string ButtonTextOk = nameof(ButtonTextOk);
        public const string ButtonTextLearnMore = nameof(ButtonTextLearnMore);

        public const string DialogContinueButtonText = nameof(DialogContinueButtonText);
        public const string DialogCancelButtonText = nameof(DialogCancelButtonText);

        /// <summary>
        /// These are dialog texts for confirming deletion of an alert setting, for an unknown tag
        /// type, and for data that is unavailable offline.
        /// </summary>
        public const string DialogAlertSettingDeletionConfirmDialogText = nameof(DialogAlertSettingDeletionConfirmDialogText);
        public const string DialogAlertSettingTagTypeUnknownText = nameof(DialogAlertSettingTagTypeUnknownText);
        public const string DialogDataNotAvailableOfflineText = nameof(DialogDataNotAvailableOfflineText);

        /// <summary>
        /// These short keys (Tag, Row, Column, Operation, Threshold, Value, Save) have single-word
        /// text. A resource name must not collide with another entry, so these names are taken for
        /// the whole resource set.
        /// </summary>
        public const string Tag = nameof(Tag);
        public const string Row = nameof(Row);
        public const string Column = nameof(Column);
        public const string Operation = nameof(Operation);
        public const string Threshold = nameof(Threshold);
        public const string Value = nameof(Value);
        public const string AlertConfigurationDelete = nameof(AlertConfigurationDelete);
        public const string Save = nameof(Save);

        public const string HomeScreenTitle = nameof(HomeScreenTitle);
        public const string LogOffButtonText = nameof(LogOffButtonText);
        public const string EditAlert = nameof(EditAlert);
        public const string AddAlert = nameof(AddAlert);

        /// <summary>
        /// These are labels for reading and state values. PercentageState and InState are separate
        /// entries, so each wording is translated on its own.
        /// </summary>
        public const string LatestRead = nameof(LatestRead);
        public const string CurrentState = nameof(CurrentState);
        public const string Trend = nameof(Trend);
        public const string PercentageState = nameof(PercentageState);
        public const string InState = nameof(InState);

        public const string ContentListScreenTitle = nameof(ContentListScreenTitle);
        public const string Done = nameof(Done);

        /// <summary>
        /// These are the list-form wordings for the contains and between conditions, with And as a
        /// separate joining word. They are distinct from the AlertConfiguration wordings below, so
        /// one condition can read differently in each place.
        /// </summary>
        public const string AlertListContains = nameof(AlertListContains);
        public const string AlertListDoesNotContain = nameof(AlertListDoesNotContain);
        public const string AlertListIsBetween = nameof(AlertListIsBetween);
        public const string AlertListIsNotBetween = nameof(AlertListIsNotBetween);
        public const string And = nameof(And);

        /// <summary>
        /// The configuration block has one key per comparison: ten condition wordings from
        /// IsBetween through LessEqual. It also has hints for a single threshold versus a low/high
        /// range, zone enter and exit, and the back-to-normal option.
        /// </summary>
        public const string AlertConfigurationNotifyMeWhen = nameof(AlertConfigurationNotifyMeWhen);
        public const string AlertConfigurationIsBetween = nameof(AlertConfigurationIsBetween);
        public const string AlertConfigurationIsNotBetween = nameof(AlertConfigurationIsNotBetween);
        public const string AlertConfigurationDoesNotContain = nameof(AlertConfigurationDoesNotContain);
        public const string AlertConfigurationContains = nameof(AlertConfigurationContains);
        public const string AlertConfigurationNotEqual = nameof(AlertConfigurationNotEqual);
        public const string AlertConfigurationGreaterThan = nameof(AlertConfigurationGreaterThan);
        public const string AlertConfigurationGreaterEqual = nameof(AlertConfigurationGreaterEqual);
        public const string AlertConfigurationEqual = nameof(AlertConfigurationEqual);
        public const string AlertConfigurationLessThan = nameof(AlertConfigurationLessThan);
        public const string AlertConfigurationLessEqual = nameof(AlertConfigurationLessEqual);
        public const string AlertConfigurationThresholdHint = nameof(AlertConfigurationThresholdHint);
        public const string AlertConfigurationRangeLowHint = nameof(AlertConfigurationRangeLowHint);
        public const string AlertConfigurationRangeHighHint = nameof(AlertConfigurationRangeHighHint);
        public const string AlertConfigurationChanges = nameof(AlertConfigurationChanges);
        public const string AlertConfigurationEnterZone = nameof(AlertConfigurationEnterZone);
        public const string AlertConfigurationExitZone = nameof(AlertConfigurationExitZone);
        public const string AlertConfigurationZoneDoesNotExist = nameof(AlertConfigurationZoneDoesNotExist);
        public const string AlertConfigurationNotifyWhenBackToNormal = nameof(AlertConfigurationNotifyWhenBackToNormal);
        public const string SearchBarHint = nameof(SearchBarHint);
        /// <summary>
        /// The space in "nameof (Updated)" has no effect, so the key text is still Updated.
        /// </summary>
        public const string Updated = nameof (Updated);
        /// <summary>
        /// This literal differs from its constant name. ShowGridViewButtonText looks up
        /// ShowGridButtonText, while its neighbours look up their own identifiers.
        /// </summary>
        public const string ShowGridViewButtonText = "ShowGridButtonText";
        public const string ShowQuickViewButtonText = nameof(ShowQuickViewButtonText);
        public const string ShowChartViewButtonText = nameof(ShowChartViewButtonText);
        public const string ShowMapButtonText = nameof(ShowMapButtonText);
        public const string ShowGraphicChartButtonText = nameof(ShowGraphicChartButtonText);

        public const string AlertsScreenTitle = nameof(AlertsScreenTitle);

        /// <summary>
        /// These are settings menu captions for the menu title, sending feedback and reporting a
        /// bug.
        /// </summary>
        public const string SettingsMenuTitle = nameof(SettingsMenuTitle);
        public const string SettingsMenuSendFeedback = nameof(SettingsMenuSendFeedback);
        public const string SettingsMenuReportBug = nameof(SettingsMenuReportBug);

        public const string NewsMenuTitle = nameof(NewsMenuTitle);
        public const string DiscoverTitle = nameof(DiscoverTitle);

        public const string AssetsMenuTitle = nameof(AssetsMenuTitle);

        /// <summary>
        /// A key ending in Url names a resource entry whose value is the address. The link is
        /// stored in the resources and can differ between cultures, not in this class.
        /// </summary>
        public const string SupportStatusDashboardLabel = nameof(SupportStatusDashboardLabel);
        public const string SupportStatusDashboardUrl = nameof(SupportStatusDashboardUrl);

        public const string AboutScreenName = nameof(AboutScreenName);
        /// <summary>
        /// This is the menu caption leading to the third-party notices, whose title and text keys
        /// appear further down.
        /// </summary>
        public const string AboutMenuThirdPartySoftwareNotices = nameof(AboutMenuThirdPartySoftwareNotices);

        /// <summary>
        /// These are keys for the first-run and privacy screens and the opt-out message and switch
        /// title.
        /// </summary>
        public const string FirstXpScreenName = nameof(FirstXpScreenName);
        public const string PrivacyScreenName = nameof(PrivacyScreenName);
        public const string OptOutMessage = nameof(OptOutMessage);
        public const string OptOutSwitchTitle = nameof(OptOutSwitchTitle);

        /// <summary>
        /// The To field and subject of each email flow are resource values looked up by these keys.
        /// Changing a recipient means editing the resource entry, not this constant.
        /// </summary>
        public const string FeedbackEmailToField = nameof (FeedbackEmailToField);
        public const string FeedbackEmailSubject = nameof (FeedbackEmailSubject);

        public const string ReportBugEmailToField = nameof (ReportBugEmailToField);
        public const string ReportBugEmailSubject = nameof (ReportBugEmailSubject);

        public const string ContactUsEmailSubject = nameof (ContactUsEmailSubject);
        public const string ContactUsEmailToField = nameof (ContactUsEmailToField);

        /// <summary>
        /// This title and text pair is a separate dialog from the feedback, bug and contact email
        /// keys above.
        /// </summary>
        public const string MailNotSupportedDialogTitle = nameof (MailNotSupportedDialogTitle);
        public const string MailNotSupportedDialogText = nameof (MailNotSupportedDialogText);

        /// <summary>
        /// The empty report list has a separate Android wording for the detail text. Both
        /// EmptyReportListMessageDetail and EmptyReportListMessageDetailAndroid must exist as
        /// resource entries.
        /// </summary>
        public const string EmptyReportListMessageDetail = nameof(EmptyReportListMessageDetail);
        public const string EmptyReportListMessageHeader = nameof(EmptyReportListMessageHeader);
        public const string EmptyReportListContactUsButton = nameof(EmptyReportListContactUsButton);
        public const string EmptyReportListMessageDetailAndroid = nameof(EmptyReportListMessageDetailAndroid);

        /// <summary>
        /// These are header and detail keys for the empty favorite list and the empty recent list.
        /// </summary>
        public const string EmptyFavoriteListMessageHeader = nameof(EmptyFavoriteListMessageHeader);
        public const string EmptyFavoriteListMessageDetail = nameof(EmptyFavoriteListMessageDetail);

        public const string EmptyRecentListMessageHeader = nameof (EmptyRecentListMessageHeader);
        public const string EmptyRecentListMessageDetail = nameof (EmptyRecentListMessageDetail);

        /// <summary>
        /// Offline texts come in Available/Unavailable pairs, depending on whether a cached copy
        /// exists. Report (single) and Reports (list) are separate pairs, so each needs its own two
        /// entries.
        /// </summary>
        public const string NoConnectivityAlertsCacheAvailable = nameof(NoConnectivityAlertsCacheAvailable);
        public const string NoConnectivityAlertsCacheUnavailable = nameof(NoConnectivityAlertsCacheUnavailable);

        public const string NoConnectivityReportCacheAvailable = nameof(NoConnectivityReportCacheAvailable);
        public const string NoConnectivityReportCacheUnavailable = nameof(NoConnectivityReportCacheUnavailable);

        public const string NoConnectivityReportsCacheAvailable = nameof(NoConnectivityReportsCacheAvailable);
        public const string NoConnectivityReportsCacheUnavailable = nameof(NoConnectivityReportsCacheUnavailable);

        /// <summary>
        /// These offline messages for news, the dashboard and graphics have only an Unavailable
        /// form.
        /// </summary>
        public const string NoConnectivityNewsUnavailable = nameof(NoConnectivityNewsUnavailable);
        public const string NoConnectivityDashboardUnavailable = nameof(NoConnectivityDashboardUnavailable);
        public const string NoConnectivityGraphicsUnavailable = nameof(NoConnectivityGraphicsUnavailable);

        /// <summary>
        /// This key names the label entry shown beside the application version.
        /// </summary>
        public const string AboutAppVersion = nameof(AboutAppVersion);

        /// <summary>
        /// The alert list has a header for an empty active list and a header for an empty full
        /// list, plus one shared detail text.
        /// </summary>
        public const string EmptyActiveAlertListMessageHeader = nameof(EmptyActiveAlertListMessageHeader);
        public const string EmptyAlertListMessageHeader = nameof(EmptyAlertListMessageHeader);
        public const string EmptyAlertListMessageDetail = nameof(EmptyAlertListMessageDetail);
        public const string AlertsScreenTabBarTitle = nameof(AlertsScreenTabBarTitle);

        /// <summary>
        /// These are card titles for the status board, journal entries and efficiency entries.
        /// </summary>
        public const string StatusBoardCardTitle = nameof(StatusBoardCardTitle);
        public const string JournalEntriesCardTitle = nameof(JournalEntriesCardTitle);
        public const string EfficiencyEntriesCardTitle = nameof(EfficiencyEntriesCardTitle);

        public const string HomeScreenMenuTitle = nameof(HomeScreenMenuTitle);

        /// <summary>
        /// Chart placeholder texts exist in portrait and landscape forms for both the tag and table
        /// cases, which gives four separate keys.
        /// </summary>
        public const string ChartTagNoSelectionText = nameof(ChartTagNoSelectionText);
        public const string ChartTableNoSelectionText = nameof(ChartTableNoSelectionText);
        public const string ChartTableLandscapeNoSelectionText = nameof (ChartTableLandscapeNoSelectionText);
        public const string ChartTagLandscapeNoSelectionText = nameof (ChartTagLandscapeNoSelectionText);
        public const string ChartLegendTitle = nameof(ChartLegendTitle);
        /// <summary>
        /// This key names the label for the "other" bucket of a Pareto chart.
        /// </summary>
        public const string ChartOtherParetoCategory = nameof (ChartOtherParetoCategory);
        /// <summary>
        /// This key names the category text shown for a string tag with no value.
        /// </summary>
        public const string StringTagNullCategory = nameof(StringTagNullCategory);
        /// <summary>
        /// The minus sign is a resource value rather than a hard-coded character, so its glyph
        /// comes from the resources for each culture.
        /// </summary>
        public const string MinusSign = nameof(MinusSign);

        public const string ViewInfo = nameof(ViewInfo);

        /// <summary>
        /// These keys cover the bulk-download flow: start, full and partial completion, general and
        /// alert-specific failure, progress, and cancel.
        /// </summary>
        public const string DownloadAllContent = nameof(DownloadAllContent);
        public const string AllContentDownloaded = nameof(AllContentDownloaded);
        public const string PartialContentDownloaded = nameof(PartialContentDownloaded);
        public const string DownloadAllContentError = nameof(DownloadAllContentError);
        public const string DownloadAllFailedForAlerts = nameof(DownloadAllFailedForAlerts);
        public const string DownloadingContent = nameof(DownloadingContent);
        public const string CancelContentDownload = nameof(CancelContentDownload);

        /// <summary>
        /// These are section headers for the full list and the recent list.
        /// </summary>
        public const string ListSectionAll = nameof(ListSectionAll);
        public const string ListSectionRecent = nameof(ListSectionRecent);

        /// <summary>
        /// The title and message for an unauthorized response are separate entries.
        /// </summary>
        public const string UnauthorizedTitle = nameof(UnauthorizedTitle);
        public const string UnauthorizedMessage = nameof(UnauthorizedMessage);

        /// <summary>
        /// The notices text has an Android-specific variant, so both ThirdPartySoftwareNoticesText
        /// and ThirdPartySoftwareNoticesTextForAndroid must exist.
        /// </summary>
        public const string ThirdPartySoftwareNoticesScreenTitle = nameof(ThirdPartySoftwareNoticesScreenTitle);
        public const string ThirdPartySoftwareNoticesText = nameof(ThirdPartySoftwareNoticesText);
        public const string ThirdPartySoftwareNoticesTextForAndroid = nameof(ThirdPartySoftwareNoticesTextForAndroid);

        /// <summary>
        /// These are alert-configuration hints for a tag report in quick view, a tag report in grid
        /// view and a table report in grid view. There is no table-in-quick-view key.
        /// </summary>
        public const string AlertConfigurationHintForTagReportInQuickView = nameof(AlertConfigurationHintForTagReportInQuickView);
        public const string AlertConfigurationHintForTagReportInGridView = nameof(AlertConfigurationHintForTagReportInGridView);
        public const string AlertConfigurationHintForTableReportInGridView = nameof(AlertConfigurationHintForTableReportInGridView);

        public const string HintViewOkButtonText = nameof(HintViewOkButtonText);

        public const string HelpMenuTitle = nameof(HelpMenuTitle);

        /// <summary>
        /// Like the other Url keys, AboutWebsiteLinkUrl is looked up in the resources, so the
        /// address itself is stored there and not in this class.
        /// </summary>
        public const string SendFeedbackEmailChooserPrompt = nameof(SendFeedbackEmailChooserPrompt);
        public const string AboutWebsiteLinkText = nameof(AboutWebsiteLinkText);
        public const string AboutWebsiteLinkUrl = nameof(AboutWebsiteLinkUrl);

        /// <summary>
        /// The sales and technical support groups each have an email, subject, section label,
        /// website label and website URL. Their email labels follow separately below.
        /// </summary>
        public const string SupportSalesEmail = nameof(SupportSalesEmail);
        public const string SupportSalesEmailSubject = nameof(SupportSalesEmailSubject);
        public const string SupportSalesSectionLabel = nameof(SupportSalesSectionLabel);
        public const string SupportSalesWebsiteLabel = nameof(SupportSalesWebsiteLabel);
        public const string SupportSalesWebsiteUrl = nameof(SupportSalesWebsiteUrl);

        public const string TechnicalSupportEmail = nameof(TechnicalSupportEmail);
        public const string TechnicalSupportEmailSubject = nameof(TechnicalSupportEmailSubject);
        public const string TechnicalSupportSectionLabel = nameof(TechnicalSupportSectionLabel);
        public const string TechnicalSupportWebsiteLabel = nameof(TechnicalSupportWebsiteLabel);
        public const string TechnicalSupportWebsiteUrl = nameof(TechnicalSupportWebsiteUrl);

        public const string SupportSalesEmailLabel = nameof(SupportSalesEmailLabel);
        public const string TechnicalSupportEmailLabel = nameof(TechnicalSupportEmailLabel);

        // Insight online help
        public const string InsightOnlineHelp = nameof(InsightOnlineHelp);
        /// <summary>
        /// The online help link target is a resource value looked up by this key.
        /// </summary>
        public const string InsightOnlineHelpWebsiteUrl = nameof(InsightOnlineHelpWebsiteUrl);

        /// <summary>
        /// These are login screen labels and password-reset texts, including a separate message for
        /// corporate email addresses.
        /// </summary>
        public const string Login = nameof(Login);
        public const string Help = nameof(Help);
        public const string Email = nameof(Email);
        public const string Password = nameof(Password);
        public const string ResetPassword = nameof(ResetPassword);
        public const string ResetPasswordEmailSent = nameof(ResetPasswordEmailSent);
        public const string ResetPasswordCorporateEmail = nameof(ResetPasswordCorporateEmail);

        /// <summary>
        /// These are keys for login validation: an invalid email address (title and message), a
        /// missing email, wrong credentials and an unverified account.
        /// </summary>
        public const string InvalidEmailAddressTitle = nameof(InvalidEmailAddressTitle);
        public const string InvalidEmailAddressMessage = nameof(InvalidEmailAddressMessage);
        public const string EmailNotProvided = nameof(EmailNotProvided);
        public const string WrongEmailOrPassword = nameof(WrongEmailOrPassword);
        public const string AccountNotVerified = nameof(AccountNotVerified);

        /// <summary>
        /// These are notification schedule keys. PlusOneDay is its own entry for a time range that
        /// crosses midnight.
        /// </summary>
        public const string Notifications = nameof(Notifications);
        public const string AcceptNotification = nameof(AcceptNotification);
        public const string Configure = nameof(Configure);
        public const string AllDay = nameof(AllDay);
        public const string Never = nameof(Never);
        public const string Custom = nameof(Custom);
        public const string Starts = nameof(Starts);
        public const string Ends = nameof(Ends);
        /// <summary>
        /// The seven day keys have the same text as the System.DayOfWeek member names. A DayOfWeek
        /// value's ToString() therefore equals the matching key.
        /// </summary>
        public const string Monday = nameof(Monday);
        public const string Tuesday = nameof(Tuesday);
        public const string Wednesday = nameof(Wednesday);
        public const string Thursday = nameof(Thursday);
        public const string Friday = nameof(Friday);
        public const string Saturday = nameof(Saturday);
        public const string Sunday = nameof(Sunday);
        public const string PlusOneDay = nameof(PlusOneDay);



        /// <summary>
        /// These are tenant switching and general action captions.
        /// </summary>
        public const string SwitchTenant = nameof(SwitchTenant);
        public const string UseThisTenant = nameof(UseThisTenant);
        public const string Exit = nameof(Exit);
        public const string Later = nameof(Later);
        public const string Update = nameof(Update);
        public const string Loading = nameof(Loading);
        public const string All = nameof(All);
        public const string Favorites = nameof(Favorites);
        /// <summary>
        /// This literal equals the constant name, so the key text matches nameof(Actives). A rename
        /// of the constant would not carry over to the text, however.
        /// </summary>
        public const string Actives = "Actives";

        /// <summary>
        /// The key text is TimeMiliSeconds exactly as spelled here, so the resource entry must be
        /// spelled the same way.
        /// </summary>
        public const string TimeMiliSeconds = nameof(TimeMiliSeconds);
        public const string TimeSeconds = nameof(TimeSeconds);
        public const string TimeMinutes = nameof(TimeMinutes);
        public const string TimeHours = nameof(TimeHours);
        public const string TimeDays = nameof(TimeDays);
        public const string TimeWeeks = nameof(TimeWeeks);
        public const string TimeMonths = nameof(TimeMonths);
        public const string TimeYears = nameof(TimeYears);

        /// <summary>
        /// Twelve keys in this block share their text with TimeframeType member names.
        /// TimeframeType members such as Last30Min, Last4Hours, ThisYear and Last90Days have no
        /// identically named key in this class.
        /// </summary>
        public const string PickTimeRange = nameof(PickTimeRange);
        public const string Last30Days = nameof(Last30Days);
        public const string Last3Days = nameof(Last3Days);
        public const string Last7Days = nameof(Last7Days);
        public const string Last12Hours = nameof(Last12Hours);
        public const string LastHour = nameof(LastHour);
        public const string LastMonth = nameof(LastMonth);
        public const string LastWeek = nameof(LastWeek);
        public const string ThisMonth = nameof(ThisMonth);
        public const string ThisWeek = nameof(ThisWeek);
        public const string Today = nameof(Today);
        public const string Yesterday = nameof(Yesterday);
        /// <summary>
        /// CustomTimeframe is a different key from the Custom key in the notification block, which
        /// has the same text as TimeframeType.Custom.
        /// </summary>
        public const string CustomTimeframe = nameof(CustomTimeframe);
        public const string DefaultTimeframe = nameof(DefaultTimeframe);

        /// <summary>
        /// This key names the resource entry for the fully qualified name label.
        /// </summary>
        public const string FullyQualifiedName = nameof(FullyQualifiedName);

        //Chart
        public const string ChartSwitchPareto = nameof(ChartSwitchPareto);
        /// <summary>
        /// These are chart mode switches for Pareto and Gantt, plus a message for too much data.
        /// </summary>
        public const string ChartSwitchGantt = nameof(ChartSwitchGantt);
        public const string TooManyData = nameof(TooManyData);

        // Region picker
        public const string RegionPickerText = nameof(RegionPickerText);
        /// <summary>
        /// This key holds the call-to-action text that accompanies the region picker.
        /// </summary>
        public const string TryItNow = nameof(TryItNow);

        // Comment
        public const string SaveAlertActionNotAllowedInDemoMode = nameof (SaveAlertActionNotAllowedInDemoMode);
        /// <summary>
        /// Each blocked action in demo mode has its own message key: saving an alert, saving
        /// do-not-disturb, and saving or deleting a comment.
        /// </summary>
        public const string SaveDnDActionNotAllowedInDemoMode = nameof (SaveDnDActionNotAllowedInDemoMode);
        public const string SaveCommentActionNotAllowedInDemoMode = nameof (SaveCommentActionNotAllowedInDemoMode);
        public const string DeleteCommentActionNotAllowedInDemoMode = nameof (DeleteCommentActionNotAllowedInDemoMode);
        public const string Comment = nameof (Comment);
        public const string DialogCommentDeletionConfirmDialogText = nameof (DialogCommentDeletionConfirmDialogText);
        public const string CommentHintText = nameof (CommentHintText);
        /// <summary>
        /// These two sharing labels are resource lookups. The ShareType enum below carries its own
        /// English Description texts instead.
        /// </summary>
        public const string VisibleOnlyToMe = nameof (VisibleOnlyToMe);
        public const string VisibleToMyTeam = nameof (VisibleToMyTeam);

        /// <summary>
        /// These are comment and event retrieval errors, plus limits on comment count and event
        /// volume.
        /// </summary>
        public const string MessageUnableToRetrieveCommentsError = nameof (MessageUnableToRetrieveCommentsError);
        public const string MessageReachedMaximumComments = nameof (MessageReachedMaximumComments);

        public const string MessageTooManyEvents = nameof (MessageTooManyEvents);
        public const string MessageUnableToRetrieveEventsError = nameof (MessageUnableToRetrieveEventsError);

        /// <summary>
        /// These are the title and message for a user who belongs to no tenant, and the demo banner
        /// text.
        /// </summary>
        public const string NotPartOfATenantMessage = nameof (NotPartOfATenantMessage);
        public const string NotPartOfATenantTitle = nameof (NotPartOfATenantTitle);
        public const string DemoBannerMessage = nameof(DemoBannerMessage);

        public const string TryAgain = nameof(TryAgain);

        /// <summary>
        /// This literal equals the constant name, so it behaves like nameof. A rename of the
        /// constant would not change the text, however.
        /// </summary>
        public const string ActiveDirectoryAccessDenied = "ActiveDirectoryAccessDenied";

        /// <summary>
        /// These are consent screen keys. TermsAndConditionsUrl is a resource value, like the other
        /// Url keys.
        /// </summary>
        public const string ConsentTitleText = nameof(ConsentTitleText);
        public const string ConsentAcceptButtonText = nameof(ConsentAcceptButtonText);
        public const string ConsentDenyButtonText = nameof(ConsentDenyButtonText);
        public const string ConsentDenyTitleText = nameof(ConsentDenyTitleText);
        public const string ConsentRefusedText = nameof(ConsentRefusedText);
        public const string ConsentScrollToAcceptText = nameof(ConsentScrollToAcceptText);
        public const string TermsOfAgreement = nameof(TermsOfAgreement);
        public const string TermsAndConditionsUrl = nameof(TermsAndConditionsUrl);
        public const string Yes = nameof(Yes);
        public const string No = nameof(No);

        /// <summary>
        /// These are survey prompt keys.
        /// </summary>
        public const string SurveyGeneralMessage = nameof(SurveyGeneralMessage);
        public const string SurveyGeneralTitle = nameof(SurveyGeneralTitle);
        public const string SurveyGeneralShareImprovementMessage = nameof(SurveyGeneralShareImprovementMessage);

        public const string ComingSoon = nameof(ComingSoon);
        public const string Close = nameof(Close);

        /// <summary>
        /// The text of these keys equals bool.TrueString and bool.FalseString, so bool.ToString()
        /// yields the same text as the matching key.
        /// </summary>
        public const string True = nameof(True);
        public const string False = nameof(False);

        /// <summary>
        /// These are field labels for alarm details.
        /// </summary>
        public const string Alarm = nameof(Alarm);
        public const string AlarmInAlarm = nameof(AlarmInAlarm);
        public const string AlarmTime = nameof(AlarmTime);
        public const string AlarmUnacknowledgedTime = nameof(AlarmUnacknowledgedTime);
        public const string AlarmLimit = nameof(AlarmLimit);
        public const string AlarmClearTime = nameof(AlarmClearTime);
        public const string AlarmType = nameof(AlarmType);

        /// <summary>
        /// These are field labels for event details.
        /// </summary>
        public const string EventDetails = nameof(EventDetails);
        public const string EventType = nameof(EventType);
        public const string EventUser = nameof(EventUser);
        public const string EventAccount = nameof(EventAccount);
        public const string EventByUser = nameof(EventByUser);
        public const string EventByAccount = nameof(EventByAccount);
        public const string EventFromNode = nameof(EventFromNode);

        /// <summary>
        /// There is one key per event type: acknowledged, user write (plain, secured and verified)
        /// and application write.
        /// </summary>
        public const string EventTypeAcknowledged = nameof(EventTypeAcknowledged);
        public const string EventTypeUserWrite = nameof(EventTypeUserWrite);
        public const string EventTypeUserWriteSecured = nameof(EventTypeUserWriteSecured);
        public const string EventTypeUserWriteVerified = nameof(EventTypeUserWriteVerified);
        public const string EventTypeApplicationWrite = nameof(EventTypeApplicationWrite);

        /// <summary>
        /// This group holds old and new values, the time and the verifying user or account.
        /// SelectAlarmOrEvent is the prompt shown before a selection is made.
        /// </summary>
        public const string EventNewValue = nameof(EventNewValue);
        public const string EventOldValue = nameof(EventOldValue);
        public const string EventTime = nameof(EventTime);
        public const string EventVerifyingUser = nameof(EventVerifyingUser);
        public const string EventVerifyingAccount = nameof(EventVerifyingAccount);
        public const string SelectAlarmOrEvent = nameof(SelectAlarmOrEvent);

        // Map
        public const string MapNoTagsToDisplayTitle = nameof (MapNoTagsToDisplayTitle);
        /// <summary>
        /// These are map keys for the case of no tags to display, the shortcut action and the map
        /// type choice.
        /// </summary>
        public const string MapNoTagsToDisplayText = nameof (MapNoTagsToDisplayText);
        public const string CreateShortcut = nameof (CreateShortcut);
        public const string MapType = nameof (MapType);
        public const string Satellite = nameof (Satellite);
        public const string Road = nameof (Road);


        /// <summary>
        /// The singular and plural change texts are distinct entries, so each wording needs its own
        /// translation.
        /// </summary>
        public const string MapChangeText = nameof (MapChangeText);
        public const string MapChangesText = nameof (MapChangesText);
        public const string MapNoChangeText = nameof (MapNoChangeText);


        //Accept Notification
        public const string AcceptNotificationMessage = nameof(AcceptNotificationMessage);

        //Reports
        public const string  DashboardEmailTitle= nameof (DashboardEmailTitle);

        //Asset Info Page
        public const string AssetInfoTitle = nameof(AssetInfoTitle);
        /// <summary>
        /// The NotDefined and NotAssigned texts stand in when an asset field is empty. The Label
        /// texts caption those same fields, and the Descritpion spelling is part of both key texts.
        /// </summary>
        public const string NamespaceNotDefinedText = nameof(NamespaceNotDefinedText);
        public const string KeyWordsNotAssignedText = nameof(KeyWordsNotAssignedText);
        public const string DescritpionNotDefinedText = nameof(DescritpionNotDefinedText);
        public const string GeoLocationNotDefinedText = nameof(GeoLocationNotDefinedText);
        public const string AssetListEmpty = nameof(AssetListEmpty);
        public const string AssetInfoLongCardTitle = nameof(AssetInfoLongCardTitle);
        public const string AssetNameLabelText = nameof(AssetNameLabelText);
        public const string AssetNamespaceLabelText = nameof(AssetNamespaceLabelText);
        public const string AssetKeyWordsLabelText = nameof(AssetKeyWordsLabelText);
        public const string AssetDescritpionLabelText = nameof(AssetDescritpionLabelText);
        public const string AssetGeoLocationLabelText = nameof(AssetGeoLocationLabelText);
        public const string AssetJournalPageTitle = nameof(AssetJournalPageTitle);
        public const string AssetAssociatedContentTitle = nameof(AssetAssociatedContentTitle);
        public const string AssetNewsTitle = nameof(AssetNewsTitle);
        public const string AssetLocationTitle = nameof(AssetLocationTitle);

        //Asset Journal Entry Details
        public const string AssetJournalEntryPageTitle = nameof(AssetJournalEntryPageTitle);
        /// <summary>
        /// These are journal entry field captions. The event date and time appear both combined and
        /// as separate date and time keys.
        /// </summary>
        public const string AssetJournalEntryTitleText = nameof(AssetJournalEntryTitleText);
        public const string AssetJournalEntryNoteText = nameof(AssetJournalEntryNoteText);
        public const string AssetJournalEntryEventDateTimeText = nameof(AssetJournalEntryEventDateTimeText);
        public const string AssetJournalEntryAssetTagReferenceText = nameof(AssetJournalEntryAssetTagReferenceText);
        public const string AssetJournalEntryEventDateText = nameof(AssetJournalEntryEventDateText);
        public const string AssetJournalEntryEventTimeText = nameof(AssetJournalEntryEventTimeText);
        public const string AssetJournalEntryTitleHelpText = nameof(AssetJournalEntryTitleHelpText);

        // Assets
        public const string AssetAssociatedContentMessage = nameof(AssetAssociatedContentMessage);

        // Alert/ Content
        public const string ConfirmationMessageContentDelete = "ConfirmationContentDeleteMessage";
        /// <summary>
        /// The content deletion confirmation key just above is a literal:
        /// ConfirmationMessageContentDelete looks up ConfirmationContentDeleteMessage.
        /// </summary>
        public const string ConfirmationAddKeyWord = nameof(ConfirmationAddKeyWord);
        public const string ConfirmationMessageMultiTagsAlertDelete = nameof(ConfirmationMessageMultiTagsAlertDelete);
        public const string Confirmation = nameof(Confirmation);
        public const string SpacenotAllowedkeyword = nameof(SpacenotAllowedkeyword);
        public const string Continue = nameof(Continue);
        public const string Discard = nameof(Discard);
        /// <summary>
        /// Visibleto1 and Visibleto2 are separate entries, each with its own resource text.
        /// </summary>
        public const string Visibleto1 = nameof(Visibleto1);
        public const string Visibleto2 = nameof(Visibleto2);
        public const string ContentSharedString = nameof(ContentSharedString);
        public const string UnauthorizedDeleteMessage = nameof(UnauthorizedDeleteMessage);
        /// <summary>
        /// This key names the message shown when a rolled-out alert instance is deleted.
        /// </summary>
        public const string RolloutAlertInstanceDeleteMessage = nameof(RolloutAlertInstanceDeleteMessage);

        // Search
        public const string SearchTagLimitToastMessage = nameof(SearchTagLimitToastMessage);
        /// <summary>
        /// This is the dismiss caption paired with the tag-limit toast. The uppercase DISMISS is
        /// part of the key text.
        /// </summary>
        public const string SearchTagLimitToastDISMISS = nameof(SearchTagLimitToastDISMISS);
        public const string UnabletoSaveAlert = nameof(UnabletoSaveAlert);
        public const string SaveAlert = nameof(SaveAlert);
        public const string SelectedAlertTag = nameof(SelectedAlertTag);
        public const string EnterAlertName = nameof(EnterAlertName);
        public const string DeleteAlertTag = nameof(DeleteAlertTag);
        public const string SearchTagPlaceholder = nameof(SearchTagPlaceholder);
        public const string SearchKeyWordsPlaceholder = nameof(SearchKeyWordsPlaceholder);

        //Alert
        public const string DeleteAlert = nameof(DeleteAlert);
        /// <summary>
        /// These are alert deletion, trigger condition and any-match wordings.
        /// </summary>
        public const string DeleteAlertSuccess = nameof(DeleteAlertSuccess);
        public const string TriggerAlertWhen = nameof(TriggerAlertWhen);
        public const string AlertAny = nameof(AlertAny);

        public const string AlertCondition = nameof(AlertCondition);
        public const string AlertValue = nameof(AlertValue);

        //Home Page card button names
        public const string AlertDelete = nameof(AlertDelete);
        /// <summary>
        /// These are card action captions for editing and deleting, along with the popup save and
        /// delete buttons.
        /// </summary>
        public const string AlertEdit = nameof(AlertEdit);
        public const string DiscretTagConditionString = nameof(DiscretTagConditionString);
        public const string PopUpDelete = nameof(PopUpDelete);
        public const string PopUpSave = nameof(PopUpSave);

        //Edit Alert Page Tag
        public const string AlertEditTag = nameof(AlertEditTag);
        /// <summary>
        /// These are caption keys for the edit alert page.
        /// </summary>
        public const string AlertDone = nameof(AlertDone);

        //Create Alert Page Tag
        public const string AlertSave = nameof(AlertSave);
        /// <summary>
        /// These are field labels for creating an alert.
        /// </summary>
        public const string AlertName = nameof(AlertName);
        public const string AlertSituation = nameof(AlertSituation);
        public const string AlertLink = nameof(AlertLink);
        public const string AlertDescription = nameof(AlertDescription);
        public const string AlertDescriptionDefines = nameof(AlertDescriptionDefines);

        public const string AlertTitle = nameof(AlertTitle);

        //Existing alerts
        public const string ActivateAlert = nameof(ActivateAlert);
        /// <summary>
        /// The suspend and activate actions each have a caption, a confirmation title, a
        /// confirmation message and a completion message.
        /// </summary>
        public const string SuspendAlert = nameof(SuspendAlert);
        public const string SuspendAlertConfirmationTitle = nameof(SuspendAlertConfirmationTitle);
        public const string SuspendAlertConfirmationMessage = nameof(SuspendAlertConfirmationMessage);
        public const string ActivateAlertConfirmationTitle = nameof(ActivateAlertConfirmationTitle);
        public const string ActivateAlertConfirmationMessage = nameof(ActivateAlertConfirmationMessage);
        public const string AlertSuspended = nameof(AlertSuspended);
        public const string AlertActivated = nameof(AlertActivated);
        public const string MessageUnableToRetrieveAlert = nameof(MessageUnableToRetrieveAlert);
        //Alert Delele Popup
        public const string AlertConfirmDelete= nameof(AlertConfirmDelete);
        /// <summary>
        /// These are button captions for the alert action popup.
        /// </summary>
        public const string AlertDeleteButton = nameof(AlertDeleteButton);
        public const string AlertCancelButton = nameof(AlertCancelButton);
        public const string AlertSuspendButton = nameof(AlertSuspendButton);
        public const string AlertActivateButton = nameof(AlertActivateButton);
        //Demo Alert Action Message String
        public const string DemoAlertDeleteMessage = nameof(DemoAlertDeleteMessage);
        /// <summary>
        /// Each alert action blocked in demo mode has its own message: delete, activate, suspend
        /// and save.
        /// </summary>
        public const string DemoAlertActivateMessage = nameof(DemoAlertActivateMessage);
        public const string DemoAlertSuspendMessage = nameof(DemoAlertSuspendMessage);
        public const string DemoAlertSaveMessage = nameof(DemoAlertSaveMessage);

        // Content
        public const string SaveContent = nameof(SaveContent);
        /// <summary>
        /// These are content form labels, placeholders and descriptions for name, keywords,
        /// visibility, sharing, location and asset linking.
        /// </summary>
        public const string SaveContentButton = nameof(SaveContentButton);
        public const string ContentLinkAsset = nameof(ContentLinkAsset);

        public const string LinkToAssetPlaceholder = nameof(LinkToAssetPlaceholder);
        public const string LinkToAssetDesc = nameof(LinkToAssetDesc);
        public const string LinkToAsset = nameof(LinkToAsset);
        public const string AssetTypeContentMessage = nameof(AssetTypeContentMessage);
        public const string ContentName = nameof(ContentName);
        public const string ContentKeywords = nameof(ContentKeywords);
        public const string ContentKeywordsPlaceholder = nameof(ContentKeywordsPlaceholder);
        public const string ContentKeywordsDesc = nameof(ContentKeywordsDesc);
        public const string ContentVisibleto = nameof(ContentVisibleto);
        public const string ContentSharing = nameof(ContentSharing);
        public const string ContentLocation = nameof(ContentLocation);

        /// <summary>
        /// These are content save and delete results, and the demo-mode save message.
        /// </summary>
        public const string ContentSavedMsg = nameof(ContentSavedMsg);
        public const string ContentDeleteMsg = nameof(ContentDeleteMsg);
        public const string DemoContentSaveMessage = nameof(DemoContentSaveMessage);

        /// <summary>
        /// This key names the error text for graphics.
        /// </summary>
        public const string GraphicsError = nameof(GraphicsError);
    }

    /// <summary>
    /// Members from Today through Custom are numbered implicitly, from 0 up to 16. Inserting or
    /// reordering a member there shifts every later implicit value, so any stored or transmitted
    /// integer would map to a different member.
    /// </summary>
    public enum TimeframeType
    {
        /// <summary>
        /// NotSet is -1, so default(TimeframeType), which is 0, is Today rather than NotSet.
        /// </summary>
        NotSet = -1,
        Today,
        Yesterday,
        Last30Min,
        LastHour,
        Last4Hours,
        Last8Hours,
        Last12Hours,
        Last3Days,
        Last7Days,
        Last30Days,
        ThisWeek,
        LastWeek,
        ThisMonth,
        LastMonth,
        ThisYear,
        LastYear,
        Custom,
        /// <summary>
        /// Numbering jumps from Custom (16) to 19. Casting 17 or 18 to TimeframeType yields a value
        /// that Enum.IsDefined reports as undefined.
        /// </summary>
        Last90Days = 19,
        Last24Hours = 20,
        DefaultTimeframe = 21,
        /// <summary>
        /// These values are fixed explicitly at 22, 23 and 24, so they keep their numbers even if
        /// implicit members above are reordered.
        /// </summary>
        DT_DAY_Contents = 22,
        Initializing = 23,
        None = 24,
    };

    /// <summary>
    /// OnlyMe is 73 and MyTeam follows implicitly as 74. default(ShareType) is 0, which matches
    /// neither member.
    /// </summary>
    public enum ShareType
    {
        /// <summary>
        /// DescriptionAttribute text is a fixed English string read through reflection. Unlike the
        /// keys above, it is not looked up in the resources.
        /// </summary>
        [System.ComponentModel.Description("Only Me")]
        OnlyMe = 73,
        [System.ComponentModel.Description("My Team")]
        MyTeam
    }

    /// <summary>
    /// Members are numbered implicitly from 0, so ReportListRefreshRequired is 0 and
    /// CommentsRetrieveError is 27. Inserting a member shifts all values after it.
    /// </summary>
    public enum MessengerMessage
    {
        ReportListRefreshRequired,
        CommentsRefreshRequired,
        ContentDataRefreshStarted,
        ContentDataRefreshed,
        DefaultDisplayDataReady,
        ContentIsOffline,
        UnregisterPushIdRequired,
        TenantSelectionChanged,
        CommentsRefreshed,
        EventsRefreshed,
        AssetFavoritesRefresh,
        RefreshRecentItem,
        JournalCountRefresh,
        RefreshAssetList,
        ShowHideAssetBanner,
        NewContentAdded,
        NewContentAddedinList,
        ContentUpdatedinList,
        ContentUpdate,
        ContentDelete,
        AlertAdded,
        AlertDelete,
        AlertResume,
        AlertSuspended,
        LogOff,
        DemoUser,
        EventsRetrieveError,
        CommentsRetrieveError,
        /// <summary>
        /// This alias has the same value as RefreshAssetList, which is 13. Enum.ToString on 13 may
        /// return either name, and a switch cannot list both as separate case labels.
        /// </summary>
        ASSETLIST_REFRESH_FIRSTTIME = RefreshAssetList
    }
}
