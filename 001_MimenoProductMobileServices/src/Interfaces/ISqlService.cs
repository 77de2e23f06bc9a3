using System.Collections.Generic;
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models.Database;

namespace Mimeno.Product.Mobile.Services.Interfaces
{
    public interface ISqlService
    {
        Task<int> DeleteItemAsync<T>(T item) where T : SqlItem, new();
        Task<int> DeleteAllItemsAsync<T>() where T: class;
        Task<T> GetItem<T>(int id) where T : SqlItem, new();
        Task<T> GetItem<T>(string id) where T : StringSqlItem, new();
        Task<List<T>> GetItemsAsync<T>() where T : SqlItem, new();
        Task<List<T>> GetStringItemsAsync<T>() where T : StringSqlItem, new();
        Task<int> SaveItemAsync<T>(T item) where T : SqlItem, new();
        Task<int> SaveStringItemAsync<T>(T item, string key) where T : StringSqlItem, new();
    }
}
