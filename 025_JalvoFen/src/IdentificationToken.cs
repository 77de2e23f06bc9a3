using System;

namespace JalvoFen
{
    /// <summary>
    /// Class that represents the ID token returned when the user signs in.
    /// </summary>
    public class IdentificationToken
    {
        /// <summary>
        /// The expiration is stored as given, so IsExpired compares its ticks against UtcNow; a
        /// local-time value would shift the check by the UTC offset.
        /// </summary>
        public IdentificationToken(string identificationToken, DateTime expiration, string userEmail, bool gdprConsentUpToDate)
        {
            IdToken = identificationToken;
            Expiration = expiration;
            UserEmail = userEmail;
            // GdprConsentUpToDate is the only property with a public setter, so consent can be
            // marked current without issuing a new token.
            GdprConsentUpToDate = gdprConsentUpToDate;
        }

        // Token.
        public string IdToken { get; private set; }

        // Expiration date.
        public DateTime Expiration { get; private set; }

        // Email address associated with the user.
        public string UserEmail { get; private set; }

        // Indicates whether the GDPR consent is up to date.
        public bool GdprConsentUpToDate { get; set; }

        /// <summary>
        /// Returns whether the token is expired or not.
        /// </summary>
        /// <returns></returns>
        public bool IsExpired()
        {
            // Removes 10 minutes from the token expiry date to avoid problems when the 
            // user is signed in but the token is actually expired
            return DateTime.UtcNow.Ticks > Expiration.AddMinutes(-10).Ticks;
        }
    }
}
