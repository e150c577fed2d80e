namespace MultiLauncher
{
    partial class LauncherMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LauncherMain));
            this.resolutionCombo = new System.Windows.Forms.ComboBox();
            this.resolutionLabel = new System.Windows.Forms.Label();
            this.windowModeCheck = new System.Windows.Forms.CheckBox();
            this.reflectionCombo = new System.Windows.Forms.ComboBox();
            this.reflectionLabel = new System.Windows.Forms.Label();
            this.shaderLabel = new System.Windows.Forms.Label();
            this.shaderQualityCombo = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.shadowQualityCombo = new System.Windows.Forms.ComboBox();
            this.shadowQualityLabel = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.CallezoLabel = new System.Windows.Forms.Label();
            this.PlayButton = new System.Windows.Forms.Button();
            this.PlayImageList = new System.Windows.Forms.ImageList(this.components);
            this.antiAliasingCheck = new System.Windows.Forms.CheckBox();
            this.terrainDetailCheck = new System.Windows.Forms.CheckBox();
            this.grassCheck = new System.Windows.Forms.CheckBox();
            this.shadowsCheck = new System.Windows.Forms.CheckBox();
            this.TopLogo = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TopLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // resolutionCombo
            // 
            this.resolutionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.resolutionCombo, "resolutionCombo");
            this.resolutionCombo.FormattingEnabled = true;
            this.resolutionCombo.Name = "resolutionCombo";
            this.resolutionCombo.SelectedIndexChanged += new System.EventHandler(this.resolutionChanged);
            // 
            // resolutionLabel
            // 
            resources.ApplyResources(this.resolutionLabel, "resolutionLabel");
            this.resolutionLabel.Name = "resolutionLabel";
            // 
            // windowModeCheck
            // 
            resources.ApplyResources(this.windowModeCheck, "windowModeCheck");
            this.windowModeCheck.Name = "windowModeCheck";
            this.windowModeCheck.UseVisualStyleBackColor = true;
            this.windowModeCheck.CheckedChanged += new System.EventHandler(this.WindowedMode_Changed);
            // 
            // reflectionCombo
            // 
            this.reflectionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.reflectionCombo, "reflectionCombo");
            this.reflectionCombo.FormattingEnabled = true;
            this.reflectionCombo.Name = "reflectionCombo";
            this.reflectionCombo.SelectedIndexChanged += new System.EventHandler(this.ReflectionQualityChanged);
            // 
            // reflectionLabel
            // 
            resources.ApplyResources(this.reflectionLabel, "reflectionLabel");
            this.reflectionLabel.Name = "reflectionLabel";
            // 
            // shaderLabel
            // 
            resources.ApplyResources(this.shaderLabel, "shaderLabel");
            this.shaderLabel.Name = "shaderLabel";
            // 
            // shaderQualityCombo
            // 
            this.shaderQualityCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.shaderQualityCombo, "shaderQualityCombo");
            this.shaderQualityCombo.FormattingEnabled = true;
            this.shaderQualityCombo.Name = "shaderQualityCombo";
            this.shaderQualityCombo.SelectedIndexChanged += new System.EventHandler(this.ShaderQualityChanged);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.shadowQualityCombo);
            this.panel1.Controls.Add(this.shadowQualityLabel);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.antiAliasingCheck);
            this.panel1.Controls.Add(this.terrainDetailCheck);
            this.panel1.Controls.Add(this.grassCheck);
            this.panel1.Controls.Add(this.shadowsCheck);
            this.panel1.Controls.Add(this.TopLogo);
            this.panel1.Controls.Add(this.reflectionLabel);
            this.panel1.Controls.Add(this.windowModeCheck);
            this.panel1.Controls.Add(this.shaderQualityCombo);
            this.panel1.Controls.Add(this.resolutionLabel);
            this.panel1.Controls.Add(this.shaderLabel);
            this.panel1.Controls.Add(this.reflectionCombo);
            this.panel1.Controls.Add(this.resolutionCombo);
            this.panel1.MinimumSize = new System.Drawing.Size(566, 339);
            this.panel1.Name = "panel1";
            // 
            // shadowQualityCombo
            // 
            this.shadowQualityCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.shadowQualityCombo, "shadowQualityCombo");
            this.shadowQualityCombo.FormattingEnabled = true;
            this.shadowQualityCombo.Name = "shadowQualityCombo";
            this.shadowQualityCombo.SelectedIndexChanged += new System.EventHandler(this.shadowQualityCombo_SelectedIndexChanged);
            // 
            // shadowQualityLabel
            // 
            resources.ApplyResources(this.shadowQualityLabel, "shadowQualityLabel");
            this.shadowQualityLabel.Name = "shadowQualityLabel";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Black;
            this.panel2.Controls.Add(this.CallezoLabel);
            this.panel2.Controls.Add(this.PlayButton);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // CallezoLabel
            // 
            resources.ApplyResources(this.CallezoLabel, "CallezoLabel");
            this.CallezoLabel.BackColor = System.Drawing.Color.Black;
            this.CallezoLabel.ForeColor = System.Drawing.Color.Yellow;
            this.CallezoLabel.Name = "CallezoLabel";
            this.CallezoLabel.UseMnemonic = false;
            // 
            // PlayButton
            // 
            resources.ApplyResources(this.PlayButton, "PlayButton");
            this.PlayButton.BackColor = System.Drawing.Color.Black;
            this.PlayButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.PlayButton.ImageList = this.PlayImageList;
            this.PlayButton.Name = "PlayButton";
            this.PlayButton.UseVisualStyleBackColor = false;
            this.PlayButton.MouseLeave += new System.EventHandler(this.PlayButton_MouseLeave);
            this.PlayButton.Click += new System.EventHandler(this.PlayButton_Click);
            this.PlayButton.MouseEnter += new System.EventHandler(this.PlayButton_MouseEnter);
            // 
            // PlayImageList
            // 
            this.PlayImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("PlayImageList.ImageStream")));
            this.PlayImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.PlayImageList.Images.SetKeyName(0, "play_button_it.bmp");
            this.PlayImageList.Images.SetKeyName(1, "play_button_highlight_it.bmp");
            // 
            // antiAliasingCheck
            // 
            resources.ApplyResources(this.antiAliasingCheck, "antiAliasingCheck");
            this.antiAliasingCheck.Name = "antiAliasingCheck";
            this.antiAliasingCheck.UseVisualStyleBackColor = true;
            this.antiAliasingCheck.CheckedChanged += new System.EventHandler(this.Antialiasing_Changed);
            // 
            // terrainDetailCheck
            // 
            resources.ApplyResources(this.terrainDetailCheck, "terrainDetailCheck");
            this.terrainDetailCheck.Name = "terrainDetailCheck";
            this.terrainDetailCheck.UseVisualStyleBackColor = true;
            this.terrainDetailCheck.CheckedChanged += new System.EventHandler(this.TerrainDetail_Changed);
            // 
            // grassCheck
            // 
            resources.ApplyResources(this.grassCheck, "grassCheck");
            this.grassCheck.Name = "grassCheck";
            this.grassCheck.UseVisualStyleBackColor = true;
            this.grassCheck.CheckedChanged += new System.EventHandler(this.Grass_Changed);
            // 
            // shadowsCheck
            // 
            resources.ApplyResources(this.shadowsCheck, "shadowsCheck");
            this.shadowsCheck.Name = "shadowsCheck";
            this.shadowsCheck.UseVisualStyleBackColor = true;
            this.shadowsCheck.CheckedChanged += new System.EventHandler(this.Shadows_Changed);
            // 
            // TopLogo
            // 
            this.TopLogo.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.TopLogo, "TopLogo");
            this.TopLogo.Name = "TopLogo";
            this.TopLogo.TabStop = false;
            // 
            // LauncherMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LauncherMain";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TopLogo)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button PlayButton;
        private System.Windows.Forms.ComboBox resolutionCombo;
        private System.Windows.Forms.Label resolutionLabel;
        private System.Windows.Forms.CheckBox windowModeCheck;
        private System.Windows.Forms.ComboBox reflectionCombo;
        private System.Windows.Forms.Label reflectionLabel;
        private System.Windows.Forms.Label shaderLabel;
        private System.Windows.Forms.ComboBox shaderQualityCombo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ImageList PlayImageList;
        private System.Windows.Forms.PictureBox TopLogo;
        private System.Windows.Forms.Label CallezoLabel;
        private System.Windows.Forms.CheckBox antiAliasingCheck;
        private System.Windows.Forms.CheckBox terrainDetailCheck;
        private System.Windows.Forms.CheckBox grassCheck;
        private System.Windows.Forms.CheckBox shadowsCheck;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label shadowQualityLabel;
        private System.Windows.Forms.ComboBox shadowQualityCombo;
    }
}
