/*
 * Declares delegate signatures for database deletion and for sync start, completion and failure;
 * only the failure handler carries data, the exception raised.
 */
using System;
using SybeLor.Objects.Models;
using SybeLor.BusinessLayer.Repositories;
using SybeLor.Objects.Enums;
using SybeLor.BusinessLayer.Helpers;
using Selmetra.BusinessLayer.Helpers;
using SQLite;

namespace SybeLor.BusinessLayer
{
    public delegate void DeleteDatabaseEventHandler();
    public delegate void SyncFailedEventHandler(Exception exception);
    public delegate void SyncStartedEventHandler();
    public delegate void SyncCompletedEventHandler();
}
