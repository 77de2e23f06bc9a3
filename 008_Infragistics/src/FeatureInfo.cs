namespace Infragistics
{
    /// <summary>
    /// FeatureInfo class that contains feature names for Infragistics .Net assemblies
    /// </summary>
    internal static class FeatureInfo
    {
        #region 9.2
        // These values have been used in the past, they should NOT be updated to a new verison
        // as they are used to identify when features were added prior to the new functionality
        // FX 9.2
        internal const string Version_9_2 = "9.2";
        // WinGrid features
        internal const string FeatureName_CrossBandGrouping = "CrossBandGrouping";
        /// <summary>
        /// These are internal const strings, so each value is copied into the code that uses it at
        /// compile time. The value is the identifier: renaming a member is harmless, but editing a
        /// value creates a different name.
        /// </summary>
        internal const string FeatureName_IDataErrorInfo = "IDataErrorInfo";
        internal const string FeatureName_FieldChooser = "FieldChooser";
        internal const string FeatureName_ClipboardSupport = "ClipboardSupport";
        /// <summary>
        /// The value omits the "Event" suffix that the member name has; anything matching on these
        /// strings sees only the value.
        /// </summary>
        internal const string FeatureName_DataValueChangedEvent = "DataValueChanged";
        internal const string FeatureName_FieldSizing = "FieldSizing";
        internal const string FeatureName_RecordFixing = "RecordFixing";
        // XamWebGrid features
        internal const string FeatureName_ExcelExporter = "ExcelExporter";
        internal const string FeatureName_EnhancedGridView = "EnhancedGridView";
        #endregion // 9.2

        #region 10.1
        // FX 10.1
        internal const string Version_10_1 = "10.1";
        /// <summary>
        /// A new feature goes into the region of the release that introduces it, beside that
        /// region's Version_ constant; older regions stay unchanged.
        /// </summary>
        internal const string FeatureName_TilesPanel = "TilesPanel";
        internal const string FeatureName_SpinButtons = "SpinButtons";
        /// <summary>
        /// The value drops "Features" from the member name but keeps the "_10_1" suffix, which ties
        /// the string itself to that release.
        /// </summary>
        internal const string FeatureName_MiscDockManagerFeatures_10_1 = "MiscDockManager_10_1";
        internal const string FeatureName_CardView = "CardView";
        #endregion // 10.1

        #region 10.2
        // FX 10.2
        internal const string Version_10_2 = "10.2";

        #endregion // 10.2

        #region 11.1

        // FX 11.1
        internal const string Version_11_1 = "11.1";

        /// <summary>
        /// Each 11.1 value equals its member name after the "FeatureName_" prefix, the usual
        /// pattern in this class.
        /// </summary>
        internal const string FeatureName_DatePicker = "DatePicker";

        internal const string FeatureName_CompactMonthView = "CompactMonthView";

        internal const string FeatureName_IGWord = "IGWord";

        internal const string FeatureName_WordWriter = "WordWriter";

        internal const string FeatureName_ExchangeConnector = "ExchangeConnector";
        #endregion // 11.1

        #region 11.2

        // FX 11.2
        internal const string Version_11_2 = "11.2";

        internal const string FeatureName_ExcelFiltering = "ExcelFiltering";

        internal const string FeatureName_ExcelAdditions = "ExcelAdditions";

        internal const string FeatureName_MultiColumnCombo = "MultiColumnCombo";

        internal const string FeatureName_ExcelShapesSupport = "ExcelShapesSupport";

        /// <summary>
        /// The value is spelled "IGGrammer", unlike the member name; keep it as is, since any other
        /// spelling is a different identifier.
        /// </summary>
        internal const string FeatureName_IGGrammar = "IGGrammer";
        #endregion // 11.2

        #region 12.1

        // FX 12.1
        internal const string Version_12_1 = "12.1";

        /// <summary>
        /// These values carry an "Excel" prefix, while the 18.1 names "Tables" and "FilterSort" are
        /// bare words; check a new value against every region for duplicates.
        /// </summary>
        internal const string FeatureName_ExcelTables = "ExcelTables";

        internal const string FeatureName_ExcelCellFormats = "ExcelCellFormats";

        internal const string FeatureName_ExcelGetCellByName = "ExcelGetCellByName";
        #endregion // 12.1

        #region 12.2
        // FX 12.2

        internal const string Version_12_2 = "12.2";

        internal const string FeatureName_XamGantt = "XamGantt";

        /// <summary>
        /// Only the member prefix marks this as a sub-feature; the value "Notifications" carries no
        /// hint of which feature it belongs to.
        /// </summary>
        internal const string SubFeatureName_Notifications = "Notifications";

        #endregion //12.2

        #region 13.1
        // FX 13.1

        internal const string Version_13_1 = "13.1";

        internal const string FeatureName_Backstage = "Backstage";

        #endregion  //13.1

        #region 13.2
        // FX 13.2

        internal const string Version_13_2 = "13.2";

        internal const string FeatureName_RichTextEditor = "RichTextEditor";

        internal const string SubFeatureName_RichTextDocumentAdapters = "RichTextDocumentAdapters";

        internal const string SubFeatureName_RichTextThemeFonts = "RichTextThemeFonts";

        internal const string SubFeatureName_RichTextUnsupportedContent = "RichTextUnsupportedContent";

        internal const string FeatureName_ExcelHyperlinks = "ExcelHyperlinks";
        #endregion //13.2

        #region 14.1
        // FX 14.1

        internal const string Version_14_1 = "14.1";

        /// <summary>
        /// Kept distinct from "Backstage" in the 13.1 region; the suffix is part of the value, so
        /// the two names stay separate.
        /// </summary>
        internal const string FeatureName_Backstage_2013 = "Backstage_2013";

        internal const string FeatureName_HtmlSerialization = "HtmlSerialization";

        internal const string FeatureName_RecordNumbering = "RecordNumbering";

        internal const string FeatureName_SelectedDataItems = "SelectedDataItems";

		internal const string FeatureName_TabItemAreaToolbar = "TabItemAreaToolbar";

        #endregion //14.1

        #region 14.2 Version

        /// <summary>
        /// Version_ constants exist even for releases with no feature names, as 10.2, 16.2 and 17.1
        /// show.
        /// </summary>
        internal const string Version_14_2 = "14.2";

        internal const string FeatureName_CustomizableTabStop = "CustomizableTabStop";

        internal const string FeatureName_EditorSpecificFields = "EditorSpecificFields";

        internal const string FeatureName_ExcelProtection = "ExcelProtection";
        #endregion //14.2 Version

        #region 15.1
        // FX 15.1

        internal const string Version_15_1 = "15.1";

		internal const string FeatureName_TreeGrid = "TreeGrid";

		internal const string FeatureName_GridResizingArea = "GridResizingArea";

		internal const string FeatureName_WordBulletLists = "WordBulletLists";

        #endregion //15.1

        #region 15.2
        // FX 15.2

        internal const string Version_15_2 = "15.2";

        internal const string FeatureName_DataValidation = "DataValidation";

        internal const string FeatureName_BusyIndicator = "BusyIndicator";
        #endregion //15.2

        #region 16.1
        // FX 16.1

        internal const string Version_16_1 = "16.1";

        internal const string FeatureName_CrossFieldFiltering = "CrossFieldFiltering";
        internal const string FeatureName_FieldGrouping = "FieldGrouping";

        internal const string FeatureName_TabDragging = "TabDragging";

        internal const string FeatureName_PropertyGridDataTemplateSelector = "PropertyGridDataTemplateSelector";
        #endregion //16.1

        #region 16.2
        // FX 16.2

        internal const string Version_16_2 = "16.2";
        #endregion //16.2

        #region 17.1
        // FX 17.1

        internal const string Version_17_1 = "17.1";
        #endregion //17.1

        #region 18.1
        // FX 18.1

        internal const string Version_18_1 = "18.1";

        /// <summary>
        /// The name of the "Merged Cell" feature.
        /// </summary>
        internal const string FeatureName_MergedCell = "MergedCell";

        /// <summary>
        /// The name of the Conditional Formatting feature.
        /// </summary>
        internal const string FeatureName_ConditionalFormatting = "ConditionalFormatting";

        /// <summary>
        /// The name of the Spreadsheet feature.
        /// </summary>
        internal const string FeatureName_Spreadsheet = "Spreadsheet";

        /// <summary>
        /// The name of the spreadsheet Tables feature.
        /// </summary>
        internal const string FeatureName_SpreadsheetTables = "Tables";

        /// <summary>
        /// The name of the spreadsheet FilterSort feature.
        /// </summary>
        internal const string FeatureName_SpreadsheetFilterSort = "FilterSort";

        /// <summary>
        /// The name of the Worksheet Sort and Filter feature.
        /// </summary>
        internal const string FeatureName_WorksheetSortFilter = "WorksheetSortFilter";

        #endregion //18.1

        #region 18.2

        /// <summary>
        /// 18.2 version.
        /// </summary>
        internal const string Version_18_2 = "18.2";

        /// <summary>
        /// The name of the Excel feature usage.
        /// </summary>
        internal const string FeatureName_Excel = "Excel";

        /// <summary>
        /// The name of the Charts feature usage.
        /// </summary>
        internal const string FeatureName_Charts = "Charts";

        /// <summary>
        /// The name of the Sparklines feature usage.
        /// </summary>
        internal const string FeatureName_Sparklines = "Sparklines";

        /// <summary>
        /// The name of the Spreadsheet top 10 dialog feature.
        /// </summary>
        internal const string FeatureName_SpreadsheetTopOrBottomDialog = "SpreadsheetTopOrBottomDialog";

        /// <summary>
        /// The name of the Spreadsheet sort dialog feature.
        /// </summary>
        internal const string FeatureName_SpreadsheetSortDialog = "SpreadsheetSortDialog";

        /// <summary>
        /// The name of the trendlines feature.
        /// </summary>
        internal const string SubFeatureName_Trendlines = "Trendlines";

        /// <summary>
        /// The name of the data points feature.
        /// </summary>
        internal const string SubFeatureName_DataPoints = "DataPoints";
        #endregion //18.2
    }
}
