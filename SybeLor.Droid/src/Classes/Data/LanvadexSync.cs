using SybeLor.Objects.Interfaces;
using Lanvadex;

namespace SybeLor.Droid.Classes.Data
{
    public class LanvadexSync : ILanvadexSync
    {
        public LanvadexSync()
        {}

        public void Sync(string filename, string serverUrl, string databaseFile, string authscheme, string user, string pwd)
        {
            // The null argument is passed to LanvadexClient.Sync as its second parameter. The call
            // blocks until sync finishes and lets failures propagate to the caller.
            LanvadexClient.Sync (filename, null, serverUrl, databaseFile, authscheme, user, pwd);
        }
    }
}
