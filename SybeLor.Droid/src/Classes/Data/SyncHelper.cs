/*
 * Holds a static SHOULD_SYNC flag, shared across the process, that starts false; the constructor
 * does nothing.
 */
using Android.Content;
using SybeLor.BusinessLayer;
using SybeLor.Objects.Interfaces;
using Android.Content.Res;
namespace SybeLor.Droid.Classes.Data
{
	public class SyncHelper
	{
		public SyncHelper () {}

		public static bool SHOULD_SYNC = false;
	}
}
