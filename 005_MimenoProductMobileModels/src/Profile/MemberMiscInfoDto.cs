/*
 * Bundles a member's lookup lists (expense types, provider names, claim payees, dependents); only
 * replacing a whole list raises a change notification, while adding or removing items does not.
 */
using Mimeno.Product.Mobile.Models.Expense.Provider;
using PropertyChanged;
using System.Collections.Generic;

namespace Mimeno.Product.Mobile.Models.Profile
{
    [AddINotifyPropertyChangedInterface]
    public class MemberMiscInfoDto
    {
        public List<ExpenseTypeDto> ExpenseTypes { get; set; }

        public List<string> Providers { get; set; }

        public List<PayToItemDto> ClaimPayees { get; set; }

        public List<Dependent> Dependents { get; set; }
    }
}
