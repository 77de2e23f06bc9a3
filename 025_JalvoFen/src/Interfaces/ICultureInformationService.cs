/*
 * Declares a single call, RetrieveCurrentCultureInfo, that returns a CultureInfo.
 */
using System.Globalization;

namespace JalvoFen.Interfaces
{
    public interface ICultureInformationService
    {
        CultureInfo RetrieveCurrentCultureInfo();
    }
}
