/*
 * Contract for detecting whether migration is needed, reading favorites as text, and deleting the
 * database.
 */
namespace JalvoFen.Interfaces
{
    public interface ISqlMigration
    {
        bool NeedMigration();

        string RetrieveFavorites();

        void DeleteDatabase();
    }
}
