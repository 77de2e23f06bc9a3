#pragma warning disable 1591

namespace JalvoFen.Droid
{
    /// <summary>
    /// The app's resource ids, one constant per resource its code, layouts and values name.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
    public partial class Resource
    {
        public partial class Animation
        {
            public const int abc_fade_in = 2130771968;
            public const int fadein = 2130771969;
        }

        public partial class Color
        {
            public const int androidPrimary = 2130837504;
            public const int appIconDarkBlue = 2130837505;
            public const int badgeRed = 2130837506;
            public const int Base1 = 2130837507;
            public const int colorAccent = 2130837508;
            public const int colorButton = 2130837509;
            public const int colorPrimary = 2130837510;
            public const int colorSecondary = 2130837511;
            public const int cursor_blue = 2130837512;
            public const int cursorActive = 2130837513;
            public const int cursorInactive = 2130837514;
            public const int dark_blue = 2130837515;
            public const int default_color = 2130837516;
            public const int glance_warning_red = 2130837517;
            public const int MainDarker = 2130837518;
            public const int minor_divider = 2130837519;
            public const int notifications_light = 2130837520;
            public const int orange = 2130837521;
            public const int primaryBlue = 2130837522;
            public const int rti_blue_button_standard = 2130837523;
            public const int rti_gray_17 = 2130837524;
            public const int swipe_refresh_color = 2130837525;
            public const int tab_indicator_portrait = 2130837526;
            public const int theme_background_elevation_1 = 2130837527;
            public const int theme_border_heavy = 2130837528;
            public const int theme_text_color_negative = 2130837529;
            public const int theme_text_color_primary = 2130837530;
            public const int theme_text_color_secondary = 2130837531;
            public const int white = 2130837532;
        }

        public partial class Drawable
        {
            public const int alert_indicator_alert = 2130903040;
            public const int alert_indicator_normal = 2130903041;
            public const int analysisIcon = 2130903042;
            public const int Asset = 2130903043;
            public const int assetIcon = 2130903044;
            public const int bell_icon_deselected = 2130903045;
            public const int bell_icon_selected = 2130903046;
            public const int bg_cursor_linename_active = 2130903047;
            public const int bg_cursor_linename_inactive = 2130903048;
            public const int btn_bubble_diagoanal = 2130903049;
            public const int btn_bubble_down = 2130903050;
            public const int btn_bubble_left = 2130903051;
            public const int btn_bubble_up = 2130903052;
            public const int clipboard = 2130903053;
            public const int clipboardactive = 2130903054;
            public const int crystalball = 2130903055;
            public const int crystalballactive = 2130903056;
            public const int cursor_tooltip_focused = 2130903057;
            public const int cursor_tooltip_unfocused = 2130903058;
            public const int CustomSearchBarStyle = 2130903059;
            public const int filter = 2130903060;
            public const int green_chip_circle = 2130903061;
            public const int ic_cancel_black_24dp = 2130903062;
            public const int ic_chart_event_alarm_acknowledged = 2130903063;
            public const int ic_chart_event_alarm_acknowledged_inverted = 2130903064;
            public const int ic_chart_event_alarm_active = 2130903065;
            public const int ic_chart_event_alarm_active_inverted = 2130903066;
            public const int ic_chart_event_alarm_clearing = 2130903067;
            public const int ic_chart_event_alarm_clearing_inverted = 2130903068;
            public const int ic_chart_event_zone_green = 2130903069;
            public const int ic_chart_event_zone_green_inverted = 2130903070;
            public const int ic_chart_event_zone_red = 2130903071;
            public const int ic_chart_event_zone_red_inverted = 2130903072;
            public const int ic_chart_multiscale_off_selector = 2130903073;
            public const int ic_chart_multiscale_on_selector = 2130903074;
            public const int ic_comment = 2130903075;
            public const int ic_comment_above = 2130903076;
            public const int ic_comment_above_on_left = 2130903077;
            public const int ic_comment_on_left = 2130903078;
            public const int icon_scale_multiscale = 2130903079;
            public const int icon_scale_singlescale = 2130903080;
            public const int JalvofenNotificationsIcon = 2130903081;
            public const int linechart = 2130903082;
            public const int linechartactive = 2130903083;
            public const int location = 2130903084;
            public const int notification_white_icon = 2130903085;
            public const int red_chip_circle = 2130903086;
            public const int ribbonIcon = 2130903087;
        }

