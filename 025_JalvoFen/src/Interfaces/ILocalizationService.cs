/*
 * Declares one lookup that maps a key string to a localized string.
 */
namespace JalvoFen.Interfaces
{
    public interface ILocalizationService
    {
        string Localize(string key);
    }
}
