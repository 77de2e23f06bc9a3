using System;
using System.Globalization;
using JalvoFen.Interfaces;
using JalvoFen.Model;
using JalvoFen.ServerSchema;
using JalvoFen.Utilities;
using JalvoFen.ViewModel.TALDATRA;

namespace JalvoFen.ViewModel
{
    /// <summary>
    /// One report or content in the lists: its names, whether it is a favourite, and whether this
    /// app can open it.
    /// </summary>
    public class ReportViewModel : BaseViewModel
    {
        private bool isFavorite;

        private readonly IDateFormatterService formatterService;

        public ReportViewModel(ReportInfo reportInfo)
        {
            ReportInfoModel = reportInfo;
        }

        /// <summary>
        /// The report open in the report details screen, whose header shows its time frame and
        /// when it was updated.
        /// </summary>
        public ReportViewModel(ReportInfo reportInfo, IDateFormatterService formatterService, IAnalytics analyticsService, ILocalizationService localizationService)
            : this(reportInfo)
        {
            this.formatterService = formatterService;
        }

        public ReportInfo ReportInfoModel { get; private set; }

        public string Name1 => ReportInfoModel.Name1;

        public string Name2 => ReportInfoModel.Name2;

        public string Name => string.IsNullOrEmpty(Name2) ? Name1 : Name1 + " - " + Name2;

        public string ReportType => ReportInfoModel.ReportType;

        /// <summary>
        /// Content with a display this app does not show cannot be opened.
        /// </summary>
        public bool IsSupported => ReportInfoModel.DefaultDisplay != DisplayType.NotSupported;

        /// <summary>
        /// Classic reports have fixed contents with no time range to choose; a report made as
        /// InSight content ("InSightContentChartType" True) has one.
        /// </summary>
        public bool IsClassicContent => !string.Equals(ReportInfoModel.InSightChartType, bool.TrueString, StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// The unit the grid shows the on durations of a string tag report in.
        /// </summary>
        public TimeUnits TimeUnit { get; set; }

        /// <summary>
        /// The second name line of a classic report, the time frame of content.
        /// </summary>
        public string ContentAdditionalInfo => IsClassicContent ? Name2 : TALDATRAViewModelHelper.LocalizeContentTimeFrame(ReportInfoModel.ContentTimeFrameType);

        /// <summary>
        /// The server's time stamp of the report's data, in the user's format.
        /// </summary>
        public string UpdatedDateTime => DateTime.TryParse(ReportInfoModel.Timestamp, CultureInfo.InvariantCulture, DateTimeStyles.None, out var time) && formatterService != null
            ? formatterService.GetFormattedDateTime(time)
            : ReportInfoModel.Timestamp;

        public bool IsFavorite
        {
            get => isFavorite;
            set
            {
                isFavorite = value;
                RaisePropertyChangedEvent(nameof(IsFavorite));
            }
        }
    }
}
