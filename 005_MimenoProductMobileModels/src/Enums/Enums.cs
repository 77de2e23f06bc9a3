namespace Models
{
    // The global "Models" namespace that Expense and Investment files import.
}

namespace Mimeno.Product.Mobile.Models.Enums
{
    public enum AnalyticEvent
    {
        Authentication,
        Failure,
        Swallowed
    }

    public enum AuthenticationKey
    {
        LoginFailure
    }

    public enum MfaKey
    {
    }

    public enum InvestmentKey
    {
    }

    public enum StartupAnalytic
    {
    }

    /// <summary>
    /// Route segment of the app update calls, written by name (mobile/GetAppUpdateInfo/iOS/10.3.1).
    /// </summary>
    public enum MobileOS
    {
        iOS,
        Android
    }

    /// <summary>
    /// What the member must pass after the password (postloginprocess/initialstate sends the number).
    /// </summary>
    public enum MFAState
    {
        None = 0,
        Mfa = 1,
        Kba = 2,
        Complete = 3
    }

    public enum MFAType
    {
        None = 0,
        SMS = 1,
        Email = 2,
        Both = 3
    }

    public enum UserInteractionType
    {
        Feedback = 1,
        InterestRates = 2
    }

    public enum OnlineIdStep
    {
        None,
        Disclaimer,
        Questions,
        IdOtp,
        Complete,
        Failed
    }

    public enum OnlineIdChallengeTypes
    {
        None,
        Kba,
        IdOtp
    }

    [System.Flags]
    public enum AccountPurposeFlags
    {
        None = 0,
        Contributions = 1,
        Reimbursements = 2
    }

    public enum ExternalAccountType
    {
        BankAccount,
        PaperCheck
    }
}
