using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using Xunit;

namespace HSScoreKeeper.Tests
{
	/// <summary>
	/// The score sheets of the main window, driven as a scorekeeper would, on a station whose
	/// local database was filled from the sample tournament.
	/// </summary>
	public class ScoreSheetTests : IDisposable
	{
		string host;
		string local;
		MainForm main;

		public void Dispose()
		{
			Ui.CloseAll();
		}

		List<string> Start(params object[] settings)
		{
			local = Db.Station(out host);
			Settings.Reset(new object[] { "LocalDBName", local, "HostDBName", host, "CurrentTournament", Db.Sanction,
				"ScorekeeperName", "Sam", "ScoreboardMode", 1, "NumberOfScoreSheets", 2 }.Concat(settings).ToArray());
			main = new MainForm();
			return Ui.Answering(() => main.Show());
		}

		Control Sheet(int n)
		{
			return Ui.Find<Control>(main, "sheet" + n);
		}

		List<string> Load(int n, string classID, string court, string game)
		{
			Ui.Find<ComboBox>(Sheet(n), "classCombo").SelectedValue = classID;
			Ui.Find<ComboBox>(Sheet(n), "courtCombo").SelectedValue = court;
			Ui.Find<ComboBox>(Sheet(n), "gameCombo").SelectedValue = game;
			return Ui.Answering(() => Press(n, "loadButton"));
		}

		void Press(int n, string button)
		{
			Ui.Find<Button>(Sheet(n), button).PerformClick();
		}

		string Grid(int n, string column)
		{
			DataGridView grid = Ui.Find<DataGridView>(Sheet(n), "scoresGrid");
			return string.Join(",", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value.ToString()));
		}

		string Board(string box)
		{
			return Ui.Find<TextBox>(Ui.Open<ScoreboardForm>(), box).Text;
		}

		[Fact]
		public void ScoringAGameShowsOnTheSheetAndTheScoreboard()
		{
			Start();
			Load(2, "A", "1", "1");
			Press(2, "p1RingerThree");
			Press(2, "p2OnePoint");
			Press(2, "p1NoScore");

			Assert.Equal("1113,1221,1310", Db.Value(local, "SELECT group_concat(GameID || Frame || PlayerNumber || CalledScore) FROM ScoreSheet"));
			Assert.Equal("3,3,3", Grid(2, "p1Score"));
			Assert.Equal("0,1,1", Grid(2, "p2Score"));
			Assert.Equal(new[] { "Brooks", "3", "Hale <", "1", "1.  6   1  0" },
				new[] { Board("p1s2Name"), Board("p1s2Score"), Board("p2s2Name"), Board("p2s2Score"), Board("s2Shoes") });
			Assert.Equal("", Board("p1s1Name"));
		}

		[Fact]
		public void AnUnknownCourtAndGameLoadsNothing()
		{
			Start();
			Db.Run(local, "INSERT INTO TournamentSinglesRR (SanctionID, ClassID, Game, Court, Shoes, PlayerOneID, PlayerTwoID) VALUES ('T26014', 'A', 4, '3', 40, '100001', '100002')");
			Ui.Find<ComboBox>(Sheet(1), "classCombo").SelectedValue = "B";

			List<string> messages = Load(1, "A", "3", "1");
			Press(1, "p1OnePoint");

			Assert.Equal(new[] { "No game exists for that Class, Court and Game Number" }, messages);
			Assert.Equal(0, Ui.Find<DataGridView>(Sheet(1), "scoresGrid").Rows.Count);
			Assert.Equal(0L, Db.Value(local, "SELECT COUNT(*) FROM ScoreSheet"));
		}

		[Fact]
		public void CorrectionsUndoDeleteAndRewriteTheSelectedFrame()
		{
			Start();
			Load(1, "A", "2", "1");
			foreach (string call in new[] { "p1OnePoint", "p1TwoPoints", "p2RingerThree", "p2RingerFour" })
			{
				Press(1, call);
			}
			DataGridView grid = Ui.Find<DataGridView>(Sheet(1), "scoresGrid");

			Press(1, "undoButton");
			grid.CurrentCell = grid.Rows[0].Cells[0];
			Press(1, "deleteButton");
			grid.CurrentCell = grid.Rows[1].Cells[0];
			Ui.Find<CheckBox>(Sheet(1), "correctCheck").Checked = true;
			Press(1, "p1TwoRingers");

			Assert.Equal("2,6", Grid(1, "p1Points"));
			Assert.Equal("0,0", Grid(1, "p2Points"));
			Assert.Equal("2,4", Grid(1, "Shoes"));
			Assert.Equal("2112,2215", Db.Value(local, "SELECT group_concat(GameID || Frame || PlayerNumber || CalledScore) FROM ScoreSheet"));
		}

