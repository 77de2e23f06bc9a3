/*
 * Holds one card's record as plain settable properties. Dates and flags are nullable, so a missing
 * value stays null instead of turning into a default. Two read-only properties work out from
 * Status whether the card is invalid or only inactive.
 */
using System;
using PropertyChanged;

namespace Mimeno.Product.Mobile.Models.Cards
{
    /// <summary>
    /// Change notification comes from the PropertyChanged weaving attribute, not hand-written
    /// setters, so the properties stay plain auto-properties.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class CardItemDto
    {
        public string CardId { get; set; }

        public string PartnerId { get; set; }

        public string DependentId { get; set; }

        public CardStatus Status { get; set; }
        public string ActivatedBy { get; set; }
        public string ActivatedBy_Type { get; set; }
        public DateTime? ActivationDate { get; set; }
        public DateTime? CreationDate { get; set; }
        public DateTime? CreatedAt { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedByType { get; set; }
        public DateTime? ModifiedAt { get; set; }
        public string ModifiedBy { get; set; }
        public string ModifiedByType { get; set; }
        public DateTime? AccountOpenDate { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public DateTime? DateDeleted { get; set; }
        public bool? IsRaCard { get; set; }
        public string OverrideAccountId { get; set; }
        public string TpaId { get; set; }
        public string AccountId { get; set; }
        public string HsaPurse { get; set; }
        public bool? ChargeFee { get; set; }
        public string HsaPlan { get; set; }
        public string CardNumberLastFour { get; set; }
        public string RateScheduleId { get; set; }
        public CardDependent Dependent { get; set; }
        public string EmployerId { get; set; }
        public DateTime? ReimbursementPlanStartDate { get; set; }
        public DateTime? ReimbursementPlanEndDate { get; set; }
        public string NameOnCard { get; set; }
        public bool? DontReissue { get; set; }
        public DateTime? TransferDate { get; set; }
        public DateTime? TSysRequestDate { get; set; }
        public DateTime? TSysMailDate { get; set; }
        public bool? AutoReplacement { get; set; }
        public string ImageUrl { get; set; }
        /// <summary>
        /// True for five statuses: Inactive, TransferredOut, Closed, Terminated and
        /// TerminatedTransferClosure. Every other Status value gives false, so an Inactive card
        /// counts as both invalid and inactive.
        /// </summary>
        public bool IsInvalid => Status is CardStatus.Inactive or CardStatus.TransferredOut 
            or CardStatus.Closed or CardStatus.Terminated or CardStatus.TerminatedTransferClosure;
        /// <summary>
        /// Narrower than IsInvalid because it matches only Inactive. A Closed card is therefore
        /// invalid but not inactive.
        /// </summary>
        public bool IsInactive => Status == CardStatus.Inactive;
    }
}
