/*
 * Checks KapowConfiguration's file reading, file writing, resolution detection and value types
 * from inside one process. Each test gets a fresh temporary tree: the constructor builds root/a/b
 * and moves the process into it, so the configuration file two folders up is
 * root/local_config.txt. Dispose moves back and deletes the tree. Read writes the given text to
 * that file and returns a configuration that has just read it, so a test can start from any file
 * content.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MultiLauncher.Tests
{
    // The configuration file is read two folders above the working directory, so every test here
    // works in a folder of its own; the working directory is the whole process's, so no other test
    // that moves it runs at the same time.
    [Collection("working directory")]
    public class KapowConfigurationTests : IDisposable
    {
        /// <summary>
        /// Captured when the instance is created, before the constructor changes directory, so
        /// Dispose can put it back.
        /// </summary>
        private readonly string previousDirectory = Directory.GetCurrentDirectory();
        /// <summary>
        /// A random name under the temporary folder, so runs never see each other's files.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly string configFile;

        public KapowConfigurationTests()
        {
            // Two levels deep, so that "two folders above" the working directory is root itself.
            string launcherFolder = Path.Combine(root, "a", "b");
            Directory.CreateDirectory(launcherFolder);
            Directory.SetCurrentDirectory(launcherFolder);
            configFile = Path.Combine(root, "local_config.txt");
        }

        public void Dispose()
        {
            // Moved back first, so the process no longer sits inside the tree that the next line
            // deletes recursively.
            Directory.SetCurrentDirectory(previousDirectory);
            Directory.Delete(root, true);
        }

        private KapowConfiguration Read(string text)
        {
            File.WriteAllText(configFile, text);
            KapowConfiguration config = new KapowConfiguration();
            config.ReadConfiguration();
            return config;
        }

        [Fact]
        public void ReadingKeepsSectionsAndSkipsCommentsAndLinesWithTwoEquals()
        {
            // A key before any section goes to "global", and text after # is dropped. "broken = a
            // = b" has two equals signs and is skipped, and a line starting with # is skipped. The
            // second [pc] merges into the first, so the later 1024,768 replaces 800,600.
            KapowConfiguration config = Read(
                "version = 3 # before any section\n" +
                "[pc]\n" +
                "screensize = 800,600\n" +
                "broken = a = b\n" +
                "# fullscreen = false\n" +
                "[console]\n" +
                "grass = off\n" +
                "[pc]\n" +
                "screensize = 1024,768\n");

            Assert.Equal("3", config.userSettings["global"]["version"]);
            Assert.Equal("1024,768", config.userSettings["pc"]["screensize"]);
            Assert.False(config.userSettings["pc"].ContainsKey("broken"));
            Assert.False(config.userSettings["pc"].ContainsKey("fullscreen"));
            Assert.Equal("off", config.userSettings["console"]["grass"]);
        }

        [Fact]
        public void WrittenSettingsReadBackInNormalForm()
        {
            // The leading spaces, "=" without spaces and the trailing comment must all come back
            // in normal form.
            KapowConfiguration config = Read("  version=3\n[pc]\nfullscreen=true # saved\n");
            config.userSettings["pc"]["screensize"] = "1280,720";
            config.WriteConfiguration();

            // The expected text has global keys without a header, " = " between key and value, and
            // a blank line after each section. The \r\n replacement lets the check pass with
            // either line ending.
            Assert.Equal("version = 3\n\n[pc]\nfullscreen = true\nscreensize = 1280,720\n\n",
                File.ReadAllText(configFile).Replace("\r\n", "\n"));
            // The written file must parse back to the value set in memory.
            KapowConfiguration reread = Read(File.ReadAllText(configFile));
            Assert.Equal("1280,720", reread.userSettings["pc"]["screensize"]);
        }

        [Fact]
        public void MissingFileIsCreatedEmpty()
        {
            // Read is not used, so no file exists before ReadConfiguration.
            KapowConfiguration config = new KapowConfiguration();
            config.ReadConfiguration();

            Assert.True(File.Exists(configFile));
            // Even with no file, the "pc" section must exist, though empty.
            Assert.Empty(config.userSettings["pc"]);
        }

        [Fact]
        public void UserSettingsComeOnlyFromThePcSection()
        {
            KapowConfiguration config = Read("fullscreen = false\n[console]\nfullscreen = false\n[pc]\nrenderOption_renderGrass = true\n");

            string value = "unchanged";
            // Only [pc] counts. "fullscreen" appears only in the global part and in [console], so
            // the lookup fails and leaves the ref value as it was.
            Assert.False(config.GetUserSetting("fullscreen", ref value));
            Assert.Equal("unchanged", value);
            Assert.True(config.GetUserSetting("renderOption_renderGrass", ref value));
            Assert.Equal("true", value);
        }

        [Fact]
        public void DetectedResolutionsAreDistinctAndFitTheScreen()
        {
            KapowConfiguration config = new KapowConfiguration();
            config.DetermineHardware();

            Assert.NotEmpty(config.resolutionList);
            ArrayList seen = new ArrayList();
            // Each entry must be at least 640x480, no larger than the primary screen, and unequal
            // to every earlier entry.
            foreach (KapowConfiguration.VideoResolution res in config.resolutionList)
            {
                Assert.InRange(res.width, 640, Screen.PrimaryScreen.Bounds.Width);
                Assert.InRange(res.height, 480, Screen.PrimaryScreen.Bounds.Height);
                Assert.DoesNotContain(res, seen.ToArray());
                seen.Add(res);
            }
        }

        [Fact]
        public void DefaultResolutionIsTheFirstOfAtLeast1280x720()
        {
            KapowConfiguration config = new KapowConfiguration();
            // 1280x600 is wide enough but too short, so the first entry with both width ≥ 1280 and
            // height ≥ 720 is index 2.
            config.resolutionList = new ArrayList
            {
                new KapowConfiguration.VideoResolution(1024, 768),
                new KapowConfiguration.VideoResolution(1280, 600),
                new KapowConfiguration.VideoResolution(1280, 720),
                new KapowConfiguration.VideoResolution(1920, 1080)
            };

            Assert.Equal(2, config.GetDefaultResolutionIndex());
        }

        [Fact]
        public void VideoResolutionParsesComparesAndTagsWideSizes()
        {
            // Parsed from "width,height". The malformed "1280x720," below must throw
            // FormatException rather than yield a value.
            KapowConfiguration.VideoResolution parsed = new KapowConfiguration.VideoResolution("1280,720");

            Assert.Equal(new KapowConfiguration.VideoResolution(1280, 720), parsed);
            Assert.NotEqual(new KapowConfiguration.VideoResolution(720, 1280), parsed);
            Assert.Equal("1280,720", parsed.ToConfigString());
            Assert.Equal("1280x720 [Wide]", parsed.ToString());
            Assert.Equal("1024x768", new KapowConfiguration.VideoResolution(1024, 768).ToString());
            Assert.Throws<FormatException>(() => new KapowConfiguration.VideoResolution("1280x720,"));
        }

        [Fact]
        public void SelectionOptionEqualsItsConfigName()
        {
            // Compared with a string, an option matches its config name "cube", not its shown
            // text. Compared with another option, the shown text must match too.
            ConfigSelectionOption option = new ConfigSelectionOption("cube", "Medium");

            Assert.True(option.Equals("cube"));
            Assert.False(option.Equals("Medium"));
            Assert.True(option.Equals(new ConfigSelectionOption("cube", "Medium")));
            Assert.False(option.Equals(new ConfigSelectionOption("cube", "High")));
        }
    }
}