		[Fact]
		public void GameOverPostsTheGameLocally()
		{
			Start("FlashingEnabled", 1);
			Load(1, "A", "1", "1");
			Press(1, "p1TwoRingers");
			Press(1, "p2OnePoint");
			Press(1, "gameOverButton");

			Assert.Equal("-1,4,6,2,1,0,Sam", Db.Value(local, "SELECT Approved || ',' || Shoes || ',' || PlayerOnePoints || ',' || PlayerOneRingers"
				+ " || ',' || PlayerTwoPoints || ',' || PlayerTwoRingers || ',' || ScorekeeperName FROM TournamentSinglesRR WHERE GameID = 1"));
			Assert.Equal(0L, Db.Value(host, "SELECT COUNT(*) FROM ScoreSheet"));
			Assert.True(Ui.Wait(() => Ui.Find<TextBox>(Ui.Open<ScoreboardForm>(), "p1s1Score").ForeColor == System.Drawing.Color.Black));
		}

		[Fact]
		public void GameOverPostsToTheHostAndWritesTheScoreFile()
		{
			string folder = Db.NewFolder();
			Start("UsingHostDB", 1, "UsingFlatFiles", 1, "HostFilePath", folder + "/");
			Load(1, "B", "1", "2");
			Press(1, "p2RingerFour");
			Press(1, "gameOverButton");

			Assert.Equal("-1,2,0,16,1", Db.Value(host, "SELECT Approved || ',' || Shoes || ',' || PlayerOnePoints || ',' || PlayerTwoPoints || ',' || PlayerTwoRingers FROM TournamentSinglesRR WHERE GameID = 9"));
			Assert.Equal("9124", Db.Value(host, "SELECT group_concat(GameID || Frame || PlayerNumber || CalledScore) FROM ScoreSheet"));
			Assert.Equal(false, Db.Value(local, "SELECT Approved FROM TournamentSinglesRR WHERE GameID = 9"));
			Assert.StartsWith("S,9,2,100005,0,0,100007,16,1,Sam,<none>", File.ReadAllText(Path.Combine(folder, "9-U.txt")));
		}

		[Fact]
		public void ThePrintButtonIsThereOnlyWhenPrintingIsEnabled()
		{
			Start("PrinterEnabled", 0);
			Assert.False(Ui.Find<Button>(Sheet(1), "printButton").Visible);
			Ui.CloseAll();

			string folder = Db.NewFolder();
			Start("PrinterEnabled", 1, "LeaderFilesPath", folder);
			Load(1, "A", "1", "1");
			Press(1, "p1RingerThree");
			Assert.True(Ui.Find<Button>(Sheet(1), "printButton").Visible);
			Ui.Answering(() => Press(1, "printButton"));

			Assert.Equal(1, new PdfReader(Path.Combine(folder, "Scoresheet.pdf")).NumberOfPages);
		}

		[Fact]
		public void ClosingSetupStartsTheMainWindowAgain()
		{
			Start();
			Ui.Answering(() => main.MainMenuStrip.Items["setupMenuItem"].PerformClick(), setup =>
			{
				Ui.Find<ComboBox>(setup, "ScoreSheetsCombo").SelectedItem = "3";
				Ui.Find<ComboBox>(setup, "modeCombo").SelectedValue = "3";
				Ui.Find<Button>(setup, "OKButton").PerformClick();
			});

			Assert.NotNull(Ui.Find<Control>(main, "sheet3"));
			Assert.True(Ui.Open<ScoreboardForm2>().Visible);
			Assert.Empty(Application.OpenForms.OfType<ScoreboardForm>());
		}

		[Fact]
		public void AddGameListsTheEntrantsOfTheFirstClass()
		{
			Start();
			int players = 0;
			Ui.Answering(() => main.MainMenuStrip.Items["addGameMenuItem"].PerformClick(), addGame =>
			{
				players = Ui.Find<ComboBox>(addGame, "comboBoxPlayerOne").Items.Count;
				addGame.DialogResult = DialogResult.Cancel;
			});

			// Class A's four entrants and the pacer.
			Assert.Equal(5, players);
		}

