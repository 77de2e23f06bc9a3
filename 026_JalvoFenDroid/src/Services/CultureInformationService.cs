/*
 * Gives the base culture service the JVM default locale as a raw name, in Locale.ToString form,
 * such as "en_US".
 */
using Java.Util;
using JalvoFen.Services;

namespace JalvoFen.Droid.Services
{
    public class CultureInformationService : BaseCultureInformationService
    {
        protected override string RetrieveRawCultureName()
        {
            return Locale.Default.ToString();
        }
    }
}
