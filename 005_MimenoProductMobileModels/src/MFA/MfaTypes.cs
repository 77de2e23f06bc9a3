using Mimeno.Product.Mobile.Models.Enums;

namespace Mimeno.Product.Mobile.Models.MFA
{
    /// <summary>
    /// Which one-time-code channels the member can use, from the current challenge.
    /// </summary>
    public class MFAOptions
    {
        public bool Locked { get; set; }
        public bool Both { get; set; }
        public bool PhoneOnly { get; set; }
        public bool EmailOnly { get; set; }
    }

    public class CurrentMfaChallenge
    {
        public MFAType ChallengeTypeNext { get; set; }
        public bool IsLocked { get; set; }
    }
}

namespace Mimeno.Product.Mobile.Models.MFA.Requests
{
    public class IdotpCodeRequestDto : KBA.Requests.KbaOtpRequestDto
    {
    }

    public class IdotpVerificationRequest : KBA.Requests.KbaOtpVerificationRequest
    {
    }

    /// <summary>
    /// Asks for a code by SMS or email (mfa/sendOtp).
    /// </summary>
    public class SendOtpDto
    {
        public MFAType DeliveryMethod { get; set; }
    }

    public class VerifyOtpDto
    {
        public string Code { get; set; }
        public bool RememberDevice { get; set; }
    }

    public class UpdatePhoneNumbersDto
    {
        public string MobilePhone { get; set; }
    }
}

namespace Mimeno.Product.Mobile.Models.MFA.Responses
{
    /// <summary>
    /// Answer of the onlineid/idotp calls: the same shape as the KBA code answer.
    /// </summary>
    public class IdotpResponseDto : KBA.Responses.KbaOtpResponseDto
    {
    }

    public class OtpAttemptViewModel
    {
        public bool Success { get; set; }
        public bool IsLocked { get; set; }
        public int AttemptsRemaining { get; set; }
    }

    public class PMOCChallengeStateDto
    {
        public bool IsMfaEnabled { get; set; }
    }

    public class ObfuscatedContactInformationDto
    {
        public string Email { get; set; }
        public string MobilePhone { get; set; }
    }

    public class ObfuscatedEmailViewModel
    {
        public string Email { get; set; }
    }

    /// <summary>
    /// The member's email and phone numbers.
    /// </summary>
    public class CommunicationPreferences
    {
        public string Email { get; set; }
        public string MobilePhone { get; set; }
        public string HomePhone { get; set; }
    }

    public class MemberInfoDto
    {
        public string MemberId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
    }

    /// <summary>
    /// The member's notification choices.
    /// </summary>
    public class NotificationOptionsDto
    {
        public System.Collections.Generic.List<Requests.NotificationOption> Options { get; set; }
    }
}
