using System;
using System.IO;

namespace SybeLor.Tests
{
    /// <summary>Empties the app's private folder (HOME, set by tests.runsettings) before a test.</summary>
    static class TestHome
    {
        public static string Fresh()
        {
            var dir = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
