/*
 * Loads and saves launcher settings in a sectioned key=value text file, and lists the display
 * sizes the first adapter offers. ReadConfiguration enumerates hardware, creates the file if it is
 * absent, then parses it into a dictionary of sections that always holds "global" and "pc".
 * Callers read values through GetUserSetting, change them directly in userSettings, and persist
 * them with WriteConfiguration. VideoResolution values fill resolutionList and round-trip through
 * the file as "width,height".
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Management;

using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

namespace MultiLauncher
{
    class KapowConfiguration
    {
        /// <summary>
        /// Relative path two directories above the current directory; the launcher sets the current
        /// directory to its executable's folder before reading.
        /// </summary>
        private static string configFileName = Path.Combine("..", "..", "local_config.txt");

        public ArrayList resolutionList;
        public Dictionary<string, Dictionary<string, string>> userSettings;


        public KapowConfiguration()
        {

        }


        /// <summary>
        /// Looks only in the "pc" section, and returns false without touching value when the key is
        /// absent. ReadConfiguration must have run first.
        /// </summary>
        public bool GetUserSetting(string key, ref string value)
        {
            if (userSettings["pc"].ContainsKey(key))
            {
                value = userSettings["pc"][key];
                return true;
            }

            return false;
        }


        public void ReadConfiguration()
        {
            DetermineHardware();

            if (!File.Exists(configFileName))
            {
                CreateConfiguration();

            }

            //  [file] -> [section (dictionaries)] -> [key and value]

            StreamReader reader = File.OpenText(configFileName);

            // Replaced on every read, so values set before a re-read are discarded; both standard
            // sections exist even when the file is empty.
            userSettings = new Dictionary<string, Dictionary<string, string>>();

            userSettings["global"] = new Dictionary<string, string>();
            userSettings["pc"] = new Dictionary<string, string>();

            ReadSections(reader);

            reader.Close();
        }

        private void ReadSections(StreamReader reader)
        {
            string line;

            try
            {

                // Keys before any [section] header land in "global", which is how the headerless
                // first block that WriteConfiguration writes reads back.
                Dictionary<string, string> currentDict = userSettings["global"];

                while ((line = reader.ReadLine()) != null)
                {
                    // comments are denoted by a # symbol
                    if (line.Contains("#"))
                        line = line.Substring(0, line.IndexOf("#"));

                    // Everything from the first # onward has already been dropped, so a value
                    // cannot contain #. Trimming lets padded lines match, e.g. "  [pc]  # video"
                    // becomes "[pc]".
                    line = line.Trim();


                    string section;

                    // is it a section then?
                    if (line.StartsWith("[") && line.EndsWith("]"))
                    {
                        // [section]

                        section = line.Substring(1, line.Length - 2);

                        if (userSettings.ContainsKey(section))
                        {
                            currentDict = userSettings[section];
                        }
                        else
                        {
                            // An unseen header creates its section; a repeated header reuses the
                            // existing one, so later keys override earlier ones.
                            userSettings[section] = new Dictionary<string, string>();
                            currentDict = userSettings[section];
                        }
                    }


                    // read key=value
                    string[] split = line.Split('=');

                    // Only lines with exactly one '=' are stored: " width = 1280 " gives key
                    // "width" and value "1280". Headers, blank lines and lines with two '=' are
                    // skipped.
                    if (split.Length == 2)
                    {
                        string key = split[0].Trim();
                        string value = split[1].Trim();

                        currentDict[key] = value;
                    }

                }
            }
            catch
            {

            }

        }

        public void WriteConfiguration()
        {
            try
            {

                StreamWriter writer = new StreamWriter(configFileName);

                WriteSection("", userSettings["global"], writer);

                foreach (string item in userSettings.Keys)
                {
                    if (item != "global")
                    {
                        WriteSection(item, userSettings[item], writer);
                    }
                }

                writer.Close();

            }
            catch (Exception e)
            {
                // The player is told that the settings were not saved.
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
        }

        private void WriteSection(string sectionName, Dictionary<string, string> dictionary, StreamWriter writer)
        {
            // An empty name suppresses the header. A named but empty section still gets its header
            // but no trailing blank line.
            if (sectionName.Length > 0)
            {
                writer.WriteLine("[" + sectionName + "]");

            }

            if (dictionary.Keys.Count > 0)
            {
                foreach (string key in dictionary.Keys)
                {
                    writer.WriteLine(key + " = " + dictionary[key]);
                }


                writer.WriteLine("");
            }
        }

        private void CreateConfiguration()
        {
            // Creates an empty file so the following OpenText succeeds; an empty file yields only
            // the two default sections.
            FileStream stream = File.Create(configFileName);

            stream.Close();
        }



        public void DetermineHardware()
        {
            ManagementClass operatingSystems = new ManagementClass("Win32_OperatingSystem");
            ManagementClass processors = new ManagementClass("Win32_Processor");

            operatingSystems.GetInstances();
            processors.GetInstances();


            FindVideoResolutions();
        }

        private void FindVideoResolutions()
        {


            resolutionList = new ArrayList();

            DisplayModeCollection modes = Manager.Adapters[0].SupportedDisplayModes;

            foreach (DisplayMode mode in modes)
            {
                if (mode.Format == Format.X8R8G8B8)
                {
                    VideoResolution res = new VideoResolution();
                    res.width = mode.Width;
                    res.height = mode.Height;

                    // Modes of the same size that differ in other ways, such as refresh rate,
                    // compare equal through VideoResolution.Equals and are kept once. Sizes below
                    // 640x480 are dropped.
                    if (res.width >= 640 && res.height >= 480 && resolutionList.IndexOf(res) == -1)
                        resolutionList.Add(res);
                }

            }

        }

        /// <summary>
        /// Returns the position of the first listed resolution at least 1280 wide and 720 high, in
        /// adapter order; e.g. 800x600, 1024x768, 1280x720 gives 2.
        /// </summary>
        internal int GetDefaultResolutionIndex()
        {
            int index = 0;

            foreach (VideoResolution res in resolutionList)
            {
                if (res.width >= 1280 && res.height >= 720)
                    break;
                index++;
            }

            return index;
        }

        public class VideoResolution
        {
            public int width;
            public int height;


            public VideoResolution()
            {
                width = -1;
                height = -1;
            }

            public VideoResolution(int widthIn, int heightIn)
            {
                width = widthIn;
                height = heightIn;
            }

            /// <summary>
            /// Parses the "width,height" form that ToConfigString produces, e.g. "1280,720"; text
            /// without a comma or with non-numeric parts throws.
            /// </summary>
            public VideoResolution(string input)
            {
                string[] words = input.Split(',');


                width = Int32.Parse(words[0]);
                height = Int32.Parse(words[1]);
            }

            public override string ToString()
            {
                // Tags ratios strictly above 4:3. 1280x720 gives 1.78 and is tagged, while
                // 1024x768 (exactly 1.33) and 1280x1024 (1.25) are not.
                string wide = (float)width / height > 4f / 3f ? " [" + Properties.Resources.Wide + "]" : "";
                return width + "x" + height + wide;
            }

            public override bool Equals(object obj)
            {
                if (obj == null)
                    return false;

                VideoResolution rhs = obj as VideoResolution;
                if (rhs == null)
                    return false;

                return height == rhs.height && width == rhs.width;
            }

            public override int GetHashCode()
            {
                return height ^ width;
            }

            public string ToConfigString()
            {
                return width + "," + height;

            }
        }


    }



}
