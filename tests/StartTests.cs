/*
 * Tests the scoreboard windows and the scoresheet PDF writer. They check that the mode setting
 * decides which board MainForm opens, that ScoreboardForm.Update writes into the boxes of one
 * sheet only, that boards with fewer sheets than columns paint without error and give unused
 * columns no width, and that one scoresheet comes out as one page. Each test sets its settings
 * through Settings.Reset before it builds a form. Dispose closes every window afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Xunit;

namespace HSScoreKeeper.Tests
{
	public class StartTests : IDisposable
	{
		public void Dispose()
		{
			Ui.CloseAll();
		}

		[Fact]
		public void MainWindowOpensTheScoreboardOfTheMode()
		{
			string host;
			string local = Db.Station(out host);
			// Settings.Reset takes alternating key and value pairs. With mode 3, the assertion
			// below expects ScoreboardForm2 to be the board that opens.
			Settings.Reset("ScoreboardMode", 3, "LocalDBName", local, "CurrentTournament", Db.Sanction);

			MainForm main = new MainForm();
			Ui.Answering(() => main.Show());

			Assert.True(Ui.Open<ScoreboardForm2>().Visible);
		}

		[Fact]
		public void ScoreboardUpdateFillsOnlyTheSheetsBoxes()
		{
			ScoreboardForm board = new ScoreboardForm();

			// The first argument picks the sheet. Sheet 2 fills the p1s2 and p2s2 boxes. Sheet 5
			// matches none of the boxes checked here, so that call changes nothing among them.
			board.Update(2, "Brooks", "21", "12", "Hale", "40", "9", "40", "3", false);
			board.Update(5, "Dunn", "1", "1", "Lowe", "2", "2", "2", "9", false);

			Assert.Equal("Brooks", Ui.Find<TextBox>(board, "p1s2Name").Text);
			Assert.Equal("21", Ui.Find<TextBox>(board, "p1s2Score").Text);
			Assert.Equal("Hale", Ui.Find<TextBox>(board, "p2s2Name").Text);
			Assert.Equal("40", Ui.Find<TextBox>(board, "p2s2Score").Text);
			// The shoes line is built from several arguments: "3" from the ninth, an argument of
			// "40", "12" from the fourth and "9" from the seventh, giving "3.  40   12  9".
			Assert.Equal("3.  40   12  9", Ui.Find<TextBox>(board, "s2Shoes").Text);
			foreach (string name in new[] { "p1s1Name", "p1s3Name", "p1s4Name", "s1Shoes", "s4Shoes" })
			{
				Assert.Equal("", Ui.Find<TextBox>(board, name).Text);
			}
		}

		[Fact]
		public void BoardsWithFewerSheetsThanColumnsPaint()
		{
			List<Exception> errors = new List<Exception>();
			// Exceptions raised while a form paints reach Application.ThreadException instead of
			// the test. This handler collects them so Assert.Empty can report them.
			ThreadExceptionEventHandler record = (sender, e) => errors.Add(e.Exception);
			Settings.Reset("NumberOfScoreSheets", 2);
			Application.ThreadException += record;
			try
			{
				foreach (Form board in new Form[] { new ScoreboardForm(), new ScoreboardForm2(), new ScoreboardForm3() })
				{
					((IScoreboard)board).Reset(new RegConfig());
					board.Show();
					// Widening each board forces a new layout with only two sheets configured.
					board.Width += 50;
					board.Refresh();
					// DoEvents processes the pending paint messages before the next board is
					// built.
					Application.DoEvents();
				}
			}
			finally
			{
				// The handler is removed in finally so it does not stay attached after the test.
				Application.ThreadException -= record;
			}
			Assert.Empty(errors);
		}

		[Fact]
		public void AOneSheetBoardGivesTheHiddenColumnsNoWidth()
		{
			Settings.Reset("NumberOfScoreSheets", 1);
			ScoreboardForm board = new ScoreboardForm();
			board.Reset(new RegConfig());
			board.Show();
			Application.DoEvents();

			int[] widths = Ui.Find<TableLayoutPanel>(board, "DisplayPanel").GetColumnWidths();
			// With one sheet, the first column keeps its width and the other three columns get 0.
			Assert.Equal(new[] { 0, 0, 0 }, widths.Skip(1));
		}

		[Fact]
		public void TheModeFourBoardShowsPlayerOnesScoreInTheSameColumnForEverySheet()
		{
			ScoreboardForm3 board = new ScoreboardForm3();
			TableLayoutPanel panel = Ui.Find<TableLayoutPanel>(board, "DisplayPanel");

			// Player one's score for sheet 1 and for sheet 4 sit in the same panel column.
			Assert.Equal(panel.GetColumn(Ui.Find<TextBox>(board, "p1s1Score")), panel.GetColumn(Ui.Find<TextBox>(board, "p1s4Score")));
		}

		[Fact]
		public void ScoreSheetPageIsWritten()
		{
			string pdf = Path.Combine(Db.NewFolder(), "Scoresheet.pdf");
			DataSet rows = new DataAccess().EmptyScoresheet();
			// This adds one row to the empty Scores table, with seven column values.
			rows.Tables["Scores"].Rows.Add("O", 3, 3, 2, "-", 0, 0);
			Players players = new Players();
			players.P1FirstName = "Alan";
			players.P1LastName = "Brooks";
			players.P1Score = 3;
			players.P1Ringers = 1;
			players.Shoes = 2;

			Document document = new Document(PageSize.Letter, 20, 20, 20, 20);
			PdfWriter writer = PdfWriter.GetInstance(document, new FileStream(pdf, FileMode.Create));
			// The document must be open before PrepareReport writes into it. Close finishes the
			// file that PdfReader then counts.
			document.Open();
			new ScoresheetReportPDF().PrepareReport(document, "Sam", "Spring Ringer Classic", "A", "1", 1, players, rows, -1, writer);
			document.Close();

			Assert.Equal(1, new PdfReader(pdf).NumberOfPages);
		}
	}
}
