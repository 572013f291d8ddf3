/*
 * Started service that runs one sync on a BackgroundWorker and stops itself when the worker
 * completes.
 */
using Android.App;
using Android.Content;
using Android.OS;
using SybeLor.BusinessLayer;
using System.ComponentModel;
using SybeLor.Droid.Classes;

namespace SybeLor.Droid
{	
	[Service]
	public class SyncService : Service
	{

		public SyncService ()
		{
		}

		public override StartCommandResult OnStartCommand (Intent intent, StartCommandFlags flags, int startId)
		{
			SyncDataInBackground ();
			// NotSticky: if the system kills the service, it isn't restarted without a new start
			// request.
			return StartCommandResult.NotSticky;
		}

		public override IBinder OnBind (Intent intent)
		{
			return null;
		}

		public void SyncDataInBackground ()
		{
			BackgroundWorker bw = new BackgroundWorker ();
			bw.DoWork += WorkInBackground;
			bw.RunWorkerCompleted += HandleSyncCompleted;
			bw.RunWorkerAsync ();
		}

		public void WorkInBackground (object sender, DoWorkEventArgs e)
		{
			if (NetworkHelper.IsNetworkAvailable ()) {
				// If a sync is already running, this request does nothing.
				if (!LanvadexSyncHandler.isSyncing)
					LanvadexSyncHandler.Sync (LocalizationExtensions.CULTURE_ID);
			} else if (SyncManager.SyncFailedEvent != null) {
					// When offline, failure is raised with a null exception so that listeners such
					// as SyncActivity close the loading dialog; the null check skips this when
					// nobody listens.
					SyncManager.SyncFailedEvent (null);
			}
		}

		public void HandleSyncCompleted (object sender, RunWorkerCompletedEventArgs e)
		{
			StopSelf ();
		}
	}
}