        public partial class Id
        {
            public const int AcceptLayout = 2130968576;
            public const int AcceptTextView = 2130968577;
            public const int addAlertButton = 2130968578;
            public const int AddAlertMenuItem = 2130968579;
            public const int addCommentButton = 2130968580;
            public const int alertBellIndicator = 2130968581;
            public const int alertIndicatorView = 2130968582;
            public const int alertListView = 2130968583;
            public const int alertsTabButton = 2130968584;
            public const int alertStateTextView = 2130968585;
            public const int AlertTextView = 2130968763;
            public const int allDaySwitch = 2130968586;
            public const int analyticsSwitch = 2130968587;
            public const int anaReportDetailItemLatestReadValue = 2130968588;
            public const int anaReportDetailItemSelected = 2130968589;
            public const int anaReportDetailItemSparkline = 2130968590;
            public const int anaReportDetailItemTagName = 2130968591;
            public const int BackButtonLayout = 2130968592;
            public const int backNavigationButton = 2130968593;
            public const int BackNavigationButton = 2130968594;
            public const int backToNormalSwitch = 2130968595;
            public const int bottomNavigation = 2130968596;
            public const int buttonLayoutToastButton = 2130968597;
            public const int buttonLayoutToastTextView = 2130968598;
            public const int cellLatestReadValueLabel = 2130968599;
            public const int cellSelectedIndicator = 2130968600;
            public const int cellTagNameLabel = 2130968601;
            public const int chartActivityRootLayout = 2130968602;
            public const int chartAddCommentButton = 2130968603;
            public const int chartBackButton = 2130968604;
            public const int chartBackImageButton = 2130968605;
            public const int ChartControlLandscape = 2130968606;
            public const int chartLegendRecyclerView = 2130968607;
            public const int chartNavigationButton = 2130968608;
            public const int chartNoSelectionTextView = 2130968609;
            public const int chartScaleImageButton = 2130968610;
            public const int chartScaleType = 2130968611;
            public const int chartScaleTypeLandscape = 2130968612;
            public const int ChartSelectButton = 2130968613;
            public const int chartTimerange = 2130968614;
            public const int chartToggleTimingButton = 2130968615;
            public const int chartToggleTimingButtonLandscape = 2130968616;
            public const int chartToggleTimingText = 2130968617;
            public const int chartWithAxisArea = 2130968618;
            public const int chartWithAxisLayout = 2130968619;
            public const int chartXAxisEndTimeTextView = 2130968620;
            public const int chartXAxisStartTimeTextView = 2130968621;
            public const int CloseLayout = 2130968622;
            public const int CloseTextView = 2130968623;
            public const int commentEditText = 2130968624;
            public const int contentTabButton = 2130968625;
            public const int contentView = 2130968626;
            public const int dataRefreshInGrid = 2130968627;
            public const int dayListView = 2130968628;
            public const int deleteButton = 2130968629;
            public const int DeleteContentMenuItem = 2130968630;
            public const int DeleteTextView = 2130968631;
            public const int demoButton = 2130968632;
            public const int DenyLayout = 2130968633;
            public const int DenyTextView = 2130968634;
            public const int downloadAllButton = 2130968635;
            public const int emailEditText = 2130968636;
            public const int emptyListLayout = 2130968637;
            public const int emptyListMessageDetailsTextView = 2130968638;
            public const int emptyListMessageHeaderTextView = 2130968639;
            public const int EmptyListView = 2130968640;
            public const int endEditText = 2130968641;
            public const int errorTextView = 2130968642;
            public const int favoriteImageButton = 2130968643;
            public const int goBackFromGridPortrait = 2130968644;
            public const int graphLandscapeButton = 2130968645;
            public const int gridNavigationButton = 2130968646;
            public const int HeaderTextView = 2130968647;
            public const int idImageButton = 2130968648;
            public const int informationInGrid = 2130968649;
            public const int InfoTextView = 2130968650;
            public const int legendItemLabelText = 2130968651;
            public const int legendItemSwitch = 2130968652;
            public const int legendItemValue = 2130968653;
            public const int locationSpinner = 2130968654;
            public const int loginButton = 2130968655;
            public const int logOffButton = 2130968656;
            public const int mainContent = 2130968657;
            public const int mapLandscapeButton = 2130968658;
            public const int MessageDetail = 2130968659;
            public const int MessageHeader = 2130968660;
            public const int modelingItemPercentInState = 2130968661;
            public const int navigatetionPane = 2130968662;
            public const int navigateToChartInGrid = 2130968663;
            public const int navigateToQuickViewInGrid = 2130968664;
            public const int navigationPane = 2130968665;
            public const int NavigationPane = 2130968666;
            public const int navigationPaneInGrid = 2130968667;
            public const int neverSwitch = 2130968668;
            public const int notificationsButton = 2130968669;
            public const int offline_banner = 2130968670;
            public const int offline_text = 2130968671;
            public const int operationSpinner = 2130968672;
            public const int paretoBackButton = 2130968673;
            public const int paretoTimerangeHeader = 2130968674;
            public const int paretoTimerangeHeaderBackButton = 2130968675;
            public const int paretoTimerangeHeaderText = 2130968676;
            public const int passwordEditText = 2130968677;
            public const int percentInStateTextView = 2130968678;
            public const int pullToRefresh = 2130968679;
            public const int quickViewLandscapeButton = 2130968680;
            public const int quickViewNavigationButton = 2130968681;
            public const int quickViewPercentInState = 2130968682;
            public const int QuickViewSelectButton = 2130968683;
            public const int recycler_refresher = 2130968684;
            public const int Refresh = 2130968685;
            public const int refreshButton = 2130968686;
            public const int refreshLandscapeButton = 2130968687;
            public const int RefreshMenuItem = 2130968688;
            public const int regionListView = 2130968689;
            public const int regionTextView = 2130968690;
            public const int report_details_tab_layout = 2130968691;
            public const int report_details_tag_add = 2130968692;
            public const int report_details_view_pager = 2130968693;
            public const int reportDetailLastUpdatedTime = 2130968694;
            public const int reportDetailName = 2130968695;
            public const int reportDetailsChartEndTimeText = 2130968696;
            public const int ReportDetailsChartHeader = 2130968697;
            public const int ReportDetailsChartLayout = 2130968698;
            public const int ReportDetailsChartLegend = 2130968699;
            public const int reportDetailsChartStartTimeText = 2130968700;
            public const int ReportDetailsChartViewNoSelectionTextView = 2130968701;
            public const int reportDetailsHeader = 2130968702;
            public const int reportDetailsTabLayout = 2130968703;
            public const int reportDetailsTagListView = 2130968704;
            public const int reportDetailsViewPager = 2130968705;
            public const int reportInformationButton = 2130968706;
            public const int reportInformationText = 2130968707;
            public const int reportingConfigTitle = 2130968708;
            public const int reportListTabLayout = 2130968709;
            public const int reportListView = 2130968710;
            public const int reportListViewPager = 2130968711;
            public const int resetPasswordButton = 2130968712;
            public const int saveButton = 2130968713;
            public const int SaveContentMenuItem = 2130968714;
            public const int scaleImageButtonLandscape = 2130968715;
            public const int ScrollHintImage = 2130968716;
            public const int ScrollHintTextView = 2130968717;
            public const int searchEditText = 2130968718;
            public const int settingsTabButton = 2130968719;
            public const int SparklineView = 2130968720;
            public const int sparklineView = 2130968721;
            public const int startEditText = 2130968722;
            public const int stateSpinner = 2130968723;
            public const int switchTenantButton = 2130968724;
            public const int tagReportBackNavigationButton = 2130968725;
            public const int tagReportBackNavigationImage = 2130968726;
            public const int tagReportChartLabel = 2130968727;
            public const int tagReportNavigationPane = 2130968728;
            public const int tagReportRefreshButton = 2130968729;
            public const int tagReportShowChartButton = 2130968730;
            public const int tagReportShowMapButton = 2130968731;
            public const int tagReportTagList = 2130968732;
            public const int tagReportTagListRefresher = 2130968733;
            public const int tagReportTagsLabel = 2130968734;
            public const int tagReportTimerangePickerButton = 2130968735;
            public const int tagReportValueLabel = 2130968736;
            public const int tagTextView = 2130968737;
            public const int tenantTextView = 2130968738;
            public const int text1 = 2130968739;
            public const int threshold2EditText = 2130968740;
            public const int thresholdEditText = 2130968741;
            public const int TimeFilterMenuItem = 2130968742;
            public const int timerangeInGrid = 2130968743;
            public const int TimerangePicker = 2130968744;
            public const int timerangePickerButton = 2130968745;
            public const int timeTextView = 2130968746;
            public const int timingOrParetoButtonControl = 2130968747;
            public const int timingOrParetoButtonControlLandscape = 2130968748;
            public const int timingOrParetoButtonControlText = 2130968749;
            public const int title1 = 2130968750;
            public const int title2 = 2130968751;
            public const int toolbar = 2130968752;
            public const int topContainerTitle = 2130968753;
            public const int topLinearLayout = 2130968754;
            public const int updatedDateText = 2130968755;
            public const int userTextView = 2130968756;
            public const int visibilitySpinner = 2130968757;
            public const int waitingIndicator = 2130968758;
            public const int WaitingIndicator = 2130968759;
            public const int waitingIndicatorContainer = 2130968760;
            public const int webview = 2130968761;
            public const int WebViewConsentContent = 2130968762;
        }

