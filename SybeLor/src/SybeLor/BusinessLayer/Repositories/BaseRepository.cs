/*
 * Gives repositories helpers that run a SQL query on a freshly opened connection, dispose it
 * afterwards, and report and swallow failures. The list and async variants run the work on the
 * thread pool. The stored culture is kept for subclasses to use.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using SQLite;
using SybeLor.Objects.Enums;

namespace SybeLor.BusinessLayer.Repositories
{
    public abstract class BaseRepository
    {
        protected CultureEnum culture;

        protected BaseRepository(CultureEnum culture)
        {
            this.culture = culture;
        }

        /// <summary>
        /// Returns an empty list, never null, when no connection can be opened or the query throws,
        /// so callers cannot tell an empty result from a failure.
        /// </summary>
        protected async Task<List<T>> Query<T> (string query) where T : new()
        {
            return await Task.Run(() =>
            {
                try
                {
                    // GetDatabaseConnection can return null; a using block accepts null and skips
                    // disposal, and the check below avoids querying it.
                    using (var db = DatabaseHandler.GetDatabaseConnection())
                    {
                        if (db != null)
                        {
                            return db.Query<T>(query);
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    ErrorHandler.HandleError(ex);
                }
                return new List<T>();
            }).ConfigureAwait(false);
        }

        protected T FindWithQuery<T> (string query) where T : new()
        {
            try
            {
                using (var db = DatabaseHandler.GetDatabaseConnection())
                {
                    if (db != null)
                    {
                        return db.FindWithQuery<T>(query);
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.HandleError(ex);
            }
            // default(T) is null for reference types and is returned when there is no database,
            // the query throws, or no row matches.
            return default (T);
        }

        protected async Task<T> FindWithQueryAsync<T>(string query) where T : new()
        {
            return await Task.Run(() =>
                {
                    try
                    {
                        using (var db = DatabaseHandler.GetDatabaseConnection())
                        {
                            if (db != null)
                            {
                                return db.FindWithQuery<T>(query);
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        ErrorHandler.HandleError(ex);
                    }
                    return default (T);
                }).ConfigureAwait(false);
        }
    }
}
