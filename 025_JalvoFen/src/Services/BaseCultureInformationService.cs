using JalvoFen.Interfaces;
using System.Diagnostics.CodeAnalysis;
using System;
using System.Globalization;

namespace JalvoFen.Services
{
    public abstract class BaseCultureInformationService : ICultureInformationService
    {
        protected abstract string RetrieveRawCultureName();

        /// <summary>
        ///Determines the current culture and returns a <see cref="CultureInfo"/>.If a culture matching the current culturecannot be found then the culture will default to English(en).
        /// </summary>
        public CultureInfo RetrieveCurrentCultureInfo()
        {
            var cultureName = RetrieveRawCultureName();

            if (string.IsNullOrEmpty(cultureName))
            {
                return new CultureInfo("en");
            }

            cultureName = cultureName.Replace("_", "-");
            var retrievedCultureInfo = TryParseCultureInfo(cultureName);

            if (retrievedCultureInfo == null)
            {
                cultureName = cultureName.Split('-')[0];
                retrievedCultureInfo = TryParseCultureInfo(cultureName);
            }

            return retrievedCultureInfo ?? new CultureInfo("en");
        }

        /// <summary>
        /// Returns null instead of throwing when the name is not recognised, so the caller can fall
        /// back.
        /// </summary>
        private static CultureInfo TryParseCultureInfo(string cultureName)
        {
            CultureInfo culture = null;
            try
            {
                culture = new CultureInfo(cultureName);
            }
            catch (CultureNotFoundException)
            {
                // CultureInfo threw an exception because the name is not valid.
                // Do nothing, culture will still be null
            }
            return culture;
        }
    }
}
