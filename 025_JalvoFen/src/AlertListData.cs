/*
 * Wraps a list of alerts as IData. The list starts empty and can be filled but not replaced.
 */
using JalvoFen.ServerSchema;

namespace JalvoFen
{
    public class AlertListData : IData
    {
        public AlertListData()
        {
            Alerts = new System.Collections.Generic.List<Alert>();
        }

        public System.Collections.Generic.List<Alert> Alerts { get; private set; }
    }
}
