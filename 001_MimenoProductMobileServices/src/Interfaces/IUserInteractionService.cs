using System;
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models.Annotations;
using Mimeno.Product.Mobile.Models.Database;
using Mimeno.Product.Mobile.Models.Enums;

namespace Mimeno.Product.Mobile.Services.Interfaces
{
    public interface IUserInteractionService
    {
        Task ResetUserInteractionCountAsync(UserInteractionType userInteractionType);
        Task StopUserInteractionCountAsync(UserInteractionType userInteractionType);
        Task<bool> RecordUserInteractionAsync(UserInteractionType userInteractionType);
        Task<bool> ShouldShowEnhancedInterestRates(UserInteractionType userInteractionType);
        Task<bool> MemberHasSelectedEnhancedRates(UserInteractionType userInteractionType);
        Task UpdateMemberHasSelectedEnhancedRates(UserInteractionType userInteractionType);
        Task<bool> ShouldShowWhatsNewPopup(string currentVersion);
    }
}
