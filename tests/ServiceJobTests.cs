/*
 * Drives the app through App.Do command strings and checks the screen text it returns, the app
 * log, and the lines the request service logged in ServersFixture.Requests. Covers viewing and
 * sharing a PDF, the newsletter e-mail field, the language setting and whether it lasts across a
 * restart, push notifications, and offline behaviour. Requests builds up across the collection, so
 * assertions look for a matching line anywhere rather than the latest one. Network failures come
 * either from stopping the request service through the injected fixture or from the "offline"
 * command.
 */
using System.Diagnostics;
using System.Linq;
using SybeLor.BusinessLayer;
using Xunit;

namespace SybeLor.Tests
{
    /// <summary>The jobs that reach the request service, push, the language switch and the offline paths.</summary>
    [Collection("servers")]
    public class ServiceJobTests
    {
        readonly ServersFixture servers;

        public ServiceJobTests(ServersFixture servers) { this.servers = servers; }

        /// <summary>
        /// Runs a fixed navigation sequence ending at the entry whose Name opens the PDF dialog,
        /// and returns the same app so it can wrap StartIn.
        /// </summary>
        static App OpenPdfDialog(App app)
        {
            app.Do("up", "row 1", "row 0", "row 0", "tap toggle_title 2");
            return app;
        }

        [Fact]
        public void APdfIsViewedOrSentToTheStoredAddress()
        {
            var app = OpenPdfDialog(App.StartIn("btnKnowledge"));
            Assert.Contains("Share: [E-mail]", app.Do("tap Name"));
            Assert.Contains("web page https://docs.google.com/viewer?embedded=true&url=http%3A%2F%2Fassets.example%2FHandlers%2FMarketingAssetHandler.ashx%3FArticleNr%3D4711",
                app.Do("dialog View"));
            // With no stored e-mail address, Share shows the settings prompt instead of sending
            // anything.
            Assert.Contains("Please add your e-mail address in Settings first.", app.Do("back", "tap Name", "dialog Share"));

            // Stores an address through the settings screen, then goes back to the PDF entry.
            app.Do("dialog ok", "up", "up", "row 2", "type emailText pdf@example.com", "done emailText");
            OpenPdfDialog(app);
            app.Do("tap Name", "dialog Share");
            // The reply depends on a request, so the test waits for the dialog line instead of
            // reading Do's immediate output.
            Assert.Contains("The PDF has been requested", app.WaitFor("-- dialog"));
            // The request must carry the stored address, the article number and culture 1.
            Assert.Contains("request-service: SendPdf Email=pdf@example.com AerticleNr=4711 CultureId=1", ServersFixture.Requests);

            app.Do("dialog ok");
            // With the service stopped, the failed request shows the same message as offline mode.
            servers.WithoutRequestService(() =>
            {
                app.Do("tap Name", "dialog Share");
                Assert.Contains("No network connection.", app.WaitFor("-- dialog"));
            });
            // In offline mode the message appears as soon as Name is tapped, with no dialog step.
            Assert.Contains("No network connection.", app.Do("dialog ok", "offline", "tap Name"));
        }

        [Fact]
        public void AnEmailAddressIsCheckedStoredAndSubscribedToTheNewsletter()
        {
            var app = App.StartIn("btnNewsLetter");
            // An invalid address is rejected in the field, and the next assertion checks that no
            // request carried it.
            Assert.Contains("(error: Please enter a valid e-mail address)", app.Do("type emailText not-an-address", "done emailText"));
            Assert.DoesNotContain(ServersFixture.Requests, r => r.Contains("not-an-address"));
            app.Do("type emailText ana.berg@mail.example", "done emailText");
            Assert.Contains("request-service: SendEmail Email=ana.berg@mail.example Newsletter=false CultureId=1", ServersFixture.Requests);

            var stored = app.Do("type emailText news@example.com", "done emailText");
            Assert.Contains("request-service: SendEmail Email=news@example.com Newsletter=false CultureId=1", ServersFixture.Requests);
            // Subscribe stays disabled until the agree box is ticked; "\r" is removed so the match
            // holds with either line ending.
            Assert.Contains("subscribeButton: [Subscribe] (disabled)", stored);
            Assert.Contains("subscribeButton: [Subscribe]\n", app.Do("tap agreeCheckBox").Replace("\r", ""));
            app.Do("tap subscribeButton");
            // Subscribing sends the same address again, now with Newsletter=true.
            Assert.Contains("request-service: SendEmail Email=news@example.com Newsletter=true CultureId=1", ServersFixture.Requests);

            // Reopening the screen shows the stored address and, once subscribed, no subscribe
            // button.
            var again = app.Do("up", "row 0", "up", "row 2");
            Assert.Contains("emailText: \"news@example.com\"", again);
            Assert.DoesNotContain("subscribeButton", again);

            servers.WithoutRequestService(() =>
            {
                app.Do("type emailText other@example.com", "done emailText");
                Assert.Contains("No network connection.", app.WaitFor("-- dialog"));
            });
        }

