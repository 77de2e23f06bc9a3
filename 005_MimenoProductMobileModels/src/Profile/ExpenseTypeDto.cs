/*
 * Carries one expense type code and its description, raising weaver-generated change notifications
 * on each property set.
 */
using PropertyChanged;

namespace Mimeno.Product.Mobile.Models.Profile
{
    [AddINotifyPropertyChangedInterface]
    public class ExpenseTypeDto
    {
        public string ExpenseType { get; set; }

        public string Description { get; set; }
    }
}
