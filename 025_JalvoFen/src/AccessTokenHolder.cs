/*
 * Holds an access token with its expiry, user email, selected tenant and optional region, all set
 * in the constructor and read-only outside the class.
 */
using System;
namespace JalvoFen
{
    public class AccessTokenHolder
    {
        public AccessTokenHolder(string accessToken, DateTime expiration, string userEmail, string tenantId, string regionName = null)
        {
            AccessToken = accessToken;
            Expiration = expiration;
            UserEmail = userEmail;
            UserSelectedTenantId = tenantId;
            RegionName = regionName;

        }
        public string AccessToken { get; private set; }
        public DateTime Expiration { get; private set; }
        public string UserEmail { get; private set; }
        public string UserSelectedTenantId { get; private set; }
        public string RegionName { get; private set; }

        public bool IsExpired()
        {
            // True from ten minutes before Expiration onward, so an Expiration of 12:00 reads as
            // expired just after 11:50. Ticks ignore DateTimeKind, so Expiration must already be
            // UTC.
            return DateTime.UtcNow.Ticks > Expiration.AddMinutes(-10).Ticks;
        }
    }
}
