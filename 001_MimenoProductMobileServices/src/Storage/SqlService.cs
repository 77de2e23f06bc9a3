/*
 * Wraps one SQLite file in the app's local application-data folder behind generic async CRUD
 * methods. The constructor opens the connection and blocks until each of the seven entity tables
 * exists, so services built on it can query at once. Items keyed by an integer Id go through the
 * SqlItem methods, where Id 0 means the item is new. Items keyed by a string go through the
 * StringSqlItem methods, which look the key up before choosing between update and insert.
 */
using Mimeno.Product.Mobile.Models.Database;
using Mimeno.Product.Mobile.Services.Interfaces;
using SQLite;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace Mimeno.Product.Mobile.Services.Storage
{
    public class SqlService : ISqlService
    {
        private readonly SQLiteAsyncConnection _database;


        public SqlService(object tableType)
        {
            var dbPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "MimenoDatabase.db3");
            // DateTime columns are written as tick counts rather than as text.
            _database = new SQLiteAsyncConnection(dbPath, storeDateTimeAsTicks: true);
            // CreateTableAsync creates a missing table or adds columns to match the mapped type,
            // and Wait blocks the constructor until each call finishes.
            _database.CreateTableAsync<LogEntry>().Wait();
            _database.CreateTableAsync<UserInteractionEntry>().Wait();
            _database.CreateTableAsync<DataCacheEntry>().Wait();
            _database.CreateTableAsync<InterestRateEntry>().Wait();
            _database.CreateTableAsync<TaxStatementNotificationEntry>().Wait();
            _database.CreateTableAsync<WhatsNewEntry>().Wait();
            _database.CreateTableAsync<BarcodeScanEntry>().Wait();
        }

        public async Task<int> DeleteItemAsync<T>(T item) where T : SqlItem, new()
        {
            return await _database.DeleteAsync(item);
        }

        public async Task<int> DeleteAllItemsAsync<T>() where T: class
        {
            return await _database.DeleteAllAsync<T>();
        }

        public async Task<T> GetItem<T>(int id) where T : SqlItem, new()
        {
            return await _database.Table<T>().Where(x => x.Id == id).FirstOrDefaultAsync();
        }
        public async Task<T> GetItem<T>(string id) where T : StringSqlItem, new()
        {
            return await _database.Table<T>().Where(x => x.Id == id).FirstOrDefaultAsync();
        }
        public async Task<List<T>> GetItemsAsync<T>() where T : SqlItem, new()
        {
            return await _database.Table<T>().ToListAsync();
        }
        public async Task<List<T>> GetStringItemsAsync<T>() where T : StringSqlItem, new()
        {
            return await _database.Table<T>().ToListAsync();
        }

        public async Task<int> SaveItemAsync<T>(T item) where T : SqlItem, new()
        {
            // Id 0 is the default for an unsaved item, so the item is inserted. Any other Id
            // updates the row with that key, and the call returns 0 rows changed if no such row
            // exists.
            if (item.Id == 0)
            {
                return await _database.InsertAsync(item);
            }
            else
            {
                return await _database.UpdateAsync(item);
            }
        }

        public async Task<int> SaveStringItemAsync<T>(T item, string key) where T : StringSqlItem, new()
        {
            // The row is looked up by the key argument. If it is found, the item is updated by its
            // own primary key; otherwise the item is inserted.
            if (await GetItem<T>(key) != null)
            {
                return await _database.UpdateAsync(item);
            }

            return await _database.InsertAsync(item);
        }
    }
}
