/*
 * Looks up localized strings in StringResources for a culture captured once at construction.
 * Without a culture service the culture stays null, and ResourceManager then uses the current UI
 * culture. Unknown keys return null.
 */
using System.Globalization;
using JalvoFen.Interfaces;
using JalvoFen.Resources;

namespace JalvoFen.Services
{
    public class LocalizationService : ILocalizationService
    {
        private CultureInfo currentCultureInfo;

        public LocalizationService(ICultureInformationService cultureInformationService)
        {
            if (cultureInformationService != null)
            {
                this.currentCultureInfo = cultureInformationService.RetrieveCurrentCultureInfo();
            }
        }

        public string Localize(string key)
        {
            return StringResources.ResourceManager.GetString(key, this.currentCultureInfo);
        }
    }
}
