/*
 * Synchronises the local database with a remote server through the resolved ILanvadexSync service,
 * one run at a time, and raises SyncManager's started, completed and failed events around it. A
 * static flag makes any call made during a run return without doing anything. When the server
 * rejects the local file or the login, the local database is deleted and the sync is tried once
 * more.
 */
using System;
using Lanvadex;
using SybeLor.Objects.Enums;
using SybeLor.Objects.Interfaces;

namespace SybeLor.BusinessLayer
{
    public class LanvadexSyncHandler
    {
        public static bool isSyncing = false;
		private static string SERVER_URL = "http://sync.example:8081";
        private const string AUTH_SCHEME = "{\"scheme_type\":\"table\",\"table\":\"users\"}";
        private const string PASSWORD = "PASSWORD_PLACEHOLDER";
        private const string DATABASE_FILE = "selmetra_mobile";

        /// <summary>
        /// Chooses the server login from the culture: French and German get their own accounts, and
        /// every other culture falls back to the shared one.
        /// </summary>
        private static string GetUsername(CultureEnum culture)
        {
            switch (culture)
            {
                case CultureEnum.fr_FR:
                    return "ios_client_fr";
                case CultureEnum.de_DE:
                    return "ios_client_de";
                default:
                    return "ios_client";
            }
        }

        public static void Sync(CultureEnum culture, bool retryAfterDelete = true) 
        {
            if (!isSyncing)
            {
                try
                {
                    var dbHelper = ServiceLocator.Instance.Resolve<IDatabaseHelper>();
                    string localPath = dbHelper.GetDatabasePath();
                    string username = GetUsername(culture);
                    isSyncing = true;
                    if (SyncManager.SyncStartedEvent != null)
                    {
                        SyncManager.SyncStartedEvent();
                    }
                    ServiceLocator.Instance.Resolve<ILanvadexSync>().Sync(localPath, SERVER_URL, DATABASE_FILE, AUTH_SCHEME, username, PASSWORD);
                    if (SyncManager.SyncCompletedEvent != null)
                    {
                        SyncManager.SyncCompletedEvent();
                    }
                }
                catch (LanvadexException ex)
                {
                    ErrorHandler.HandleError(ex);
                    if (SyncManager.SyncFailedEvent != null)
                    {
                        SyncManager.SyncFailedEvent(ex);
                    }
                    // At most one retry happens, because the recursive call passes false and a
                    // second failure of either kind only reports. SyncFailedEvent has already
                    // fired, so listeners may see a failure followed by a completion.
                    if (retryAfterDelete && (ex.ErrorCode == (int)LanvadexResult.WrongDbfile || ex.ErrorCode == (int)LanvadexResult.AuthenticationFailed))
                    {
                        var dbHelper = ServiceLocator.Instance.Resolve<IDatabaseHelper>();
                        dbHelper.DeleteDatabase();
                        // The flag must be cleared before recursing, or the guard in the nested
                        // call would skip the retry.
                        isSyncing = false;
                        Sync(culture, false);
                    }
                }
                catch (Exception e)
                {
                    ErrorHandler.HandleError(e);
                    if (SyncManager.SyncFailedEvent != null)
                    {
                        SyncManager.SyncFailedEvent(e);
                    }
                }
                finally
                {
                    isSyncing = false;
                }
            }
        }
    }
}
