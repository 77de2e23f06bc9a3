/*
 * Wraps a tag in a view model that adds a bindable percentage-in-state text and optional on/off
 * messages. The messages are fixed at construction and their setters raise no change notification.
 */
using JalvoFen.Interfaces;
using JalvoFen.Model;
using JalvoFen.ViewModel;
using Xamarin.Forms;

namespace JalvoFen.ViewModel
{
    public class TALDATRAStateTagViewModel : TALDATRATagViewModel
    {
        private string percentageInState;

        /// <summary>
        /// Both messages default to null when the caller omits them.
        /// </summary>
        public TALDATRAStateTagViewModel(TALDATRAStringTag tag, string reportId, IAnalytics analyticsService, IAlertService alertService, string messageOn = null, string messageOff = null) : base(tag, reportId, analyticsService, alertService)
        {
            this.MessageOn = messageOn;
            this.MessageOff = messageOff;
        }

        public string PercentageInState
        {
            get => percentageInState;
            // Raises the change event on every assignment, even if the value is unchanged.
            set { percentageInState = value; RaisePropertyChangedEvent(nameof(PercentageInState)); }
        }
        public string MessageOn { get; set; }
        public string MessageOff { get; set; }
    }
}
