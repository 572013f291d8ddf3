/*
 * Exposes the client API as static methods that forward every call to one shared implementation,
 * and defines the exception type those calls throw. Failures surface as LanvadexExceptionInstance,
 * which carries the native result code, its error string and optional details, while callers see
 * it through the LanvadexException base. For a sync with progress, progress_handler_hook_info
 * holds the caller's delegate behind a GCHandle. Native code then carries it as an opaque pointer
 * and hands it back on each progress call.
 */
using System;
using System.Runtime.InteropServices;

namespace Lanvadex
{
	/// <summary>
	/// Base type callers catch; the error properties only return values on
	/// LanvadexExceptionInstance, and on this base type they throw NotImplementedException.
	/// </summary>
	public class LanvadexException : Exception
	{
		/// <summary>
		/// Internal constructors keep code outside this assembly from creating or deriving
		/// exceptions of this type.
		/// </summary>
		internal LanvadexException() { }
		internal LanvadexException(string message) : base(message) { }
		public virtual int ErrorCode { get { throw new System.NotImplementedException("This property should be overridden in the implementation."); } }
		public virtual string ErrorString { get { throw new System.NotImplementedException("This property should be overridden in the implementation."); } }
		public virtual string ErrorDetails { get { throw new System.NotImplementedException("This property should be overridden in the implementation."); } }
	}

	/// <summary>
	/// Static facade over one shared implementation; each sync holds its own progress hook.
	/// </summary>
	public static class LanvadexClient
	{
		/// <summary>
		/// Shared by every call; it keeps no per-sync state, so syncs with callbacks may overlap.
		/// </summary>
		private static LanvadexClientImplementation implementation = new LanvadexClientImplementation();

		/// <summary>
		/// Managed progress signature; phase carries a LanvadexPhase value, and the token is the
		/// one to pass to Cancel.
		/// </summary>
		public delegate void callback_progress_handler(int cancellation_token, int phase, ulong bytesSoFar, ulong bytesTotal);

		/// <summary>
		/// Same as the overload below with a null callback, so no progress is reported.
		/// </summary>
		public static void Sync(string fileName, string cipherKey, string serverUrl, string dbfile, string authScheme, string user, string password)
		{
			implementation.Sync(fileName, cipherKey, serverUrl, dbfile, authScheme, user, password);
		}

		public static void Sync(string fileName, string cipherKey, string serverUrl, string dbfile, string authScheme, string user, string password, callback_progress_handler callback)
		{
			implementation.Sync(fileName, cipherKey, serverUrl, dbfile, authScheme, user, password, callback);
		}

		/// <summary>
		/// Returns true when the native call reports a partial result and false on full success;
		/// any other result throws.
		/// </summary>
		public static bool SyncQuarantine(string fileName, string cipherKey, long qid, string serverUrl, string dbfile, string authScheme, string user, string password)
		{
			return implementation.SyncQuarantine(fileName, cipherKey, qid, serverUrl, dbfile, authScheme, user, password);
		}

		public static void Cancel(int cancellationToken)
		{
			implementation.Cancel(cancellationToken);
		}

		/// <summary>
		/// Returns the value the native call writes to its out parameter.
		/// </summary>
		public static long QuarantineSinceLastSync(string fileName, string cipherKey)
		{
			return implementation.QuarantineSinceLastSync(fileName, cipherKey);
		}

		public static void DeleteQuarantine(string fileName, string cipherKey, long qid)
		{
			implementation.DeleteQuarantine(fileName, cipherKey, qid);
		}
	}

    /// <summary>
    /// Wraps the caller's delegate; GCHandle.Alloc(this) keeps the instance reachable and gives a
    /// stable IntPtr that from_ptr turns back into it, until free releases the handle, after which
    /// ptr must not be used.
    /// </summary>
    internal class progress_handler_hook_info
	{
		private LanvadexClient.callback_progress_handler _func;
		private object _user_data;
		private GCHandle _h;

		internal progress_handler_hook_info(LanvadexClient.callback_progress_handler func, object v)
		{
			this._func = func;
			this._user_data = v;
			this._h = GCHandle.Alloc(this);
		}

		internal IntPtr ptr
		{
			get
			{
				return (IntPtr)this._h;
			}
		}

		internal static progress_handler_hook_info from_ptr(IntPtr p)
		{
			return ((GCHandle)p).Target as progress_handler_hook_info;
		}

		internal void call(int cancel_token, int phase, ulong bytesSoFar, ulong bytesTotal)
		{
			_func(cancel_token, phase, bytesSoFar, bytesTotal);
		}

		internal void free()
		{
			this._func = null;
			this._user_data = null;
			this._h.Free();
		}
	}

	[Serializable]
	sealed class LanvadexExceptionInstance : LanvadexException
	{
		int _rc;
		string _errstr;
		string _details;

		/// <summary>
		/// Renders as rc (errstr): details, then a line break and the base exception text.
		/// </summary>
		public override String ToString()
		{
			return string.Format("{0} ({1}): {2}\r\n{3}", _rc, _errstr, _details, base.ToString());
		}

		/// <summary>
		/// For example, rc 456 with errstr "x" gives "456: x"; when errstr is null, as after a
		/// failed CA bundle setup, the text ends after the colon.
		/// </summary>
		public override string Message 
		{ 
			get 
			{ 
				return string.Format("{0}: {1}", _rc, _errstr);
			} 
		}

		public override int ErrorCode
		{
			get
			{
				return _rc;
			}
		}

		public override string ErrorString
		{
			get
			{
				return _errstr;
			}
		}

		public override string ErrorDetails
		{
			get
			{
				return _details;
			}
		}

		internal LanvadexExceptionInstance(int rc, string errstr, string details) {
			this._rc = rc;
			this._errstr = errstr;
			this._details = details;
		}

	}
}
