/*
 * Base activity that starts SyncService and shows a loading dialog while a sync runs. The sync,
 * database-deletion and culture events are subscribed only between OnResume and OnPause, so only
 * the foreground activity reacts to them. The culture handler that recreates the activity is held
 * from OnCreate to OnDestroy, so every live instance redraws on a language change.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using SybeLor.Droid.Fragments;
using SybeLor.BusinessLayer;
using Android.Content;
using System;
using SybeLor.Droid.Classes.Data;
using SybeLor.Droid.Classes;

namespace SybeLor.Droid.Activities
{
	[Activity(Label = "SyncActivity")]			
	public class SyncActivity : Activity
	{
		private LoadingDialogFragment loadingDialogFragment;

		protected override void OnResume ()
		{
			base.OnResume ();
			SyncManager.SyncStartedEvent += ShowLoadingDialog;
			SyncManager.SyncCompletedEvent += HideLoadingDialog;
			SyncManager.SyncFailedEvent += HideLoadingDialogWithException;
			DatabaseHandler.DeleteDatabase += SyncData;
			LocalizationExtensions.CultureChanged += OnCultureChanged;
			if (SyncHelper.SHOULD_SYNC) {
				// The flag is cleared before syncing so the requested sync runs once and not again
				// on the next resume.
				SyncHelper.SHOULD_SYNC = false;
				SyncData ();
			}
		}

		protected override void OnPause ()
		{
			base.OnPause ();
			SyncManager.SyncStartedEvent -= ShowLoadingDialog;
			SyncManager.SyncCompletedEvent -= HideLoadingDialog;
			SyncManager.SyncFailedEvent -= HideLoadingDialogWithException;
			DatabaseHandler.DeleteDatabase -= SyncData;
			LocalizationExtensions.CultureChanged -= OnCultureChanged;
		}

		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			loadingDialogFragment = new LoadingDialogFragment ();
			LocalizationExtensions.CultureChanged += RecreateOnCultureChanged;
		}

		protected override void OnDestroy ()
		{
			base.OnDestroy ();
			LocalizationExtensions.CultureChanged -= RecreateOnCultureChanged;
		}

		private void RecreateOnCultureChanged()
		{
			Recreate ();
		}

		public void SyncData ()
		{	
			Intent syncIntent = new Intent (this, typeof(SyncService));
			StartService (syncIntent);
		}

		private void ShowLoadingDialog ()
		{
			FragmentTransaction ft = FragmentManager.BeginTransaction ();
			// The single fragment instance created in OnCreate is shown here and dismissed by both
			// the completed and the failed handlers.
			ft.Add (loadingDialogFragment, "loadingDialogFragment");
			ft.Commit ();
		}

		private void HideLoadingDialog ()
		{
			loadingDialogFragment.Dismiss ();
		}

		private void HideLoadingDialogWithException (Exception exception)
		{
			loadingDialogFragment.Dismiss ();
		}

		private void OnCultureChanged()
		{
			// When offline, the existing database is kept and no sync starts.
			if (NetworkHelper.IsNetworkAvailable()) {
				new DatabaseHelper ().DeleteDatabase ();
				SyncData ();
			}
		}
	}
}
