using System.IO;
using Xunit;

namespace SybeLor.Tests
{
    /// <summary>The browsing jobs, each from the app's launch on the device, as a user runs them.</summary>
    [Collection("servers")]
    public class BrowsingJobTests
    {
        [Fact]
        public void LaunchSyncsRegistersForPushAndShowsTheSplashMenu()
        {
            var app = App.Start();
            Assert.StartsWith("== Splash", app.Screen);
            foreach (var section in new[] { "Measure", "Knowledge", "Newsletter", "About", "[More info]" })
                Assert.Contains(section, app.Screen);
            // The push hub stub logs each registration with its tags; "en" is the tag PushHelper
            // gives for en_GB.
            Assert.Contains("registered with tags [en]", app.Log);
            // (.|\n)* lets the match cross lines, which . alone does not, and the pattern needs
            // the loading dialog shown before it is closed.
            Assert.Matches("dialog shown: .*Loading content(.|\n)*dialog closed: .*Loading content", app.Log);
            Assert.True(File.Exists(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "selmetra_5.sqlite3")));
        }

        [Fact]
        public void TermsMustBeAcceptedBeforeASectionOpens()
        {
            var app = App.Start();
            Assert.Contains("continueClicked: [Continue] (disabled)", app.Do("tap btnMeasure"));
            // Tapping continueClickedContainter enables Continue, so the line ends right after
            // [Continue] with no "(disabled)"; dropping \r lets the \n check hold with either line
            // ending.
            Assert.Contains("continueClicked: [Continue]\n", app.Do("tap continueClickedContainter").Replace("\r", ""));
            Assert.Contains("row 0: Insulation resistance", app.Do("tap continueClicked"));

            app.Do("back");
            // Opened again from the More info link, the terms are read only: the accept box is
            // disabled and no Continue is offered.
            var readOnly = app.Do("tap txtMoreInfoSplash");
            Assert.Contains("btnAcceptTAC: [x]  (disabled)", readOnly);
            Assert.DoesNotContain("continueClicked:", readOnly);
            Assert.DoesNotContain("overlayTitle", app.Do("tap container_parent"));
            // The terms PDF opens in Google's docs viewer, with its own address passed
            // percent-encoded as the url parameter, so ':' becomes %3A and '/' becomes %2F.
            Assert.Contains("web page https://docs.google.com/viewer?embedded=true&url=http%3A%2F%2Fdocs.example%2FTerms_of_Use.pdf",
                app.Do("tap txtMoreInfoSplash", "tap btnTerms"));
        }

        [Fact]
        public void TheDrawerClearsTheBackStackAndShowsTheChosenTab()
        {
            var app = App.StartIn("btnMeasure");
            app.Do("row 0");
            var drawer = app.Do("up");
            Assert.Contains("[drawer]", drawer);
            Assert.Contains("row 1: image icon_measurements | KNOWLEDGE", drawer);
            var knowledge = app.Do("row 1");
            Assert.StartsWith("== Main | KNOWLEDGE [drawer]", knowledge);
            Assert.DoesNotContain("navigationMenu", knowledge);
            // Two backs from the chosen tab reach Splash, not the measurement list and sub-list
            // that were opened before the drawer.
            Assert.StartsWith("== Splash", app.Do("back", "back"));
        }

        [Fact]
        public void MeasurementsListSubListsAndAStepPager()
        {
            var app = App.StartIn("btnMeasure");
            var sub = app.Do("row 0");
            Assert.Contains("INSULATION RESISTANCE", sub);
            Assert.Contains("row 0: Insulation L-N", sub);
            Assert.Contains("row 1: Insulation L-PE", sub);
            // Row 1, Loop impedance, has no sub-list and opens its step pager straight away; the
            // indicator marks the current page with * and the others with o.
            var pager = app.Do("back", "row 1");
            Assert.Contains("vpPager: page 1 of 3", pager);
            Assert.Contains("indicator: *oo", pager);
            var last = app.Do("menu ShowOverview");
            Assert.Contains("page 3 of 3", last);
            Assert.Contains("ShowOverview (disabled)", last);
            // Pages count from 0, so page 1 is the second of three: o*o.
            Assert.Contains("indicator: o*o", app.Do("page 1"));
        }

        [Fact]
        public void EveryBlockKindOfAStepIsShown()
        {
            var app = App.StartIn("btnMeasure");
            var step1 = app.Do("row 1");
            Assert.Contains("blockTitle: Introduction", step1);
            Assert.Contains("contentImage: image 1080x720", step1);
            Assert.Contains("txtContent: • Connect L to the phase / • Connect PE to earth", step1);
            Assert.DoesNotContain("Installation tester", step1);
            Assert.Contains("txtContent: • Installation tester / • Test leads with probes", app.Do("tap toggle_title"));
            Assert.DoesNotContain("Installation tester", app.Do("tap toggle_button"));

            var step2 = app.Do("page 1");
            Assert.Contains("keyLabel: Maximum Zs", step2);
            Assert.Contains("valueLabel: 1.44 Ohm", step2);
            Assert.Contains("blockcontent_btn: [Read more]", app.Do("page 2"));
        }

