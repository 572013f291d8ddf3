/*
 * Binds the native lanvadex_client_api library and runs each public operation through the same
 * sequence. It points the native side at a CA bundle under the common application data folder,
 * then encodes every string argument as NUL-terminated UTF-8 and calls the native function. It
 * then copies and frees any error-details string and throws LanvadexExceptionInstance on a nonzero
 * result. The utils helpers do the string conversions in both directions. Sync progress runs from
 * native code to a static bridge delegate, then to the per-call hook found from the opaque
 * pointer, then to the caller's managed delegate.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;

namespace Lanvadex
{
    /// <summary>
    /// The operations LanvadexClient forwards to; LanvadexClientImplementation is the
    /// implementation shown.
    /// </summary>
    interface ILanvadexClientImplementation
    {
        void Sync(string fileName, string cipherKey, string serverUrl, string dbfile, string authScheme, string user, string password);
        void Sync(string fileName, string cipherKey, string serverUrl, string dbfile, string authScheme, string user, string password, LanvadexClient.callback_progress_handler callback);
        bool SyncQuarantine(string fileName, string cipherKey, long qid, string serverUrl, string dbfile, string authScheme, string user, string password);
        long QuarantineSinceLastSync(string fileName, string cipherKey);
        void DeleteQuarantine(string fileName, string cipherKey, long qid);
        void Cancel(int cancellationToken);
    }

    class LanvadexClientImplementation : ILanvadexClientImplementation
    {
        private const string MY_DLL = "lanvadex_client_api";

        [DllImport(MY_DLL, CallingConvention = CallingConvention.Cdecl)]
        static extern void lanvadex_cancel(int cancellationToken);

        [DllImport(MY_DLL, CallingConvention = CallingConvention.Cdecl)]
        static extern int lanvadex_sync(byte[] zFilename, byte[] zCipherKey, byte[] zServerUrl, byte[] zDbFile, byte[] zAuthScheme, byte[] zUser, byte[] zPassword, byte[] zTempDir, out IntPtr pszErrorDetails);

        [DllImport(MY_DLL, CallingConvention = CallingConvention.Cdecl)]
        static extern int lanvadex_sync2(byte[] zFilename, byte[] zCipherKey, byte[] zServerUrl, byte[] zDbFile, byte[] zAuthScheme, byte[] zUser, byte[] zPassword, byte[] zTempDir, callback_progress_handler progress, IntPtr dataobject, out IntPtr pszErrorDetails);

        [DllImport(MY_DLL, CallingConvention = CallingConvention.Cdecl)]
        static extern int lanvadex_sync_quarantine(byte[] zFilename, byte[] zCipherKey, long qid, byte[] zServerUrl, byte[] zDbFile, byte[] zAuthScheme, byte[] zUser, byte[] zPassword, byte[] zTempDir, out IntPtr pszErrorDetails);

        [DllImport(MY_DLL, CallingConvention = CallingConvention.Cdecl)]
        static extern int lanvadex_quarantine_since_last_sync(byte[] zFilename, byte[] zCipherKey, byte[] zTempDir, out long pi_qid, out IntPtr pszErrorDetails);

        [DllImport(MY_DLL, CallingConvention = CallingConvention.Cdecl)]
        static extern int lanvadex_delete_quarantine(byte[] zFilename, byte[] zCipherKey, long qid, out IntPtr pszErrorDetails);

        /// <summary>
        /// Gives the native error text for a code, which the throw sites decode as UTF-8 up to the
        /// NUL.
        /// </summary>
        [DllImport(MY_DLL, CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr lanvadex_errstr(int rc);

        [DllImport(MY_DLL, CallingConvention = CallingConvention.Cdecl)]
        static extern void lanvadex_free(IntPtr p);

        /// <summary>
        /// Called with the common application data folder before every operation; a nonzero result
        /// throws before any other native call is made.
        /// </summary>
        [DllImport(MY_DLL, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int lanvadex_setup_our_ca_bundle(byte[] path);

        /// <summary>
        /// Native-facing progress signature; the extra IntPtr is treated by the bridge as the hook
        /// pointer that Sync passed to lanvadex_sync2 as dataobject.
        /// </summary>
        [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
        private delegate void callback_progress_handler(int cancellationToken, int phase, ulong bytesSoFar, ulong bytesTotal, IntPtr p);

        public void Sync(string fileName, string cipherKey, string serverUrl, string dbfile, string authScheme, string user, string password)
        {
            // A null callback makes the full Sync pass a null function pointer and IntPtr.Zero, so
            // native code gets no progress hook.
            this.Sync(fileName, cipherKey, serverUrl, dbfile, authScheme, user, password, null);
        }

        /// <summary>
        /// Static, so the function pointer holds no instance; p is the hook's GCHandle pointer,
        /// valid only while the Sync that made it is still inside lanvadex_sync2.
        /// </summary>
        static void progress_handler_hook_bridge_impl(int cancellationToken, int phase, ulong bytesSoFar, ulong bytesTotal, IntPtr p)
        {
            progress_handler_hook_info.from_ptr(p).call(cancellationToken, phase, bytesSoFar, bytesTotal);
        }

        /// <summary>
        /// Kept in a field of the shared implementation so the delegate stays reachable; a delegate
        /// marshalled as a function pointer can be collected if nothing managed refers to it.
        /// </summary>
        private callback_progress_handler progress_handler_hook_bridge = new callback_progress_handler(progress_handler_hook_bridge_impl);

        public void Sync(string fileName, string cipherKey, string serverUrl, string dbfile, string authScheme, string user, string password, LanvadexClient.callback_progress_handler callback)
        {
            IntPtr pszErrorDetails = IntPtr.Zero;
            var enc = new UTF8Encoding();
            int rc = 0;

            // The folder path is sent on every operation, not cached here.
            rc = lanvadex_setup_our_ca_bundle(utils.to_utf8(enc, Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)));
            if (0 != rc)
            {
                // No error string or details here, so ErrorString and ErrorDetails are null and
                // Message reads as the code followed by a colon.
                throw new LanvadexExceptionInstance(rc, null, null);
            }

            // Each sync holds its own hook and frees it once native code has returned, so syncs on
            // other threads keep theirs.
            progress_handler_hook_info progress_hook = null;

            if (null != callback)
            {
                progress_hook = new progress_handler_hook_info(callback, null);
            }

            // The temp path goes as the last string; the bridge and the hook pointer are passed
            // together or not at all, both keyed on callback.
            rc = lanvadex_sync2(utils.to_utf8(enc, fileName), utils.to_utf8(enc, cipherKey), utils.to_utf8(enc, serverUrl), utils.to_utf8(enc, dbfile), utils.to_utf8(enc, authScheme), utils.to_utf8(enc, user), utils.to_utf8(enc, password), utils.to_utf8(enc, System.IO.Path.GetTempPath()), null != callback ? progress_handler_hook_bridge : null, null == callback ? System.IntPtr.Zero : progress_hook.ptr, out pszErrorDetails);
            if (null != progress_hook)
            {
                // Released before the result is checked, so the handle is freed whether rc is zero
                // or not.
                progress_hook.free();
            }
            string details = null;
            // Native code allocates the details string; copy it before lanvadex_free, since the
            // pointer is invalid afterwards.
            if (IntPtr.Zero != pszErrorDetails)
            {
                details = utils.from_utf8(enc, pszErrorDetails, -1);
                lanvadex_free(pszErrorDetails);
            }
            if (0 != rc)
            {
                // The lanvadex_errstr pointer is read but never passed to lanvadex_free, unlike
                // the details string.
                throw new LanvadexExceptionInstance(rc, utils.from_utf8(new UTF8Encoding(), lanvadex_errstr(rc), -1), details);
            }
        }

        public bool SyncQuarantine(string fileName, string cipherKey, long qid, string serverUrl, string dbfile, string authScheme, string user, string password)
        {
            IntPtr pszErrorDetails = IntPtr.Zero;
            var enc = new UTF8Encoding();
            int rc = 0;

            rc = lanvadex_setup_our_ca_bundle(utils.to_utf8(enc, Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)));
            if (0 != rc)
            {
                throw new LanvadexExceptionInstance(rc, null, null);
            }

            rc = lanvadex_sync_quarantine(utils.to_utf8(enc, fileName), utils.to_utf8(enc, cipherKey), qid, utils.to_utf8(enc, serverUrl), utils.to_utf8(enc, dbfile), utils.to_utf8(enc, authScheme), utils.to_utf8(enc, user), utils.to_utf8(enc, password), utils.to_utf8(enc, System.IO.Path.GetTempPath()), out pszErrorDetails);
            string details = null;
            if (IntPtr.Zero != pszErrorDetails)
            {
                details = utils.from_utf8(enc, pszErrorDetails, -1);
                lanvadex_free(pszErrorDetails);
            }
            // Partial is the only nonzero code that does not throw here.
            if (0 != rc &&
                    (int)LanvadexResult.Partial != rc)
            {
                throw new LanvadexExceptionInstance(rc, utils.from_utf8(new UTF8Encoding(), lanvadex_errstr(rc), -1), details);
            }

            return (int)LanvadexResult.Partial == rc;
        }

        public long QuarantineSinceLastSync(string fileName, string cipherKey)
        {
            IntPtr pszErrorDetails = IntPtr.Zero;
            var enc = new UTF8Encoding();
            int rc = 0;

            rc = lanvadex_setup_our_ca_bundle(utils.to_utf8(enc, Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)));
            if (0 != rc)
            {
                throw new LanvadexExceptionInstance(rc, null, null);
            }

            // Overwritten by the out parameter and returned only when rc is 0.
            long result = 0;
            rc = lanvadex_quarantine_since_last_sync(utils.to_utf8(enc, fileName), utils.to_utf8(enc, cipherKey), utils.to_utf8(enc, System.IO.Path.GetTempPath()), out result, out pszErrorDetails);
            string details = null;
            if (IntPtr.Zero != pszErrorDetails)
            {
                details = utils.from_utf8(enc, pszErrorDetails, -1);
                lanvadex_free(pszErrorDetails);
            }
            if (0 != rc)
            {
                throw new LanvadexExceptionInstance(rc, utils.from_utf8(new UTF8Encoding(), lanvadex_errstr(rc), -1), details);
            }
            return result;
        }

        public void DeleteQuarantine(string fileName, string cipherKey, long qid)
        {
            IntPtr pszErrorDetails = IntPtr.Zero;
            var enc = new UTF8Encoding();
            int rc = 0;

            rc = lanvadex_setup_our_ca_bundle(utils.to_utf8(enc, Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)));
            if (0 != rc)
            {
                throw new LanvadexExceptionInstance(rc, null, null);
            }

            // Unlike the other operations, this one sends no temp directory.
            rc = lanvadex_delete_quarantine(utils.to_utf8(enc, fileName), utils.to_utf8(enc, cipherKey), qid, out pszErrorDetails);
            string details = null;
            if (IntPtr.Zero != pszErrorDetails)
            {
                details = utils.from_utf8(enc, pszErrorDetails, -1);
                lanvadex_free(pszErrorDetails);
            }
            if (0 != rc)
            {
                throw new LanvadexExceptionInstance(rc, utils.from_utf8(new UTF8Encoding(), lanvadex_errstr(rc), -1), details);
            }
        }

		public void Cancel(int cancellationToken)
		{
            // Takes the token a progress callback received; no managed state is touched.
            lanvadex_cancel(cancellationToken);
		}

        internal static class utils
        {
            /// <summary>
            /// Returns null for a null string, which reaches native code as a null pointer;
            /// otherwise, for example, "abc" needs 3 bytes, so a 4-byte array is made and index 3
            /// is set to the terminating 0.
            /// </summary>
            internal static byte[] to_utf8(UTF8Encoding enc, string sourceText)
            {
                if (sourceText == null) return null;

                byte[] retval;
                int len = enc.GetByteCount(sourceText) + 1;

                retval = new byte[len];

                len = enc.GetBytes(sourceText, 0, sourceText.Length, retval, 0);
                retval[len] = 0;

                return retval;
            }

            /// <summary>
            /// nativestringlen is a byte count, where 0 gives "" and -1 means scan for the NUL
            /// terminator; a null pointer gives null before the length is looked at.
            /// </summary>
            internal static String from_utf8(UTF8Encoding enc, IntPtr nativestring, int nativestringlen)
            {
                if (IntPtr.Zero == nativestring) return null;

                if (0 == nativestringlen)
                {
                    return "";
                }

                // The scan starts from -1, so the first read is at offset 0: for bytes 'o','k',0
                // the length ends at 2, and an empty native string ends at 0, giving a zero-length
                // buffer and "".
                if (-1 == nativestringlen)
                {
                    do
                    {
                        nativestringlen++;
                    } while (0 != Marshal.ReadByte(nativestring, nativestringlen));
                }

                var buffer = new byte[nativestringlen];
                Marshal.Copy(nativestring, buffer, 0, nativestringlen);
                return enc.GetString(buffer, 0, nativestringlen);
            }
        }

    }
}
