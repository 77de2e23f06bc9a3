/*
 * Holds the display and selection state of one tag row within a report and raises change
 * notifications for its bindable flags. It asks the alert service whether the tag has an alert
 * setting or is currently in alert, keyed by ReportId and Name.
 */
using System.Collections.Generic;
using JalvoFen.Interfaces;
using JalvoFen.ServerSchema;

namespace JalvoFen.ViewModel
{
	public class BaseTagViewModel : BaseViewModel
	{
        #region Fields

        private bool pendingUpdate;
		private bool isSelected;
		private string colorCode = string.Empty;
		#endregion

		#region Constructor 
		public BaseTagViewModel(string reportId, IAnalytics analyticsService, IAlertService alertService)
		{
			AnalyticsService = analyticsService;
			AlertService = alertService;
			// Every new instance starts with PendingUpdate true, and setting it also raises the
			// change notification.
			PendingUpdate = true;
			ReportId = reportId;
		}
		#endregion

		#region Properties

		public string ReportId { get; private set; }
		public string Name { get; set; }
		public virtual string LastValue { get; set; }
		public string DisplayName { get; set; }
		public virtual string ShortDisplayName { get; set; }
		/// <summary>
		/// Queried from the alert service on every read rather than cached, so it follows the
		/// service's current settings.
		/// </summary>
		public bool HasAlertSettingConfigured => AlertService.FindAlertSetting(ReportId, Name, AlertType.TAG) != null;
		public virtual bool HasDisplayInfo { get; set; } = false;

		public bool PendingUpdate
		{
			get => pendingUpdate;
			set
			{
				pendingUpdate = value;
				RaisePropertyChangedEvent("PendingUpdate");
			}
		}
		public string ColorCode
		{
			get => colorCode;
			set
			{
				colorCode = value;
				RaisePropertyChangedEvent("ColorCode");
			}
		}

        public virtual bool IsSelected
        {
            get => isSelected;
            set
            {
                isSelected = value;
                RaisePropertyChangedEvent("IsSelected");
            }
        }

        #endregion

        #region Protected Properties
        protected IAnalytics AnalyticsService { get; private set; }
		protected IAlertService AlertService { get; private set; }
		#endregion 

		#region Public Methods
		/// <summary>
		/// Looks up the dictionary by DisplayName, so it throws when DisplayName has no entry or is
		/// null.
		/// </summary>
		public void UpdateShortDisplayName(Dictionary<string, string> tagNameDict)
		{
			ShortDisplayName = tagNameDict[DisplayName];
		}

		public bool IsInAlert()
		{
			return AlertService.IsTagRowInAlert(ReportId, Name);
		}
        #endregion
    }
}
