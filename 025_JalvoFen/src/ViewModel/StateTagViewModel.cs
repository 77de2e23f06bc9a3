using JalvoFen.Interfaces;
using JalvoFen.ServerSchema;

namespace JalvoFen.ViewModel
{
    /// <summary>
    /// A string tag of a classic tag report: its on/off messages and the share of time in its
    /// last state.
    /// </summary>
    public class StateTagViewModel : TagViewModel
    {
        private string percentageInState;

        public StateTagViewModel(Tag tag, string reportId, IAnalytics analyticsService, IAlertService alertService, string messageOn = null, string messageOff = null)
            : base(tag, reportId, analyticsService, alertService)
        {
            MessageOn = messageOn;
            MessageOff = messageOff;
        }

        public string MessageOn { get; set; }

        public string MessageOff { get; set; }

        public string PercentageInState
        {
            get => percentageInState;
            set
            {
                percentageInState = value;
                RaisePropertyChangedEvent(nameof(PercentageInState));
            }
        }
    }
}
