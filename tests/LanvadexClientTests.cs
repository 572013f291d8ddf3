/*
 * Exercises LanvadexClient.Sync and its quarantine calls against the sync server that the shared
 * fixture runs at SyncUrl. Each test gets an emptied home folder through the localFile
 * initializer, so every sync starts with no local database. Progress callbacks record each phase
 * once, in first-seen order, so a test can compare the whole sequence. Failures are checked
 * through the ErrorCode, ErrorString and ErrorDetails of LanvadexException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Lanvadex;
using SQLite;
using Xunit;

namespace SybeLor.Tests
{
    /// <summary>
    /// Joining the "servers" collection injects the shared ServersFixture, and xUnit runs the tests
    /// of one collection one after another, not in parallel.
    /// </summary>
    [Collection("servers")]
    public class LanvadexClientTests
    {
        const string Scheme = "{\"scheme_type\":\"table\",\"table\":\"users\"}";
        const string Password = "PASSWORD_PLACEHOLDER";
        /// <summary>
        /// xUnit makes a new instance for each test, so this initializer empties the home folder
        /// before every test and the file never exists at the start.
        /// </summary>
        readonly string localFile = Path.Combine(TestHome.Fresh(), "client.sqlite3");

        [Fact]
        public void SyncFillsAnEmptyFileAndReportsThePhasesInOrder()
        {
            // The callback can fire many times per phase with growing soFar values. The Contains
            // check keeps only the first report of each phase, so the list shows order, not count.
            var phases = new List<int>();
            LanvadexClient.Sync(localFile, null, ServersFixture.SyncUrl, "selmetra_mobile", Scheme, "ios_client", Password,
                (token, phase, soFar, total) => { if (!phases.Contains(phase)) phases.Add(phase); });

            Assert.Equal(new List<int> { 1, 2, 3, 4, 5 }, phases);
            // Opens the synced file directly with sqlite-net to check that the table holds the
            // number of rows this test expects from the server's data.
            using (var db = new SQLiteConnection(localFile))
                Assert.Equal(15, db.ExecuteScalar<int>("SELECT count(*) FROM syncMeasurement"));
        }

        [Fact]
        public void TwoSyncsAtOnceReportTheirPhasesEachToItsOwnCallback()
        {
            var first = new List<int>();
            var second = new List<int>();
            // firstStarted tells the main thread that the first sync is inside its callback, and
            // secondDone releases it. The 10000 ms timeouts keep a hang from blocking the test run
            // forever.
            var firstStarted = new ManualResetEventSlim();
            var secondDone = new ManualResetEventSlim();
            // An exception on the worker thread would not reach xUnit, so it is stored here and
            // asserted null after Join.
            Exception failure = null;
            // The first sync waits inside its first callback until the second one has run.
            var thread = new Thread(() =>
            {
                try
                {
                    LanvadexClient.Sync(localFile, null, ServersFixture.SyncUrl, "selmetra_mobile", Scheme, "ios_client", Password,
                        (token, phase, soFar, total) => { if (!first.Contains(phase)) first.Add(phase); firstStarted.Set(); secondDone.Wait(10000); });
                }
                catch (Exception e) { failure = e; }
            });
            thread.Start();
            firstStarted.Wait(10000);
            // Uses a second file so the two syncs share no local database; this sync runs to its
            // end while the first is held in its callback.
            LanvadexClient.Sync(localFile + ".second", null, ServersFixture.SyncUrl, "selmetra_mobile", Scheme, "ios_client", Password,
                (token, phase, soFar, total) => { if (!second.Contains(phase)) second.Add(phase); });
            // Must come after the second sync returns. The event stays set, so this one call frees
            // the first callback and every later one.
            secondDone.Set();
            thread.Join();

            Assert.Null(failure);
            Assert.Equal(new List<int> { 1, 2, 3, 4, 5 }, first);
            Assert.Equal(new List<int> { 1, 2, 3, 4, 5 }, second);
        }

        [Fact]
        public void ARefusedLoginArrivesAsLanvadexExceptionWithTheLibrarysTexts()
        {
            // ThrowsAny also accepts subclasses of LanvadexException.
            var e = Assert.ThrowsAny<LanvadexException>(() =>
                LanvadexClient.Sync(localFile, null, ServersFixture.SyncUrl, "selmetra_mobile", Scheme, "ios_client", "wrong"));
            // These are the values the test expects for a refused login; the details must include
            // the server's 401 status.
            Assert.Equal(712, e.ErrorCode);
            Assert.Equal("AuthenticationFailed", e.ErrorString);
            Assert.Contains("401", e.ErrorDetails);
        }

        [Fact]
        public void AnUnknownDatabaseFileIsDbfileNotFound()
        {
            var e = Assert.ThrowsAny<LanvadexException>(() =>
                LanvadexClient.Sync(localFile, null, ServersFixture.SyncUrl, "no_such_file", Scheme, "ios_client", Password));
            Assert.Equal((int)LanvadexResult.DbfileNotFound, e.ErrorCode);
        }

        [Fact]
        public void CancelFromTheCallbackEndsTheSyncWithCancelled()
        {
            var e = Assert.ThrowsAny<LanvadexException>(() =>
                LanvadexClient.Sync(localFile, null, ServersFixture.SyncUrl, "selmetra_mobile", Scheme, "ios_client", Password,
                    (token, phase, soFar, total) => { if (phase == (int)LanvadexPhase.WaitingForResponse) LanvadexClient.Cancel(token); }));
            Assert.Equal(14024, e.ErrorCode);
            // A cancelled first sync must leave no local file behind.
            Assert.False(File.Exists(localFile));
        }

        [Fact]
        public void QuarantineCallsAnswerThatNothingIsHeldBack()
        {
            LanvadexClient.Sync(localFile, null, ServersFixture.SyncUrl, "selmetra_mobile", Scheme, "ios_client", Password);
            // After a complete sync the count is 0, SyncQuarantine given that 0 returns false, and
            // DeleteQuarantine only has to not throw.
            Assert.Equal(0, LanvadexClient.QuarantineSinceLastSync(localFile, null));
            Assert.False(LanvadexClient.SyncQuarantine(localFile, null, 0, ServersFixture.SyncUrl, "selmetra_mobile", Scheme, "ios_client", Password));
            LanvadexClient.DeleteQuarantine(localFile, null, 0);
        }

        [Fact]
        public void ALocalFileThatIsNoDatabaseIsWrongDbfile()
        {
            // Writing text where the database belongs makes Sync meet an existing file that is not
            // a database, instead of creating one.
            File.WriteAllText(localFile, "this is not a database file, just some text that is long enough to fail the header check");
            var e = Assert.ThrowsAny<LanvadexException>(() =>
                LanvadexClient.Sync(localFile, null, ServersFixture.SyncUrl, "selmetra_mobile", Scheme, "ios_client", Password));
            Assert.Equal(4040, e.ErrorCode);
        }
    }
}
