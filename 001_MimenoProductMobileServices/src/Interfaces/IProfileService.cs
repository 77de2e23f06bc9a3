using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models.MFA.Requests;
using Mimeno.Product.Mobile.Models.MFA.Responses;
using Mimeno.Product.Mobile.Models.Profile;

namespace Mimeno.Product.Mobile.Services.Interfaces
{
    public interface IProfileService
    {
        Task<MemberInfoDto> GetMemberInfoAsync();
        Task<ObfuscatedContactInformationDto> GetContactInfoAsync();
        Task<ObfuscatedEmailViewModel> GetEmailAsync();
        Task<List<string>> GetSecurityQuestionsAsync();
        Task<CommunicationPreferences> GetMemberPhoneNumbersAsync();
        Task<MemberMiscInfoDto> GetMiscMemberInfoAsync(string memberId);
        Task<bool> UpdatePhoneNumbersAndEmailAsync(CommunicationPreferences preferences);
        Task<bool> UpdateEmailAddressAsync(CommunicationPreferences preferences);
        Task<bool> UpdatePhoneNumbersAsync(CommunicationPreferences preferences);
        Task<bool> UpdateNotificationOptionsAsync(NotificationOptionsDto notificationOptions);
        Task<bool> UpdateSecurityQuestionAsync(QuestionAndAnswerRequest request);
        Task<ExtendedMemberData> GetExtendedMemberData();
    }
}
