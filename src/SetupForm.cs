/*
 * Edits the settings held in a RegConfig object through a modal dialog. SetupForm_Load copies each
 * setting into a control and fills the mode, tournament and league combos from DataAccess. The
 * handlers let the user browse for files and folders, test connections and pick column colours,
 * and SetupForm_FormClosing validates the controls and copies them back. The static connection
 * strings on DataAccess are shared state: the browse, test and local-path handlers move them while
 * the form is open so the combos and tests read the chosen databases, and closing resets them from
 * regConfig. A close that changes any compared setting sets DialogResult to Yes, so the caller can
 * tell it apart from a plain OK.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace HSScoreKeeper
{
    public partial class SetupForm : Form
    {
        /// <summary>
        /// Set only by the two-argument constructor, which the rest of the form needs: Load calls
        /// dataDA and reads regConfig straight away.
        /// </summary>
        private RegConfig regConfig = null;
        private DataAccess dataDA = null;
        /// <summary>
        /// Lists returned by DataAccess and kept as the DataSource of the matching combos; each
        /// item is a ControlLoader whose Display text is shown and whose ID is the bound value.
        /// </summary>
        private System.Collections.ArrayList tournamentsAL = null;
        private System.Collections.ArrayList leaguesAL = null;
        private System.Collections.ArrayList modesAL = null;

        public SetupForm()
        {
            InitializeComponent();
        }

        public SetupForm(RegConfig RegConfig, DataAccess DataDA)
        {
            regConfig = RegConfig;
            dataDA = DataDA;
            InitializeComponent();
        }

        private void SetupForm_Load(object sender, EventArgs e)
        {
            // Modes load first and outside any try block, so a failing data layer aborts Load
            // before any setting is copied into the controls.
            modesAL = dataDA.LoadScoreboardModes();
            modeCombo.DataSource = modesAL;
            modeCombo.DisplayMember = "Display";
            modeCombo.ValueMember = "ID";
            foreach (ControlLoader cl in modesAL)
            {
                // IDs are strings, so each is parsed for the numeric compare, and the value is set
                // back as a string to match ValueMember; a non-numeric ID makes Convert.ToInt16
                // throw. If no ID matches, the combo keeps the selection that binding gave it.
                if (Convert.ToInt16(cl.ID) == regConfig.ScoreboardMode)
                {
                    modeCombo.SelectedValue = Convert.ToString(regConfig.ScoreboardMode);
                }
            }

            // Setting this read-only box raises LocalPathText_TextChanged when the text differs,
            // which points DataAccess.dbConnectString at the saved local database; the combo
            // loaders at the end of Load depend on that.
            LocalPathText.Text = regConfig.LocalDBName;
            ScorekeeperText.Text = regConfig.ScorekeeperName;
            ScoreSheetsCombo.Text = regConfig.NumberOfScoreSheets.ToString();
            textSize.Text = regConfig.ScoreSize.ToString();
            // Flags are stored as shorts, written as 0 or 1 on closing, and any non-zero value
            // reads as checked.
            EnableFlashCheck.Checked = Convert.ToBoolean(regConfig.FlashingEnabled);
            EnablePrintCheck.Checked = Convert.ToBoolean(regConfig.PrinterEnabled);
            EnableRemoteCheck.Checked = Convert.ToBoolean(regConfig.UsingHostDB);
            EnableTextCheck.Checked = Convert.ToBoolean(regConfig.UsingFlatFiles);
            HSMasterCheck.Checked = Convert.ToBoolean(regConfig.UsingHSMasterDB);
            RemotePathText.Text = regConfig.HostDBName;
            FilePathText.Text = regConfig.HostFilePath;
            // Colours are stored as packed ARGB ints; FromArgb here and ToArgb on closing
            // round-trip them, and the button BackColor is the only place a picked colour lives
            // until then.
            Color1Button.BackColor = Color.FromArgb(regConfig.ColorColumnOne);
            Color2Button.BackColor = Color.FromArgb(regConfig.ColorColumnTwo);
            Color3Button.BackColor = Color.FromArgb(regConfig.ColorColumnThree);
            Color4Button.BackColor = Color.FromArgb(regConfig.ColorColumnFour);
            leaderPathText.Text = regConfig.LeaderFilesPath;

            // Mirrors EnableRemoteCheck_Click and EnableTextCheck_Click, because setting Checked
            // in code does not raise Click; without this the dependent controls would keep their
            // designer state.
            if (EnableRemoteCheck.Checked)
            {
                RemotePathText.Enabled = true;
                TestRemoteButton.Enabled = true;
                FindRemoteButton.Enabled = true;
            }
            else
            {
                RemotePathText.Enabled = false;
                TestRemoteButton.Enabled = false;
                FindRemoteButton.Enabled = false;
            }

            if (EnableTextCheck.Checked)
            {
                FilePathText.Enabled = true;
                TestFolderButton.Enabled = true;
                FindFolderButton.Enabled = true;
            }
            else
            {
                FilePathText.Enabled = false;
                TestFolderButton.Enabled = false;
                FindFolderButton.Enabled = false;
            }


            // SetupColors reads regConfig.NumberOfScoreSheets rather than the combo, so it shows
            // the buttons for the stored count.
            SetupColors();
            LoadTournamentCombo();
            LoadLeaguesCombo();
        }

        private void SetupForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool changed = false;
            int scoreSize;
            // These checks run on every close, including Cancel and the close box, so an invalid
            // size such as "abc" or "15" keeps the form open whichever way it is closed.
            bool parsed = int.TryParse( textSize.Text, out scoreSize);

            if (!parsed)
            {
                MessageBox.Show("Score Panel Size is not numeric");
                e.Cancel = true;
                return;
            }
            // The range is inclusive: 20 and 80 pass, while 19 and 81 do not.
            if (!(scoreSize >= 20 && scoreSize <= 80))
            {
                MessageBox.Show("Score Panel Size must be between 20 and 80");
                e.Cancel = true;
                return;
            }
            else
                regConfig.ScoreSize = scoreSize;

            // This is an ordinal, case-sensitive string compare, so the same file typed with
            // different case or as a relative path is not caught.
            if (LocalPathText.Text == RemotePathText.Text && EnableRemoteCheck.Checked == true)
            {
                MessageBox.Show("Local database and Remote Host Database cannot be the same");
                EnableRemoteCheck.Checked = false;
                regConfig.UsingHostDB = Convert.ToInt16(EnableRemoteCheck.Checked);
                e.Cancel = true;
            }

            // The check above unchecks the box when it fires, so at most one of these two messages
            // shows per close attempt.
            if (HSMasterCheck.Checked == true && EnableRemoteCheck.Checked == true)
            {
                MessageBox.Show("Remote Host Database cannot be checked when HSMaster is Local");
                EnableRemoteCheck.Checked = false;
                regConfig.UsingHostDB = Convert.ToInt16(EnableRemoteCheck.Checked);
                e.Cancel = true;
            }

            // On Cancel no field below is copied, but regConfig.ScoreSize and a cleared UsingHostDB
            // were already written above, and ScoreSheetsCombo_SelectedValueChanged may have
            // written NumberOfScoreSheets. Nor are they copied while one of the remote-host checks
            // keeps the form open. Either way the DataAccess statics, which the path fields move
            // while the form is open, go back to the saved paths.
            if (DialogResult != System.Windows.Forms.DialogResult.Cancel && !e.Cancel)
            {
                short sheets;
                // A failed parse keeps the form open before any field below is copied.
                if (!Int16.TryParse(ScoreSheetsCombo.Text, out sheets))
                {
                    MessageBox.Show("Scoresheets is not numeric");
                    e.Cancel = true;
                    return;
                }

                // Check each registry value for a change
                if (regConfig.LocalDBName != LocalPathText.Text)
                {
                    regConfig.LocalDBName = LocalPathText.Text;
                    changed = true;
                }
                if (regConfig.HostDBName != RemotePathText.Text)
                {
                    regConfig.HostDBName = RemotePathText.Text;
                    changed = true;
                }
                // A null selection, as after a failed or empty tournament load, always counts as a
                // change, even when the stored tournament was already empty.
                if (tournamentCombo.SelectedValue == null)
                {
                    changed = true;
                    regConfig.CurrentTournament = "";
                }
                else if (regConfig.CurrentTournament != tournamentCombo.SelectedValue.ToString())
                {
                    regConfig.CurrentTournament = tournamentCombo.SelectedValue.ToString();
                    changed = true;
                }
                if (regConfig.UsingHostDB != Convert.ToInt16(EnableRemoteCheck.Checked))
                {
                    regConfig.UsingHostDB = Convert.ToInt16(EnableRemoteCheck.Checked);
                    changed = true;
                }
                if (regConfig.UsingFlatFiles != Convert.ToInt16(EnableTextCheck.Checked))
                {
                    regConfig.UsingFlatFiles = Convert.ToInt16(EnableTextCheck.Checked);
                    changed = true;
                }
                if (regConfig.UsingHSMasterDB != Convert.ToInt16(HSMasterCheck.Checked))
                {
                    regConfig.UsingHSMasterDB = Convert.ToInt16(HSMasterCheck.Checked);
                    changed = true;
                }
                if (regConfig.PrinterEnabled != Convert.ToInt16(EnablePrintCheck.Checked))
                {
                    regConfig.PrinterEnabled = Convert.ToInt16(EnablePrintCheck.Checked);
                    changed = true;
                }
                if (regConfig.FlashingEnabled != Convert.ToInt16(EnableFlashCheck.Checked))
                {
                    regConfig.FlashingEnabled = Convert.ToInt16(EnableFlashCheck.Checked);
                    changed = true;
                }
                // Convert.ToInt16 of a null SelectedValue gives 0, so with no mode selected the
                // stored mode becomes 0; a selected "2" is stored as 2.
                if (regConfig.ScoreboardMode != Convert.ToInt16(modeCombo.SelectedValue))
                {
                    regConfig.ScoreboardMode = Convert.ToInt16(modeCombo.SelectedValue);
                    changed = true;
                }
                // Paths are made to end in a backslash so that file names can be appended
                // directly, e.g. C:\Leaders becomes C:\Leaders\; an empty path stays empty.
                if (leaderPathText.Text.Length > 0)
                {
                    if (!leaderPathText.Text.EndsWith("\\"))
                    {
                        leaderPathText.Text += "\\";
                    }
                }
                if (FilePathText.Text.Length > 0)
                {
                    if (!FilePathText.Text.EndsWith("\\"))
                    {
                        FilePathText.Text += "\\";
                    }
                }

                // The fields from here on are copied without the change check, so editing only
                // these leaves the result as OK rather than Yes. The sheet count is the one parsed
                // above, since the combo accepts typed text.
                regConfig.NumberOfScoreSheets = sheets;
                regConfig.ScorekeeperName = ScorekeeperText.Text;
                regConfig.ColorColumnOne = Color1Button.BackColor.ToArgb();
                regConfig.ColorColumnTwo = Color2Button.BackColor.ToArgb();
                regConfig.ColorColumnThree = Color3Button.BackColor.ToArgb();
                regConfig.ColorColumnFour = Color4Button.BackColor.ToArgb();
                regConfig.LeaderFilesPath = leaderPathText.Text;
                regConfig.HostFilePath = FilePathText.Text;
                regConfig.CurrentLeague = leagueCombo.SelectedValue == null ? "" : leagueCombo.SelectedValue.ToString();

                // The DataAccess statics take the values just saved, so later data calls use the
                // confirmed settings rather than whatever the handlers set while the user was
                // browsing.
                DataAccess.dbConnectString = regConfig.LocalDBName;
                DataAccess.dbRemoteConnectString = regConfig.HostDBName;
                DataAccess.sanctionNumber = regConfig.CurrentTournament;
                DataAccess.scorekeeperName = regConfig.ScorekeeperName;
                DataAccess.flatFilePath = regConfig.HostFilePath;
                DataAccess.leagueNumber = regConfig.CurrentLeague;

                // When no compared field changed, DialogResult stays as OKButton_Click set it.
                if (changed)
                {
                    DialogResult = System.Windows.Forms.DialogResult.Yes;
                }
            }
            else
            {
                // Undoes any path set by browsing or testing while the form was open.
                DataAccess.dbConnectString = regConfig.LocalDBName;
                DataAccess.dbRemoteConnectString = regConfig.HostDBName;
            }
        }

        private void findLocalButton_Click(object sender, EventArgs e)
        {
            // The dialog's result is not checked; a cancelled OpenFileDialog leaves FileName
            // empty, which the test below treats as no choice.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Access Files (*.mdb; *.accdb)|*.mdb; *.accdb";
            openFileDialog.ShowDialog();
            if (openFileDialog.FileName.Trim() != "")
            {
                LocalPathText.Text = openFileDialog.FileName;
                // Set before the reloads so that both combos query the newly chosen database; the
                // TextChanged handler sets the same value.
                DataAccess.dbConnectString = openFileDialog.FileName;
                LoadTournamentCombo();
                LoadLeaguesCombo();
            }
        }

        private void FindRemoteButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Access Files (*.mdb; *.accdb)|*.mdb; *.accdb";
            openFileDialog.ShowDialog();
            if (openFileDialog.FileName.Trim() != "")
            {
                RemotePathText.Text = openFileDialog.FileName;
                // Moves only the static used by TestRemoteConnection; RemotePathText reaches
                // regConfig only on a confirmed close.
                DataAccess.dbRemoteConnectString = openFileDialog.FileName;
            }
        }

        private void TestRemoteButton_Click(object sender, EventArgs e)
        {
            // Tests whatever is typed, not only a browsed file. Any exception counts as failure
            // and turns remote use off, and the dependent controls are disabled by hand, as in
            // Load.
            DataAccess.dbRemoteConnectString = RemotePathText.Text;
            try
            {
                dataDA.TestRemoteConnection();
                MessageBox.Show("Connection established");
            }
            catch
            {
                MessageBox.Show("Cannot connect to remote database");
                EnableRemoteCheck.Checked = false;
                RemotePathText.Enabled = false;
                TestRemoteButton.Enabled = false;
                FindRemoteButton.Enabled = false;
            }
        }

        private void LoadTournamentCombo()
        {
            // Cleared before the query so that a failed or empty load leaves no stale tournaments
            // bound.
            tournamentsAL = null;
            tournamentCombo.DataSource = null;

            try
            {
                tournamentsAL = dataDA.LoadTournaments();

                if (tournamentsAL.Count > 0)
                {
                    tournamentCombo.Text = "";
                    tournamentCombo.DataSource = tournamentsAL;
                    tournamentCombo.DisplayMember = "Display";
                    tournamentCombo.ValueMember = "ID";
                    // Unless an item has an empty ID, this clears the selection, so nothing stays
                    // selected when the loop finds no match.
                    tournamentCombo.SelectedValue = "";
                    foreach (ControlLoader cl in tournamentsAL)
                    {
                        if (cl.ID == regConfig.CurrentTournament)
                        {
                            tournamentCombo.SelectedValue = regConfig.CurrentTournament;
                        }
                    }
                }
            }
            catch (SystemException ex)
            {
                tournamentCombo.Text = "";
                MessageBox.Show(ex.Message + "  Cannot connect to Local HSMaster Database."); return;
            }
        }

        private void LoadLeaguesCombo()
        {
            leaguesAL = null;
            leagueCombo.DataSource = null;

            try
            {
                leaguesAL = dataDA.LoadLeagues();

                if (leaguesAL.Count > 0)
                {
                    leagueCombo.Text = "";
                    leagueCombo.DataSource = leaguesAL;
                    leagueCombo.DisplayMember = "Display";
                    leagueCombo.ValueMember = "ID";
                    leagueCombo.SelectedValue = "";
                    leagueCombo.SelectedValue = "<none>";
                    foreach (ControlLoader cl in leaguesAL)
                    {
                        if (cl.ID == regConfig.CurrentLeague)
                        {
                            leagueCombo.SelectedValue = regConfig.CurrentLeague;
                        }
                    }
                }
            }
            catch (SystemException ex)
            {
                leagueCombo.Text = "";
                MessageBox.Show(ex.Message + "  Cannot connect to Local HSMaster Database."); return;
            }
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, so SetupForm_FormClosing runs next
            // and can still cancel the close or turn OK into Yes.
            DialogResult = DialogResult.OK;
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            // Closing still runs the size and remote-host checks before it reaches the Cancel
            // branch.
            DialogResult = DialogResult.Cancel;
        }

        private void LocalPathText_TextChanged(object sender, EventArgs e)
        {
            // The box is read-only, so this runs only when Load or findLocalButton_Click assigns
            // the text, and it keeps dbConnectString in step with the box.
            DataAccess.dbConnectString = LocalPathText.Text;
        }

        private void ScoreSheetsCombo_SelectedValueChanged(object sender, EventArgs e)
        {
            // Written straight into regConfig before any OK, because SetupColors reads the count
            // from there.
            regConfig.NumberOfScoreSheets = Convert.ToInt16(ScoreSheetsCombo.Text);
            SetupColors();
        }

        private void Color1Button_Click(object sender, EventArgs e)
        {
            // Any result other than Cancel copies the colour, and closing saves the button's
            // BackColor.
            ColorDialog cDialog = new ColorDialog();
            if (cDialog.ShowDialog() != DialogResult.Cancel)
            {
                Color1Button.BackColor = cDialog.Color;
            }
        }

        private void Color2Button_Click(object sender, EventArgs e)
        {
            ColorDialog cDialog = new ColorDialog();
            if (cDialog.ShowDialog() != DialogResult.Cancel)
            {
                Color2Button.BackColor = cDialog.Color;
            }
        }

        private void Color3Button_Click(object sender, EventArgs e)
        {
            ColorDialog cDialog = new ColorDialog();
            if (cDialog.ShowDialog() != DialogResult.Cancel)
            {
                Color3Button.BackColor = cDialog.Color;
            }
        }

        private void Color4Button_Click(object sender, EventArgs e)
        {
            ColorDialog cDialog = new ColorDialog();
            if (cDialog.ShowDialog() != DialogResult.Cancel)
            {
                Color4Button.BackColor = cDialog.Color;
            }
        }

        private void SetupColors()
        {
            // Hides all four buttons, then shows the first N; e.g. 3 shows buttons 1 to 3, and a
            // count outside 1 to 4 leaves all of them hidden.
            Color1Button.Visible = false;
            Color2Button.Visible = false;
            Color3Button.Visible = false;
            Color4Button.Visible = false;
            if (regConfig.NumberOfScoreSheets == 1)
            {
                Color1Button.Visible = true;
                return;
            }
            if (regConfig.NumberOfScoreSheets == 2)
            {
                Color1Button.Visible = true;
                Color2Button.Visible = true;
                return;
            }
            if (regConfig.NumberOfScoreSheets == 3)
            {
                Color1Button.Visible = true;
                Color2Button.Visible = true;
                Color3Button.Visible = true;
                return;
            }
            if (regConfig.NumberOfScoreSheets == 4)
            {
                Color1Button.Visible = true;
                Color2Button.Visible = true;
                Color3Button.Visible = true;
                Color4Button.Visible = true;
            }
        }

        private void findLeaderPathButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            // The dialog opens at the current path, and its result is not checked, so any
            // non-blank SelectedPath is copied; the trailing backslash is added on closing.
            folderBrowserDialog.SelectedPath = leaderPathText.Text;
            folderBrowserDialog.ShowDialog();
            if (folderBrowserDialog.SelectedPath.Trim() != "")
            {
                leaderPathText.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void EnableRemoteCheck_Click(object sender, EventArgs e)
        {
            // Runs on user clicks only, so the test handler that unchecks the box in code disables
            // these controls itself.
            if (EnableRemoteCheck.Checked)
            {
                RemotePathText.Enabled = true;
                TestRemoteButton.Enabled = true;
                FindRemoteButton.Enabled = true;
            }
            else
            {
                RemotePathText.Enabled = false;
                TestRemoteButton.Enabled = false;
                FindRemoteButton.Enabled = false;
            }
        }

        private void EnableTextCheck_Click(object sender, EventArgs e)
        {
            // Same pattern for the text-file controls, which TestFolderButton_Click also switches
            // off by hand.
            if (EnableTextCheck.Checked)
            {
                FilePathText.Enabled = true;
                TestFolderButton.Enabled = true;
                FindFolderButton.Enabled = true;
            }
            else
            {
                FilePathText.Enabled = false;
                TestFolderButton.Enabled = false;
                FindFolderButton.Enabled = false;
            }
        }

        private void FindFolderButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.SelectedPath = FilePathText.Text;
            folderBrowserDialog.ShowDialog();
            if (folderBrowserDialog.SelectedPath.Trim() != "")
            {
                FilePathText.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void TestFolderButton_Click(object sender, EventArgs e)
        {
            TextWriter w = null;
            // Writes an empty test.txt to the process's current directory, then copies it with
            // overwrite into the target folder as the write probe. The added backslash stays in
            // the path box whether or not the copy succeeds.
            w = new StreamWriter("test.txt");
            w.Close();
            if (!FilePathText.Text.EndsWith("\\"))
            {
                FilePathText.Text += "\\";
            }
            try
            {
                File.Copy("test.txt", FilePathText.Text + "test.txt", true);
                MessageBox.Show("Folder is located and writable.");
            }
            catch
            {
                // Any copy failure turns text-file output off and disables its controls.
                MessageBox.Show("Cannot write to remote folder. Check network or file permissions");
                EnableTextCheck.Checked = false;
                FilePathText.Enabled = false;
                TestFolderButton.Enabled = false;
                FindFolderButton.Enabled = false;
            }
        }

        /// <summary>
        /// Wired to groupBox1.Enter in InitializeComponent; entering the group runs no code.
        /// </summary>
        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }
    }
}
