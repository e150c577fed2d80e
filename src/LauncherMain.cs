/*
 * Drives the settings window. On construction it reads and rewrites the configuration file, fills
 * the combo boxes, then sets each control from the saved "pc" values or a default. Each control's
 * change handler writes its value back into the "pc" section of the shared KapowConfiguration,
 * keeping the dictionary in step with the UI. Pressing Play saves the file, starts the game
 * executable beside the launcher with the launcher's own arguments, and exits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using System.Management;

using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

namespace MultiLauncher
{
    public partial class LauncherMain : Form
    {
        private KapowConfiguration config;

        public LauncherMain()
        {
            InitializeComponent();

            string currPath = Application.ExecutablePath;
            currPath = Path.GetDirectoryName(currPath);

            // Makes relative paths, the logo and the configuration file, resolve against the
            // executable's folder whatever directory the launcher was started from.
            Directory.SetCurrentDirectory(currPath);

            TopLogo.Image = Image.FromFile(Path.Combine("TitleData", "pc", "launcher_logo.bmp"));

            this.ClientSize = new System.Drawing.Size(566, 339);

            config = new KapowConfiguration();
            config.ReadConfiguration();
            // Writing right after reading saves the file back in the launcher's own layout before
            // any change is made.
            config.WriteConfiguration();

            // Items must exist before UpdateUI selects them. Setting a selection or check state to
            // a new value fires the handlers below, which copy it into the pc section.
            SetupSelectionOptions();
            UpdateUI();
        }

        private void SetupSelectionOptions()
        {
            resolutionCombo.Items.Clear();
            resolutionCombo.Items.AddRange(config.resolutionList.ToArray());

            reflectionCombo.Items.Add(new ConfigSelectionOption("none",   Properties.Resources.LowSelection));
            reflectionCombo.Items.Add(new ConfigSelectionOption("cube",   Properties.Resources.MediumSelection));
            reflectionCombo.Items.Add(new ConfigSelectionOption("planar", Properties.Resources.HighSelection));

            shaderQualityCombo.Items.Add(new ConfigSelectionOption("low",  Properties.Resources.LowSelection));
            shaderQualityCombo.Items.Add(new ConfigSelectionOption("high", Properties.Resources.HighSelection));

            shadowQualityCombo.Items.Add(new ConfigSelectionOption("low",    Properties.Resources.LowSelection));
            shadowQualityCombo.Items.Add(new ConfigSelectionOption("medium", Properties.Resources.MediumSelection));
            shadowQualityCombo.Items.Add(new ConfigSelectionOption("high",   Properties.Resources.HighSelection));
        }

        private void UpdateUI()
        {
            string value = "";

            if (config.GetUserSetting("screensize", ref value))
            {
                // The saved size applies only if the adapter still offers it; otherwise the first
                // size of at least 1280x720 is chosen.
                KapowConfiguration.VideoResolution resolution = new KapowConfiguration.VideoResolution(value);
                if (config.resolutionList.IndexOf(resolution) != -1)
                {
                    resolutionCombo.SelectedIndex = config.resolutionList.IndexOf(resolution);
                }
                else
                {
                    resolutionCombo.SelectedIndex = config.GetDefaultResolutionIndex();
                }
            }
            else
            {
                resolutionCombo.SelectedIndex = config.GetDefaultResolutionIndex();
            }

            if (config.GetUserSetting("renderOption_reflections", ref value))
            {
                // Assigns the saved string, e.g. "cube"; ConfigSelectionOption.Equals compares a
                // string with an item's internal name.
                reflectionCombo.SelectedItem = value;
            }
            else
            {
                // With no saved value, the last item (the highest quality) is picked.
                reflectionCombo.SelectedIndex = reflectionCombo.Items.Count - 1;
            }

            if (config.GetUserSetting("renderOption_shaderQuality", ref value))
            {
                shaderQualityCombo.SelectedItem = value;
            }
            else
            {
                shaderQualityCombo.SelectedIndex = shaderQualityCombo.Items.Count - 1;
            }

            if (config.GetUserSetting("renderOption_shadowFilterQuality", ref value))
            {
                shadowQualityCombo.SelectedItem = value;
            }
            else
            {
                shadowQualityCombo.SelectedIndex = shadowQualityCombo.Items.Count - 1;
            }

            if (config.GetUserSetting("fullscreen", ref value))
            {
                // The check box means windowed, so it shows the inverse of the stored fullscreen
                // flag. bool.Parse accepts true or false in any letter case and throws on other
                // text.
                windowModeCheck.Checked = !bool.Parse(value);
            }
            else
            {
                windowModeCheck.Checked = false;
            }

            if (config.GetUserSetting("renderOption_renderDetailMeshes", ref value))
            {
                terrainDetailCheck.Checked = bool.Parse(value);
            }
            else
            {
                // Missing detail, grass, shadow and antialiasing settings default to on.
                terrainDetailCheck.Checked = true;
            }

            if (config.GetUserSetting("renderOption_renderGrass", ref value))
            {
                grassCheck.Checked = bool.Parse(value);
            }
            else
            {
                grassCheck.Checked = true;
            }

            if (config.GetUserSetting("renderOption_renderShadows", ref value))
            {
                shadowsCheck.Checked = bool.Parse(value);
            }
            else
            {
                shadowsCheck.Checked = true;
            }

            if (config.GetUserSetting("renderOption_renderAntiAliasing", ref value))
            {
                antiAliasingCheck.Checked = bool.Parse(value);
            }
            else
            {
                antiAliasingCheck.Checked = true;
            }
        }

        private void PlayButton_Click(object sender, EventArgs e)
        {
            config.WriteConfiguration();

            Process kapowProcess = new Process();

            String[] args = Environment.GetCommandLineArgs();

            string allargs = "";
            // Starts at 1 because element 0 is the launcher's own path; e.g. -a and my map become:
            // -a "my map".
            for (int i = 1; i < args.Length; i++)
            {
                    // Quoted when it holds a space, so the game receives it as one argument.
                    allargs = allargs + (args[i].Contains(" ") ? "\"" + args[i] + "\"" : args[i]) + " ";
            }

            allargs = allargs.Trim();

            string path = Application.ExecutablePath;
            path = Path.GetDirectoryName(path);

            // The game is found through the executable path, not the current directory, and runs
            // from that same folder.
            kapowProcess.StartInfo.FileName = Path.Combine(path, "KapowMulti.exe");
            kapowProcess.StartInfo.WorkingDirectory = path;
            kapowProcess.StartInfo.UseShellExecute = true;
            kapowProcess.StartInfo.Arguments = allargs;

            kapowProcess.Start();

            // The launcher closes as soon as the game process has been started; it does not wait
            // for it.
            Application.Exit();

        }

        private void resolutionChanged(object sender, EventArgs e)
        {
            KapowConfiguration.VideoResolution resolution = (KapowConfiguration.VideoResolution)resolutionCombo.SelectedItem;

            // Stored as "width,height", the form that VideoResolution(string) parses back.
            config.userSettings["pc"]["screensize"] = resolution.ToConfigString();
        }

        private void ReflectionQualityChanged(object sender, EventArgs e)
        {
            // Only the internal name is stored, never the localized label, so the file does not
            // depend on the display language.
            config.userSettings["pc"]["renderOption_reflections"] = ((ConfigSelectionOption)reflectionCombo.SelectedItem).GetKapowName();
        }

        private void ShaderQualityChanged(object sender, EventArgs e)
        {
            config.userSettings["pc"]["renderOption_shaderQuality"] = ((ConfigSelectionOption)shaderQualityCombo.SelectedItem).GetKapowName();
        }

        private void PlayButton_MouseEnter(object sender, EventArgs e)
        {
            // Index 1 of PlayImageList is the highlighted image; MouseLeave restores index 0.
            PlayButton.ImageIndex = 1;
        }

        private void PlayButton_MouseLeave(object sender, EventArgs e)
        {
            PlayButton.ImageIndex = 0;
        }

        private void WindowedMode_Changed(object sender, EventArgs e)
        {
            // Checked means windowed, so fullscreen is stored as the opposite.
            if(windowModeCheck.Checked)
                config.userSettings["pc"]["fullscreen"] = "false";
            else
                config.userSettings["pc"]["fullscreen"] = "true";
        }

        private void Shadows_Changed(object sender, EventArgs e)
        {
            config.userSettings["pc"]["renderOption_renderShadows"] = shadowsCheck.Checked ? "true" : "false";

            // The shadow quality controls can be used only while shadows are on; their saved value
            // is kept either way.
            shadowQualityLabel.Enabled = shadowsCheck.Checked;
            shadowQualityCombo.Enabled = shadowsCheck.Checked;
            
        }

        private void Grass_Changed(object sender, EventArgs e)
        {
            config.userSettings["pc"]["renderOption_renderGrass"] = grassCheck.Checked ? "true" : "false";
        }
        
        private void TerrainDetail_Changed(object sender, EventArgs e)
        {
            config.userSettings["pc"]["renderOption_renderDetailMeshes"] = terrainDetailCheck.Checked ? "true" : "false";
        }

        private void Antialiasing_Changed(object sender, EventArgs e)
        {
            config.userSettings["pc"]["renderOption_renderAntiAliasing"] = antiAliasingCheck.Checked ? "true" : "false";
        }

        private void shadowQualityCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            config.userSettings["pc"]["renderOption_shadowFilterQuality"] = ((ConfigSelectionOption)shadowQualityCombo.SelectedItem).GetKapowName();
        }
    }
}
