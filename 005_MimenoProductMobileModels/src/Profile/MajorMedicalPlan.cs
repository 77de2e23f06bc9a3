/*
 * Holds one major medical plan id string, null until assigned.
 */
namespace Mimeno.Product.Mobile.Models.Profile
{
    public class MajorMedicalPlan
    {
        public string MajorMedicalPlanId { get; set; }
    }
}
