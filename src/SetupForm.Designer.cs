namespace HSScoreKeeper
{
    partial class SetupForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetupForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textSize = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.leagueCombo = new System.Windows.Forms.ComboBox();
            this.tournamentCombo = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.HSMasterCheck = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.modeCombo = new System.Windows.Forms.ComboBox();
            this.EnablePrintCheck = new System.Windows.Forms.CheckBox();
            this.EnableFlashCheck = new System.Windows.Forms.CheckBox();
            this.Color4Button = new System.Windows.Forms.Button();
            this.Color2Button = new System.Windows.Forms.Button();
            this.Color3Button = new System.Windows.Forms.Button();
            this.Color1Button = new System.Windows.Forms.Button();
            this.ScorekeeperText = new System.Windows.Forms.TextBox();
            this.ScoreSheetsCombo = new System.Windows.Forms.ComboBox();
            this.findLocalButton = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.LocalPathText = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.FindFolderButton = new System.Windows.Forms.Button();
            this.TestFolderButton = new System.Windows.Forms.Button();
            this.FilePathText = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.EnableTextCheck = new System.Windows.Forms.CheckBox();
            this.FindRemoteButton = new System.Windows.Forms.Button();
            this.TestRemoteButton = new System.Windows.Forms.Button();
            this.RemotePathText = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.EnableRemoteCheck = new System.Windows.Forms.CheckBox();
            this.OKButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.findLeaderPathButton = new System.Windows.Forms.Button();
            this.leaderPathText = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textSize);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.leagueCombo);
            this.groupBox1.Controls.Add(this.tournamentCombo);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.HSMasterCheck);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.modeCombo);
            this.groupBox1.Controls.Add(this.EnablePrintCheck);
            this.groupBox1.Controls.Add(this.EnableFlashCheck);
            this.groupBox1.Controls.Add(this.Color4Button);
            this.groupBox1.Controls.Add(this.Color2Button);
            this.groupBox1.Controls.Add(this.Color3Button);
            this.groupBox1.Controls.Add(this.Color1Button);
            this.groupBox1.Controls.Add(this.ScorekeeperText);
            this.groupBox1.Controls.Add(this.ScoreSheetsCombo);
            this.groupBox1.Controls.Add(this.findLocalButton);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.LocalPathText);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Location = new System.Drawing.Point(12, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(513, 307);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Local";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // textSize
            // 
            this.textSize.Location = new System.Drawing.Point(117, 231);
            this.textSize.Name = "textSize";
            this.textSize.Size = new System.Drawing.Size(32, 20);
            this.textSize.TabIndex = 32;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(13, 225);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(71, 26);
            this.label10.TabIndex = 11;
            this.label10.Text = "Score Frame \r\nPanel Size %:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 91);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 26);
            this.label7.TabIndex = 30;
            this.label7.Text = "League Sync\r\n(Optional)";
            // 
            // leagueCombo
            // 
            this.leagueCombo.FormattingEnabled = true;
            this.leagueCombo.Location = new System.Drawing.Point(117, 96);
            this.leagueCombo.Name = "leagueCombo";
            this.leagueCombo.Size = new System.Drawing.Size(238, 21);
            this.leagueCombo.TabIndex = 5;
            // 
            // tournamentCombo
            // 
            this.tournamentCombo.FormattingEnabled = true;
            this.tournamentCombo.Location = new System.Drawing.Point(117, 65);
            this.tournamentCombo.Name = "tournamentCombo";
            this.tournamentCombo.Size = new System.Drawing.Size(238, 21);
            this.tournamentCombo.TabIndex = 4;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 68);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(64, 13);
            this.label9.TabIndex = 28;
            this.label9.Text = "Tournament";
            // 
            // HSMasterCheck
            // 
            this.HSMasterCheck.AutoSize = true;
            this.HSMasterCheck.Location = new System.Drawing.Point(117, 40);
            this.HSMasterCheck.Name = "HSMasterCheck";
            this.HSMasterCheck.Size = new System.Drawing.Size(190, 17);
            this.HSMasterCheck.TabIndex = 3;
            this.HSMasterCheck.Text = "This is the HSMaster host machine";
            this.HSMasterCheck.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 198);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(95, 13);
            this.label3.TabIndex = 25;
            this.label3.Text = "Scoreboard Mode:";
            // 
            // modeCombo
            // 
            this.modeCombo.FormattingEnabled = true;
            this.modeCombo.Location = new System.Drawing.Point(117, 195);
            this.modeCombo.Name = "modeCombo";
            this.modeCombo.Size = new System.Drawing.Size(237, 21);
            this.modeCombo.TabIndex = 10;
            // 
            // EnablePrintCheck
            // 
            this.EnablePrintCheck.AutoSize = true;
            this.EnablePrintCheck.Location = new System.Drawing.Point(117, 282);
            this.EnablePrintCheck.Name = "EnablePrintCheck";
            this.EnablePrintCheck.Size = new System.Drawing.Size(225, 17);
            this.EnablePrintCheck.TabIndex = 14;
            this.EnablePrintCheck.Text = "Enable Printer Button on each Scoresheet";
            this.EnablePrintCheck.UseVisualStyleBackColor = true;
            // 
            // EnableFlashCheck
            // 
            this.EnableFlashCheck.AutoSize = true;
            this.EnableFlashCheck.Location = new System.Drawing.Point(117, 260);
            this.EnableFlashCheck.Name = "EnableFlashCheck";
            this.EnableFlashCheck.Size = new System.Drawing.Size(241, 17);
            this.EnableFlashCheck.TabIndex = 13;
            this.EnableFlashCheck.Text = "Enable Score Flashing when game completes";
            this.EnableFlashCheck.UseVisualStyleBackColor = true;
            // 
            // Color4Button
            // 
            this.Color4Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Color4Button.Location = new System.Drawing.Point(284, 157);
            this.Color4Button.Name = "Color4Button";
            this.Color4Button.Size = new System.Drawing.Size(27, 23);
            this.Color4Button.TabIndex = 11;
            this.Color4Button.TabStop = false;
            this.Color4Button.Text = "4";
            this.Color4Button.UseVisualStyleBackColor = true;
            this.Color4Button.Click += new System.EventHandler(this.Color4Button_Click);
            // 
            // Color2Button
            // 
            this.Color2Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Color2Button.Location = new System.Drawing.Point(218, 157);
            this.Color2Button.Name = "Color2Button";
            this.Color2Button.Size = new System.Drawing.Size(27, 23);
            this.Color2Button.TabIndex = 9;
            this.Color2Button.TabStop = false;
            this.Color2Button.Text = "2";
            this.Color2Button.UseVisualStyleBackColor = true;
            this.Color2Button.Click += new System.EventHandler(this.Color2Button_Click);
            // 
            // Color3Button
            // 
            this.Color3Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Color3Button.Location = new System.Drawing.Point(251, 157);
            this.Color3Button.Name = "Color3Button";
            this.Color3Button.Size = new System.Drawing.Size(27, 23);
            this.Color3Button.TabIndex = 10;
            this.Color3Button.TabStop = false;
            this.Color3Button.Text = "3";
            this.Color3Button.UseVisualStyleBackColor = true;
            this.Color3Button.Click += new System.EventHandler(this.Color3Button_Click);
            // 
            // Color1Button
            // 
            this.Color1Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Color1Button.Location = new System.Drawing.Point(185, 157);
            this.Color1Button.Name = "Color1Button";
            this.Color1Button.Size = new System.Drawing.Size(27, 23);
            this.Color1Button.TabIndex = 8;
            this.Color1Button.TabStop = false;
            this.Color1Button.Text = "1";
            this.Color1Button.UseVisualStyleBackColor = true;
            this.Color1Button.Click += new System.EventHandler(this.Color1Button_Click);
            // 
            // ScorekeeperText
            // 
            this.ScorekeeperText.Location = new System.Drawing.Point(117, 127);
            this.ScorekeeperText.Name = "ScorekeeperText";
            this.ScorekeeperText.Size = new System.Drawing.Size(238, 20);
            this.ScorekeeperText.TabIndex = 6;
            // 
            // ScoreSheetsCombo
            // 
            this.ScoreSheetsCombo.FormattingEnabled = true;
            this.ScoreSheetsCombo.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.ScoreSheetsCombo.Location = new System.Drawing.Point(117, 159);
            this.ScoreSheetsCombo.Name = "ScoreSheetsCombo";
            this.ScoreSheetsCombo.Size = new System.Drawing.Size(47, 21);
            this.ScoreSheetsCombo.TabIndex = 7;
            this.ScoreSheetsCombo.SelectedValueChanged += new System.EventHandler(this.ScoreSheetsCombo_SelectedValueChanged);
            // 
            // findLocalButton
            // 
            this.findLocalButton.Image = ((System.Drawing.Image)(resources.GetObject("findLocalButton.Image")));
            this.findLocalButton.Location = new System.Drawing.Point(475, 12);
            this.findLocalButton.Name = "findLocalButton";
            this.findLocalButton.Size = new System.Drawing.Size(25, 23);
            this.findLocalButton.TabIndex = 2;
            this.findLocalButton.UseVisualStyleBackColor = true;
            this.findLocalButton.Click += new System.EventHandler(this.findLocalButton_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 167);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(69, 13);
            this.label5.TabIndex = 24;
            this.label5.Text = "Scoresheets:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 123);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 26);
            this.label2.TabIndex = 23;
            this.label2.Text = "Scorekeeper:\r\n(Optional)\r\n";
            // 
            // LocalPathText
            // 
            this.LocalPathText.Location = new System.Drawing.Point(117, 14);
            this.LocalPathText.Name = "LocalPathText";
            this.LocalPathText.ReadOnly = true;
            this.LocalPathText.Size = new System.Drawing.Size(354, 20);
            this.LocalPathText.TabIndex = 1;
            this.LocalPathText.TextChanged += new System.EventHandler(this.LocalPathText_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(102, 13);
            this.label6.TabIndex = 21;
            this.label6.Text = "Path and Database:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.FindFolderButton);
            this.groupBox2.Controls.Add(this.TestFolderButton);
            this.groupBox2.Controls.Add(this.FilePathText);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.EnableTextCheck);
            this.groupBox2.Controls.Add(this.FindRemoteButton);
            this.groupBox2.Controls.Add(this.TestRemoteButton);
            this.groupBox2.Controls.Add(this.RemotePathText);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.EnableRemoteCheck);
            this.groupBox2.Location = new System.Drawing.Point(12, 309);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(513, 157);
            this.groupBox2.TabIndex = 20;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Remote Host";
            // 
            // FindFolderButton
            // 
            this.FindFolderButton.Image = ((System.Drawing.Image)(resources.GetObject("FindFolderButton.Image")));
            this.FindFolderButton.Location = new System.Drawing.Point(473, 101);
            this.FindFolderButton.Name = "FindFolderButton";
            this.FindFolderButton.Size = new System.Drawing.Size(25, 22);
            this.FindFolderButton.TabIndex = 21;
            this.FindFolderButton.UseVisualStyleBackColor = true;
            this.FindFolderButton.Click += new System.EventHandler(this.FindFolderButton_Click);
            // 
            // TestFolderButton
            // 
            this.TestFolderButton.Location = new System.Drawing.Point(193, 128);
            this.TestFolderButton.Name = "TestFolderButton";
            this.TestFolderButton.Size = new System.Drawing.Size(162, 23);
            this.TestFolderButton.TabIndex = 22;
            this.TestFolderButton.Text = "Test Folder Connection";
            this.TestFolderButton.UseVisualStyleBackColor = true;
            this.TestFolderButton.Click += new System.EventHandler(this.TestFolderButton_Click);
            // 
            // FilePathText
            // 
            this.FilePathText.Location = new System.Drawing.Point(117, 102);
            this.FilePathText.Name = "FilePathText";
            this.FilePathText.Size = new System.Drawing.Size(354, 20);
            this.FilePathText.TabIndex = 20;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(12, 105);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(102, 17);
            this.label8.TabIndex = 31;
            this.label8.Text = "File Path on Host:";
            // 
            // EnableTextCheck
            // 
            this.EnableTextCheck.AutoSize = true;
            this.EnableTextCheck.Location = new System.Drawing.Point(16, 78);
            this.EnableTextCheck.Name = "EnableTextCheck";
            this.EnableTextCheck.Size = new System.Drawing.Size(133, 17);
            this.EnableTextCheck.TabIndex = 19;
            this.EnableTextCheck.Text = "Send Text files to Host";
            this.EnableTextCheck.UseVisualStyleBackColor = true;
            this.EnableTextCheck.Click += new System.EventHandler(this.EnableTextCheck_Click);
            // 
            // FindRemoteButton
            // 
            this.FindRemoteButton.Image = ((System.Drawing.Image)(resources.GetObject("FindRemoteButton.Image")));
            this.FindRemoteButton.Location = new System.Drawing.Point(473, 42);
            this.FindRemoteButton.Name = "FindRemoteButton";
            this.FindRemoteButton.Size = new System.Drawing.Size(25, 22);
            this.FindRemoteButton.TabIndex = 17;
            this.FindRemoteButton.UseVisualStyleBackColor = true;
            this.FindRemoteButton.Click += new System.EventHandler(this.FindRemoteButton_Click);
            // 
            // TestRemoteButton
            // 
            this.TestRemoteButton.Location = new System.Drawing.Point(193, 70);
            this.TestRemoteButton.Name = "TestRemoteButton";
            this.TestRemoteButton.Size = new System.Drawing.Size(162, 23);
            this.TestRemoteButton.TabIndex = 18;
            this.TestRemoteButton.Text = "Test Database Connection";
            this.TestRemoteButton.UseVisualStyleBackColor = true;
            this.TestRemoteButton.Click += new System.EventHandler(this.TestRemoteButton_Click);
            // 
            // RemotePathText
            // 
            this.RemotePathText.Location = new System.Drawing.Point(117, 42);
            this.RemotePathText.Name = "RemotePathText";
            this.RemotePathText.Size = new System.Drawing.Size(354, 20);
            this.RemotePathText.TabIndex = 16;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(13, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 17);
            this.label1.TabIndex = 26;
            this.label1.Text = "Path and Database:";
            // 
            // EnableRemoteCheck
            // 
            this.EnableRemoteCheck.AutoSize = true;
            this.EnableRemoteCheck.Location = new System.Drawing.Point(15, 19);
            this.EnableRemoteCheck.Name = "EnableRemoteCheck";
            this.EnableRemoteCheck.Size = new System.Drawing.Size(124, 17);
            this.EnableRemoteCheck.TabIndex = 15;
            this.EnableRemoteCheck.Text = "Enable Remote Host";
            this.EnableRemoteCheck.UseVisualStyleBackColor = true;
            this.EnableRemoteCheck.Click += new System.EventHandler(this.EnableRemoteCheck_Click);
            // 
            // OKButton
            // 
            this.OKButton.Location = new System.Drawing.Point(205, 518);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 24);
            this.OKButton.TabIndex = 25;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.Location = new System.Drawing.Point(291, 518);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 24);
            this.CancelButton.TabIndex = 26;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.findLeaderPathButton);
            this.groupBox3.Controls.Add(this.leaderPathText);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Location = new System.Drawing.Point(14, 466);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(511, 45);
            this.groupBox3.TabIndex = 21;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Leader Board Files";
            // 
            // findLeaderPathButton
            // 
            this.findLeaderPathButton.Image = ((System.Drawing.Image)(resources.GetObject("findLeaderPathButton.Image")));
            this.findLeaderPathButton.Location = new System.Drawing.Point(473, 14);
            this.findLeaderPathButton.Name = "findLeaderPathButton";
            this.findLeaderPathButton.Size = new System.Drawing.Size(25, 23);
            this.findLeaderPathButton.TabIndex = 24;
            this.findLeaderPathButton.UseVisualStyleBackColor = true;
            this.findLeaderPathButton.Click += new System.EventHandler(this.findLeaderPathButton_Click);
            // 
            // leaderPathText
            // 
            this.leaderPathText.Location = new System.Drawing.Point(117, 15);
            this.leaderPathText.Name = "leaderPathText";
            this.leaderPathText.Size = new System.Drawing.Size(354, 20);
            this.leaderPathText.TabIndex = 23;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(102, 18);
            this.label4.TabIndex = 26;
            this.label4.Text = "File Path:";
            // 
            // SetupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(535, 546);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetupForm";
            this.Text = "Setup";
            this.Load += new System.EventHandler(this.SetupForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SetupForm_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox LocalPathText;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox RemotePathText;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox EnableRemoteCheck;
        private System.Windows.Forms.Button TestRemoteButton;
        private System.Windows.Forms.Button findLocalButton;
        private System.Windows.Forms.ComboBox ScoreSheetsCombo;
        private System.Windows.Forms.Button FindRemoteButton;
        private System.Windows.Forms.TextBox ScorekeeperText;
        private System.Windows.Forms.Button OKButton;
        private new System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.Button Color3Button;
        private System.Windows.Forms.Button Color1Button;
        private System.Windows.Forms.Button Color2Button;
        private System.Windows.Forms.Button Color4Button;
        private System.Windows.Forms.CheckBox EnablePrintCheck;
        private System.Windows.Forms.CheckBox EnableFlashCheck;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox modeCombo;
        private System.Windows.Forms.CheckBox HSMasterCheck;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button findLeaderPathButton;
        private System.Windows.Forms.TextBox leaderPathText;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button FindFolderButton;
        private System.Windows.Forms.Button TestFolderButton;
        private System.Windows.Forms.TextBox FilePathText;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox EnableTextCheck;
        private System.Windows.Forms.ComboBox tournamentCombo;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox leagueCombo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textSize;
    }
}
