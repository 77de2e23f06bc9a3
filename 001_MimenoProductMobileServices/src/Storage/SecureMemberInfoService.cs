/*
 * Stores one SecureMemberInfo per member as JSON in Xamarin.Essentials secure storage, under a key
 * made of a fixed prefix plus the member id. Get reads and deserializes the entry and falls back
 * to an empty object. Save serializes the object and writes it, replacing any earlier value for
 * that key.
 */
using System;
using System.Threading.Tasks;

using Mimeno.Product.Mobile.Models.Storage;

using Mimeno.Product.Mobile.Services.Interfaces;

using Newtonsoft.Json;

namespace Mimeno.Product.Mobile.Services.Storage
{
    public class SecureMemberInfoService : ISecureMemberInfoService
    {
        private const string SecureMemberInfo = "SMC:";

        public async Task<SecureMemberInfo> Get(string memberId)
        {
            var info = await GetAsync(SecureMemberInfo + memberId);

            // A missing key reads back as null, and a blank string is treated the same way, so
            // callers get a new default object instead of null.
            if (string.IsNullOrWhiteSpace(info))
            {
                return new SecureMemberInfo();
            }

            return Deserialize(info);
        }

        public async Task Save(string memberId, SecureMemberInfo secureMemberInfo)
        {
            if (string.IsNullOrWhiteSpace(memberId))
                throw new ArgumentNullException(nameof(memberId));

            await SaveAsync(SecureMemberInfo + memberId, Serialize(secureMemberInfo));
        }

        private async Task SaveAsync(string key, string value)
        {
            await Xamarin.Essentials.SecureStorage.SetAsync(key, value);
        }

        private async Task<string> GetAsync(string key)
        {
            return await Xamarin.Essentials.SecureStorage.GetAsync(key);
        }

        private SecureMemberInfo Deserialize(string toDeserialize)
        {
            return JsonConvert.DeserializeObject<SecureMemberInfo>(toDeserialize);
        }

        private string Serialize(SecureMemberInfo toSerialize)
        {
            return JsonConvert.SerializeObject(toSerialize);
        }
    }
}
