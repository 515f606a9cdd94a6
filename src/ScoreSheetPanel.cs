using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace HSScoreKeeper
{
	/// <summary>
	/// One score sheet of the main window: picks a game, records and corrects its innings, posts
	/// it, and shows it on the scoreboard. Each sheet has its own DataAccess, which keeps the
	/// current game and frame counter.
	/// </summary>
	public class ScoreSheetPanel : UserControl
	{
		/// <summary>
		/// Button text for each DataAccess.CalledScore value, in the enum's order.
		/// </summary>
		private static readonly string[] callNames = { "No Score", "1", "2", "Ringer 3", "Ringer 4",
			"2 Ringers", "2 Dead", "2 Dead +1", "2 Dead +3", "4 Dead" };

		private TableLayoutPanel sheetLayout;
		private FlowLayoutPanel pickPanel;
		private ComboBox classCombo;
		private ComboBox courtCombo;
		private ComboBox gameCombo;
		private Button loadButton;
		private FlowLayoutPanel namesPanel;
		private Label p1NameLabel;
		private Label p2NameLabel;
		private DataGridView scoresGrid;
		private FlowLayoutPanel p1CallsPanel;
		private FlowLayoutPanel p2CallsPanel;
		private FlowLayoutPanel correctPanel;
		private CheckBox correctCheck;
		private Button undoButton;
		private Button deleteButton;
		private Button gameOverButton;
		private Button printButton;

		private RegConfig regConfig = null;
		private IScoreboard scoreboard = null;
		private DataAccess dataDA = new DataAccess();
		/// <summary>
		/// Column of the scoreboard that shows this sheet.
		/// </summary>
		private byte boardColumn = 0;
		private TournamentClasses currentClass = null;
		private string court = null;
		private int game = 0;
		private int gameID = 0;
		private Players players = null;
		private DataSet scoreSheetDS = null;
		private bool gameOver = false;

		public ScoreSheetPanel(RegConfig RegConfig, IScoreboard Scoreboard, byte BoardColumn)
		{
			regConfig = RegConfig;
			scoreboard = Scoreboard;
			boardColumn = BoardColumn;
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.sheetLayout = new TableLayoutPanel();
			this.pickPanel = new FlowLayoutPanel();
			this.classCombo = new ComboBox();
			this.courtCombo = new ComboBox();
			this.gameCombo = new ComboBox();
			this.loadButton = new Button();
			this.namesPanel = new FlowLayoutPanel();
			this.p1NameLabel = new Label();
			this.p2NameLabel = new Label();
			this.scoresGrid = new DataGridView();
			this.p1CallsPanel = new FlowLayoutPanel();
			this.p2CallsPanel = new FlowLayoutPanel();
			this.correctPanel = new FlowLayoutPanel();
			this.correctCheck = new CheckBox();
			this.undoButton = new Button();
			this.deleteButton = new Button();
			this.gameOverButton = new Button();
			this.printButton = new Button();
			((System.ComponentModel.ISupportInitialize)(this.scoresGrid)).BeginInit();
			this.SuspendLayout();
			//
			// pickPanel: class, court and game
			//
			this.classCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			this.classCombo.Name = "classCombo";
			this.classCombo.Width = 120;
			this.classCombo.SelectedIndexChanged += new EventHandler(this.classCombo_SelectedIndexChanged);
			this.courtCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			this.courtCombo.Name = "courtCombo";
			this.courtCombo.Width = 45;
			this.gameCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			this.gameCombo.Name = "gameCombo";
			this.gameCombo.Width = 45;
			this.loadButton.Name = "loadButton";
			this.loadButton.Text = "Load";
			this.loadButton.Click += new EventHandler(this.loadButton_Click);
			this.pickPanel.AutoSize = true;
			this.pickPanel.Dock = DockStyle.Fill;
			this.pickPanel.Controls.AddRange(new Control[] { this.classCombo, this.courtCombo, this.gameCombo, this.loadButton });
			//
			// namesPanel
			//
			this.p1NameLabel.AutoSize = true;
			this.p1NameLabel.Name = "p1NameLabel";
			this.p2NameLabel.AutoSize = true;
			this.p2NameLabel.Name = "p2NameLabel";
			this.namesPanel.AutoSize = true;
			this.namesPanel.Dock = DockStyle.Fill;
			this.namesPanel.Controls.AddRange(new Control[] { this.p1NameLabel, this.p2NameLabel });
			//
			// scoresGrid
			//
			this.scoresGrid.AllowUserToAddRows = false;
			this.scoresGrid.AllowUserToDeleteRows = false;
			this.scoresGrid.Dock = DockStyle.Fill;
			this.scoresGrid.MultiSelect = false;
			this.scoresGrid.Name = "scoresGrid";
			this.scoresGrid.ReadOnly = true;
			this.scoresGrid.RowHeadersVisible = false;
			this.scoresGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			//
			// p1CallsPanel and p2CallsPanel: one button for each call of each player
			//
			this.p1CallsPanel.AutoSize = true;
			this.p1CallsPanel.Dock = DockStyle.Fill;
			this.p2CallsPanel.AutoSize = true;
			this.p2CallsPanel.Dock = DockStyle.Fill;
			foreach (DataAccess.CalledScore call in Enum.GetValues(typeof(DataAccess.CalledScore)))
			{
				this.p1CallsPanel.Controls.Add(CallButton(1, call));
				this.p2CallsPanel.Controls.Add(CallButton(2, call));
			}
			//
			// correctPanel
			//
			this.correctCheck.AutoSize = true;
			this.correctCheck.Name = "correctCheck";
			this.correctCheck.Text = "Rewrite selected frame";
			this.undoButton.Name = "undoButton";
			this.undoButton.Text = "Undo";
			this.undoButton.Click += new EventHandler(this.undoButton_Click);
			this.deleteButton.Name = "deleteButton";
			this.deleteButton.Text = "Delete Frame";
			this.deleteButton.Width = 85;
			this.deleteButton.Click += new EventHandler(this.deleteButton_Click);
			this.gameOverButton.Name = "gameOverButton";
			this.gameOverButton.Text = "Game Over";
			this.gameOverButton.Click += new EventHandler(this.gameOverButton_Click);
			this.printButton.Name = "printButton";
			this.printButton.Text = "Print";
			this.printButton.Visible = (regConfig.PrinterEnabled == 1);
			this.printButton.Click += new EventHandler(this.printButton_Click);
			this.correctPanel.AutoSize = true;
			this.correctPanel.Dock = DockStyle.Fill;
			this.correctPanel.Controls.AddRange(new Control[] { this.correctCheck, this.undoButton, this.deleteButton,
				this.gameOverButton, this.printButton });
			//
			// sheetLayout
			//
			this.sheetLayout.ColumnCount = 1;
			this.sheetLayout.Dock = DockStyle.Fill;
			this.sheetLayout.RowCount = 6;
			this.sheetLayout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			this.sheetLayout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			this.sheetLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.sheetLayout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			this.sheetLayout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			this.sheetLayout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			this.sheetLayout.Controls.Add(this.pickPanel, 0, 0);
			this.sheetLayout.Controls.Add(this.namesPanel, 0, 1);
			this.sheetLayout.Controls.Add(this.scoresGrid, 0, 2);
			this.sheetLayout.Controls.Add(this.p1CallsPanel, 0, 3);
			this.sheetLayout.Controls.Add(this.p2CallsPanel, 0, 4);
			this.sheetLayout.Controls.Add(this.correctPanel, 0, 5);
			//
			// ScoreSheetPanel
			//
			this.BorderStyle = BorderStyle.FixedSingle;
			this.Controls.Add(this.sheetLayout);
			this.Name = "ScoreSheetPanel";
			this.Load += new EventHandler(this.ScoreSheetPanel_Load);
			((System.ComponentModel.ISupportInitialize)(this.scoresGrid)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Makes the button for one call of one player; its name is, for example, "p1RingerThree".
		/// </summary>
		private Button CallButton(byte playerNumber, DataAccess.CalledScore call)
		{
			Button callButton = new Button();
			callButton.Name = "p" + playerNumber + call.ToString();
			callButton.Text = callNames[(int)call];
			callButton.Width = 70;
			callButton.Click += delegate { RecordCall(playerNumber, call); };
			return callButton;
		}

		private void ScoreSheetPanel_Load(object sender, EventArgs e)
		{
			LoadClassList();
		}

		/// <summary>
		/// Reads the class list, and the first class's courts and games, from the database anew.
		/// A game already loaded stays on the sheet.
		/// </summary>
		public void LoadClassList()
		{
			classCombo.DataSource = dataDA.LoadClasses();
			classCombo.DisplayMember = "ClassName";
			classCombo.ValueMember = "ClassID";
			if (classCombo.SelectedItem != null)
			{
				classCombo_SelectedIndexChanged(classCombo, EventArgs.Empty);
			}
		}

		private void classCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			string classID = ((TournamentClasses)classCombo.SelectedItem).ClassID;

			courtCombo.DataSource = dataDA.LoadCourts(classID);
			courtCombo.DisplayMember = "Display";
			courtCombo.ValueMember = "ID";
			gameCombo.DataSource = dataDA.LoadGames(classID);
			gameCombo.DisplayMember = "Display";
			gameCombo.ValueMember = "ID";
		}

		/// <summary>
		/// LoadGameID finds the game of the picked class, court and game number; where none
		/// exists, nothing is loaded.
		/// </summary>
		private void loadButton_Click(object sender, EventArgs e)
		{
			TournamentClasses pickedClass = (TournamentClasses)classCombo.SelectedItem;
			if (pickedClass == null) return;
			string pickedCourt = Convert.ToString(courtCombo.SelectedValue);
			int pickedGame = Convert.ToInt32(gameCombo.SelectedValue);
			int pickedGameID = dataDA.LoadGameID(pickedClass.ClassID, pickedCourt, pickedGame);

			if (pickedGameID == 0)
			{
				MessageBox.Show("No game exists for that Class, Court and Game Number");
				return;
			}

			currentClass = pickedClass;
			court = pickedCourt;
			game = pickedGame;
			gameID = pickedGameID;
			gameOver = false;
			players = dataDA.LoadPlayers(gameID, currentClass);
			p1NameLabel.Text = players.P1FirstName + " " + players.P1LastName + "  vs";
			p2NameLabel.Text = players.P2FirstName + " " + players.P2LastName;
			RefreshSheet();
		}

		/// <summary>
		/// With "Rewrite selected frame" ticked the call replaces the frame selected in the grid;
		/// otherwise it is the next inning.
		/// </summary>
		private void RecordCall(byte playerNumber, DataAccess.CalledScore call)
		{
			if (players == null) return;
			if (correctCheck.Checked && scoresGrid.CurrentRow != null)
			{
				dataDA.UpdateScore(SelectedFrame(), playerNumber, call);
			}
			else
			{
				dataDA.AddScore(playerNumber, call);
			}
			RefreshSheet();
		}

		/// <summary>
		/// Each grid row is one frame of two shoes, so the frame is the row's shoe count halved.
		/// </summary>
		private int SelectedFrame()
		{
			return Convert.ToInt32(scoresGrid.CurrentRow.Cells["Shoes"].Value) / 2;
		}

		private void undoButton_Click(object sender, EventArgs e)
		{
			if (players == null) return;
			dataDA.RemoveLastScore();
			RefreshSheet();
		}

		private void deleteButton_Click(object sender, EventArgs e)
		{
			if (players == null || scoresGrid.CurrentRow == null) return;
			dataDA.DeleteFrame(SelectedFrame());
			RefreshSheet();
		}

		/// <summary>
		/// Posts the game to the host database or to the local one, and also writes the score file
		/// that the host's loader takes when text files are on.
		/// </summary>
		private void gameOverButton_Click(object sender, EventArgs e)
		{
			if (players == null) return;
			if (regConfig.UsingHostDB == 1)
			{
				dataDA.UpdateHost(players);
			}
			else
			{
				dataDA.UpdateRoundRobin(players);
			}
			if (regConfig.UsingFlatFiles == 1)
			{
				dataDA.UpdateHostFile(gameID + "-U.txt", players);
			}
			gameOver = true;
			UpdateScoreboard();
		}

		/// <summary>
		/// Writes this game's score sheet to Scoresheet.pdf in the leader board folder, in flow
		/// mode, and opens it as PrintForm does.
		/// </summary>
		private void printButton_Click(object sender, EventArgs e)
		{
			if (players == null) return;
			string pdfFile = regConfig.LeaderFilesPath + @"\Scoresheet.pdf";
			Document document = new Document(PageSize.Letter, 20, 20, 20, 20);
			PdfWriter writer = null;
			FileStream pdfStream = null;

			try
			{
				pdfStream = new FileStream(pdfFile, FileMode.Create);
				writer = PdfWriter.GetInstance(document, pdfStream);
			}
			catch
			{
				MessageBox.Show("Unable to open Scoresheet report.  Check taskbar to make sure the previous PDF Viewer is not open", "Report Error");
				return;
			}
			document.Open();
			new ScoresheetReportPDF().PrepareReport(document, DataAccess.scorekeeperName, dataDA.TournamentName(),
				currentClass.ClassID, court, game, players, scoreSheetDS, -1, writer);
			document.Close();
			// The iTextSharp.LGPLv2.Core port leaves the stream open when the writer closes.
			pdfStream.Close();

			try
			{
				Process.Start(pdfFile);
			}
			catch
			{
				MessageBox.Show("Unable to open Scoresheet report.  Check taskbar to make sure the previous PDF Viewer is not open", "Report Error");
			}
		}

		private void RefreshSheet()
		{
			scoreSheetDS = dataDA.LoadScoresheet(gameID, players);
			scoresGrid.DataSource = scoreSheetDS;
			scoresGrid.DataMember = "Scores";
			UpdateScoreboard();
		}

		/// <summary>
		/// The player who scored last pitches first in the next inning, so that name carries " <".
		/// The boards blink the final score only when flashing is enabled.
		/// </summary>
		private void UpdateScoreboard()
		{
			string p1Name = players.P1LastName;
			string p2Name = players.P2LastName;
			int lastScorer = 0;

			foreach (DataRow row in scoreSheetDS.Tables["Scores"].Rows)
			{
				if (Convert.ToInt16(row["p1Points"]) > 0)
				{
					lastScorer = 1;
				}
				else if (Convert.ToInt16(row["p2Points"]) > 0)
				{
					lastScorer = 2;
				}
			}
			if (lastScorer == 1)
			{
				p1Name += " <";
			}
			else if (lastScorer == 2)
			{
				p2Name += " <";
			}

			scoreboard.Update(boardColumn, p1Name, players.P1Score.ToString(), players.P1Ringers.ToString(),
				p2Name, players.P2Score.ToString(), players.P2Ringers.ToString(), players.Shoes.ToString(),
				court, gameOver && regConfig.FlashingEnabled == 1);
		}
	}
}