        [Fact]
        public void FavouritesAreMarkedListedFirstAndSurviveARestart()
        {
            var app = App.StartIn("btnMeasure");
            Assert.Contains("background appbar_favorite_mark", app.Do("row 1", "tap ButtonMarkAsFavorite"));
            var list = app.Do("back");
            // A My Favorites row goes first on the main list and pushes the three measurements
            // down one, so RCD trip time moves from row 2 to row 3.
            Assert.Contains("row 0: My Favorites", list);
            Assert.Contains("row 3: RCD trip time", list);

            // freshHome: false keeps the home folder, so the favourite marked above is still
            // there.
            var again = App.Start(freshHome: false);
            again.Do("tap btnMeasure");
            Assert.Contains("row 0: Loop impedance", again.Do("row 0"));
            // The trailing \n proves the background is exactly appbar_favorite, not
            // appbar_favorite_mark.
            Assert.Contains("background appbar_favorite\n", again.Do("row 0", "tap ButtonMarkAsFavorite").Replace("\r", ""));
            Assert.DoesNotContain("My Favorites", again.Do("back", "back"));
        }

        [Fact]
        public void KnowledgeCategoriesArticlesAndAnArticleWithItsPdfs()
        {
            var app = App.StartIn("btnKnowledge");
            Assert.Contains("row 0: Basics | 2", app.Screen);
            Assert.Contains("row 1: Safety | 1", app.Screen);
            Assert.Contains("row 0: Earthing systems", app.Do("row 0"));
            var article = app.Do("row 0");
            Assert.Contains("EARTHING SYSTEMS [up]", article);
            Assert.Contains("blockTitle: TN and TT systems", article);
            // The number picks one of several toggle_title views on the screen; that block lists
            // the article's PDF by name.
            Assert.Contains("Name: Earthing guide (PDF)", app.Do("tap toggle_title 2"));
            Assert.Contains("== Main | BASICS [drawer]", app.Do("up"));
        }

        [Fact]
        public void SearchFindsArticlesAndMeasurementsAndClearingRestoresTheList()
        {
            var app = App.StartIn("btnMeasure");
            var found = app.Do("search insul");
            Assert.Contains("row 0: image icon_lightbulb | Insulation explained", found);
            Assert.Contains("row 1: image icon_measurement | Insulation resistance", found);
            Assert.Contains("row 0: Insulation resistance\n", app.Do("search ").Replace("\r", ""));
            Assert.Contains("row 0: Insulation L-N", app.Do("search insul", "row 1"));
            Assert.Contains("vpPager: page 1 of 3", app.Do("back", "search tester's", "row 0"));
            Assert.Contains("row 0: Insulation L-N", app.Do("back", "row 0"));
            // A search on a sub-list stays shown when the screen comes back from another activity.
            Assert.Contains("row 0: image icon_lightbulb | Insulation explained", app.Do("search insul", "push New guides", "notification", "back"));
            Assert.Contains("INSULATION EXPLAINED", app.Do("row 0"));
        }

        [Fact]
        public void AboutLinksStartTheMatchingIntents()
        {
            var app = App.StartIn("btnAbout");
            app.Do("tap mdialog_aboutP1", "tap mdialog_aboutP2", "tap mdialog_aboutP3", "tap mdialog_aboutP4");
            Assert.Contains("intent to another app: android.intent.action.VIEW tel:+44 20 7946 0000", app.Log);
            Assert.Contains("android.intent.action.SEND type message/rfc822 android.intent.extra.EMAIL=support@company.example", app.Log);
            // The \n keeps this line from being matched by the jobs page line, which starts with
            // the same address.
            Assert.Contains("intent to another app: android.intent.action.VIEW http://www.company.example\n", app.Log.Replace("\r", ""));
            Assert.Contains("intent to another app: android.intent.action.VIEW http://www.company.example/jobs", app.Log);
        }

        [Fact]
        public void ZoomShowsTheFullImagePinchesWithinItsLimitAndRotationHidesTheBar()
        {
            var app = App.StartIn("btnMeasure");
            var zoom = app.Do("row 1", "tap contentImage");
            Assert.StartsWith("== ZoomImage |  [up]", zoom);
            Assert.Contains("imgViewZoom: image 2160x1440", zoom);
            Assert.Contains("zoom x1.5", app.Do("pinch imgViewZoom 1.5"));
            // A pinch of 3 stops at the x2.0 limit.
            Assert.Contains("zoom x2.0", app.Do("pinch imgViewZoom 3"));
            Assert.Contains("(no action bar)", app.Do("rotate"));
            Assert.StartsWith("== ZoomImage |  [up]", app.Do("rotate"));
            // This line has no assertion: it only checks that a pinch far below x1 runs without an
            // exception.
            app.Do("pinch imgViewZoom 0.1");
        }

        [Fact]
        public void ReadMoreOpensTheArticleAndBackClosesIt()
        {
            var app = App.StartIn("btnMeasure");
            // On the third page, Read more opens the Earthing systems article in
            // KnowledgeActivity, and back returns to the Loop impedance pager.
            var article = app.Do("row 1", "page 2", "tap blockcontent_btn");
            Assert.StartsWith("== KnowledgeActivity | EARTHING SYSTEMS [up]", article);
            Assert.Contains("blockTitle: TN and TT systems", article);
            Assert.Contains("LOOP IMPEDANCE", app.Do("back"));
        }
    }
}
