/*
 * Plain data models describe one expense claim in detail, together with the image, payment and
 * procedure records attached to it. ExpenseDetail holds the claim, provider, pay-to and insurance
 * fields, and carries lists of the three item types plus ExpenseDocumentation entries. Only
 * Reimbursable is derived; every other value is set by whatever code fills the object. Each class
 * implements INotifyPropertyChanged by declaring the event.
 */
using Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Mimeno.Product.Mobile.Models.Expense
{
    public class ExpenseDetail : INotifyPropertyChanged
    {
        public string ClaimId { get; set; }
        public string RealClaimId { get; set; }
        public string Status { get; set; }
        public DateTime ClaimDate { get; set; }
        /// <summary>
        /// ClaimDateString is set on its own, apart from ClaimDate; nothing here keeps the two in
        /// step.
        /// </summary>
        public string ClaimDateString { get; set; }

        public decimal Amount { get; set; }
        public decimal UnpaidAmount { get; set; }
        /// <summary>
        /// Computed on each read and never stored: Amount 120 and UnpaidAmount 20 give 100, and if
        /// UnpaidAmount exceeds Amount the result is negative.
        /// </summary>
        public decimal Reimbursable => Amount - UnpaidAmount;
        public decimal InsurancePaid { get; set; }
        public string ProviderName { get; set; }
        public string ProviderStreet1 { get; set; }
        public string ProviderStreet2 { get; set; }
        public string ProviderCity { get; set; }
        public string ProviderState { get; set; }
        public string ProviderZip { get; set; }
        public string PayToName { get; set; }
        public string PayToStreet1 { get; set; }
        public string PayToStreet2 { get; set; }
        public string PayToCity { get; set; }
        public bool Private { get; set; }
        public bool Edited { get; set; }

        public string PayToState { get; set; }
        public string PayToZip { get; set; }
        public string ExpenseType { get; set; }
        public string Patient { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// These lists have no initializer, so they stay null until assigned and callers must check
        /// before iterating.
        /// </summary>
        public List<ImageSummaryItem> LinkedImages { get; set; }
        public List<PaymentSummaryItem> LinkedPayments { get; set; }

        public string FirstAvailablePaymentDate { get; set; }

        public bool Editable { get; set; }
        public bool IsIntegrated { get; set; }
        public string UnderwriterClaimId { get; set; }
        public bool UnderwriterAuthority { get; set; }
        public string GroupNumber { get; set; }
        public string InsuredId { get; set; }
        public string InsuredName { get; set; }
        public string PatientAccountNumber { get; set; }
        public string Source { get; set; }

        public List<ProcedureDetail> ProcedureDetails { get; set; }
        public List<ExpenseDocumentation> ExpenseDocumentation { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    public class ImageSummaryItem : INotifyPropertyChanged
    {
        public int ImageId { get; set; }
        public string MimeType { get; set; }
        /// <summary>
        /// Raw image bytes, read according to MimeType; Width and Height are stored separately
        /// rather than taken from the data.
        /// </summary>
        public byte[] ImageData { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public string Date { get; set; }
        public string Description { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    public class PaymentSummaryItem : INotifyPropertyChanged
    {
        public string PaymentId { get; set; }
        /// <summary>
        /// Amount is held as text here, unlike the decimal Amount on ExpenseDetail, so these models
        /// do no arithmetic on it.
        /// </summary>
        public string Amount { get; set; }
        public string PaymentDate { get; set; }
        public string Account { get; set; }
        public string Status { get; set; }
        public string Method { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    public class ProcedureDetail : INotifyPropertyChanged
    {
        public string DateOfService { get; set; }
        public string DescriptionOfService { get; set; }
        /// <summary>
        /// Both money values are strings, like the other procedure fields.
        /// </summary>
        public string BilledAmount { get; set; }
        public string PatientResponsibility { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
