/*
 * Tax form request parameters by year, month text, account type and statement kind.
 */
namespace Mimeno.Product.Mobile.Models.TaxDocuments
{
    public class TaxFormsRequest
    {
        public int Year { get; set; }
        public string Month { get; set; }
        public string AccountType { get; set; }
        public TaxStatementType StatementType { get; set; }
        /// <summary>
        /// Nullable, so a request may leave it unset.
        /// </summary>
        public int? TaxFormId { get; set; }
    }
}
