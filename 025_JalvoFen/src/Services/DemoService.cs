/*
 * Keeps the demo account's credentials in the keychain and uses them to tell whether the signed-in
 * user is the demo user. UpdateDemoAccount fetches the demo email and password from the server and
 * stores them through the DemoUserEmail and DemoUserPassword setters. IsDemoActive later reads the
 * stored "UserEmail" value and compares it with the stored demo email. UpdateDemoTenant resets the
 * saved tenant selection and selects a tenant again only when the token has exactly one tenant in
 * the current region. Each dependency is resolved from IOCManager.Container when it is used, and
 * most failures are reported to IAnalytics instead of being thrown.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using JalvoFen.Interfaces;
using JalvoFen.IOC;
using JalvoFen.Resources;
using JalvoFen.ServerSchema;

namespace JalvoFen.Services
{
    public class DemoService : IDemoService
    {
        /// <summary>
        /// Blocks on the keychain read and compares with ordinal, case-sensitive string equality,
        /// so two emails that differ only in letter case count as different users. Any exception
        /// while resolving or reading yields false.
        /// </summary>
        public bool IsDemoActive
        {
            get
            {
                try
                {
                    string currentEmail = IOCManager.Container.Resolve<IKeyChainService>().RetrieveKeyChainValue("UserEmail").GetAwaiter().GetResult();
                    if (currentEmail == DemoUserEmail)
                    {
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    IOCManager.Container.Resolve<IAnalytics>().TrackException("DemoService.IsDemoActive - " + ex.ToString());
                }

                return false;
            }
        }

        public string DemoUserEmail
        {
            get
            {
                // A keychain read error is tracked and turned into an empty string, so callers
                // such as IsDemoActive never get an exception from this getter.
                try
                {
                    var email = IOCManager.Container.Resolve<IKeyChainService>().RetrieveKeyChainValue("TALDATRADemoUserEmail").GetAwaiter().GetResult();
                    return email;
                }
                catch (Exception ex)
                {
                    IOCManager.Container.Resolve<IAnalytics>().TrackException("DemoService.DemoUserEmail - " + ex.ToString());
                }

                return string.Empty;
            }

            // The setter has no try/catch, so a keychain failure reaches the caller; in
            // UpdateDemoAccount that failure is caught and tracked.
            set
            {
                IOCManager.Container.Resolve<IKeyChainService>().SaveKeyChainValue("TALDATRADemoUserEmail", value);
            }
        }


        public string DemoUserPassword
        {
            get
            {
                try
                {
                    var password = IOCManager.Container.Resolve<IKeyChainService>().RetrieveKeyChainValue("TALDATRADemoUserPassword").GetAwaiter().GetResult();
                    return password;
                }
                catch (Exception ex)
                {
                    IOCManager.Container.Resolve<IAnalytics>().TrackException("DemoService.DemoUserPassword - " + ex.ToString());
                }

                return string.Empty;
            }

            set
            {
                IOCManager.Container.Resolve<IKeyChainService>().SaveKeyChainValue("TALDATRADemoUserPassword", value);
            }
        }

        public async Task UpdateDemoAccount()
        {
            try
            {
                var demoAccount = await IOCManager.Container.Resolve<IJalvoFenService>().GetDemoAccount();
                // The email is written before the password, so if the second write throws, the
                // stored email is already the new one while the password keeps its old value.
                this.DemoUserEmail = demoAccount.Email;
                this.DemoUserPassword = demoAccount.Password;
            }
            catch (Exception ex)
            {
                IOCManager.Container.Resolve<IAnalytics>().TrackException(ex, "DemoService.UpdateDemoAccount");
            }
        }

        public async Task UpdateDemoTenant(string token)
        {
            var tenants = Enumerable.Empty<Tenant>();
            try
            {
                // The saved selection is cleared first, so a failed fetch, or any result other
                // than exactly one tenant, leaves no old tenant behind. For example, 0 or 3
                // tenants end with both preferences removed.
                IOCManager.Container.Resolve<IUserPreferencesService>().DeleteUserPreference("SelectedTenantId");
                IOCManager.Container.Resolve<IUserPreferencesService>().DeleteUserPreference("SelectedTenantName");

                tenants = await IOCManager.Container.Resolve<IJalvoFenService>().GetUserTenants(token, CommonConfiguration.CurrentRegionInformation.Id);
                if (tenants.Count() == 1)
                {
                    IOCManager.Container.Resolve<IUserPreferencesService>().SaveUserPreference("SelectedTenantId", tenants.ElementAt(0).TenantId);
                    IOCManager.Container.Resolve<IUserPreferencesService>().SaveUserPreference("SelectedTenantName", tenants.ElementAt(0).TenantName);
                }
            }
            catch (Exception ex)
            {
                IOCManager.Container.Resolve<IAnalytics>().TrackException(ex, "DemoService.UpdateDemoTenant");
            }
        }
    }
}
