using System.Collections.Generic;
using Mimeno.Product.Mobile.Models.Document;

namespace Mimeno.Product.Mobile.Models.Expense
{
    /// <summary>
    /// The member's claims (v2/claim).
    /// </summary>
    public class ExpenseList : List<ExpenseList.ClaimItem>
    {
        public class ClaimItem
        {
            public string ClaimId { get; set; }
            public string RealClaimId { get; set; }
            public string ClaimDate { get; set; }
            public int ClaimAge { get; set; }
            public string ClaimStatus { get; set; }
            public string Status { get; set; }
            public string Amount { get; set; }
            public string UnpaidAmount { get; set; }
            public string ExpenseType { get; set; }
            public string PatientName { get; set; }
            public string Provider { get; set; }
            public string Source { get; set; }
            public List<object> AccountTypes { get; set; }
            public bool CanLinkToImage { get; set; }
            public bool CanLinkToPayment { get; set; }
            public bool HasLinkedImages { get; set; }
            public bool HasLinkedPayments { get; set; }
            public bool IsIntegrated { get; set; }
            public bool Private { get; set; }
            public bool OptionsVisible { get; set; }
            public bool SelectedVisible { get; set; }
        }
    }

    /// <summary>
    /// A document linked to an expense or a payment.
    /// </summary>
    public class ExpenseDocumentation
    {
        public int DocumentId { get; set; }
        public string Date { get; set; }
        public string Provider { get; set; }
        public string Description { get; set; }
        public DocumentType DocumentType { get; set; }
    }

    /// <summary>
    /// Changes to an existing claim (posted to ClaimDetail).
    /// </summary>
    public class UpdateExpenseData
    {
        public string claimid { get; set; }
        public string note { get; set; }
    }

    public class JournalEntry
    {
        public string claimid { get; set; }
        public string note { get; set; }
    }
}

namespace Mimeno.Product.Mobile.Models.Expense.Provider
{
    /// <summary>
    /// A provider the member can pay or be reimbursed for.
    /// </summary>
    public class PayToItemDto
    {
        public string Name { get; set; }
        public string Street1 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PostalCode { get; set; }
    }
}
