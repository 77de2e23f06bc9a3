namespace Mimeno.Product.Mobile.Models.Agreements
{
    /// <summary>
    /// A signed agreement: the consent record of the member's agreement list.
    /// </summary>
    public class Agreement : Profile.Agreement
    {
    }

    /// <summary>
    /// The full text of one agreement type, shaped like a reviewable agreement.
    /// </summary>
    public class AgreementDetail : ReviewableAgreement
    {
    }
}
