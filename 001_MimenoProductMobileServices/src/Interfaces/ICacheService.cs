/*
 * Key-value cache contract; AgreementsService stores the "phiActioned" flag through Set.
 */
namespace Mimeno.Product.Mobile.Services.Interfaces
{
    public interface ICacheService
    {
        T Get<T>(string key);
        void Set<T>(string key, T value);
        void ClearAll();
        bool Contains(string key);
    }
}
