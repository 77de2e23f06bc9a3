/*
 * Describes an alert that spans several tags: its name, user, asset, location and description, the
 * per-tag settings and alerts, an AndOr string, flags for active and suspended, and template or
 * rollout links. MultiTagAlerts wraps a list of these alerts.
 */
using System.Collections.Generic;

namespace JalvoFen.ServerSchema
{
    public class MultiTagAlert
    {
        public string Name { get; set; }

        public string UserName { get; set; }

        public string AssetID { get; set; }

        public string Location { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// The lower-case name means default serialization uses the key alertSettings exactly as
        /// written.
        /// </summary>
        public List<AlertSetting> alertSettings { get; set; }

        public List<Alert> Alerts { get; set; }

        public string AndOr { get; set; }

        public bool IsActive { get; set; }

        public bool IsSuspended { get; set; }

        public string BehaviorId { get; set; }

        public bool IsTemplateAlert { get; set; }

        public string TemplateAlertId { get; set; }

        public bool IsRolledOutAlert { get; set; }
        public string VisibleTo { get; set; }
        public bool HasMissingTags { get; set; }
    }


    public class MultiTagAlerts
    {
        public List<MultiTagAlert> multiTagAlerts { get; set; }
    }
}
