/*
 * Contract implemented by AuthenticationService, whose login methods return null rather than
 * throwing when the call fails; logout and password recovery return no data.
 */
using Mimeno.Product.Mobile.Models;
using Mimeno.Product.Mobile.Models.Authentication;
using Mimeno.Product.Mobile.Models.Authentication.AuthResponseDto;
using System.Threading.Tasks;

namespace Mimeno.Product.Mobile.Services.Interfaces
{
    public interface IAuthenticationService
    {
        Task<AuthResponse> LoginAsync(Credentials credentials);
        Task<AuthResponse> LoginWithTokenAsync(LoginToken loginToken);
        Task ForgotPasswordAsync(ForgotPasswordRequest request);
        Task LogoutAsync();
    }
}
