/*
 * A Windows Forms scoreboard that shows up to four score sheets side by side, one per column of a
 * five-row grid: first player's name and score, second player's name and score, then a line
 * joining court, shoes and ringers. Callers push each sheet's values through Update by sheet
 * number, and Reset sets how many columns are visible, the row heights and each column's color
 * from a RegConfig. On every paint, each text box gets a new font size so a sample text fills its
 * cell. A timer blinks the score boxes of any sheet flagged as over, then restores their color.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace HSScoreKeeper {
	public class ScoreboardForm : Form, IScoreboard {
		/// <summary>
		/// Column n holds sheet n+1; rows 0 to 4 are first name, first score, second name, second
		/// score, and the shoes line.
		/// </summary>
		private TableLayoutPanel DisplayPanel;
		private TextBox p1s1Score;
		private TextBox s3Shoes;
		private TextBox s2Shoes;
		private TextBox s1Shoes;
		private TextBox p2s3Score;
		private TextBox p2s2Score;
		private TextBox p2s1Score;
		private TextBox p2s3Name;
		private TextBox p2s2Name;
		private TextBox p2s1Name;
		private TextBox p1s3Score;
		private TextBox p1s2Score;
		private TextBox p1s3Name;
		private TextBox p1s2Name;
		private TextBox p1s1Name;
		private TextBox p1s4Name;
		private TextBox p1s4Score;
		private TextBox p2s4Name;
		private TextBox p2s4Score;
		private TextBox s4Shoes;
		/// <summary>
		/// Created with the components container, so Dispose releases the timer along with the
		/// form.
		/// </summary>
		private Timer timer1;
		private IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
			this.DisplayPanel = new TableLayoutPanel();

			this.s3Shoes = new TextBox();
			this.s2Shoes = new TextBox();
			this.s1Shoes = new TextBox();
			this.p2s3Score = new TextBox();
			this.p2s2Score = new TextBox();
			this.p2s1Score = new TextBox();
			this.p2s3Name = new TextBox();
			this.p2s2Name = new TextBox();
			this.p2s1Name = new TextBox();
			this.p1s3Score = new TextBox();
			this.p1s2Score = new TextBox();
			this.p1s3Name = new TextBox();
			this.p1s2Name = new TextBox();
			this.p1s1Name = new TextBox();
			this.p1s1Score = new TextBox();
			
			this.p1s4Name = new TextBox();
			this.p1s4Score = new TextBox();

			this.p2s4Name = new TextBox();
			this.p2s4Score = new TextBox();

			this.s4Shoes = new TextBox();
			this.timer1 = new Timer(this.components);

			this.DisplayPanel.SuspendLayout();
			this.SuspendLayout();

			//
			// DisplayPanel
			//
			this.DisplayPanel.BackColor = Color.Black;
			this.DisplayPanel.CellBorderStyle = TableLayoutPanelCellBorderStyle.Inset;
			this.DisplayPanel.ColumnCount = 4;
			this.DisplayPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
			this.DisplayPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
			this.DisplayPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
			this.DisplayPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
			this.DisplayPanel.Controls.Add(this.s3Shoes, 2, 4);
			this.DisplayPanel.Controls.Add(this.s2Shoes, 1, 4);
			this.DisplayPanel.Controls.Add(this.s1Shoes, 0, 4);
			this.DisplayPanel.Controls.Add(this.p2s3Score, 2, 3);
			this.DisplayPanel.Controls.Add(this.p2s2Score, 1, 3);
			this.DisplayPanel.Controls.Add(this.p2s1Score, 0, 3);
			this.DisplayPanel.Controls.Add(this.p2s3Name, 2, 2);
			this.DisplayPanel.Controls.Add(this.p2s2Name, 1, 2);
			this.DisplayPanel.Controls.Add(this.p2s1Name, 0, 2);
			this.DisplayPanel.Controls.Add(this.p1s3Score, 2, 1);
			this.DisplayPanel.Controls.Add(this.p1s2Score, 1, 1);
			this.DisplayPanel.Controls.Add(this.p1s3Name, 2, 0);
			this.DisplayPanel.Controls.Add(this.p1s2Name, 1, 0);
			this.DisplayPanel.Controls.Add(this.p1s1Name, 0, 0);
			this.DisplayPanel.Controls.Add(this.p1s1Score, 0, 1);

			this.DisplayPanel.Controls.Add(this.p1s4Name, 3, 0);
			this.DisplayPanel.Controls.Add(this.p1s4Score, 3, 1);
			this.DisplayPanel.Controls.Add(this.p2s4Name, 3, 2);
			this.DisplayPanel.Controls.Add(this.p2s4Score, 3, 3);
			this.DisplayPanel.Controls.Add(this.s4Shoes, 3, 4);

			this.DisplayPanel.Dock = DockStyle.Fill;
			this.DisplayPanel.Location = new System.Drawing.Point(0, 0);
			this.DisplayPanel.Name = "DisplayPanel";
			this.DisplayPanel.RowCount = 5;
			this.DisplayPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 16F));
			this.DisplayPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 26F));
			this.DisplayPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 16F));
			this.DisplayPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 26F));
			this.DisplayPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 16F));
			this.DisplayPanel.Size = new System.Drawing.Size(757, 514);
			this.DisplayPanel.TabIndex = 0;

			//
			// s3Shoes
			//
			this.s3Shoes.BackColor = Color.Black;
			this.s3Shoes.Dock = DockStyle.Fill;
			this.s3Shoes.ForeColor = Color.Lime;
			this.s3Shoes.Location = new System.Drawing.Point(381, 433);
			this.s3Shoes.Multiline = true;
			this.s3Shoes.Name = "s3Shoes";
			this.s3Shoes.ReadOnly = true;
			this.s3Shoes.Size = new System.Drawing.Size(180, 76);
			this.s3Shoes.TabIndex = 0;
			this.s3Shoes.TabStop = false;
			this.s3Shoes.Tag = "ShoesRingers";
			this.s3Shoes.TextAlign = HorizontalAlignment.Center;

			//
			// s2Shoes
			//
			this.s2Shoes.BackColor = Color.Black;
			this.s2Shoes.Dock = DockStyle.Fill;
			this.s2Shoes.ForeColor = Color.Cyan;
			this.s2Shoes.Location = new System.Drawing.Point(193, 433);
			this.s2Shoes.Multiline = true;
			this.s2Shoes.Name = "s2Shoes";
			this.s2Shoes.ReadOnly = true;
			this.s2Shoes.Size = new System.Drawing.Size(180, 76);
			this.s2Shoes.TabIndex = 0;
			this.s2Shoes.TabStop = false;
			this.s2Shoes.Tag = "ShoesRingers";
			this.s2Shoes.TextAlign = HorizontalAlignment.Center;

			//
			// s1Shoes
			//
			this.s1Shoes.BackColor = Color.Black;
			this.s1Shoes.Dock = DockStyle.Fill;
			this.s1Shoes.ForeColor = Color.Yellow;
			this.s1Shoes.Location = new System.Drawing.Point(5, 433);
			this.s1Shoes.Multiline = true;
			this.s1Shoes.Name = "s1Shoes";
			this.s1Shoes.ReadOnly = true;
			this.s1Shoes.Size = new System.Drawing.Size(180, 76);
			this.s1Shoes.TabIndex = 0;
			this.s1Shoes.TabStop = false;
			this.s1Shoes.Tag = "ShoesRingers";
			this.s1Shoes.TextAlign = HorizontalAlignment.Center;


			//
			// p2s3Score
			//
			this.p2s3Score.BackColor = Color.Black;
			this.p2s3Score.Dock = DockStyle.Fill;
			this.p2s3Score.ForeColor = Color.Lime;
			this.p2s3Score.Location = new System.Drawing.Point(381, 301);
			this.p2s3Score.Multiline = true;
			this.p2s3Score.Name = "p2s3Score";
			this.p2s3Score.ReadOnly = true;
			this.p2s3Score.Size = new System.Drawing.Size(180, 124);
			this.p2s3Score.TabIndex = 0;
			this.p2s3Score.TabStop = false;
			this.p2s3Score.Tag = "Score";
			this.p2s3Score.TextAlign = HorizontalAlignment.Center;

			//
			// p2s2Score
			//
			this.p2s2Score.BackColor = Color.Black;
			this.p2s2Score.Dock = DockStyle.Fill;
			this.p2s2Score.ForeColor = Color.Cyan;
			this.p2s2Score.Location = new System.Drawing.Point(193, 301);
			this.p2s2Score.Multiline = true;
			this.p2s2Score.Name = "p2s2Score";
			this.p2s2Score.ReadOnly = true;
			this.p2s2Score.Size = new System.Drawing.Size(180, 124);
			this.p2s2Score.TabIndex = 0;
			this.p2s2Score.TabStop = false;
			this.p2s2Score.Tag = "Score";
			this.p2s2Score.TextAlign = HorizontalAlignment.Center;

			//
			// p2s1Score
			//
			this.p2s1Score.BackColor = Color.Black;
			this.p2s1Score.Dock = DockStyle.Fill;
			this.p2s1Score.ForeColor = Color.Yellow;
			this.p2s1Score.Location = new System.Drawing.Point(5, 301);
			this.p2s1Score.Multiline = true;
			this.p2s1Score.Name = "p2s1Score";
			this.p2s1Score.ReadOnly = true;
			this.p2s1Score.Size = new System.Drawing.Size(180, 124);
			this.p2s1Score.TabIndex = 0;
			this.p2s1Score.TabStop = false;
			this.p2s1Score.Tag = "Score";
			this.p2s1Score.TextAlign = HorizontalAlignment.Center;

			//
			// p2s3Name
			//
			this.p2s3Name.BackColor = Color.Black;
			this.p2s3Name.Dock = DockStyle.Fill;
			this.p2s3Name.ForeColor = Color.Lime;
			this.p2s3Name.Location = new System.Drawing.Point(381, 219);
			this.p2s3Name.Multiline = true;
			this.p2s3Name.Name = "p2s3Name";
			this.p2s3Name.ReadOnly = true;
			this.p2s3Name.Size = new System.Drawing.Size(180, 74);
			this.p2s3Name.TabIndex = 0;
			this.p2s3Name.TabStop = false;
			this.p2s3Name.Tag = "PlayerName";

			//
			// p2s2Name
			//
			this.p2s2Name.BackColor = Color.Black;
			this.p2s2Name.Dock = DockStyle.Fill;
			this.p2s2Name.ForeColor = Color.Cyan;
			this.p2s2Name.Location = new System.Drawing.Point(193, 219);
			this.p2s2Name.Multiline = true;
			this.p2s2Name.Name = "p2s2Name";
			this.p2s2Name.ReadOnly = true;
			this.p2s2Name.Size = new System.Drawing.Size(180, 74);
			this.p2s2Name.TabIndex = 0;
			this.p2s2Name.TabStop = false;
			this.p2s2Name.Tag = "PlayerName";

			//
			// p2s1Name
			//
			this.p2s1Name.BackColor = Color.Black;
			this.p2s1Name.Dock = DockStyle.Fill;
			this.p2s1Name.ForeColor = Color.Yellow;
			this.p2s1Name.Location = new System.Drawing.Point(5, 219);
			this.p2s1Name.Multiline = true;
			this.p2s1Name.Name = "p2s1Name";
			this.p2s1Name.ReadOnly = true;
			this.p2s1Name.Size = new System.Drawing.Size(180, 74);
			this.p2s1Name.TabIndex = 0;
			this.p2s1Name.TabStop = false;
			this.p2s1Name.Tag = "PlayerName";

			//
			// p1s3Score
			//
			this.p1s3Score.BackColor = Color.Black;
			this.p1s3Score.Dock = DockStyle.Fill;
			this.p1s3Score.ForeColor = Color.Lime;
			this.p1s3Score.Location = new System.Drawing.Point(381, 87);
			this.p1s3Score.Multiline = true;
			this.p1s3Score.Name = "p1s3Score";
			this.p1s3Score.ReadOnly = true;
			this.p1s3Score.Size = new System.Drawing.Size(180, 124);
			this.p1s3Score.TabIndex = 0;
			this.p1s3Score.TabStop = false;
			this.p1s3Score.Tag = "Score";
			this.p1s3Score.TextAlign = HorizontalAlignment.Center;

			//
			// p1s2Score
			//
			this.p1s2Score.BackColor = Color.Black;
			this.p1s2Score.Dock = DockStyle.Fill;
			this.p1s2Score.ForeColor = Color.Cyan;
			this.p1s2Score.Location = new System.Drawing.Point(193, 87);
			this.p1s2Score.Multiline = true;
			this.p1s2Score.Name = "p1s2Score";
			this.p1s2Score.ReadOnly = true;
			this.p1s2Score.Size = new System.Drawing.Size(180, 124);
			this.p1s2Score.TabIndex = 0;
			this.p1s2Score.TabStop = false;
			this.p1s2Score.Tag = "Score";
			this.p1s2Score.TextAlign = HorizontalAlignment.Center;

			//
			// p1s3Name
			//
			this.p1s3Name.BackColor = Color.Black;
			this.p1s3Name.Dock = DockStyle.Fill;
			this.p1s3Name.ForeColor = Color.Lime;
			this.p1s3Name.Location = new System.Drawing.Point(381, 5);
			this.p1s3Name.Multiline = true;
			this.p1s3Name.Name = "p1s3Name";
			this.p1s3Name.ReadOnly = true;
			this.p1s3Name.Size = new System.Drawing.Size(180, 74);
			this.p1s3Name.TabIndex = 0;
			this.p1s3Name.TabStop = false;
			this.p1s3Name.Tag = "PlayerName";

			//
			// p1s2Name
			//
			this.p1s2Name.BackColor = Color.Black;
			this.p1s2Name.Dock = DockStyle.Fill;
			this.p1s2Name.ForeColor = Color.Cyan;
			this.p1s2Name.Location = new System.Drawing.Point(193, 5);
			this.p1s2Name.Multiline = true;
			this.p1s2Name.Name = "p1s2Name";
			this.p1s2Name.ReadOnly = true;
			this.p1s2Name.Size = new System.Drawing.Size(180, 74);
			this.p1s2Name.TabIndex = 0;
			this.p1s2Name.TabStop = false;
			this.p1s2Name.Tag = "PlayerName";

			//
			// p1s1Name
			//
			this.p1s1Name.BackColor = Color.Black;
			this.p1s1Name.Cursor = Cursors.IBeam;
			this.p1s1Name.Dock = DockStyle.Fill;
			this.p1s1Name.ForeColor = Color.Yellow;
			this.p1s1Name.Location = new System.Drawing.Point(5, 5);
			this.p1s1Name.Multiline = true;
			this.p1s1Name.Name = "p1s1Name";
			this.p1s1Name.ReadOnly = true;
			this.p1s1Name.Size = new System.Drawing.Size(180, 74);
			this.p1s1Name.TabIndex = 0;
			this.p1s1Name.TabStop = false;
			this.p1s1Name.Tag = "PlayerName";
			// p1s1Score
			//
			this.p1s1Score.BackColor = Color.Black;
			this.p1s1Score.Dock = DockStyle.Fill;
			this.p1s1Score.ForeColor = Color.Yellow;
			this.p1s1Score.Location = new System.Drawing.Point(5, 87);
			this.p1s1Score.Multiline = true;
			this.p1s1Score.Name = "p1s1Score";
			this.p1s1Score.ReadOnly = true;
			this.p1s1Score.Size = new System.Drawing.Size(180, 124);
			this.p1s1Score.TabIndex = 0;
			this.p1s1Score.TabStop = false;
			this.p1s1Score.Tag = "Score";
			this.p1s1Score.TextAlign = HorizontalAlignment.Center;
			//
			// p1s4Name
			//
			this.p1s4Name.BackColor = Color.Black;
			this.p1s4Name.Dock = DockStyle.Fill;
			this.p1s4Name.ForeColor = Color.Magenta;
			this.p1s4Name.Location = new System.Drawing.Point(569, 5);
			this.p1s4Name.Multiline = true;
			this.p1s4Name.Name = "p1s4Name";
			this.p1s4Name.ReadOnly = true;
			this.p1s4Name.Size = new System.Drawing.Size(183, 74);
			this.p1s4Name.TabIndex = 0;
			this.p1s4Name.TabStop = false;
			this.p1s4Name.Tag = "PlayerName";

			//
			// p1s4Score
			//
			this.p1s4Score.BackColor = Color.Black;
			this.p1s4Score.Dock = DockStyle.Fill;
			this.p1s4Score.ForeColor = Color.Magenta;
			this.p1s4Score.Location = new System.Drawing.Point(569, 87);
			this.p1s4Score.Multiline = true;
			this.p1s4Score.Name = "p1s4Score";
			this.p1s4Score.ReadOnly = true;
			this.p1s4Score.Size = new System.Drawing.Size(183, 124);
			this.p1s4Score.TabIndex = 0;
			this.p1s4Score.TabStop = false;
			this.p1s4Score.Tag = "Score";
			this.p1s4Score.TextAlign = HorizontalAlignment.Center;
			//
			// p2s4Name
			//
			this.p2s4Name.BackColor = Color.Black;
			this.p2s4Name.Dock = DockStyle.Fill;
			this.p2s4Name.ForeColor = Color.Magenta;
			this.p2s4Name.Location = new System.Drawing.Point(569, 219);
			this.p2s4Name.Multiline = true;
			this.p2s4Name.Name = "p2s4Name";
			this.p2s4Name.ReadOnly = true;
			this.p2s4Name.Size = new System.Drawing.Size(183, 74);
			this.p2s4Name.TabIndex = 0;
			this.p2s4Name.TabStop = false;
			this.p2s4Name.Tag = "PlayerName";

			//
			// p2s4Score
			//
			this.p2s4Score.BackColor = Color.Black;
			this.p2s4Score.Dock = DockStyle.Fill;
			this.p2s4Score.ForeColor = Color.Magenta;
			this.p2s4Score.Location = new System.Drawing.Point(569, 301);
			this.p2s4Score.Multiline = true;
			this.p2s4Score.Name = "p2s4Score";
			this.p2s4Score.ReadOnly = true;
			this.p2s4Score.Size = new System.Drawing.Size(183, 124);
			this.p2s4Score.TabIndex = 0;
			this.p2s4Score.TabStop = false;
			this.p2s4Score.Tag = "Score";
			this.p2s4Score.TextAlign = HorizontalAlignment.Center;
			//
			// s4Shoes
			//
			this.s4Shoes.BackColor = Color.Black;
			this.s4Shoes.Dock = DockStyle.Fill;
			this.s4Shoes.ForeColor = Color.Magenta;
			this.s4Shoes.Location = new System.Drawing.Point(569, 433);
			this.s4Shoes.Multiline = true;
			this.s4Shoes.Name = "s4Shoes";
			this.s4Shoes.ReadOnly = true;
			this.s4Shoes.Size = new System.Drawing.Size(183, 76);
			this.s4Shoes.TabIndex = 0;
			this.s4Shoes.TabStop = false;
			this.s4Shoes.Tag = "ShoesRingers";
			this.s4Shoes.TextAlign = HorizontalAlignment.Center;

			//
			// timer1
			//
			this.timer1.Enabled = true;
			this.timer1.Interval = 800;
			this.timer1.Tick += new EventHandler(timer1_Tick);

			//
			// ScoreboardForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(757, 514);
			this.Controls.Add(this.DisplayPanel);

			this.Name = "ScoreboardForm";
			this.Text = "Scoreboard";
			this.Paint += new PaintEventHandler(FormDisplay_Paint);
			this.FormClosing += new FormClosingEventHandler(FormDisplay_FormClosing);
			this.DisplayPanel.ResumeLayout(false);
			this.DisplayPanel.PerformLayout();
			this.ResumeLayout(false);
		}

		public ScoreboardForm() {
			InitializeComponent();
			// ResizeRedraw makes every resize raise Paint, and Paint is where the fonts are
			// refitted to the new cell sizes.
			SetStyle(ControlStyles.ResizeRedraw, true);
		}

		/// <summary>
		/// Flips between 0 and 1 on each tick, giving all four sheets one shared blink phase.
		/// </summary>
		int tticks = 0;
		/// <summary>
		/// Count the blink ticks of each sheet; a value above zero means that sheet is blinking or
		/// has just stopped.
		/// </summary>
		int g1ticks = 0;
		int g2ticks = 0;
		int g3ticks = 0;
		int g4ticks = 0;
		/// <summary>
		/// Set only by Update and cleared by timer1_Tick once a sheet's blinking ends.
		/// </summary>
		bool g1Over = false;
		bool g2Over = false;
		bool g3Over = false;
		bool g4Over = false;

		/// <summary>
		/// Sheet numbers outside 1 to 4 are ignored. The shoes line is joined with fixed spacing;
		/// for example, court "3", shoes "12" and ringers "4" and "2" give "3.  12   4  2", which
		/// fits inside the sample that Paint measures for this box.
		/// </summary>
		public void Update(byte scoreSheetNumber, string p1LastName, string p1Score, string p1Ringers, string p2LastName, string p2Score, string p2Ringers, string shoes, string court, bool gameOver) {
			if (scoreSheetNumber == 1) {
				p1s1Name.Text = p1LastName;
				p1s1Score.Text = p1Score;
				p2s1Name.Text = p2LastName;
				p2s1Score.Text = p2Score;
				s1Shoes.Text = court + ".  " + shoes + "   " + p1Ringers + "  " + p2Ringers;
				// True starts blinking on the next tick; false during a blink stops it on the next
				// tick and restores the score colors.
				this.g1Over = gameOver;
			}
			else if (scoreSheetNumber == 2) {
				p1s2Name.Text = p1LastName;
				p1s2Score.Text = p1Score;
				p2s2Name.Text = p2LastName;
				p2s2Score.Text = p2Score;
				s2Shoes.Text = court + ".  " + shoes + "   " + p1Ringers + "  " + p2Ringers;
				this.g2Over = gameOver;
			}
			else if (scoreSheetNumber == 3) {
				p1s3Name.Text = p1LastName;
				p1s3Score.Text = p1Score;
				p2s3Name.Text = p2LastName;
				p2s3Score.Text = p2Score;
				s3Shoes.Text = court + ".  " + shoes + "   " + p1Ringers + "  " + p2Ringers;
				this.g3Over = gameOver;
			}
			else if (scoreSheetNumber == 4) {
				p1s4Name.Text = p1LastName;
				p1s4Score.Text = p1Score;
				p2s4Name.Text = p2LastName;
				p2s4Score.Text = p2Score;
				s4Shoes.Text = court + ".  " + shoes + "   " + p1Ringers + "  " + p2Ringers;
				this.g4Over = gameOver;
			}
		} // Update

		/// <summary>
		/// Closing by the user only hides the form, so the same instance can still receive Update
		/// and Reset calls. An application exit or a shutdown closes it.
		/// </summary>
		private void FormDisplay_FormClosing(object sender, FormClosingEventArgs e) {
			if (e.CloseReason != CloseReason.UserClosing) return;
			e.Cancel = true;
			this.Hide();
		}

		private void FormDisplay_Paint(object sender, PaintEventArgs e) {
			float vSizeRatio = 0;
			float hSizeRatio = 0;
			float minSizeRatio = 0;

			// The cast assumes every control in the panel is a TextBox, as InitializeComponent
			// adds nothing else.
			foreach (Control control in DisplayPanel.Controls) {
				TextBox ctlTextBox = (TextBox)control;
				string MeasureString = null;
				// A box without a Tag gets " " so it falls through to the last branch, which
				// measures its own text.
				if (ctlTextBox.Tag == null) ctlTextBox.Tag = " ";
				if (string.Compare(ctlTextBox.Tag.ToString(), "PlayerName") == 0) {
					// Name boxes are measured with " <" appended unless their text already
					// contains "<".
					if (ctlTextBox.Text.IndexOf("<") == -1) {
						MeasureString = ctlTextBox.Text.Trim() + " <";
					}
					else if (ctlTextBox.Text.Length > 0) {
						MeasureString = ctlTextBox.Text.Trim();
					}
					else {
						MeasureString = " ";
					}
				}
				else if (string.Compare(ctlTextBox.Tag.ToString(), "ShoesRingers") == 0) {
					// A fixed sample makes every shoes box the same size whatever it holds, with
					// room for two digits in each field.
					MeasureString = "00.  00   00  00";
				}
				else if (string.Compare(ctlTextBox.Tag.ToString(), "Score") == 0) {
					// Scores are measured as three digits, so the font does not change as the
					// score grows from one digit to three.
					MeasureString = "000";
				}
				else {
					if (ctlTextBox.Text.Length > 0) {
						MeasureString = ctlTextBox.Text.Trim();
					}
					else {
						MeasureString = "000";
					}
				}
				SizeF stringSize = e.Graphics.MeasureString(MeasureString, ctlTextBox.Font);

				vSizeRatio = ctlTextBox.Height / stringSize.Height;
				hSizeRatio = ctlTextBox.Width / stringSize.Width;

				// Taking the smaller ratio keeps the text inside the box in both height and width.
				minSizeRatio = Math.Min(vSizeRatio, hSizeRatio);

				// The new size is the current size times the ratio, so later paints only adjust
				// from the last size. Example: a box 180 wide and 124 tall with sample text 60 by
				// 40 gives ratios 3 and 3.1, so 8 pt becomes 24 pt.
				// A box of a hidden column has no size, and a font of size 0 cannot be made.
				if (minSizeRatio > 0) ctlTextBox.Font = new Font("Microsoft Sans Serif", ctlTextBox.Font.Size * minSizeRatio);
			} //foreach
		} // FormDisplay_Paint

		/// <summary>
		/// Column widths depend on the sheet count: 1, 2 and 4 get their own layouts, and any other
		/// count, 3 included, gets three near-equal columns with the fourth at zero.
		/// </summary>
		public void Reset(RegConfig regConfig) {
			// Resize columns
			DisplayPanel.SuspendLayout();
			// Clear followed by four Inserts rebuilds exactly four column styles in column order.
			DisplayPanel.ColumnStyles.Clear();

			if (regConfig.NumberOfScoreSheets == 1) {
				DisplayPanel.ColumnStyles.Insert(0, new ColumnStyle(SizeType.Percent, 100F));
				DisplayPanel.ColumnStyles.Insert(1, new ColumnStyle(SizeType.Percent, 0F));
				DisplayPanel.ColumnStyles.Insert(2, new ColumnStyle(SizeType.Percent, 0F));
				DisplayPanel.ColumnStyles.Insert(3, new ColumnStyle(SizeType.Percent, 0F));
			}
			else if (regConfig.NumberOfScoreSheets == 2) {
				DisplayPanel.ColumnStyles.Insert(0, new ColumnStyle(SizeType.Percent, 50F));
				DisplayPanel.ColumnStyles.Insert(1, new ColumnStyle(SizeType.Percent, 50F));
				DisplayPanel.ColumnStyles.Insert(2, new ColumnStyle(SizeType.Percent, 0F));
				DisplayPanel.ColumnStyles.Insert(3, new ColumnStyle(SizeType.Percent, 0F));
			}
			else if (regConfig.NumberOfScoreSheets == 4) {
				DisplayPanel.ColumnStyles.Insert(0, new ColumnStyle(SizeType.Percent, 25F));
				DisplayPanel.ColumnStyles.Insert(1, new ColumnStyle(SizeType.Percent, 25F));
				DisplayPanel.ColumnStyles.Insert(2, new ColumnStyle(SizeType.Percent, 25F));
				DisplayPanel.ColumnStyles.Insert(3, new ColumnStyle(SizeType.Percent, 25F));
			}
			else {
				DisplayPanel.ColumnStyles.Insert(0, new ColumnStyle(SizeType.Percent, 33.33F));
				DisplayPanel.ColumnStyles.Insert(1, new ColumnStyle(SizeType.Percent, 33.34F));
				DisplayPanel.ColumnStyles.Insert(2, new ColumnStyle(SizeType.Percent, 33.33F));
				DisplayPanel.ColumnStyles.Insert(3, new ColumnStyle(SizeType.Percent, 0F));
			}

			// ScoreSize is split between the two score rows and the rest among the three other
			// rows, by integer division. Example: 52 gives 26 per score row and 16 per other row;
			// 51 gives 25 and 16.
			int scoreHeight = regConfig.ScoreSize / 2;
			int nameHeight = (100 - regConfig.ScoreSize) / 3;

			// Indexing assumes the five row styles made in InitializeComponent are still present.
			DisplayPanel.RowStyles[0].Height = nameHeight;
			DisplayPanel.RowStyles[0].SizeType = SizeType.Percent;
			DisplayPanel.RowStyles[1].Height = scoreHeight;
			DisplayPanel.RowStyles[1].SizeType = SizeType.Percent;
			DisplayPanel.RowStyles[2].Height = nameHeight;
			DisplayPanel.RowStyles[2].SizeType = SizeType.Percent;
			DisplayPanel.RowStyles[3].Height = scoreHeight;
			DisplayPanel.RowStyles[3].SizeType = SizeType.Percent;
			DisplayPanel.RowStyles[4].Height = nameHeight;
			DisplayPanel.RowStyles[4].SizeType = SizeType.Percent;

			// Set colors
			p1s1Name.ForeColor = System.Drawing.Color.FromArgb(regConfig.ColorColumnOne);
			// The blink restores score colors from the name box of the same sheet, so a column's
			// name and score boxes must be given the same color.
			p1s1Score.ForeColor = System.Drawing.Color.FromArgb(regConfig.ColorColumnOne);
			p2s1Name.ForeColor = System.Drawing.Color.FromArgb(regConfig.ColorColumnOne);
			p2s1Score.ForeColor = System.Drawing.Color.FromArgb(regConfig.ColorColumnOne);
			s1Shoes.ForeColor = System.Drawing.Color.FromArgb(regConfig.ColorColumnOne);

			p1s2Name.ForeColor = System.Drawing.Color.FromArgb(regConfig.ColorColumnTwo);
			p1s2Score.ForeColor = System.Drawing.Color.FromArgb(regConfig.ColorColumnTwo);
			p2s2Name.ForeColor = System.Drawing.Color.FromArgb(regConfig.ColorColumnTwo);
			p2s2Score.ForeColor = System.Drawing.Color.FromArgb(regConfig.ColorColumnTwo);
			s2Shoes.ForeColor = System.Drawing.Color.FromArgb(regConfig.ColorColumnTwo);

			p1s3Name.ForeColor = System.Drawing.Color.FromArgb(regConfig.ColorColumnThree);
			p1s3Score.ForeColor = System.Drawing.Color.FromArgb(regConfig.ColorColumnThree);
			p2s3Name.ForeColor = System.Drawing.Color.FromArgb(regConfig.ColorColumnThree);
			p2s3Score.ForeColor = System.Drawing.Color.FromArgb(regConfig.ColorColumnThree);
			s3Shoes.ForeColor = System.Drawing.Color.FromArgb(regConfig.ColorColumnThree);

			p1s4Name.ForeColor = System.Drawing.Color.FromArgb(regConfig.ColorColumnFour);
			p1s4Score.ForeColor = System.Drawing.Color.FromArgb(regConfig.ColorColumnFour);
			p2s4Name.ForeColor = System.Drawing.Color.FromArgb(regConfig.ColorColumnFour);
			p2s4Score.ForeColor = System.Drawing.Color.FromArgb(regConfig.ColorColumnFour);
			s4Shoes.ForeColor = System.Drawing.Color.FromArgb(regConfig.ColorColumnFour);

			// Applies the column and row changes made since SuspendLayout in one layout pass.
			DisplayPanel.ResumeLayout();
		}  // Reset

		/// <summary>
		/// At 800 ms per tick, a blink lasts up to 60 ticks, about 48 seconds, with the score boxes
		/// black on every other tick.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e) {
			if (tticks == 1) { tticks = 0; } else { tticks = 1; }
			if (g1Over && (g1ticks < 60)) {
				g1ticks++;
				if (tticks == 1) {
					p1s1Score.ForeColor = Color.Black;
					p2s1Score.ForeColor = Color.Black;
                }else{
					// Restores from the name color, which Reset keeps equal to the score color of
					// the same column.
					p1s1Score.ForeColor = p1s1Name.ForeColor;
					p2s1Score.ForeColor = p2s1Name.ForeColor;
				}
			} else {
				// Reached after 60 ticks or once Update clears the flag; the flag, the color and
				// the count are reset together so the next game-over can blink again.
				if (g1ticks > 0) {
					g1Over = false;
					p1s1Score.ForeColor = p1s1Name.ForeColor;
					p2s1Score.ForeColor = p2s1Name.ForeColor;
					g1ticks = 0;
				}
			}
			if (g2Over && (g2ticks < 60)) {
				g2ticks++;
				if (tticks == 1) {
					p1s2Score.ForeColor = Color.Black;
					p2s2Score.ForeColor = Color.Black;
				} else {
					p1s2Score.ForeColor = p1s2Name.ForeColor;
					p2s2Score.ForeColor = p2s2Name.ForeColor;
				}
			} else {
				if (g2ticks > 0) {
					g2Over = false;
					p1s2Score.ForeColor = p1s2Name.ForeColor;
					p2s2Score.ForeColor = p2s2Name.ForeColor;
					g2ticks = 0;
				}
			}
			if (g3Over && (g3ticks < 60)) {
				g3ticks++;
				if (tticks == 1) {
					p1s3Score.ForeColor = Color.Black;
					p2s3Score.ForeColor = Color.Black;
				} else {
					p1s3Score.ForeColor = p1s3Name.ForeColor;
					p2s3Score.ForeColor = p2s3Name.ForeColor;
				}
			} else {
				if (g3ticks > 0) {
					g3Over = false;
					p1s3Score.ForeColor = p1s3Name.ForeColor;
					p2s3Score.ForeColor = p2s3Name.ForeColor;
					g3ticks = 0;
				}
			}
			if (g4Over && (g4ticks < 60)) {
				g4ticks++;
				if (tticks == 1) {
					p1s4Score.ForeColor = Color.Black;
					p2s4Score.ForeColor = Color.Black;
				} else {
					p1s4Score.ForeColor = p1s4Name.ForeColor;
					p2s4Score.ForeColor = p2s4Name.ForeColor;
				}
			} else {
				if (g4ticks > 0) {
					g4Over = false;
					p1s4Score.ForeColor = p1s4Name.ForeColor;
					p2s4Score.ForeColor = p2s4Name.ForeColor;
					g4ticks = 0;
				}
			}
		} // timer1_Tick
	}
}
