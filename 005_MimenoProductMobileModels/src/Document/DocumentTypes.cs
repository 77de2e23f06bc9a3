using System.Collections.Generic;

namespace Mimeno.Product.Mobile.Models.Document
{
    /// <summary>
    /// The kind of a document as the expense and transaction screens show it.
    /// </summary>
    public enum DocumentType
    {
        Unclassified,
        Receipt,
        Invoice,
        EOB,
        Form,
        StatementOfBenefits,
        OtherSupportingDoc
    }

    /// <summary>
    /// The kind of a library item as the server files it.
    /// </summary>
    public enum LibraryItemType
    {
        NotYetClassified,
        Receipt,
        ReceiptInvoice,
        ExplanationOfBenefits,
        Form,
        Statement,
        OtherSupportingDocuments
    }

    /// <summary>
    /// One document of the member's library and the claims and payments it is linked to.
    /// </summary>
    public class LibraryItem
    {
        public int LibraryItemId { get; set; }
        public string Member { get; set; }
        public LibraryItemType Type { get; set; }
        public string Description { get; set; }
        public string Provider { get; set; }
        public string ServiceDateShort { get; set; }
        public List<string> Claims { get; set; } = new List<string>();
        public List<string> Payments { get; set; } = new List<string>();
    }

    /// <summary>
    /// The member's library (librarymember/{memberId}).
    /// </summary>
    public class LibraryMember
    {
        public List<LibraryItem> LinkedLibraryItems { get; set; } = new List<LibraryItem>();
    }

    /// <summary>
    /// The item sent when a document is linked to a claim or a payment.
    /// </summary>
    public class UpdatedLibraryItem
    {
        public int LibraryItemId { get; set; }
    }

    /// <summary>
    /// Details posted after an upload; CacheKey ties them to the uploaded file.
    /// </summary>
    public class DocumentDetails
    {
        public string DocumentName { get; set; }
        public string CacheKey { get; set; }
        public string Description { get; set; }
        public LibraryItemType Type { get; set; }
    }

    /// <summary>
    /// Answer of DocumentDetails: the new library item.
    /// </summary>
    public class DocumentAddData
    {
        public int LibraryItemId { get; set; }
    }
}
