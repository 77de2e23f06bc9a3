/*
 * Reads the payload of an access token made of dot-separated base64 segments and turns it into an
 * AccessTokenHolder. The middle segment is converted from URL-safe base64 to standard base64,
 * padded, decoded and parsed as JSON, and then the expiry, email, tenant and region claims are
 * read from it. A stored user preference decides which claim supplies the tenant. Any failure is
 * reported to analytics, and a holder is still returned with whatever values were set before the
 * error.
 */
using Autofac;
using Newtonsoft.Json.Linq;
using JalvoFen.Interfaces;
using System;
using System.Text;

namespace JalvoFen.Services
{
    public class TokenParsingService : ITokenParsingService
    {
        private IAnalytics analyticService;

        public TokenParsingService(IAnalytics analyticService)
        {
            this.analyticService = analyticService;
        }

        public AccessTokenHolder ParseAccessToken(string accessToken)
        {
            // These are the values returned when the token is null or parsing fails early: expiry
            // is the current time, email and tenant are null, and region is empty.
            DateTime expiration = System.DateTime.UtcNow;
            string userEmail = null;
            string tenantId = null;
            string region = string.Empty;

            try
            {
                if (accessToken != null)
                {
                    // Takes the segment between the first and second dots; a token without a dot
                    // throws here and ends in the catch block.
                    string payload = accessToken.Split('.')[1];
                    payload = payload.Replace('_', '/').Replace('-', '+');

                    // Restores the base64 padding that URL-safe encoding drops: a 22-character
                    // payload gets "==" to reach 24, and a 23-character one gets "=". A remainder
                    // of 1 cannot be valid base64, so the decode below throws and the error is
                    // caught.
                    switch (payload.Length % 4)
                    {
                        case 2:
                            payload += "==";
                            break;
                        case 3:
                            payload += "=";
                            break;
                        default:
                            break;
                    }

                    byte[] base64 = Convert.FromBase64String(payload);
                    JObject jsonObject = JObject.Parse(Encoding.UTF8.GetString(base64, 0, base64.Length - 1) + "}");

                    //Token expiration time in seconds
                    int exp = (int)jsonObject["exp"];

                    DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                    // exp counts seconds since the Unix epoch, so a value of 3600 becomes one hour
                    // after it.
                    expiration = epoch.AddSeconds(exp);

                    //Limit the expiration date to 1 hour.
                    DateTime tokenLimit = DateTime.UtcNow.AddHours(1);
                    // An expiry three hours away is cut back to one hour from now; earlier
                    // expiries, including ones already past, are kept.
                    if (expiration > tokenLimit)
                    {
                        expiration = tokenLimit;
                    }

                    bool demoModeLogin = false;
                    // The demo-mode flag is read only if it was stored; otherwise the non-demo
                    // claims are used.
                    if (IOC.IOCManager.Container.Resolve<IUserPreferencesService>().DoesKeyExist("DemoModeLogin"))
                    {
                        demoModeLogin = IOC.IOCManager.Container.Resolve<IUserPreferencesService>().RetrieveBoolUserPreference("DemoModeLogin");
                    }

                    //Try to retrieve User Email from the access token
                    if (!string.IsNullOrEmpty((string)jsonObject["https://online.galleto.com/claims/email"]))
                    {
                        userEmail = (string)jsonObject["https://online.galleto.com/claims/email"];
                    }

                    //Try to retrieve tenant id (solution id)
                    if (demoModeLogin)
                    {
                        // In demo mode the tenant comes from a different claim, and region stays
                        // empty.
                        tenantId = (string)jsonObject["https://online.galleto.com/claims/tenantid"];
                    }
                    else
                    {
                        // Either claim may be absent, in which case the cast yields null.
                        tenantId = (string)jsonObject["https://connect.melnovo.com/claims/solution"];
                        region = (string)jsonObject["https://connect.melnovo.com/claims/region"];
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is swallowed after tracking, so the caller always receives a
                // holder, possibly with default or partly filled values.
                analyticService.TrackException(ex, "ParsingService.ParseAccessToken");
            }

            return new AccessTokenHolder(accessToken, expiration, userEmail, tenantId, region);
        }
    }
}
