using JalvoFen.Model;
using JalvoFen.ServerSchema;

namespace JalvoFen.ViewModel
{
    /// <summary>
    /// One report or content in the lists: its names, whether it is a favourite, and whether this
    /// app can open it.
    /// </summary>
    public class ReportViewModel : BaseViewModel
    {
        private bool isFavorite;

        public ReportViewModel(ReportInfo reportInfo)
        {
            ReportInfoModel = reportInfo;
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
