/*
 * Describes one fee rule: months to bill, member, employee, employer and partner amounts, a cap,
 * subaccount names, and flags for activity and refunds.
 */
using System.Collections.Generic;


using Newtonsoft.Json;


namespace Mimeno.Product.Mobile.Models.Profile
{
    public class FeeCalculation
    {
        /// <summary>
        /// MonthsToBill (a string) and MonthsToBillInteger (an int) are stored separately; nothing
        /// here parses one into the other or keeps them equal.
        /// </summary>
        public string MonthsToBill { get; set; }
        public double MemberAmount { get; set; }
        public double EmployeeAmount { get; set; }
        public double EmployerAmount { get; set; }
        public double PartnerAmount { get; set; }
        public double CapAmount { get; set; }
        public bool IsActive { get; set; }
        public bool RefundIsCredit { get; set; }
        public string Name { get; set; }
        public string FeeSubaccount { get; set; }
        public List<string> AllFeeSubaccounts { get; set; }
        public bool CanBeRefunded { get; set; }
        public int MonthsToBillInteger { get; set; }
        public bool UsesMonthsToBill { get; set; }
        public bool AppliesToActiveRAAccount { get; set; }
    }
}
