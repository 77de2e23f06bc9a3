/*
 * Represents one fee schedule over a start-to-end date span, with a minimum HSA balance, a check
 * fee, four obsolete_-named amounts and its list of FeeCalculation entries.
 */
using System;
using System.Collections.Generic;

namespace Mimeno.Product.Mobile.Models.Profile
{
    public class FeeScheduleList
    {
        public string FeeScheduleId { get; set; }
        /// <summary>
        /// The class holds no rule that StartDate must come before EndDate.
        /// </summary>
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public double MinHSABalance { get; set; }
        public double CheckFee { get; set; }
        public double obsolete_AdminFee_Amount { get; set; }
        public double obsolete_AdminFee_PartnerAmount { get; set; }
        public double obsolete_EnrollmentFee_Amount { get; set; }
        public double obsolete_EnrollmentFee_PartnerAmount { get; set; }
        public List<FeeCalculation> FeeCalculations { get; set; }
    }
}
