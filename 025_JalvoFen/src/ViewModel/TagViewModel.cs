using JalvoFen.Interfaces;
using JalvoFen.ServerSchema;

namespace JalvoFen.ViewModel
{
    /// <summary>
    /// A tag of a classic tag report, with the report row that holds its values.
    /// </summary>
    public class TagViewModel : BaseTagViewModel
    {
        public TagViewModel(Tag tag, string reportId, IAnalytics analyticsService, IAlertService alertService)
            : base(reportId, analyticsService, alertService)
        {
            TagModel = tag;
            Name = tag.Name;
            DisplayName = tag.DisplayName;
            ShortDisplayName = tag.DisplayName;
            LastValue = tag.LastValue;
            HasDisplayInfo = tag.HasDisplayInfo;
        }

        public Tag TagModel { get; private set; }

        public Row Row { get; set; }
    }
}
