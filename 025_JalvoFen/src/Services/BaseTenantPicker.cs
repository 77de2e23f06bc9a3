/*
 * Chooses the tenant the user works in and stores its id as the SelectedTenantId preference.
 * SelectTenant clears the stored selection and tenant count, then fetches the user's tenants for
 * the current region while subclass hooks show and hide progress. It saves the tenant count next.
 * With no tenants, the JalvoFenClassicTenantId fallback is saved. With one tenant, that tenant's
 * id is saved. With several, the subclass's ShowPicker returns an index into the tenant names. If
 * the fetch fails, the exception is tracked, an error dialog is shown and no selection is saved.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Views;
using JalvoFen.Interfaces;
using JalvoFen.ServerSchema;
using static JalvoFen.Resources.CommonConfiguration;

namespace JalvoFen.Services
{
    public abstract class BaseTenantPicker : ITenantPicker
    {
        private IJalvoFenService jalvoFenService;
        private IUserPreferencesService userPreferencesService;
        private IDialogService dialogService;
        private ILocalizationService localizationService;
        private IAnalytics analyticsService;

        public BaseTenantPicker(IJalvoFenService jalvoFenService, IUserPreferencesService userPreferencesService, IDialogService dialogService, ILocalizationService localizationService, IAnalytics analyticsService)
        {
            this.jalvoFenService = jalvoFenService;
            this.userPreferencesService = userPreferencesService;
            this.dialogService = dialogService;
            this.localizationService = localizationService;
            this.analyticsService = analyticsService;
        }

        protected IEnumerable<Tenant> Tenants { get; set; }

        protected abstract void ShowProgressDialog();

        protected abstract void HideProgressDialog();

        protected abstract Task<int> ShowPicker(List<string> tenantNames);

        public async Task SelectTenant(string token)
        {
            // Clearing first means a failed fetch leaves no stale selection or count behind.
            this.userPreferencesService.DeleteUserPreference("SelectedTenantId");
            this.userPreferencesService.DeleteUserPreference("NumberOfTALDATRATenants");

            this.ShowProgressDialog();

            // Reset so that a failure does not leave the previous call's list in Tenants.
            this.Tenants = null;
            try
            {
                this.Tenants = await this.jalvoFenService.GetUserTenants(token, CurrentRegionInformation.Id);
                // The count is written with the invariant culture, e.g. 3 becomes "3". A null
                // result throws here and is handled by the catch like a failed fetch.
                this.userPreferencesService.SaveUserPreference("NumberOfTALDATRATenants", this.Tenants.Count().ToString(CultureInfo.InvariantCulture));
            }
            catch (Exception e)
            {
                this.analyticsService.TrackException(e, string.Format("{0}.{1}", nameof(BaseTenantPicker), nameof(this.SelectTenant)));
                await this.dialogService.ShowError(this.localizationService.Localize("UnexpectedErrorMessage"), this.localizationService.Localize("ApplicationName"), this.localizationService.Localize("ButtonTextOk"), null);
                return;
            }
            finally
            {
                // Runs on success and also on the early return from the catch, so progress is
                // always hidden.
                this.HideProgressDialog();
            }

            if (!this.Tenants.Any())
            {
                // There is no TALDATRA tenants associated with this user
                this.userPreferencesService.SaveUserPreference("SelectedTenantId", JalvoFenClassicTenantId);
            }
            else if (this.Tenants.Count() == 1)
            {
                // There is only one TALDATRA tenant
                this.userPreferencesService.SaveUserPreference("SelectedTenantId", this.Tenants.ElementAt(0).TenantId);
            }
            else
            {
                // Names keep the tenant order, so the index the picker returns maps back to a
                // tenant through ElementAt.
                var tenantNames = new List<string>();
                foreach (Tenant tenant in this.Tenants)
                {
                    tenantNames.Add(tenant.TenantName);
                }

                this.analyticsService.TrackEvent("SwitchTenant");
                // The index must fall inside the list; ElementAt throws for an out-of-range value
                // such as -1.
                var tenantSelection = await this.ShowPicker(tenantNames);

                this.userPreferencesService.SaveUserPreference("SelectedTenantId", this.Tenants.ElementAt(tenantSelection).TenantId);
                // Only this branch broadcasts TenantSelectionChanged; the zero- and one-tenant
                // paths save without any message.
                Messenger.Default.Send(MessengerMessage.TenantSelectionChanged);
            }
        }
    }
}
