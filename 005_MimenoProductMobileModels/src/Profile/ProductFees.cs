/*
 * Groups a product's fee schedules: employer-pays and employee-pays schedule ids, full
 * FeeScheduleList entries, and a list of schedule ids.
 */
using System.Collections.Generic;

namespace Mimeno.Product.Mobile.Models.Profile
{
    public class ProductFees
    {
        public string EmployerPaysFeeScheduleId { get; set; }
        public string EmployeePaysFeeScheduleId { get; set; }
        public List<FeeScheduleList> FeeScheduleList { get; set; }
        public List<string> FeeScheduleIds { get; set; }
    }
}
