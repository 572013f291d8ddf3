using System.IO;

namespace SybeLor.Tests
{
    /// <summary>The app on the device stand-in, started as the start command starts it.</summary>
    class App
    {
        readonly StringWriter log = new StringWriter();
        readonly Device.Device device;
        public string Screen;

        App(bool freshHome)
        {
            if (freshHome) TestHome.Fresh();
            device = new Device.Device(log);
            Screen = device.Launch();
        }

        public static App Start(bool freshHome = true) { return new App(freshHome); }

        /// <summary>Starts the app with the terms of use already accepted, on the chosen Splash section.</summary>
        public static App StartIn(string section)
        {
            var app = Start();
            app.Do("tap " + section, "tap btnAcceptTAC", "tap continueClicked");
            return app;
        }

        /// <summary>Runs the commands and answers the screen after the last one.</summary>
        public string Do(params string[] commands)
        {
            foreach (var c in commands) Screen = device.Execute(c);
            return Screen;
        }

        /// <summary>Asks for the screen until it shows the text, for answers that come from another thread.</summary>
        public string WaitFor(string text)
        {
            for (int i = 0; i < 40 && !Screen.Contains(text); i++) Do("screen");
            return Screen;
        }

        /// <summary>What happened beside the screen: activities, dialogs, intents, the push hub.</summary>
        public string Log { get { return log.ToString(); } }
    }
}
