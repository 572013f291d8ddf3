/*
 * Holds static delegates for sync start, completion and failure, shared by any code that
 * references SyncManager.
 */
using SybeLor.BusinessLayer.Repositories;
using SybeLor.Objects;

namespace SybeLor.BusinessLayer
{
    public class SyncManager
    {
        public static SyncStartedEventHandler SyncStartedEvent;
        public static SyncCompletedEventHandler SyncCompletedEvent;
        public static SyncFailedEventHandler SyncFailedEvent;
    }
}
