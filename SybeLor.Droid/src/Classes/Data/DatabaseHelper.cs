/*
 * Checks for, deletes and locates the app's SQLite database file, which has a fixed name in the
 * personal folder. Both DeleteDatabase and DatabaseExists build that path through GetDatabasePath.
 */
using System;
using System.IO;
using SybeLor.Objects.Interfaces;

namespace SybeLor.Droid.Classes.Data
{
    public class DatabaseHelper : IDatabaseHelper
    {
        public DatabaseHelper ()
        {}

        public void DeleteDatabase()
        {
            File.Delete(GetDatabasePath());
        }

        public bool DatabaseExists()
        {
            return File.Exists(GetDatabasePath());
        }

        public string GetDatabasePath ()
        {
            var docsFolder = Environment.GetFolderPath (Environment.SpecialFolder.Personal);
            return Path.Combine (docsFolder, "selmetra_5.sqlite3");
        }
    }
}
