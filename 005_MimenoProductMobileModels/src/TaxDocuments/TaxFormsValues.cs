/*
 * Shapes for lists of tax form entries: one wraps entries with content encoding, content type and
 * a numeric request-behavior code, another pairs them with a document type name, and each entry
 * describes one form.
 */
using System.Collections.Generic;

namespace Mimeno.Product.Mobile.Models.TaxDocuments
{
    public class TaxFormsValues
    {
        public string ContentEncoding { get; set; }
        public string ContentType { get; set; }
        /// <summary>
        /// Kept as a raw int rather than an enum.
        /// </summary>
        public int JsonRequestBehavior { get; set; }
        public List<TaxDataValues> Data { get; set; }
    }
    
    public class TaxFormsTypeAndValues
    {
        public string TaxDocumentType { get; set; }
        public List<TaxDataValues> Data { get; set; }
    }
    public class TaxDataValues
    {
        public int TaxFormId { get; set; }
        public int TaxYear { get; set; }
        public string TrusteeName { get; set; }
        public string Box5_AccountType { get; set; }
        public int YearAndMonthReported { get; set; }
        public bool IsCorrection { get; set; }
    }
}
