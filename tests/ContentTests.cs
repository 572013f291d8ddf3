/*
 * Checks sync, repositories, handlers and search on the synced content, with the app started first
 * so its services are registered. The "servers" collection keeps these tests from running
 * alongside BrowsingJobTests. Tests hook SyncManager's static events and unhook them in finally,
 * since the events outlive the test. Tests that aim the sync at another server swap
 * LanvadexSyncHandler's private static SERVER_URL by reflection and restore the saved value in
 * finally, so the next test syncs from the usual one again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using SybeLor.BusinessLayer;
using SybeLor.BusinessLayer.BusinessLayer;
using SybeLor.BusinessLayer.Handlers;
using SybeLor.BusinessLayer.Repositories;
using SybeLor.Objects.Enums;
using Xunit;

namespace SybeLor.Tests
{
    /// <summary>
    /// The business layer on the synced content, with the app's services registered as
    /// SelmetraApplication registers them (the app is started on the device for that).
    /// </summary>
    [Collection("servers")]
    public class ContentTests
    {
        public ContentTests()
        {
            // xUnit runs the constructor before each test, so every test gets a freshly started
            // app.
            App.Start();
            // The test waits for the repositories as a worker thread would, off the main queue.
            SynchronizationContext.SetSynchronizationContext(null);
        }

        [Fact]
        public void SyncRaisesStartedThenCompletedAndLeavesTheContent()
        {
            // The database is deleted first, so three main measurements afterwards show that the
            // sync rebuilt it.
            new SybeLor.Droid.Classes.Data.DatabaseHelper().DeleteDatabase();
            var events = new List<string>();
            SyncStartedEventHandler started = () => events.Add("started");
            SyncCompletedEventHandler completed = () => events.Add("completed");
            SyncManager.SyncStartedEvent += started;
            SyncManager.SyncCompletedEvent += completed;
            try { LanvadexSyncHandler.Sync(CultureEnum.en_GB); }
            finally { SyncManager.SyncStartedEvent -= started; SyncManager.SyncCompletedEvent -= completed; }

            Assert.Equal(new[] { "started", "completed" }, events);
            Assert.Equal(3, new RepositoryMeasurement(CultureEnum.en_GB).GetAllMainMeasurements().Result.Count);
        }

        [Fact]
        public void AnUnreachableServerRaisesSyncFailedWithTheException()
        {
            var url = typeof(LanvadexSyncHandler).GetField("SERVER_URL", BindingFlags.NonPublic | BindingFlags.Static);
            var saved = url.GetValue(null);
            Exception failure = null;
            SyncFailedEventHandler failed = e => failure = e;
            // The server at this address can't be reached, and the failure arrives as a
            // LanvadexException with ErrorCode 456.
            url.SetValue(null, "http://sync.example:1");
            SyncManager.SyncFailedEvent += failed;
            try { LanvadexSyncHandler.Sync(CultureEnum.en_GB); }
            finally { SyncManager.SyncFailedEvent -= failed; url.SetValue(null, saved); }

            Assert.Equal(456, Assert.IsAssignableFrom<Lanvadex.LanvadexException>(failure).ErrorCode);
            // The syncing flag is cleared even after a failed sync.
            Assert.False(LanvadexSyncHandler.isSyncing);
        }

        [Fact]
        public void ALocalFileThatIsNoDatabaseIsDeletedAndSyncedAgain()
        {
            var helper = new SybeLor.Droid.Classes.Data.DatabaseHelper();
            // A file of 4096 'x' characters is no database: the sync reports 4040, deletes the
            // file, syncs again and completes.
            System.IO.File.WriteAllText(helper.GetDatabasePath(), new string('x', 4096));
            var events = new List<string>();
            SyncFailedEventHandler failed = e => events.Add("failed " + ((Lanvadex.LanvadexException)e).ErrorCode);
            SyncCompletedEventHandler completed = () => events.Add("completed");
            SyncManager.SyncFailedEvent += failed;
            SyncManager.SyncCompletedEvent += completed;
            try { LanvadexSyncHandler.Sync(CultureEnum.en_GB); }
            finally { SyncManager.SyncFailedEvent -= failed; SyncManager.SyncCompletedEvent -= completed; }

            Assert.Equal(new[] { "failed 4040", "completed" }, events);
            Assert.Equal(3, new RepositoryMeasurement(CultureEnum.en_GB).GetAllMainMeasurements().Result.Count);
        }

        [Fact]
        public void ALoginRefusedAgainAfterTheDeleteIsNotTriedAThirdTime()
        {
            var refusing = new HttpListener();
            // The listener answers for any host name on port 8089.
            refusing.Prefixes.Add("http://*:8089/");
            refusing.Start();
            // Three refusals at most, then the port closes, so a sync that keeps retrying ends.
            ThreadPool.QueueUserWorkItem(_ =>
            {
                // Each request gets a 401 and is closed; GetContext throws once the test closes
                // the listener, which ends the loop.
                try { for (int i = 0; i < 3; i++) { var c = refusing.GetContext(); c.Response.StatusCode = 401; c.Response.Close(); } }
                catch (Exception) { } // closed by the test
                refusing.Close();
            });
            var url = typeof(LanvadexSyncHandler).GetField("SERVER_URL", BindingFlags.NonPublic | BindingFlags.Static);
            var saved = url.GetValue(null);
            var codes = new List<int>();
            SyncFailedEventHandler failed = e => codes.Add(((Lanvadex.LanvadexException)e).ErrorCode);
            url.SetValue(null, "http://sync.example:8089");
            SyncManager.SyncFailedEvent += failed;
            try { LanvadexSyncHandler.Sync(CultureEnum.en_GB); }
            finally { SyncManager.SyncFailedEvent -= failed; url.SetValue(null, saved); refusing.Close(); }

            // One 712 comes for the first refused login and one after the delete, with no third
            // attempt.
            Assert.Equal(new[] { 712, 712 }, codes);
        }

        [Fact]
        public void MeasurementsComeByCultureAndParent()
        {
            Assert.Equal(new[] { "Insulation resistance", "Loop impedance", "RCD trip time" },
                new RepositoryMeasurement(CultureEnum.en_GB).GetAllMainMeasurements().Result.Select(m => m.Title));
            // Sub-measurements are chosen by parent id, in the culture's language.
            Assert.Equal(new[] { "Isolation L-N", "Isolation L-PE" },
                new RepositoryMeasurement(CultureEnum.de_DE).GetAllSubMeasurements(201).Result.Select(m => m.Title));
            // Assert.Empty throws on null, so this checks for an empty list, not null.
            Assert.Empty(new RepositoryMeasurement(CultureEnum.fr_FR).GetAllSubMeasurements(101).Result);
        }

        [Fact]
        public void AStepCountsDistinctStepsAndShowsItsBlocksInTextOrder()
        {
            var handler = new MeasurementHandler(CultureEnum.en_GB, 104);
            // LoadProperties must finish before the counts and blocks are read; Wait blocks until
            // it does.
            handler.LoadProperties().Wait();
            Assert.Equal(3, handler.GetCountOfSteps());
            Assert.Equal(new[] { "Limit values", "Caution", "Warning" }, handler.GetAllContentBlocksForStep(2).Select(b => b.Title));
            Assert.Equal(StepCategory.Norms, handler.GetAllContentBlocksForStep(2)[0].TextCategory);
            // The track title is the section and the measurement title joined by '/'.
            Assert.Equal("Measurement/Loop impedance", handler.GetTrackTitle());
        }

        [Fact]
        public void KnowledgeCategoriesCountTheArticlesOfTheCulture()
        {
            var categories = new RepositoryKnowledge(CultureEnum.fr_FR).GetAllKnowledgeCategories().Result;
            // Names come in the culture's language, and the counts include only that culture's
            // articles.
            Assert.Equal(new[] { "Notions de base:2", "Sécurité:1" }, categories.Select(c => c.Name + ":" + c.CountItems));
        }

        [Fact]
        public void AnArticleEndsWithItsPdfBlockOnlyWhenItHasPdfs()
        {
            // The third argument becomes the title of the PDF block added at the end.
            var withPdf = new KnowledgeHandler(CultureEnum.en_GB, 111, "PDFs");
            withPdf.LoadKnowledge().Wait();
            var blocks = withPdf.GetAllContentBlocksForStep(1);
            Assert.Equal(new[] { "TN and TT systems", "Why it matters", "PDFs" }, blocks.Select(b => b.Title));
            Assert.Equal(StepCategory.PDF, blocks.Last().TextCategory);
            Assert.Equal("4711", blocks.Last().PdfItems.Single().ArticleId);
            Assert.Equal("Knowledge/Basics/Earthing systems", withPdf.GetTrackTitle());
            // Asking again still gives three blocks, so the PDF block is not added twice.
            Assert.Equal(3, withPdf.GetAllContentBlocksForStep(1).Count);

            var without = new KnowledgeHandler(CultureEnum.en_GB, 113, "PDFs");
            without.LoadKnowledge().Wait();
            // Article 113 has no PDFs, so no PDF block is added.
            Assert.DoesNotContain(without.GetAllContentBlocksForStep(1), b => b.TextCategory == StepCategory.PDF);
        }

        [Fact]
        public void SearchListsArticlesBeforeMeasurementsInTheCurrentCultureOnly()
        {
            SearchCompletedEventArgs result = null;
            var search = new SearchViewModel(CultureEnum.en_GB);
            // Search raises SearchCompleted before it returns, so result is already set when it is
            // read.
            search.SearchCompleted += (s, e) => result = e;

            search.Search("insul");
            // Articles come first, then measurements, with sub-measurements included.
            Assert.Equal(new[] { "Knowledge:Insulation explained", "Measurement:Insulation resistance", "Measurement:Insulation L-N", "Measurement:Insulation L-PE" },
                result.Results.Select(r => r.Type + ":" + r.Title));

            search.Search("tester's");
            Assert.Equal("Loop impedance", result.Results.Single().Title);

            search.Search("Isolation");
            // Isolation matches only the German titles, so an en_GB search finds nothing.
            Assert.Empty(result.Results);
        }
    }
}
