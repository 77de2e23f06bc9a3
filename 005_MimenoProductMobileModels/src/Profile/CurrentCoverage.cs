/*
 * Describes one coverage record. It holds nested Product, CoverageIntent and MajorMedicalPlan
 * objects and also separate string ids for them, and nothing in the class keeps an id in step with
 * its object.
 */
namespace Mimeno.Product.Mobile.Models.Profile
{
    public class CurrentCoverage
    {
        /// <summary>
        /// Product here resolves to the Product class of this namespace, not to the Mimeno.Product
        /// namespace, because lookup searches the enclosing namespace first.
        /// </summary>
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
        public ExternalRetirementBalanceLineItems ExternalRetirementBalanceLineItems { get; set; }
        public ExternalRetirementBalanceValues ExternalRetirementBalanceValues { get; set; }
    }
}
