/*
 * Loads the Intercom settings for one mobile platform as a typed IntercomDataDto from the REST
 * service.
 */
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models.Enums;
using Mimeno.Product.Mobile.Models.Intercom;
using Mimeno.Product.Mobile.Services.Interfaces;

namespace Mimeno.Product.Mobile.Services.Intercom
{
    public class IntercomService : IIntercomService
    {
        private readonly IRestService _restService;

        public IntercomService(IRestService restService)
        {
            _restService = restService;
        }

        /// <summary>
        /// The enum is formatted by its member name, which gives one path per MobileOS member.
        /// </summary>
        public async Task<IntercomDataDto> GetIntercomData(MobileOS platform) =>
            await _restService.GetAsync<IntercomDataDto>($"/intercomdata/{platform}", true, "/api/");
    }
}
