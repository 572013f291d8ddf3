/*
 * Contract to get a database path, test whether it exists and delete it.
 */
namespace SybeLor.Objects.Interfaces
{
    public interface IDatabaseHelper
    {
        string GetDatabasePath();
        bool DatabaseExists();
        void DeleteDatabase();                
    }
}
