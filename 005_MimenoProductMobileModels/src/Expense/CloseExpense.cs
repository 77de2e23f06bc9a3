namespace Mimeno.Product.Mobile.Models.Expense {
    /// <summary>
    /// These are the expense reimbursement requests that are directly created in the "Reimbursements" section with the + icon
    /// </summary>
    public class CloseExpense {
        /// <summary>
        /// This is the suffix that will be used when getting the mobile SmartClaim to report in the Reimbursement container
        /// </summary>
        public string claimSuffix;

        /// <summary>
        /// This is the amount that the user entered in the parameter line item "CHARGEAMT" to indicate how much money was spent
        /// </summary>
        public decimal paid;

        /// <summary>
        /// This is the note that the user entered for the comment to help describe the expense
        /// </summary>
        public string note;

        /// <summary>
        /// This will be the empty string if the "Type" in the submitted reimbursement is either "Myself" or "My Child"
        /// </summary>
        public string dependentSuffix;
    }
}