        [Fact]
        public void TheLanguageSwitchesOnlyAfterConfirmation()
        {
            var app = App.StartIn("btnNewsLetter");
            // Picking a language first asks for confirmation, and cancelling keeps English.
            Assert.Contains("android:Title: Change language", app.Do("select CultureSpinner 1"));
            Assert.Contains("spinner: English", app.Do("dialog cancel"));

            // Confirming registers the push tags again with the new language and translates the
            // content.
            app.Do("select CultureSpinner 2", "dialog ok");
            Assert.Contains("registered with tags [fr]", app.Log);
            Assert.Contains("spinner: Français", app.Screen);
            Assert.Contains("row 0: Impédance de boucle", app.Do("up", "row 0"));

            // A second start that keeps the home folder proves the choice was stored.
            var restarted = App.Start(freshHome: false);
            Assert.Contains("row 0: Impédance de boucle", restarted.Do("tap btnMeasure"));
        }

        /// <summary>Runs the device in a process of its own, as a phone set to German starts the app.</summary>
        static string StartOnAGermanDevice(params string[] commands)
        {
            // Runs the Device assembly under mono with stdin and stdout redirected so commands can
            // be piped in and the output read back.
            var start = new ProcessStartInfo("mono", "\"" + typeof(Device.Device).Assembly.Location + "\"")
                { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true };
            start.EnvironmentVariables["LANG"] = "de_DE.UTF-8";
            using (var device = Process.Start(start))
            {
                // Closing stdin after "quit" ends the input; ReadToEnd then returns once the
                // process closes stdout.
                device.StandardInput.Write(string.Join("\n", commands) + "\nquit\n");
                device.StandardInput.Close();
                return device.StandardOutput.ReadToEnd();
            }
        }

        [Fact]
        public void AtStartTheStoredLanguageIsAppliedWhateverTheDeviceLocale()
        {
            // Emptied so the first run has no stored language and follows the German device
            // locale.
            TestHome.Fresh();
            Assert.Contains("* configuration: locale de_DE",
                StartOnAGermanDevice("tap btnNewsLetter", "tap btnAcceptTAC", "tap continueClicked", "select CultureSpinner 0", "dialog ok"));
            // After picking entry 0 and confirming, the next run uses en_GB although LANG is still
            // German.
            Assert.Contains("* configuration: locale en_GB", StartOnAGermanDevice());
        }

        [Fact]
        public void APushedMessageShowsANotificationThatOpensSplash()
        {
            var app = App.Start();
            Assert.Contains("registered with tags [en]", app.Log);
            Assert.Contains("-- notification 1: TestGuide: New guides are online", app.Do("push New guides are online"));
            var opened = app.Do("notification");
            Assert.DoesNotContain("-- notification", opened);
            Assert.StartsWith("== Splash", opened);
            // Opening the notification starts Splash a second time, so the log holds two starts.
            Assert.Equal(2, app.Log.Split('\n').Count(l => l.Contains("activity started: Splash")));
        }

        [Fact]
        public void OfflineTheSyncFailsWithoutAnExceptionAndTheLoadingDialogCloses()
        {
            var app = App.Start();
            // Set to a non-null value so Assert.Null passes only if SyncFailedEvent fires with a
            // null argument.
            System.Exception failure = new System.Exception("not called");
            SyncFailedEventHandler failed = e => failure = e;
            // The event is static, so the handler is removed in finally to keep it out of other
            // tests.
            SyncManager.SyncFailedEvent += failed;
            try
            {
                app.Do("offline");
                // Raising the start event directly shows the non-cancelable loading dialog without
                // a real sync.
                SyncManager.SyncStartedEvent();
                Assert.Contains("-- dialog (not cancelable)", app.Do("screen"));
                ((SybeLor.Droid.Activities.SyncActivity)Android.Runtime.AndroidHost.Top).SyncData();
                // SyncData on the top activity must close the dialog even though the device is
                // offline.
                Assert.DoesNotContain("-- dialog", app.Do("screen"));
            }
            finally { SyncManager.SyncFailedEvent -= failed; }
            Assert.Null(failure);
        }
    }
}
