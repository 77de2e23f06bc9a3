namespace Mimeno.Product.Mobile.Models.Profile.ExternalAccounts
{
    public enum ExternalAccountState
    {
        Active,
        Pending,
        Revoked
    }

    /// <summary>
    /// Bank details sent for the GIACT ownership check.
    /// </summary>
    public class GiactExternalAccount
    {
        public string AchRoutingNumber { get; set; }
        public string AchAccountNumber { get; set; }
        public string AchAccountType { get; set; }
    }

    public class GiactResponse
    {
        public bool Verified { get; set; }
        public string Message { get; set; }
    }
}
