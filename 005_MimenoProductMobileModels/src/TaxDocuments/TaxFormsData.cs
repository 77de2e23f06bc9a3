/*
 * Tax form result with a success flag, an untyped form, error text, raw bytes and a PDF URI.
 */
namespace Mimeno.Product.Mobile.Models.TaxDocuments
{
    public class TaxFormsData
    {
        public bool Success { get; set; }

        public object TaxForm { get; set; }

        public string ErrorMessage { get; set; }
        public byte [] Data { get; set; }
        public string PdfUri { get; set; }
    }
}