		[Fact]
		public void AGameAddedOnANewCourtIsListedOnTheOtherSheets()
		{
			Start();
			Load(1, "A", "1", "1");
			Ui.Answering(() => main.MainMenuStrip.Items["addGameMenuItem"].PerformClick(), addGame =>
			{
				Ui.Find<TextBox>(addGame, "textBoxCourt").Text = "9";
				Ui.Find<TextBox>(addGame, "textBoxGame").Text = "1";
				Ui.Find<ComboBox>(addGame, "comboBoxPlayerTwo").SelectedIndex = 1;
				Ui.Find<Button>(addGame, "buttonOK").PerformClick();
			});

			Assert.Contains("9", Ui.Find<ComboBox>(Sheet(2), "courtCombo").Items.Cast<ControlLoader>().Select(c => c.ID));
			Assert.StartsWith("Alan Brooks", Ui.Find<Label>(Sheet(1), "p1NameLabel").Text);
		}

		/// <summary>
		/// Presses a dialog's button once the handler has returned, so that the message box it
		/// shows is answered too. A dialog whose button throws is closed, so the test goes on.
		/// </summary>
		static void Press(Form dialog, string button)
		{
			dialog.BeginInvoke((Action)(() =>
			{
				try
				{
					Ui.Find<Button>(dialog, button).PerformClick();
				}
				catch
				{
					dialog.Dispose();
				}
			}));
		}

		[Fact]
		public void AddGameAndDownloadAskAgainWhenNoPlayerOrClassIsPicked()
		{
			Start();
			int shown = 0;
			List<string> messages = Ui.Answering(() => main.MainMenuStrip.Items["addGameMenuItem"].PerformClick(), addGame =>
			{
				if (shown++ > 0)
				{
					addGame.DialogResult = DialogResult.Cancel;
					return;
				}
				Ui.Find<TextBox>(addGame, "textBoxCourt").Text = "9";
				Ui.Find<TextBox>(addGame, "textBoxGame").Text = "1";
				Ui.Find<ComboBox>(addGame, "comboBoxPlayerOne").SelectedIndex = -1;
				Press(addGame, "buttonOK");
			});
			shown = 0;
			messages.AddRange(Ui.Answering(() => main.MainMenuStrip.Items["downloadMenuItem"].PerformClick(), download =>
			{
				if (shown++ > 0)
				{
					download.DialogResult = DialogResult.Cancel;
					return;
				}
				// A typed class that matches none leaves no class picked.
				Ui.Find<ComboBox>(download, "comboBoxClass").SelectedIndex = -1;
				Press(download, "buttonYes");
			}));

			Assert.Equal(new[] { "Invalid Player", "Invalid Class" }, messages);
			Assert.Equal(0L, Db.Value(local, "SELECT COUNT(*) FROM TournamentSinglesRR WHERE Court = '9'"));
		}

		[Fact]
		public void SetupAsksForANumericSheetCountAndItsCancelKeepsTheSavedDatabase()
		{
			Start();
			int shown = 0;
			List<string> messages = Ui.Answering(() => main.MainMenuStrip.Items["setupMenuItem"].PerformClick(), setup =>
			{
				if (shown++ == 0)
				{
					Ui.Find<ComboBox>(setup, "ScoreSheetsCombo").Text = "two";
					Press(setup, "OKButton");
				}
				else
				{
					Ui.Find<TextBox>(setup, "LocalPathText").Text = "/elsewhere/Local.mdb";
					Ui.Find<Button>(setup, "CancelButton").PerformClick();
				}
			});

			Assert.Equal(new[] { "Scoresheets is not numeric" }, messages);
			Assert.Equal(2, shown);
			Assert.Equal(local, DataAccess.dbConnectString);
			Assert.Equal(2, new RegConfig().NumberOfScoreSheets);
		}

		[Fact]
		public void LoadStationsClosesWithOKAndKeepsTheStations()
		{
			Start("Station1", "/stations/one.mdb");
			int shown = 0;
			Ui.Answering(() => main.MainMenuStrip.Items["stationsMenuItem"].PerformClick(), stations =>
			{
				// A window still open after OK is cancelled, and counted.
				if (shown++ == 0)
				{
					Ui.Find<Button>(stations, "buttonSaveClose").PerformClick();
				}
				else
				{
					stations.DialogResult = DialogResult.Cancel;
				}
			});

			Assert.Equal(1, shown);
			Assert.Equal("/stations/one.mdb", Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Dalretor\HSScorekeeper").GetValue("Station1"));
		}

		[Fact]
		public void ABoardFacingAwayShowsSheetOneInTheLastColumn()
		{
			Start("ScoreboardMode", 2);
			Load(1, "A", "1", "1");

			Assert.Equal("Brooks", Board("p1s2Name"));
			Assert.Equal("", Board("p1s1Name"));
		}
	}
}
