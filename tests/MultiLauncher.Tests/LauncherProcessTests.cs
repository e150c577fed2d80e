/*
 * Runs the built launcher as a separate mono process, waits for its window with xdotool, then
 * drives it with clicks and keys. Pixels are read with ImageMagick's import, the game's printout
 * comes from the launcher's redirected output, and the saved file is checked afterwards. The
 * launcher field holds the one running process, and Dispose kills it if it is still open before
 * deleting the temporary tree. Helpers pause after each step so the window has time to react.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace MultiLauncher.Tests
{
    // The launcher moves to its own folder and reads the settings two folders above it, so it runs
    // as a player starts it: the built MultiLauncher.exe, from a copy of the output folder, on the
    // display that the test command starts. Both tests share one class so that only one window is
    // open at a time. Reading the saved file back moves the working directory, hence the collection.
    [Collection("working directory")]
    public class LauncherProcessTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly string launcherFolder;
        private readonly string configFile;
        private Process launcher;

        public LauncherProcessTests()
        {
            launcherFolder = Path.Combine(root, "a", "b");
            CopyFolder(AppDomain.CurrentDomain.BaseDirectory, launcherFolder);
            configFile = Path.Combine(root, "local_config.txt");
        }

        public void Dispose()
        {
            // Kills a launcher left open by a failed assertion, so it cannot hold files in the
            // tree deleted next.
            if (launcher != null && !launcher.HasExited)
                launcher.Kill();
            Directory.Delete(root, true);
        }

        /// <summary>
        /// Copies files and then recurses into each subfolder, keeping the same layout under the
        /// target.
        /// </summary>
        private static void CopyFolder(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string folder in Directory.GetDirectories(from))
                CopyFolder(folder, Path.Combine(to, Path.GetFileName(folder)));
        }

        private static string Run(string fileName, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo(fileName, arguments);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            using (Process process = Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd();
                // The output is read to the end before waiting, so the child can never block on a
                // full pipe. 30000 ms is the limit before the test fails.
                Assert.True(process.WaitForExit(30000), fileName + " " + arguments + " did not end");
                return output.Trim();
            }
        }

        // Starts the launcher from the given folder, as a shortcut may, and returns its window once
        // it is shown.
        private string StartLauncher(string workingDirectory, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", Path.Combine(launcherFolder, "MultiLauncher.exe") + " " + arguments);
            info.WorkingDirectory = workingDirectory;
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            launcher = Process.Start(info);

            // "timeout 30" caps xdotool's --sync wait for a visible window whose title is exactly
            // MultiLauncher. If the cap hits, the output is empty and the check below fails.
            string window = Run("timeout", "30 xdotool search --sync --onlyvisible --name ^MultiLauncher$");
            Assert.False(launcher.HasExited, "the launcher ended before its window opened");
            Assert.NotEqual("", window);
            // Lets the window finish drawing before the first click or pixel read.
            Thread.Sleep(1000);
            return window;
        }

        // Gives the window time to answer each step, as a player's hand would.
        private static void Xdotool(string arguments)
        {
            Run("xdotool", arguments);
            Thread.Sleep(500);
        }

        private static void Click(string window, int x, int y)
        {
            Xdotool("mousemove --window " + window + " " + x + " " + y + " click 1");
        }

        private static string PixelAt(string window, int x, int y)
        {
            // Crops one pixel at x,y and prints it as text, so two reads can be compared as plain
            // strings.
            return Run("import", "-window " + window + " -crop 1x1+" + x + "+" + y + " -depth 8 txt:-");
        }

        private string SavedPcSettings()
        {
            KapowConfiguration saved = new KapowConfiguration();
            string previousDirectory = Directory.GetCurrentDirectory();
            // The configuration is read as the launcher reads it: from its folder, two levels
            // under root.
            Directory.SetCurrentDirectory(launcherFolder);
            try
            {
                saved.ReadConfiguration();
            }
            finally
            {
                // Restored in finally, so a failed read cannot leave other tests in the wrong
                // directory.
                Directory.SetCurrentDirectory(previousDirectory);
            }
            List<string> settings = new List<string>();
            foreach (KeyValuePair<string, string> setting in saved.userSettings["pc"])
                settings.Add(setting.Key + "=" + setting.Value);
            // An ordinal sort makes the joined string independent of the order in which the
            // dictionary yields its entries.
            settings.Sort(StringComparer.Ordinal);
            return string.Join(" ", settings);
        }

        [Fact]
        public void WindowOpensWithTheSavedSettingsRewritten()
        {
            File.WriteAllText(configFile, "# saved by hand\n[pc]\nfullscreen=false   # windowed\n");

            // The launcher starts from root, not its own folder, yet must still find
            // root/local_config.txt.
            string window = StartLauncher(root, "");

            // The third line of getwindowgeometry's output reads "Geometry: WxH"; the part after
            // the colon is the size.
            Assert.Equal("566x339", Run("xdotool", "getwindowgeometry " + window).Split('\n')[2].Split(':')[1].Trim());
            // The comment line is dropped, "fullscreen=false" gets spaces around "=", and the
            // trailing comment is stripped.
            Assert.Equal("[pc]\nfullscreen = false\n\n", File.ReadAllText(configFile).Replace("\r\n", "\n"));
        }

        [Fact]
        public void PlaySavesTheChoicesAndStartsTheGameBesideTheLauncher()
        {
            // 123,45 is not a detected size, so the saved screensize is expected to become the
            // default that this process computes below.
            File.WriteAllText(configFile,
                "[pc]\nscreensize = 123,45\nfullscreen = true\nrenderOption_reflections = cube\n" +
                "renderOption_shadowFilterQuality = medium\n");
            KapowConfiguration adapter = new KapowConfiguration();
            adapter.DetermineHardware();
            string defaultSize = ((KapowConfiguration.VideoResolution)adapter.resolutionList[adapter.GetDefaultResolutionIndex()]).ToConfigString();

            string window = StartLauncher(launcherFolder, "-a b");
            Click(window, 30, 248);                 // windowed mode on
            Click(window, 200, 152);                // reflections, shown as the saved "cube"
            Xdotool("key Down Return");             // one step down the list
            Click(window, 388, 122);                // shadows off
            Click(window, 200, 212);                // shadow quality, disabled with the shadows
            Xdotool("key Up Return");

            // The Play button's pixel must change under the mouse and return once the mouse moves
            // away.
            string normal = PixelAt(window, 500, 314);
            Xdotool("mousemove --window " + window + " 500 314");
            Assert.NotEqual(normal, PixelAt(window, 500, 314));
            Xdotool("mousemove --window " + window + " 300 20");
            Assert.Equal(normal, PixelAt(window, 500, 314));

            Click(window, 500, 314);                // Play
            // The game's lines are expected in this stream, and ReadToEnd returns only once every
            // writer has closed it.
            string output = launcher.StandardOutput.ReadToEnd();
            Assert.True(launcher.WaitForExit(30000), "the launcher stayed open after Play");

            Assert.Contains("working directory: " + launcherFolder.TrimEnd('/'), output);
            Assert.Contains("arguments: -a b", output);
            // Windowed mode gives fullscreen=false. One step down from cube gives planar. Shadow
            // quality stays medium, since its list is disabled with the shadows. Keys missing from
            // the file are saved with values true or high.
            Assert.Equal(
                "fullscreen=false renderOption_reflections=planar renderOption_renderAntiAliasing=true " +
                "renderOption_renderDetailMeshes=true renderOption_renderGrass=true renderOption_renderShadows=false " +
                "renderOption_shaderQuality=high renderOption_shadowFilterQuality=medium screensize=" + defaultSize,
                SavedPcSettings());
        }
    }
}
