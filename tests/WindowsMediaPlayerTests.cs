using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

using Kernel.Data;
using Kernel.Script;
using Kernel.Tag;

using Graphics;
using Graphics.Objects;
using Graphics.Objects.ScriptObjects;

using SmartView.CustomLogic;
using Xunit;

namespace Tests
{
    public class WindowsMediaPlayerTests
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so every test gets a fresh, undisposed
        /// button.
        /// </summary>
        Button m_Button20 = new Button();

        WindowsMediaPlayer OpenScreen()
        {
            // The Dispose test passes only if the screen looks its button up under this key.
            Dictionary<string, object> objects = new Dictionary<string, object> { { "Button20", m_Button20 } };
            WindowsMediaPlayer screen = new WindowsMediaPlayer();
            screen.Document = new GDocumentWrapper(new GWindow(), objects);
            return screen;
        }

        [Fact]
        public void DisposeDisposesTheButtonTheDocumentHolds()
        {
            OpenScreen().Dispose();

            Assert.True(m_Button20.IsDisposed);
        }

        [Fact]
        public void StartupRunsTheServiceClient()
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            // Console.Out is process-wide, so it is restored even if Startup throws.
            try
            {
                OpenScreen().Startup(new GWindow());
            }
            finally
            {
                Console.SetOut(console);
            }

            // Exact equality means Startup may write nothing else to the console.
            Assert.Equal("Service client run: Startup" + Environment.NewLine, output.ToString());
        }

        [Fact]
        public void Button20MouseUpStartsTheWindowsMediaPlayerFirstOnPath()
        {
            string folder = Directory.CreateTempSubdirectory().FullName;
            string started = Path.Combine(folder, "started");
            string player = Path.Combine(folder, "wmplayer.exe");
            // The fake player is a shell script that creates the marker file. SetUnixFileMode
            // throws on Windows, so this test needs a Unix host.
            File.WriteAllText(player, "#!/bin/sh\ntouch '" + started + "'\n");
            File.SetUnixFileMode(player, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
            string path = Environment.GetEnvironmentVariable("PATH");
            // Prepending the folder makes this wmplayer.exe win over any real one on PATH.
            Environment.SetEnvironmentVariable("PATH", folder + Path.PathSeparator + path);
            try
            {
                OpenScreen().Button20_MouseUp(m_Button20);
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }

            // The started process runs on its own, so the test polls for the marker for up to 5
            // seconds.
            Assert.True(SpinWait.SpinUntil(() => File.Exists(started), 5000));
        }

        [Fact]
        public void ScreenTagValueIsTheRuntimeValueOfTheTagsLastPathSegment()
        {
            WindowsMediaPlayer screen = OpenScreen();
            // Values is static, so these entries stay for later tests in the same process.
            ScreenTagItem.Values["Level"] = 42.5;
            // Tag "/Plant/Motor" gives "Motor", and the ".Speed" suffix of "#Motor.Speed" makes
            // the key "Motor.Speed".
            ScreenTagItem.Values["Motor.Speed"] = 1500;
            screen.setScreenTag("Level", new ScriptTagWrapper { _Name = "/Tank1/Level" });
            screen.setScreenTag("Motor", new ScriptTagWrapper { _Name = "/Plant/Motor" });

            Assert.Equal(42.5, screen.getScreenTagValue("#Level"));
            Assert.Equal(1500, screen.getScreenTagValue("#Motor.Speed"));
            // A name with no registered tag yields null.
            Assert.Null(screen.getScreenTagValue("#Pump"));
        }

        [Fact]
        public void ChangeHandlersHearTheNameBeforeAndAfterTheTagIsStored()
        {
            WindowsMediaPlayer screen = OpenScreen();
            List<string> heard = new List<string>();
            ScreenTagChangingHandler changing = name => heard.Add("Changing " + name + ", stored: " + (screen.getScreenTag(name) != null));
            ScreenTagChangedHandler changed = name => heard.Add("Changed " + name + ", stored: " + (screen.getScreenTag(name) != null));
            screen.RegisterOnScreenTagChanging(changing);
            // Each handler is registered twice, yet the log below holds one entry each, so
            // duplicates fire only once.
            screen.RegisterOnScreenTagChanging(changing);
            screen.RegisterOnScreenTagChanged(changed);
            screen.RegisterOnScreenTagChanged(changed);

            screen.setScreenTag("Level", new ScriptTagWrapper());
            // The stored flag shows Changing runs before the tag is stored and Changed runs after.
            Assert.Equal(new[] { "Changing Level, stored: False", "Changed Level, stored: True" }, heard);

            // A single unregister silences a handler that was registered twice.
            screen.UnregisterOnScreenTagChanging(changing);
            screen.UnregisterOnScreenTagChanged(changed);
            screen.setScreenTag("Level", new ScriptTagWrapper());
            Assert.Equal(2, heard.Count);
        }
    }
}
