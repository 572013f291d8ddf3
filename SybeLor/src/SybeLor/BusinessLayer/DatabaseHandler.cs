/*
 * Opens connections to the local SQLite database at the path given by the resolved
 * IDatabaseHelper, returning null when the file is missing or cannot be opened; a corrupt file is
 * deleted and announced through a static event.
 */
using System;
using SybeLor.Objects.Interfaces;
using SQLite;

namespace SybeLor.BusinessLayer
{
    public class DatabaseHandler
    {
        public static event DeleteDatabaseEventHandler DeleteDatabase;

        public static SQLiteConnection GetDatabaseConnection()
        {
            var dbHelper = ServiceLocator.Instance.Resolve<IDatabaseHelper>();
            SQLiteConnection db = null;
            if (dbHelper.DatabaseExists())
            {
                try
                {
                    db = new SQLiteConnection(dbHelper.GetDatabasePath(), true);
                }
                catch (SQLiteException ex)
                {
                    ErrorHandler.HandleError(ex);
                    // Only a corrupt-file result removes the database; any other SQLite error
                    // leaves the file in place and simply yields null.
                    if (ex.Result == SQLite3.Result.Corrupt)
                    {
                        dbHelper.DeleteDatabase();
                        if (DeleteDatabase != null)
                        {
                            DeleteDatabase();
                        }
                    }
                }
                catch (Exception ex)
                {
                    ErrorHandler.HandleError(ex);
                }
            }

            return db;
        }
    }
}
