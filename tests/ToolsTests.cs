/*
 * Tests drive PrintForm against a master database that each test instance builds in a new folder.
 * Open points the leader and host file settings at that folder before it creates and shows the
 * window. Post writes a scored game straight into the round robin table. Tick selects a grid row
 * by writing 1 into its first cell. The tests cover the HTML leader board built from a template,
 * the error shown when the template is missing, the score file loader, page counts of printed
 * scoresheets, and the statistics grid timer.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using Xunit;

namespace HSScoreKeeper.Tests
{
	/// <summary>
	/// The Tools window (PrintForm) driven through its buttons, tabs and grids, on the host's own
	/// database made from the sample tournament.
	/// </summary>
	public class ToolsTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so every test gets its own folder and master
		/// database.
		/// </summary>
		string folder = Db.NewFolder();
		string master;
		DataAccess dataDA = new DataAccess();
		PrintForm tools;

		public ToolsTests()
		{
			master = Db.Make(folder, "HSMaster.mdb", true);
			Db.Point(master, null);
			dataDA.TestConnection();
		}

		public void Dispose()
		{
			Ui.CloseAll();
		}

		void Open(params object[] settings)
		{
			// Extra pairs are appended after the folder pairs. A repeated key, as in the missing
			// folder case, is expected to win.
			Settings.Reset(new object[] { "LeaderFilesPath", folder, "HostFilePath", folder + "/" }.Concat(settings).ToArray());
			tools = new PrintForm(new RegConfig(), new DataAccess());
			tools.Show();
		}

		void Post(string classID, string court, int game)
		{
			dataDA.UpdateRoundRobin(Db.Scored(dataDA, classID, court, game, 1, 5, 2, 1));
		}

		static void Tick(DataGridView grid, int row)
		{
			// The 1 is written as a short.
			grid.Rows[row].Cells[0].Value = (short)1;
		}

		[Fact]
		public void TheLeaderBoardShowsTheTickedClassesThenTheAdvertisement()
		{
			// Each string holds a court and a game digit. courtGame[1] - '0' turns the character
			// into a number, so "23" posts court "2", game 3.
			foreach (string courtGame in new[] { "11", "21", "12", "22", "13", "23" })
			{
				Post("A", courtGame.Substring(0, 1), courtGame[1] - '0');
			}
			Post("B", "2", 1);
			// The template carries a leaderboard marker, an advertisement marker naming ad.html,
			// and a results marker inside pre.
			File.WriteAllText(Path.Combine(folder, "LeaderBoardTemplate.html"), "<html><body>\n<!--leaderboard refresh=120 duration=3 display=Y -->\n"
				+ "<!--advertisement htmlfilename=ad.html duration=3 display=Y -->\n<pre>\n<!--results-->\n</pre>\n</body></html>\n");
			File.WriteAllText(Path.Combine(folder, "ad.html"), "<html><body><h1>Ringer &amp; Stake Supply</h1></body></html>");
			Open();
			DataGridView classes = Ui.Find<DataGridView>(tools, "classesGrid");
			Tick(classes, 0);
			Tick(classes, 1);

			Ui.Answering(() => Ui.Find<Button>(tools, "buttonLeader").PerformClick());

			string board = File.ReadAllText(Path.Combine(folder, "LeaderBoard.html"));
			Assert.True(board.IndexOf("<pre>") < board.IndexOf("A  Championship   **FINAL**"));
			// Carriage returns are dropped so the check holds with either line ending.
			Assert.Contains("B  Handicap\n", board.Replace("\r", ""));
			Assert.True(board.IndexOf("B  Handicap") < board.IndexOf("</pre>"));
			// The players named on the board must appear in RankClass order. The first four must
			// fall between the class A and class B headings.
			string[] ranked = dataDA.RankClass("A").Cast<System.Data.DataRowView>().Select(r => r["PlayerName"].ToString()).ToArray();
			int[] places = ranked.Select(name => board.IndexOf(name)).ToArray();
			Assert.Equal(places.OrderBy(p => p), places);
			Assert.True(places[0] > board.IndexOf("A  Championship") && places[3] < board.IndexOf("B  Handicap"));

			TextBox page = Ui.Find<TextBox>(Ui.Open<LeaderBoardForm>(), "webBrowser");
			Assert.Contains("**FINAL**", page.Text);
			// The page text shows &amp; from ad.html as "&". Ui.Wait polls until the advertisement
			// has loaded.
			Assert.True(Ui.Wait(() => page.Text.Contains("Ringer & Stake Supply")));
		}

		[Fact]
		public void WithoutATemplateTheLeaderBoardIsNotBuilt()
		{
			Open();
			Tick(Ui.Find<DataGridView>(tools, "classesGrid"), 0);

			// The returned list is the message text shown during the click. Only the template
			// error is expected, and no file or window is produced.
			var messages = Ui.Answering(() => Ui.Find<Button>(tools, "buttonLeader").PerformClick());

			Assert.Equal(new[] { "Unable to open LeaderBoardTemplate.html.  Make sure the Path is set correctly in setup screen" }, messages);
			Assert.False(File.Exists(Path.Combine(folder, "LeaderBoard.html")));
			Assert.Empty(Application.OpenForms.OfType<LeaderBoardForm>());
		}

		[Fact]
		public void TheLoaderLoadsScoreFilesAndListsBadOnes()
		{
			string host;
			string station = Db.Station(out host);
			// Setting the static flatFilePath makes UpdateHostFile write 1-U.txt into the test
			// folder. 2-U.txt holds a summary record the loader rejects.
			DataAccess.flatFilePath = folder + "/";
			DataAccess stationDA = new DataAccess();
			stationDA.UpdateHostFile("1-U.txt", Db.Scored(stationDA, "A", "1", 1, 1, 3, 2, 1));
			File.WriteAllText(Path.Combine(folder, "2-U.txt"), "X,2\n");
			// Pointing back at the master means the loader writes into the host database.
			Db.Point(master, null);
			Open();
			Ui.Find<TabControl>(tools, "tabTools").SelectedIndex = 1;

			Ui.Find<Button>(tools, "buttonMonitor").PerformClick();
			Ui.Find<Button>(tools, "buttonMonitor").PerformClick();

			string[] listed = Ui.Find<ListView>(tools, "listView1").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
			Assert.Equal(2, listed.Length);
			Assert.Contains(listed, line => line.EndsWith("1-U.txt loaded and renamed."));
			Assert.Contains(listed, line => line.StartsWith("** ERROR Invalid Summary record: ") && line.Contains("2-U.txt"));
			// A loaded file is renamed from .txt to .csv. The rejected file stays as it was.
			Assert.True(File.Exists(Path.Combine(folder, "1-U.csv")) && !File.Exists(Path.Combine(folder, "1-U.txt")));
			Assert.True(File.Exists(Path.Combine(folder, "2-U.txt")));
			// The loaded game is marked Approved -1 with points 3 and 1, and it has two ScoreSheet
			// rows.
			Assert.Equal("-1,3,1", Db.Value(master, "SELECT Approved || ',' || PlayerOnePoints || ',' || PlayerTwoPoints FROM TournamentSinglesRR WHERE GameID = 1"));
			Assert.Equal(2L, Db.Value(master, "SELECT COUNT(*) FROM ScoreSheet WHERE GameID = 1"));

			// A score file folder that cannot be read is listed, and the window stays.
			Ui.CloseAll();
			Open("HostFilePath", folder + "/missing/");
			Ui.Find<TabControl>(tools, "tabTools").SelectedIndex = 1;
			Ui.Find<Button>(tools, "buttonMonitor").PerformClick();
			Assert.Equal(new[] { "** ERROR Opening folder: " + folder + "/missing/ **." },
				Ui.Find<ListView>(tools, "listView1").Items.Cast<ListViewItem>().Select(i => i.Text));
		}

		/// <summary>
		/// The checkBox2Up box is set from threeUp. The tests below expect three games per page
		/// when it is checked.
		/// </summary>
		int PrintedPages(bool threeUp, string from, string thru)
		{
			Ui.Find<CheckBox>(tools, "checkBox2Up").Checked = threeUp;
			Ui.Find<TextBox>(tools, "textBoxFrom").Text = from;
			Ui.Find<TextBox>(tools, "textBoxThru").Text = thru;
			Ui.Answering(() => Ui.Find<Button>(tools, "buttonPrint").PerformClick());
			return new PdfReader(File.ReadAllBytes(Path.Combine(folder, "Scoresheet.pdf"))).NumberOfPages;
		}

		[Fact]
		public void PrintingWritesOnePagePerGameOrThreeToAPage()
		{
			Post("A", "1", 1);
			// Game 4 is inserted with no scores, so the "End" range reaches at least four games.
			Db.Run(master, "INSERT INTO TournamentSinglesRR (SanctionID, ClassID, Game, Court, Shoes, PlayerOneID, PlayerTwoID) VALUES ('T26014', 'A', 4, '1', 40, '100001', '100002')");
			Open();
			Ui.Find<TabControl>(tools, "tabTools").SelectedIndex = 2;
			Ui.Find<ComboBox>(tools, "comboBoxClass").SelectedValue = "A";
			Tick(Ui.Find<DataGridView>(tools, "dataGVPlayers"), 0);

			// One game per page: games 1 to 2 give two pages.
			Assert.Equal(2, PrintedPages(false, "1", "2"));
			// A range with no game leaves the file free for the next print.
			Ui.Find<TextBox>(tools, "textBoxFrom").Text = "7";
			Ui.Answering(() => Ui.Find<Button>(tools, "buttonPrint").PerformClick());
			// Game 3 alone still prints after the empty range.
			Assert.Equal(1, PrintedPages(false, "3", "3"));
			Assert.Equal(1, PrintedPages(true, "1", "3"));
			// "End" runs to the last game. Three games per page then needs a second page.
			Assert.Equal(2, PrintedPages(true, "1", "End"));
		}

		[Fact]
		public void TheStatisticsGridKeepsTheTickedClassesWhenItRefreshes()
		{
			Open();
			DataGridView classes = Ui.Find<DataGridView>(tools, "classesGrid");
			Tick(classes, 0);
			Post("A", "1", 1);

			// timerGrid is private, so it is read by reflection. Its interval is shortened to 100
			// ms so the refresh happens within Ui.Wait.
			Timer timerGrid = (Timer)typeof(PrintForm).GetField("timerGrid", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(tools);
			timerGrid.Interval = 100;
			Assert.True(Ui.Wait(() => classes.Rows[0].Cells["Reported"].Value.ToString() == "1"));

			// After the refresh, the first class is still ticked and the second is not.
			Assert.Equal("1", classes.Rows[0].Cells["Selected"].Value.ToString());
			Assert.Equal("0", classes.Rows[1].Cells["Selected"].Value.ToString());
			CheckBox refresh = Ui.Find<CheckBox>(tools, "checkRefresh");
			// Unchecking the box stops the timer and relabels the box.
			refresh.Checked = false;
			Assert.Equal("Grid Refresh Off", refresh.Text);
			Assert.False(timerGrid.Enabled);
		}
	}
}
