using System;
using System.Windows.Forms;

namespace HSScoreKeeper
{
	/// <summary>
	/// The station's main window: the score sheets side by side under a menu that opens the other
	/// windows. It keeps the scoreboard window that RegConfig.ScoreboardMode picks.
	/// </summary>
	public class MainForm : Form
	{
		private MenuStrip mainMenu;
		private ToolStripMenuItem setupMenuItem;
		private ToolStripMenuItem addGameMenuItem;
		private ToolStripMenuItem downloadMenuItem;
		private ToolStripMenuItem stationsMenuItem;
		private ToolStripMenuItem toolsMenuItem;
		private ToolStripMenuItem scoreboardMenuItem;
		private TableLayoutPanel sheetsPanel;

		private RegConfig regConfig = new RegConfig();
		private DataAccess dataDA = new DataAccess();
		private IScoreboard scoreboard = null;

		public MainForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.mainMenu = new MenuStrip();
			this.setupMenuItem = new ToolStripMenuItem();
			this.addGameMenuItem = new ToolStripMenuItem();
			this.downloadMenuItem = new ToolStripMenuItem();
			this.stationsMenuItem = new ToolStripMenuItem();
			this.toolsMenuItem = new ToolStripMenuItem();
			this.scoreboardMenuItem = new ToolStripMenuItem();
			this.sheetsPanel = new TableLayoutPanel();
			this.mainMenu.SuspendLayout();
			this.SuspendLayout();
			//
			// mainMenu
			//
			this.mainMenu.Items.AddRange(new ToolStripItem[] {
				this.setupMenuItem, this.addGameMenuItem, this.downloadMenuItem,
				this.stationsMenuItem, this.toolsMenuItem, this.scoreboardMenuItem});
			this.mainMenu.Name = "mainMenu";
			this.setupMenuItem.Name = "setupMenuItem";
			this.setupMenuItem.Text = "Setup";
			this.setupMenuItem.Click += new EventHandler(this.setupMenuItem_Click);
			this.addGameMenuItem.Name = "addGameMenuItem";
			this.addGameMenuItem.Text = "Add Game";
			this.addGameMenuItem.Click += new EventHandler(this.addGameMenuItem_Click);
			this.downloadMenuItem.Name = "downloadMenuItem";
			this.downloadMenuItem.Text = "Download From Host";
			this.downloadMenuItem.Click += new EventHandler(this.downloadMenuItem_Click);
			this.stationsMenuItem.Name = "stationsMenuItem";
			this.stationsMenuItem.Text = "Load Stations";
			this.stationsMenuItem.Click += new EventHandler(this.stationsMenuItem_Click);
			this.toolsMenuItem.Name = "toolsMenuItem";
			this.toolsMenuItem.Text = "Tools";
			this.toolsMenuItem.Click += new EventHandler(this.toolsMenuItem_Click);
			this.scoreboardMenuItem.Name = "scoreboardMenuItem";
			this.scoreboardMenuItem.Text = "Scoreboard";
			this.scoreboardMenuItem.Click += new EventHandler(this.scoreboardMenuItem_Click);
			//
			// sheetsPanel
			//
			this.sheetsPanel.Dock = DockStyle.Fill;
			this.sheetsPanel.Name = "sheetsPanel";
			this.sheetsPanel.RowCount = 1;
			this.sheetsPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			//
			// MainForm
			//
			this.ClientSize = new System.Drawing.Size(1000, 650);
			this.Controls.Add(this.sheetsPanel);
			this.Controls.Add(this.mainMenu);
			this.MainMenuStrip = this.mainMenu;
			this.Name = "MainForm";
			this.Text = "Horseshoe Scorekeeper";
			this.Shown += new EventHandler(this.MainForm_Shown);
			this.mainMenu.ResumeLayout(false);
			this.mainMenu.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void MainForm_Shown(object sender, EventArgs e)
		{
			StartUp();
		}