        public partial class Layout
        {
            public const int add_comment_button = 2131034112;
            public const int alert_popup = 2131034113;
            public const int AlertConfiguration = 2131034114;
            public const int AlertListFragment = 2131034115;
            public const int BottomButtonToast = 2131034116;
            public const int Comment = 2131034117;
            public const int ConsentLayout = 2131034118;
            public const int Information = 2131034119;
            public const int ListItemAlert = 2131034120;
            public const int ListItemReport = 2131034121;
            public const int Login = 2131034122;
            public const int Main = 2131034123;
            public const int NotificationDaySetting = 2131034124;
            public const int NotificationSetting = 2131034125;
            public const int QuickViewPercentInState = 2131034126;
            public const int QuickViewSparkline = 2131034127;
            public const int report_details = 2131034128;
            public const int report_details_chart_fragment = 2131034129;
            public const int report_details_tabs = 2131034130;
            public const int ReportDetails_Chart = 2131034131;
            public const int ReportDetails_ChartAddComment = 2131034132;
            public const int ReportDetailsChartLegendItemRow = 2131034133;
            public const int ReportDetailsGridView = 2131034134;
            public const int ReportDetailSparklineTablet = 2131034135;
            public const int ReportDetailsQuickViewAnalogItemLayout = 2131034136;
            public const int ReportDetailsQuickViewFragmentPhone = 2131034137;
            public const int ReportDetailsQuickViewItemLayout = 2131034138;
            public const int ReportDetailsQuickViewLayout = 2131034139;
            public const int ReportListAllFragment = 2131034140;
            public const int ReportListFragment = 2131034141;
            public const int ReportListFragmentContent = 2131034142;
            public const int ReportTagsHeaderView = 2131034143;
            public const int SettingsFragment = 2131034144;
            public const int SimpleListItem = 2131034145;
            public const int Splash = 2131034146;
            public const int TagDetailViewHeaderLayout = 2131034147;
            public const int TALDATRA_ReportDetails = 2131034148;
            public const int TALDATRA_ReportDetails_Fragment_Map = 2131034149;
            public const int WaitingIndicator = 2131034150;
            public const int WebContent = 2131034151;
        }

        public partial class Menu
        {
            public const int report_details_menu = 2131099648;
        }

        public partial class Mipmap
        {
            public const int ic_launcher = 2131165184;
        }

        public partial class String
        {
            public const int add_alert = 2131230720;
            public const int app_name = 2131230721;
            public const int ApplicationTitle = 2131230722;
            public const int delete_content = 2131230723;
            public const int refresh = 2131230724;
            public const int save_content = 2131230725;
            public const int time_frame = 2131230726;
        }
    }
}
