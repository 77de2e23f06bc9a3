/*
 * Has the same fifteen property names and types as CurrentCoverage. The two types are unrelated,
 * so moving data between them means copying each property, and each nested object and its matching
 * _ObjectId string are set independently.
 */
namespace Mimeno.Product.Mobile.Models.Profile
{
    public class CurrentOrFutureCoverage
    {
        public Product Product { get; set; }

        public CoverageIntent CoverageIntent { get; set; }

        public MajorMedicalPlan MajorMedicalPlan { get; set; }

        public string Product_ObjectId { get; set; }
        public string CoverageIntent_ObjectId { get; set; }
        public bool HasTemporaryObjectId { get; set; }
        public string Partner_ObjectId { get; set; }
        public double AdvisorFeeForDateGps { get; set; }
        public double AdvisorFeeForDateAutoPilot { get; set; }
        public string MajorMedicalPlan_ObjectId { get; set; }
        public string RXaminerPlanId { get; set; }
        public double DeductibleThisYear { get; set; }
        public string FeeSchedule { get; set; }
        /// <summary>
        /// Both retirement balance types declare no members, so these properties only show whether
        /// an instance is present.
        /// </summary>
        public ExternalRetirementBalanceLineItems ExternalRetirementBalanceLineItems { get; set; }
        public ExternalRetirementBalanceValues ExternalRetirementBalanceValues { get; set; }
    }
}
