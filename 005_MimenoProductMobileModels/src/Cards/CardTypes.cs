namespace Mimeno.Product.Mobile.Models.Cards
{
    public enum CardStatus
    {
        Active,
        Inactive,
        Closed,
        Terminated,
        TerminatedTransferClosure,
        TransferredOut
    }

    /// <summary>
    /// The card holder when it is a dependent: the member's dependent record.
    /// </summary>
    public class CardDependent : Profile.Dependent
    {
    }

    public class NewCardRequest
    {
        public string MemberId { get; set; }
        public string DependentId { get; set; }
        public bool IsRaCard { get; set; }
    }

    public class ReplacementCardRequest
    {
        public string CardId { get; set; }
        public CardStatus CardStatus { get; set; }
    }
}
