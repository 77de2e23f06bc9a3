/*
 * Holds a single major medical plan id string, null until set.
 */
namespace Mimeno.Product.Mobile.Models.Profile
{
    public class CurrentPlan
    {
        public string MajorMedicalPlanId { get; set; }
    }
}