		/// <summary>
		/// Runs at start and again after Setup closes with Yes or OK. The settings go into the
		/// DataAccess statics as SetupForm_FormClosing pushes them, the scoreboard window is made
		/// anew for the mode, and the local database is brought up to date. A database that cannot
		/// be opened is reported and Setup is opened; otherwise the score sheets are made anew.
		/// </summary>
		private void StartUp()
		{
			DataAccess.dbConnectString = regConfig.LocalDBName;
			DataAccess.dbRemoteConnectString = regConfig.HostDBName;
			DataAccess.sanctionNumber = regConfig.CurrentTournament;
			DataAccess.scorekeeperName = regConfig.ScorekeeperName;
			DataAccess.flatFilePath = regConfig.HostFilePath;
			DataAccess.leagueNumber = regConfig.CurrentLeague;

			if (scoreboard != null)
			{
				scoreboard.Dispose();
			}
			// The modes of DataAccess.LoadScoreboardModes. Mode 2 is the mode 1 board facing away
			// from the laptop.
			if (regConfig.ScoreboardMode == 3)
			{
				scoreboard = new ScoreboardForm2();
			}
			else if (regConfig.ScoreboardMode == 4)
			{
				scoreboard = new ScoreboardForm3();
			}
			else
			{
				scoreboard = new ScoreboardForm();
			}
			scoreboard.Reset(regConfig);
			scoreboard.Show();

			try
			{
				dataDA.TestConnection();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Local Database Error");
				OpenSetup();
				return;
			}

			while (sheetsPanel.Controls.Count > 0)
			{
				sheetsPanel.Controls[0].Dispose();
			}
			sheetsPanel.ColumnStyles.Clear();
			sheetsPanel.ColumnCount = regConfig.NumberOfScoreSheets;
			for (int n = 1; n <= regConfig.NumberOfScoreSheets; n++)
			{
				// In mode 2 the board faces away from the laptop, so its columns are mirrored.
				int column = (regConfig.ScoreboardMode == 2) ? regConfig.NumberOfScoreSheets + 1 - n : n;
				ScoreSheetPanel sheet = new ScoreSheetPanel(regConfig, scoreboard, (byte)column);
				sheet.Dock = DockStyle.Fill;
				sheet.Name = "sheet" + n;
				sheetsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / regConfig.NumberOfScoreSheets));
				sheetsPanel.Controls.Add(sheet, n - 1, 0);
			}
		}

		private void OpenSetup()
		{
			DialogResult result;

			using (SetupForm setupForm = new SetupForm(regConfig, dataDA))
			{
				result = setupForm.ShowDialog(this);
			}
			if (result == DialogResult.Yes || result == DialogResult.OK)
			{
				StartUp();
			}
		}

		private void setupMenuItem_Click(object sender, EventArgs e)
		{
			OpenSetup();
		}

		private void addGameMenuItem_Click(object sender, EventArgs e)
		{
			using (AddGameForm addGameForm = new AddGameForm(regConfig, dataDA))
			{
				if (addGameForm.ShowDialog(this) == DialogResult.OK)
				{
					LoadClassLists();
				}
			}
		}

		private void downloadMenuItem_Click(object sender, EventArgs e)
		{
			using (SyncForm syncForm = new SyncForm(regConfig, dataDA))
			{
				if (syncForm.ShowDialog(this) == DialogResult.Yes)
				{
					LoadClassLists();
				}
			}
		}

		/// <summary>
		/// After a download or an added game every score sheet reads its lists anew.
		/// </summary>
		private void LoadClassLists()
		{
			foreach (ScoreSheetPanel sheet in sheetsPanel.Controls)
			{
				sheet.LoadClassList();
			}
		}

		private void stationsMenuItem_Click(object sender, EventArgs e)
		{
			using (Sync2Form sync2Form = new Sync2Form(regConfig, dataDA))
			{
				sync2Form.ShowDialog(this);
			}
		}

		private void toolsMenuItem_Click(object sender, EventArgs e)
		{
			using (PrintForm printForm = new PrintForm(regConfig, dataDA))
			{
				printForm.ShowDialog(this);
			}
		}

		/// <summary>
		/// Closing the scoreboard only hides it, so this shows the same window again.
		/// </summary>
		private void scoreboardMenuItem_Click(object sender, EventArgs e)
		{
			scoreboard.Show();
		}
	}
}
