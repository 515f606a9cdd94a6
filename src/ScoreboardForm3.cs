/*
 * Displays up to four games at once, one row of a grid per sheet, each with two player names, two
 * scores, two ringer counts and a court-and-shoes box, and rescales each box's font so its text
 * fills the box. Reset applies a configuration: how many rows are visible, how wide the score and
 * middle columns are, and each sheet's text color. Update writes one sheet's values into its row,
 * fitting fonts before setting text, and can raise that sheet's game-over flag. The timer then
 * flashes that sheet's two score boxes for up to 60 ticks, and the paint handler refits every box
 * in the shared list on each repaint.
 */
namespace HSScoreKeeper
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Represents the scoreboard form.
    /// </summary>
    public class ScoreboardForm3 : Form, IScoreboard
    {
        #region Fields

        /// <summary>
        /// The components container.
        /// </summary>
        private IContainer components = null;
        
        /// <summary>
        /// The timer ticks.
        /// </summary>
        private int tticks = 0;
        
        /// <summary>
        /// Column one game over ticks.
        /// </summary>
        private int g1ticks = 0;
        
        /// <summary>
        /// Column two game over ticks.
        /// </summary>
        private int g2ticks = 0;
        
        /// <summary>
        /// Column three game over ticks.
        /// </summary>
        private int g3ticks = 0;
        
        /// <summary>
        /// Column four game over ticks.
        /// </summary>
        private int g4ticks = 0;
        
        /// <summary>
        /// A flag that determines whether game one is over.
        /// </summary>
        private bool g1Over = false;
        
        /// <summary>
        /// A flag that determines whether game two is over.
        /// </summary>
        private bool g2Over = false;
        
        /// <summary>
        /// A flag that determines whether game three is over.
        /// </summary>
        private bool g3Over = false;
        
        /// <summary>
        /// A flag that determines whether game Four is over.
        /// </summary>
        private bool g4Over = false;

        /// <summary>
        /// A list of textboxes.
        /// </summary>
        private List<TextBox> textBoxList = new List<TextBox>();

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ScoreboardForm3"/> class.
        /// </summary>
        public ScoreboardForm3()
        {
            // The control fields are null until this runs, so it must come before the boxes are
            // added to the list below.
            InitializeComponent();

            // This is done so that the system will call the paint event when the form is resized.
            this.SetStyle(ControlStyles.ResizeRedraw, true);

            // The list gathers every text box of the four sheets, seven per sheet, so the paint
            // handler can refit them all in one pass; a box left out here is never refit by the
            // paint handler.
            textBoxList.Add(p1s1Name);
            textBoxList.Add(p1s1Score);
            textBoxList.Add(p1s1Ringers);
            textBoxList.Add(s1CourtShoes);

            textBoxList.Add(p2s1Name);
            textBoxList.Add(p2s1Score);
            textBoxList.Add(p2s1Ringers);

            textBoxList.Add(p1s2Name);
            textBoxList.Add(p1s2Score);
            textBoxList.Add(p1s2Ringers);
            textBoxList.Add(s2CourtShoes);

            textBoxList.Add(p2s2Name);
            textBoxList.Add(p2s2Score);
            textBoxList.Add(p2s2Ringers);

            textBoxList.Add(p1s3Name);
            textBoxList.Add(p1s3Score);
            textBoxList.Add(p1s3Ringers);
            textBoxList.Add(s3CourtShoes);

            textBoxList.Add(p2s3Name);
            textBoxList.Add(p2s3Score);
            textBoxList.Add(p2s3Ringers);

            textBoxList.Add(p1s4Name);
            textBoxList.Add(p1s4Score);
            textBoxList.Add(p1s4Ringers);
            textBoxList.Add(s4CourtShoes);

            textBoxList.Add(p2s4Name);
            textBoxList.Add(p2s4Score);
            textBoxList.Add(p2s4Ringers);
        }

        #endregion

        #region Methods

        #region Public Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Whether or not resources should be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds timer1, created in InitializeComponent, so disposing the container
            // also disposes the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The base Form disposes its child controls and window handle.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gets the font size.
        /// </summary>
        /// <param name="textbox">The textbox.</param>
        /// <param name="text">The text string.</param>
        /// <param name="invalidate">A flag that determines whether to re-evaluate the font size.</param>
        /// <returns>A Font object with the correct size.</returns>
        public Font GetFontSize(TextBox textbox, string text, bool invalidate)
        {
            // These hold the ratios of box size to measured text size; the smaller one is the
            // factor that still lets the text fit in both directions.
            float textBoxHeightRatio = 0.0F;
            float textBoxWidthRatio = 0.0F;
            float calculatedRatio = 0.0F;

            // When the new text has as many non-blank characters as the box shows now, the current
            // font is reused without measuring. Update passes false so this shortcut applies; the
            // paint handler passes true to always remeasure.
            if ((textbox.Text.Trim().Length == text.Trim().Length) && !invalidate)
            {
                // This is the box's current font object, which Update assigns back unchanged.
                return textbox.Font;
            }

            // The text is measured in the box's current font, so the result scales that font
            // rather than starting from a fixed size; the Graphics object is disposed straight
            // after.
            Graphics graphics = textbox.CreateGraphics();
            SizeF sizeOfString = graphics.MeasureString(text, textbox.Font);
            graphics.Dispose();

            // Example: a box 256 wide and 120 high, with text measuring 64 by 20 in a 10-point
            // font, gives width ratio 4 and height ratio 6; the minimum, 4, yields a 40-point font
            // that fills the width. The division is done in float because the measured size is a
            // float.
            textBoxHeightRatio = textbox.Height / sizeOfString.Height;
            textBoxWidthRatio = textbox.Width / sizeOfString.Width;
            calculatedRatio = Math.Min(textBoxHeightRatio, textBoxWidthRatio);
            // A box of a hidden game has no size, and a font of size 0 cannot be made.
            if (calculatedRatio <= 0) return textbox.Font;

            // A new Font is built with a fixed family and the scaled size; the box's other font
            // settings are not carried over.
            return new Font("Microsoft Sans Serif", textbox.Font.Size * calculatedRatio);
        }
        
        /// <summary>
        /// Resets the scoreboard configuration and layout.
        /// </summary>
        /// <param name="regConfig">The stored configuration data.</param>
        public void Reset(RegConfig regConfig)
        {
            // Layout is suspended so that clearing and rebuilding the styles does not lay out the
            // panel in between; ResumeLayout at the end applies everything at once.
            DisplayPanel.SuspendLayout();
            // Rows are rebuilt from scratch; each branch inserts four styles, one per sheet row,
            // with rows of unused sheets at 0 percent so they take no space, which is why
            // GetFontSize must cope with zero-sized boxes.
            DisplayPanel.RowStyles.Clear();

            // Only 1, 2 and 4 are matched; 3 and any other count fall to the last branch, which
            // shows three rows.
            if (regConfig.NumberOfScoreSheets == 1)
            {
                DisplayPanel.RowStyles.Insert(0, new RowStyle(SizeType.Percent, 100));
                DisplayPanel.RowStyles.Insert(1, new RowStyle(SizeType.Percent, 0));
                DisplayPanel.RowStyles.Insert(2, new RowStyle(SizeType.Percent, 0));
                DisplayPanel.RowStyles.Insert(3, new RowStyle(SizeType.Percent, 0));
            }
            else if (regConfig.NumberOfScoreSheets == 2)
            {
                DisplayPanel.RowStyles.Insert(0, new RowStyle(SizeType.Percent, 50));
                DisplayPanel.RowStyles.Insert(1, new RowStyle(SizeType.Percent, 50));
                DisplayPanel.RowStyles.Insert(2, new RowStyle(SizeType.Percent, 0));
                DisplayPanel.RowStyles.Insert(3, new RowStyle(SizeType.Percent, 0));
            }
            else if (regConfig.NumberOfScoreSheets == 4)
            {
                DisplayPanel.RowStyles.Insert(0, new RowStyle(SizeType.Percent, 25));
                DisplayPanel.RowStyles.Insert(1, new RowStyle(SizeType.Percent, 25));
                DisplayPanel.RowStyles.Insert(2, new RowStyle(SizeType.Percent, 25));
                DisplayPanel.RowStyles.Insert(3, new RowStyle(SizeType.Percent, 25));
            }
            else
            {
                // 33.33 + 33.34 + 33.33 makes exactly 100 percent across the three visible rows.
                DisplayPanel.RowStyles.Insert(0, new RowStyle(SizeType.Percent, 33.33F));
                DisplayPanel.RowStyles.Insert(1, new RowStyle(SizeType.Percent, 33.34F));
                DisplayPanel.RowStyles.Insert(2, new RowStyle(SizeType.Percent, 33.33F));
                DisplayPanel.RowStyles.Insert(3, new RowStyle(SizeType.Percent, 0));
            }

            // Align names with scoreboard
            int scoreWidth = regConfig.ScoreSize / 2;
            // The middle column takes what the two score columns leave. Example: ScoreSize 60
            // gives 30 percent for each score column and 40 for the middle one; integer division
            // means an odd ScoreSize such as 61 gives 30, 39 and 30.
            int courtWidth = 100 - regConfig.ScoreSize;

            // Column 0 holds player one's score, column 1 the nested name, ringers and court
            // panel, and column 2 player two's score, matching the cells used in
            // InitializeComponent.
            DisplayPanel.ColumnStyles[0].Width = scoreWidth;
            DisplayPanel.ColumnStyles[0].SizeType = SizeType.Percent;
            DisplayPanel.ColumnStyles[1].Width = courtWidth;
            DisplayPanel.ColumnStyles[1].SizeType = SizeType.Percent;

            DisplayPanel.ColumnStyles[2].Width = scoreWidth;
            DisplayPanel.ColumnStyles[2].SizeType = SizeType.Percent;

            // Assign property values
            p1s1Name.ForeColor = Color.FromArgb(regConfig.ColorColumnOne);
            // Color.FromArgb(int) unpacks one stored 32-bit ARGB value; every box of a sheet gets
            // the same color, and the timer later restores score boxes from a neighbouring box's
            // color, so a sheet's boxes must stay equal.
            p1s1Score.ForeColor = Color.FromArgb(regConfig.ColorColumnOne);
            p1s1Ringers.ForeColor = Color.FromArgb(regConfig.ColorColumnOne);
            s1CourtShoes.ForeColor = Color.FromArgb(regConfig.ColorColumnOne);
            p2s1Name.ForeColor = Color.FromArgb(regConfig.ColorColumnOne);
            p2s1Score.ForeColor = Color.FromArgb(regConfig.ColorColumnOne);
            p2s1Ringers.ForeColor = Color.FromArgb(regConfig.ColorColumnOne);

            p1s2Name.ForeColor = Color.FromArgb(regConfig.ColorColumnTwo);
            p1s2Score.ForeColor = Color.FromArgb(regConfig.ColorColumnTwo);
            p1s2Ringers.ForeColor = Color.FromArgb(regConfig.ColorColumnTwo);
            s2CourtShoes.ForeColor = Color.FromArgb(regConfig.ColorColumnTwo);
            p2s2Name.ForeColor = Color.FromArgb(regConfig.ColorColumnTwo);
            p2s2Score.ForeColor = Color.FromArgb(regConfig.ColorColumnTwo);
            p2s2Ringers.ForeColor = Color.FromArgb(regConfig.ColorColumnTwo);

            p1s3Name.ForeColor = Color.FromArgb(regConfig.ColorColumnThree);
            p1s3Score.ForeColor = Color.FromArgb(regConfig.ColorColumnThree);
            p1s3Ringers.ForeColor = Color.FromArgb(regConfig.ColorColumnThree);
            s3CourtShoes.ForeColor = Color.FromArgb(regConfig.ColorColumnThree);
            p2s3Name.ForeColor = Color.FromArgb(regConfig.ColorColumnThree);
            p2s3Score.ForeColor = Color.FromArgb(regConfig.ColorColumnThree);
            p2s3Ringers.ForeColor = Color.FromArgb(regConfig.ColorColumnThree);

            p1s4Name.ForeColor = Color.FromArgb(regConfig.ColorColumnFour);
            p1s4Score.ForeColor = Color.FromArgb(regConfig.ColorColumnFour);
            p1s4Ringers.ForeColor = Color.FromArgb(regConfig.ColorColumnFour);
            s4CourtShoes.ForeColor = Color.FromArgb(regConfig.ColorColumnFour);
            p2s4Name.ForeColor = Color.FromArgb(regConfig.ColorColumnFour);
            p2s4Score.ForeColor = Color.FromArgb(regConfig.ColorColumnFour);
            p2s4Ringers.ForeColor = Color.FromArgb(regConfig.ColorColumnFour);

            // The panel is laid out once here with the new rows, columns and colors.
            DisplayPanel.ResumeLayout();
        }

        /// <summary>
        /// Handles the scoreboard update event.
        /// </summary>
        /// <param name="scoreSheetNumber">The scoresheet number.</param>
        /// <param name="p1LastName">The player one last name.</param>
        /// <param name="p1Score">The player one score.</param>
        /// <param name="p1Ringers">The player one ringers.</param>
        /// <param name="p2LastName">The player two last name.</param>
        /// <param name="p2Score">The player two score.</param>
        /// <param name="p2Ringers">The player two ringers.</param>
        /// <param name="shoes">The number of shoes pitched.</param>
        /// <param name="court">The court number.</param>
        /// <param name="gameOver">A flag that determines whether the game is over.</param>
        public void Update(byte scoreSheetNumber, string p1LastName, string p1Score, string p1Ringers, string p2LastName, string p2Score, string p2Ringers, string shoes, string court, bool gameOver)
        {
            // The middle box shows court and shoes together. For example, court "3" and shoes "40"
            // give "3 : 40".
            string courtShoes = court + " : " + shoes;

            // Sheet numbers outside 1 to 4 match no branch and change nothing.
            if (scoreSheetNumber == 1)
            {
                p1s1Name.Text = p1LastName;
                p2s1Name.Text = p2LastName;
                // Each font is fitted before the text is set: GetFontSize compares the box's
                // current text with the new one, so setting the text first would make the lengths
                // equal and skip the refit. Name boxes get only text here; their fonts change on
                // the next paint.
                p1s1Score.Font = GetFontSize(p1s1Score, p1Score, false);
                p1s1Ringers.Font = GetFontSize(p1s1Ringers, p1Ringers, false);
                s1CourtShoes.Font = GetFontSize(s1CourtShoes, courtShoes, false);
                p2s1Score.Font = GetFontSize(p2s1Score, p2Score, false);
                p2s1Ringers.Font = GetFontSize(p2s1Ringers, p2Ringers, false);
                p1s1Score.Text = p1Score;
                p1s1Ringers.Text = p1Ringers;
                s1CourtShoes.Text = courtShoes;
                p2s1Score.Text = p2Score;
                p2s1Ringers.Text = p2Ringers;
                // Setting the flag starts the flashing on the next timer tick; passing false while
                // flashing stops it and restores the colors there.
                g1Over = gameOver;
            }
            else if (scoreSheetNumber == 2)
            {
                p1s2Name.Text = p1LastName;
                p2s2Name.Text = p2LastName;
                p1s2Score.Font = GetFontSize(p1s2Score, p1Score, false);
                p1s2Ringers.Font = GetFontSize(p1s2Ringers, p1Ringers, false);
                s2CourtShoes.Font = GetFontSize(s2CourtShoes, courtShoes, false);
                p2s2Score.Font = GetFontSize(p2s2Score, p2Score, false);
                p2s2Ringers.Font = GetFontSize(p2s2Ringers, p2Ringers, false);
                p1s2Score.Text = p1Score;
                p1s2Ringers.Text = p1Ringers;
                s2CourtShoes.Text = courtShoes;
                p2s2Score.Text = p2Score;
                p2s2Ringers.Text = p2Ringers;
                g2Over = gameOver;
            }
            else if (scoreSheetNumber == 3)
            {
                p1s3Name.Text = p1LastName;
                p2s3Name.Text = p2LastName;
                p1s3Score.Font = GetFontSize(p1s3Score, p1Score, false);
                p1s3Ringers.Font = GetFontSize(p1s3Ringers, p1Ringers, false);
                s3CourtShoes.Font = GetFontSize(s3CourtShoes, courtShoes, false);
                p2s3Score.Font = GetFontSize(p2s3Score, p2Score, false);
                p2s3Ringers.Font = GetFontSize(p2s3Ringers, p2Ringers, false);
                p1s3Score.Text = p1Score;
                p1s3Ringers.Text = p1Ringers;
                s3CourtShoes.Text = courtShoes;
                p2s3Score.Text = p2Score;
                p2s3Ringers.Text = p2Ringers;
                g3Over = gameOver;
            }
            else if (scoreSheetNumber == 4)
            {
                p1s4Name.Text = p1LastName;
                p2s4Name.Text = p2LastName;
                p1s4Score.Font = GetFontSize(p1s4Score, p1Score, false);
                p1s4Ringers.Font = GetFontSize(p1s4Ringers, p1Ringers, false);
                s4CourtShoes.Font = GetFontSize(s4CourtShoes, courtShoes, false);
                p2s4Score.Font = GetFontSize(p2s4Score, p2Score, false);
                p2s4Ringers.Font = GetFontSize(p2s4Ringers, p2Ringers, false);
                p1s4Score.Text = p1Score;
                p1s4Ringers.Text = p1Ringers;
                s4CourtShoes.Text = courtShoes;
                p2s4Score.Text = p2Score;
                p2s4Ringers.Text = p2Ringers;
                g4Over = gameOver;
            }
        }

        /// <summary>
        /// Fires every 800 ms while the timer is enabled. tticks alternates 1, 0, 1 and so on, so
        /// each flashing score box is black on one tick and its sheet's color on the next.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (tticks == 1)
            {
                tticks = 0;
            }
            else
            {
                tticks = 1;
            }

            // A sheet flashes for at most 60 ticks, about 48 seconds at 800 ms. On the tick after
            // that, or on any tick after Update clears the flag, the else branch clears the flag,
            // restores the color and zeroes the counter so a later game over starts afresh.
            if (g1Over && (g1ticks < 60))
            {
                g1ticks++;
                if (tticks == 1)
                {
                    // Black on the black background hides the score for this tick.
                    p1s1Score.ForeColor = Color.Black;
                    p2s1Score.ForeColor = Color.Black;
                }
                else
                {
                    p1s1Score.ForeColor = p1s1Name.ForeColor;
                    p2s1Score.ForeColor = p2s1Name.ForeColor;
                }
            }
            else
            {
                // A counter above zero means a flash was running, so the restore happens once; an
                // idle sheet is left alone and colors set by Reset are not overwritten each tick.
                if (g1ticks > 0)
                {
                    g1Over = false;
                    p1s1Score.ForeColor = p1s1Name.ForeColor;
                    p2s1Score.ForeColor = p2s1Name.ForeColor;
                    g1ticks = 0;
                }
            }

            // Sheets 2 to 4 repeat the same steps with their own flag and counter; the second
            // score box takes its color back from player one's ringers box, which Reset colors the
            // same.
            if (g2Over && (g2ticks < 60))
            {
                g2ticks++;
                if (tticks == 1)
                {
                    p1s2Score.ForeColor = Color.Black;
                    p2s2Score.ForeColor = Color.Black;
                }
                else
                {
                    p1s2Score.ForeColor = p1s2Name.ForeColor;
                    p2s2Score.ForeColor = p1s2Ringers.ForeColor;
                }
            }
            else
            {
                if (g2ticks > 0)
                {
                    g2Over = false;
                    p1s2Score.ForeColor = p1s2Name.ForeColor;
                    p2s2Score.ForeColor = p1s2Ringers.ForeColor;
                    g2ticks = 0;
                }
            }

            if (g3Over && (g3ticks < 60))
            {
                g3ticks++;
                if (tticks == 1)
                {
                    p1s3Score.ForeColor = Color.Black;
                    p2s3Score.ForeColor = Color.Black;
                }
                else
                {
                    p1s3Score.ForeColor = p1s3Name.ForeColor;
                    p2s3Score.ForeColor = p1s3Ringers.ForeColor;
                }
            }
            else
            {
                if (g3ticks > 0)
                {
                    g3Over = false;
                    p1s3Score.ForeColor = p1s3Name.ForeColor;
                    p2s3Score.ForeColor = p1s3Ringers.ForeColor;
                    g3ticks = 0;
                }
            }

            if (g4Over && (g4ticks < 60))
            {
                g4ticks++;
                if (tticks == 1)
                {
                    p1s4Score.ForeColor = Color.Black;
                    p2s4Score.ForeColor = Color.Black;
                }
                else
                {
                    p1s4Score.ForeColor = p1s4Name.ForeColor;
                    p2s4Score.ForeColor = p1s4Ringers.ForeColor;
                }
            }
            else
            {
                if (g4ticks > 0)
                {
                    g4Over = false;
                    p1s4Score.ForeColor = p1s4Name.ForeColor;
                    p2s4Score.ForeColor = p1s4Ringers.ForeColor;
                    g4ticks = 0;
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Handles the form closing event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event arguments.</param>
        private void FormDisplay_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing by the user is cancelled and the form only hidden, so the same instance and
            // its timer stay alive and can be shown and updated again. An application exit or a
            // shutdown closes it.
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            this.Hide();
        }

        /// <summary>
        /// Handles the form paint event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event arguments.</param>
        private void FormDisplay_Paint(object sender, PaintEventArgs e)
        {
            string txt = null;

            foreach (TextBox tb in textBoxList)
            {
                // Untagged boxes get a blank tag so ToString below cannot fail on null; a blank
                // tag is treated like any non-name box.
                if (tb.Tag == null)
                {
                    tb.Tag = " ";
                }

                // Name boxes are measured with a trailing "<" added unless their text already has
                // one, so the fitted font leaves room for one character more than the name.
                if (string.Compare(tb.Tag.ToString(), "PlayerName") == 0)
                {
                    if (tb.Text.IndexOf("<") == -1)
                    {
                        txt = tb.Text.Trim() + "<";
                    }
                    else
                    {
                        txt = tb.Text.Trim();
                    }
                }
                else
                {
                    // Other boxes are measured as "00" when empty, so an empty box still gets a
                    // font sized for two characters rather than one measured from empty text.
                    if (tb.Text.Length > 0)
                    {
                        txt = tb.Text.Trim();
                    }
                    else
                    {
                        txt = "00";
                    }
                }

                // invalidate is true to skip the same-length shortcut, because here the text is
                // unchanged but the box size may have changed.
                tb.Font = GetFontSize(tb, txt, true);
            }
        }
        #endregion 
        
        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the fixed layout: DisplayPanel has three columns and one row per sheet, each
        /// middle cell holding a nested panel with one name on top, ringers and the court-and-shoes
        /// box in the middle row, and the other name at the bottom. The tags set here (PlayerName,
        /// Score, Ringers, Shoes) are what the paint handler reads, the timer is created enabled at
        /// 800 ms inside components, and the Paint and FormClosing handlers are wired at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.DisplayPanel = new System.Windows.Forms.TableLayoutPanel();
            this.p2s3Score = new System.Windows.Forms.TextBox();
            this.p2s2Score = new System.Windows.Forms.TextBox();
            this.p2s1Score = new System.Windows.Forms.TextBox();
            this.p1s3Score = new System.Windows.Forms.TextBox();
            this.p1s2Score = new System.Windows.Forms.TextBox();
            this.p1s1Score = new System.Windows.Forms.TextBox();
            this.p1s4Score = new System.Windows.Forms.TextBox();
            this.p2s4Score = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.s1CourtShoes = new System.Windows.Forms.TextBox();
            this.p2s1Ringers = new System.Windows.Forms.TextBox();
            this.p1s1Ringers = new System.Windows.Forms.TextBox();
            this.p2s1Name = new System.Windows.Forms.TextBox();
            this.p1s1Name = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.s2CourtShoes = new System.Windows.Forms.TextBox();
            this.p2s2Ringers = new System.Windows.Forms.TextBox();
            this.p2s2Name = new System.Windows.Forms.TextBox();
            this.p1s2Ringers = new System.Windows.Forms.TextBox();
            this.p1s2Name = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.s3CourtShoes = new System.Windows.Forms.TextBox();
            this.p2s3Ringers = new System.Windows.Forms.TextBox();
            this.p2s3Name = new System.Windows.Forms.TextBox();
            this.p1s3Ringers = new System.Windows.Forms.TextBox();
            this.p1s3Name = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.s4CourtShoes = new System.Windows.Forms.TextBox();
            this.p2s4Ringers = new System.Windows.Forms.TextBox();
            this.p2s4Name = new System.Windows.Forms.TextBox();
            this.p1s4Ringers = new System.Windows.Forms.TextBox();
            this.p1s4Name = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.DisplayPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // DisplayPanel
            // 
            this.DisplayPanel.BackColor = System.Drawing.Color.Black;
            this.DisplayPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.DisplayPanel.ColumnCount = 3;
            this.DisplayPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.DisplayPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.34F));
            this.DisplayPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.DisplayPanel.Controls.Add(this.p2s3Score, 2, 2);
            this.DisplayPanel.Controls.Add(this.p2s2Score, 2, 1);
            this.DisplayPanel.Controls.Add(this.p2s1Score, 2, 0);
            this.DisplayPanel.Controls.Add(this.p1s3Score, 0, 2);
            this.DisplayPanel.Controls.Add(this.p1s2Score, 0, 1);
            this.DisplayPanel.Controls.Add(this.p1s1Score, 0, 0);
            this.DisplayPanel.Controls.Add(this.p1s4Score, 0, 3);
            this.DisplayPanel.Controls.Add(this.p2s4Score, 2, 3);
            this.DisplayPanel.Controls.Add(this.tableLayoutPanel1, 1, 0);
            this.DisplayPanel.Controls.Add(this.tableLayoutPanel2, 1, 1);
            this.DisplayPanel.Controls.Add(this.tableLayoutPanel3, 1, 2);
            this.DisplayPanel.Controls.Add(this.tableLayoutPanel4, 1, 3);
            this.DisplayPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DisplayPanel.Location = new System.Drawing.Point(0, 0);
            this.DisplayPanel.Name = "DisplayPanel";
            this.DisplayPanel.RowCount = 4;
            this.DisplayPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.DisplayPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.DisplayPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.DisplayPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.DisplayPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.DisplayPanel.Size = new System.Drawing.Size(795, 514);
            this.DisplayPanel.TabIndex = 0;
            this.DisplayPanel.TabStop = true;
            // 
            // p2s3Score
            // 
            this.p2s3Score.BackColor = System.Drawing.Color.Black;
            this.p2s3Score.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p2s3Score.ForeColor = System.Drawing.Color.Lime;
            this.p2s3Score.Location = new System.Drawing.Point(533, 261);
            this.p2s3Score.Multiline = true;
            this.p2s3Score.Name = "p2s3Score";
            this.p2s3Score.ReadOnly = true;
            this.p2s3Score.Size = new System.Drawing.Size(257, 120);
            this.p2s3Score.TabIndex = 13;
            this.p2s3Score.TabStop = false;
            this.p2s3Score.Tag = "Score";
            this.p2s3Score.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // p2s2Score
            // 
            this.p2s2Score.BackColor = System.Drawing.Color.Black;
            this.p2s2Score.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p2s2Score.ForeColor = System.Drawing.Color.Cyan;
            this.p2s2Score.Location = new System.Drawing.Point(533, 133);
            this.p2s2Score.Multiline = true;
            this.p2s2Score.Name = "p2s2Score";
            this.p2s2Score.ReadOnly = true;
            this.p2s2Score.Size = new System.Drawing.Size(257, 120);
            this.p2s2Score.TabIndex = 0;
            this.p2s2Score.TabStop = false;
            this.p2s2Score.Tag = "Score";
            this.p2s2Score.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // p2s1Score
            // 
            this.p2s1Score.BackColor = System.Drawing.Color.Black;
            this.p2s1Score.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p2s1Score.ForeColor = System.Drawing.Color.Yellow;
            this.p2s1Score.Location = new System.Drawing.Point(533, 5);
            this.p2s1Score.Multiline = true;
            this.p2s1Score.Name = "p2s1Score";
            this.p2s1Score.ReadOnly = true;
            this.p2s1Score.Size = new System.Drawing.Size(257, 120);
            this.p2s1Score.TabIndex = 0;
            this.p2s1Score.TabStop = false;
            this.p2s1Score.Tag = "Score";
            this.p2s1Score.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // p1s3Score
            // 
            this.p1s3Score.BackColor = System.Drawing.Color.Black;
            this.p1s3Score.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p1s3Score.ForeColor = System.Drawing.Color.Lime;
            this.p1s3Score.Location = new System.Drawing.Point(5, 261);
            this.p1s3Score.Multiline = true;
            this.p1s3Score.Name = "p1s3Score";
            this.p1s3Score.ReadOnly = true;
            this.p1s3Score.Size = new System.Drawing.Size(256, 120);
            this.p1s3Score.TabIndex = 0;
            this.p1s3Score.TabStop = false;
            this.p1s3Score.Tag = "Score";
            this.p1s3Score.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // p1s2Score
            // 
            this.p1s2Score.BackColor = System.Drawing.Color.Black;
            this.p1s2Score.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p1s2Score.ForeColor = System.Drawing.Color.Cyan;
            this.p1s2Score.Location = new System.Drawing.Point(5, 133);
            this.p1s2Score.Multiline = true;
            this.p1s2Score.Name = "p1s2Score";
            this.p1s2Score.ReadOnly = true;
            this.p1s2Score.Size = new System.Drawing.Size(256, 120);
            this.p1s2Score.TabIndex = 0;
            this.p1s2Score.TabStop = false;
            this.p1s2Score.Tag = "Score";
            this.p1s2Score.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // p1s1Score
            // 
            this.p1s1Score.BackColor = System.Drawing.Color.Black;
            this.p1s1Score.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p1s1Score.ForeColor = System.Drawing.Color.Yellow;
            this.p1s1Score.Location = new System.Drawing.Point(5, 5);
            this.p1s1Score.Multiline = true;
            this.p1s1Score.Name = "p1s1Score";
            this.p1s1Score.ReadOnly = true;
            this.p1s1Score.Size = new System.Drawing.Size(256, 120);
            this.p1s1Score.TabIndex = 0;
            this.p1s1Score.TabStop = false;
            this.p1s1Score.Tag = "Score";
            this.p1s1Score.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // p1s4Score
            // 
            this.p1s4Score.BackColor = System.Drawing.Color.Black;
            this.p1s4Score.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p1s4Score.ForeColor = System.Drawing.Color.Magenta;
            this.p1s4Score.Location = new System.Drawing.Point(533, 389);
            this.p1s4Score.Multiline = true;
            this.p1s4Score.Name = "p1s4Score";
            this.p1s4Score.ReadOnly = true;
            this.p1s4Score.Size = new System.Drawing.Size(257, 120);
            this.p1s4Score.TabIndex = 0;
            this.p1s4Score.TabStop = false;
            this.p1s4Score.Tag = "Score";
            this.p1s4Score.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // p2s4Score
            // 
            this.p2s4Score.BackColor = System.Drawing.Color.Black;
            this.p2s4Score.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p2s4Score.ForeColor = System.Drawing.Color.Magenta;
            this.p2s4Score.Location = new System.Drawing.Point(5, 389);
            this.p2s4Score.Multiline = true;
            this.p2s4Score.Name = "p2s4Score";
            this.p2s4Score.ReadOnly = true;
            this.p2s4Score.Size = new System.Drawing.Size(256, 120);
            this.p2s4Score.TabIndex = 0;
            this.p2s4Score.TabStop = false;
            this.p2s4Score.Tag = "Score";
            this.p2s4Score.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.s1CourtShoes, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.p2s1Ringers, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.p1s1Ringers, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.p2s1Name, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.p1s1Name, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(269, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(256, 120);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // s1CourtShoes
            // 
            this.s1CourtShoes.BackColor = System.Drawing.Color.Black;
            this.tableLayoutPanel1.SetColumnSpan(this.s1CourtShoes, 2);
            this.s1CourtShoes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.s1CourtShoes.ForeColor = System.Drawing.Color.Yellow;
            this.s1CourtShoes.Location = new System.Drawing.Point(67, 42);
            this.s1CourtShoes.Multiline = true;
            this.s1CourtShoes.Name = "s1CourtShoes";
            this.s1CourtShoes.ReadOnly = true;
            this.s1CourtShoes.Size = new System.Drawing.Size(122, 34);
            this.s1CourtShoes.TabIndex = 0;
            this.s1CourtShoes.TabStop = false;
            this.s1CourtShoes.Tag = "Shoes";
            this.s1CourtShoes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // p2s1Ringers
            // 
            this.p2s1Ringers.BackColor = System.Drawing.Color.Black;
            this.p2s1Ringers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p2s1Ringers.ForeColor = System.Drawing.Color.Yellow;
            this.p2s1Ringers.Location = new System.Drawing.Point(195, 42);
            this.p2s1Ringers.Multiline = true;
            this.p2s1Ringers.Name = "p2s1Ringers";
            this.p2s1Ringers.ReadOnly = true;
            this.p2s1Ringers.Size = new System.Drawing.Size(58, 34);
            this.p2s1Ringers.TabIndex = 0;
            this.p2s1Ringers.TabStop = false;
            this.p2s1Ringers.Tag = "Ringers";
            this.p2s1Ringers.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // p1s1Ringers
            // 
            this.p1s1Ringers.BackColor = System.Drawing.Color.Black;
            this.p1s1Ringers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p1s1Ringers.ForeColor = System.Drawing.Color.Yellow;
            this.p1s1Ringers.Location = new System.Drawing.Point(3, 42);
            this.p1s1Ringers.Multiline = true;
            this.p1s1Ringers.Name = "p1s1Ringers";
            this.p1s1Ringers.ReadOnly = true;
            this.p1s1Ringers.Size = new System.Drawing.Size(58, 34);
            this.p1s1Ringers.TabIndex = 0;
            this.p1s1Ringers.TabStop = false;
            this.p1s1Ringers.Tag = "Ringers";
            // 
            // p2s1Name
            // 
            this.p2s1Name.BackColor = System.Drawing.Color.Black;
            this.tableLayoutPanel1.SetColumnSpan(this.p2s1Name, 4);
            this.p2s1Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p2s1Name.ForeColor = System.Drawing.Color.Yellow;
            this.p2s1Name.Location = new System.Drawing.Point(3, 82);
            this.p2s1Name.Multiline = true;
            this.p2s1Name.Name = "p2s1Name";
            this.p2s1Name.ReadOnly = true;
            this.p2s1Name.Size = new System.Drawing.Size(250, 35);
            this.p2s1Name.TabIndex = 0;
            this.p2s1Name.TabStop = false;
            this.p2s1Name.Tag = "PlayerName";
            // 
            // p1s1Name
            // 
            this.p1s1Name.BackColor = System.Drawing.Color.Black;
            this.tableLayoutPanel1.SetColumnSpan(this.p1s1Name, 4);
            this.p1s1Name.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.p1s1Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p1s1Name.ForeColor = System.Drawing.Color.Yellow;
            this.p1s1Name.Location = new System.Drawing.Point(3, 3);
            this.p1s1Name.Multiline = true;
            this.p1s1Name.Name = "p1s1Name";
            this.p1s1Name.ReadOnly = true;
            this.p1s1Name.Size = new System.Drawing.Size(250, 33);
            this.p1s1Name.TabIndex = 0;
            this.p1s1Name.TabStop = false;
            this.p1s1Name.Tag = "PlayerName";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.Controls.Add(this.s2CourtShoes, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.p2s2Ringers, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.p2s2Name, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.p1s2Ringers, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.p1s2Name, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(269, 133);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.34F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(256, 120);
            this.tableLayoutPanel2.TabIndex = 21;
            // 
            // s2CourtShoes
            // 
            this.s2CourtShoes.BackColor = System.Drawing.Color.Black;
            this.tableLayoutPanel2.SetColumnSpan(this.s2CourtShoes, 2);
            this.s2CourtShoes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.s2CourtShoes.ForeColor = System.Drawing.Color.Cyan;
            this.s2CourtShoes.Location = new System.Drawing.Point(67, 42);
            this.s2CourtShoes.Multiline = true;
            this.s2CourtShoes.Name = "s2CourtShoes";
            this.s2CourtShoes.ReadOnly = true;
            this.s2CourtShoes.Size = new System.Drawing.Size(122, 34);
            this.s2CourtShoes.TabIndex = 0;
            this.s2CourtShoes.TabStop = false;
            this.s2CourtShoes.Tag = "Shoes";
            this.s2CourtShoes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // p2s2Ringers
            // 
            this.p2s2Ringers.BackColor = System.Drawing.Color.Black;
            this.p2s2Ringers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p2s2Ringers.ForeColor = System.Drawing.Color.Cyan;
            this.p2s2Ringers.Location = new System.Drawing.Point(195, 42);
            this.p2s2Ringers.Multiline = true;
            this.p2s2Ringers.Name = "p2s2Ringers";
            this.p2s2Ringers.ReadOnly = true;
            this.p2s2Ringers.Size = new System.Drawing.Size(58, 34);
            this.p2s2Ringers.TabIndex = 0;
            this.p2s2Ringers.TabStop = false;
            this.p2s2Ringers.Tag = "Ringers";
            this.p2s2Ringers.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // p2s2Name
            // 
            this.p2s2Name.BackColor = System.Drawing.Color.Black;
            this.tableLayoutPanel2.SetColumnSpan(this.p2s2Name, 4);
            this.p2s2Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p2s2Name.ForeColor = System.Drawing.Color.Cyan;
            this.p2s2Name.Location = new System.Drawing.Point(3, 82);
            this.p2s2Name.Multiline = true;
            this.p2s2Name.Name = "p2s2Name";
            this.p2s2Name.ReadOnly = true;
            this.p2s2Name.Size = new System.Drawing.Size(250, 35);
            this.p2s2Name.TabIndex = 0;
            this.p2s2Name.TabStop = false;
            this.p2s2Name.Tag = "PlayerName";
            // 
            // p1s2Ringers
            // 
            this.p1s2Ringers.BackColor = System.Drawing.Color.Black;
            this.p1s2Ringers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p1s2Ringers.ForeColor = System.Drawing.Color.Cyan;
            this.p1s2Ringers.Location = new System.Drawing.Point(3, 42);
            this.p1s2Ringers.Multiline = true;
            this.p1s2Ringers.Name = "p1s2Ringers";
            this.p1s2Ringers.ReadOnly = true;
            this.p1s2Ringers.Size = new System.Drawing.Size(58, 34);
            this.p1s2Ringers.TabIndex = 0;
            this.p1s2Ringers.TabStop = false;
            this.p1s2Ringers.Tag = "Ringers";
            // 
            // p1s2Name
            // 
            this.p1s2Name.BackColor = System.Drawing.Color.Black;
            this.tableLayoutPanel2.SetColumnSpan(this.p1s2Name, 4);
            this.p1s2Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p1s2Name.ForeColor = System.Drawing.Color.Cyan;
            this.p1s2Name.Location = new System.Drawing.Point(3, 3);
            this.p1s2Name.Multiline = true;
            this.p1s2Name.Name = "p1s2Name";
            this.p1s2Name.ReadOnly = true;
            this.p1s2Name.Size = new System.Drawing.Size(250, 33);
            this.p1s2Name.TabIndex = 0;
            this.p1s2Name.TabStop = false;
            this.p1s2Name.Tag = "PlayerName";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel3.Controls.Add(this.s3CourtShoes, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.p2s3Ringers, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.p2s3Name, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.p1s3Ringers, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.p1s3Name, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(269, 261);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.34F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(256, 120);
            this.tableLayoutPanel3.TabIndex = 22;
            // 
            // s3CourtShoes
            // 
            this.s3CourtShoes.BackColor = System.Drawing.Color.Black;
            this.tableLayoutPanel3.SetColumnSpan(this.s3CourtShoes, 2);
            this.s3CourtShoes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.s3CourtShoes.ForeColor = System.Drawing.Color.Lime;
            this.s3CourtShoes.Location = new System.Drawing.Point(67, 42);
            this.s3CourtShoes.Multiline = true;
            this.s3CourtShoes.Name = "s3CourtShoes";
            this.s3CourtShoes.ReadOnly = true;
            this.s3CourtShoes.Size = new System.Drawing.Size(122, 34);
            this.s3CourtShoes.TabIndex = 0;
            this.s3CourtShoes.TabStop = false;
            this.s3CourtShoes.Tag = "Shoes";
            this.s3CourtShoes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // p2s3Ringers
            // 
            this.p2s3Ringers.BackColor = System.Drawing.Color.Black;
            this.p2s3Ringers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p2s3Ringers.ForeColor = System.Drawing.Color.Lime;
            this.p2s3Ringers.Location = new System.Drawing.Point(195, 42);
            this.p2s3Ringers.Multiline = true;
            this.p2s3Ringers.Name = "p2s3Ringers";
            this.p2s3Ringers.ReadOnly = true;
            this.p2s3Ringers.Size = new System.Drawing.Size(58, 34);
            this.p2s3Ringers.TabIndex = 0;
            this.p2s3Ringers.TabStop = false;
            this.p2s3Ringers.Tag = "Ringers";
            this.p2s3Ringers.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // p2s3Name
            // 
            this.p2s3Name.BackColor = System.Drawing.Color.Black;
            this.tableLayoutPanel3.SetColumnSpan(this.p2s3Name, 4);
            this.p2s3Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p2s3Name.ForeColor = System.Drawing.Color.Lime;
            this.p2s3Name.Location = new System.Drawing.Point(3, 82);
            this.p2s3Name.Multiline = true;
            this.p2s3Name.Name = "p2s3Name";
            this.p2s3Name.ReadOnly = true;
            this.p2s3Name.Size = new System.Drawing.Size(250, 35);
            this.p2s3Name.TabIndex = 0;
            this.p2s3Name.TabStop = false;
            this.p2s3Name.Tag = "PlayerName";
            // 
            // p1s3Ringers
            // 
            this.p1s3Ringers.BackColor = System.Drawing.Color.Black;
            this.p1s3Ringers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p1s3Ringers.ForeColor = System.Drawing.Color.Lime;
            this.p1s3Ringers.Location = new System.Drawing.Point(3, 42);
            this.p1s3Ringers.Multiline = true;
            this.p1s3Ringers.Name = "p1s3Ringers";
            this.p1s3Ringers.ReadOnly = true;
            this.p1s3Ringers.Size = new System.Drawing.Size(58, 34);
            this.p1s3Ringers.TabIndex = 0;
            this.p1s3Ringers.TabStop = false;
            this.p1s3Ringers.Tag = "Ringers";
            // 
            // p1s3Name
            // 
            this.p1s3Name.BackColor = System.Drawing.Color.Black;
            this.tableLayoutPanel3.SetColumnSpan(this.p1s3Name, 4);
            this.p1s3Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p1s3Name.ForeColor = System.Drawing.Color.Lime;
            this.p1s3Name.Location = new System.Drawing.Point(3, 3);
            this.p1s3Name.Multiline = true;
            this.p1s3Name.Name = "p1s3Name";
            this.p1s3Name.ReadOnly = true;
            this.p1s3Name.Size = new System.Drawing.Size(250, 33);
            this.p1s3Name.TabIndex = 0;
            this.p1s3Name.TabStop = false;
            this.p1s3Name.Tag = "PlayerName";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 4;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel4.Controls.Add(this.s4CourtShoes, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.p2s4Ringers, 3, 1);
            this.tableLayoutPanel4.Controls.Add(this.p2s4Name, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.p1s4Ringers, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.p1s4Name, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(269, 389);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 3;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.34F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(256, 120);
            this.tableLayoutPanel4.TabIndex = 23;
            // 
            // s4CourtShoes
            // 
            this.s4CourtShoes.BackColor = System.Drawing.Color.Black;
            this.tableLayoutPanel4.SetColumnSpan(this.s4CourtShoes, 2);
            this.s4CourtShoes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.s4CourtShoes.ForeColor = System.Drawing.Color.Magenta;
            this.s4CourtShoes.Location = new System.Drawing.Point(67, 42);
            this.s4CourtShoes.Multiline = true;
            this.s4CourtShoes.Name = "s4CourtShoes";
            this.s4CourtShoes.ReadOnly = true;
            this.s4CourtShoes.Size = new System.Drawing.Size(122, 34);
            this.s4CourtShoes.TabIndex = 0;
            this.s4CourtShoes.TabStop = false;
            this.s4CourtShoes.Tag = "Shoes";
            this.s4CourtShoes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // p2s4Ringers
            // 
            this.p2s4Ringers.BackColor = System.Drawing.Color.Black;
            this.p2s4Ringers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p2s4Ringers.ForeColor = System.Drawing.Color.Magenta;
            this.p2s4Ringers.Location = new System.Drawing.Point(195, 42);
            this.p2s4Ringers.Multiline = true;
            this.p2s4Ringers.Name = "p2s4Ringers";
            this.p2s4Ringers.ReadOnly = true;
            this.p2s4Ringers.Size = new System.Drawing.Size(58, 34);
            this.p2s4Ringers.TabIndex = 0;
            this.p2s4Ringers.TabStop = false;
            this.p2s4Ringers.Tag = "Ringers";
            this.p2s4Ringers.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // p2s4Name
            // 
            this.p2s4Name.BackColor = System.Drawing.Color.Black;
            this.tableLayoutPanel4.SetColumnSpan(this.p2s4Name, 4);
            this.p2s4Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p2s4Name.ForeColor = System.Drawing.Color.Magenta;
            this.p2s4Name.Location = new System.Drawing.Point(3, 82);
            this.p2s4Name.Multiline = true;
            this.p2s4Name.Name = "p2s4Name";
            this.p2s4Name.ReadOnly = true;
            this.p2s4Name.Size = new System.Drawing.Size(250, 35);
            this.p2s4Name.TabIndex = 0;
            this.p2s4Name.TabStop = false;
            this.p2s4Name.Tag = "PlayerName";
            // 
            // p1s4Ringers
            // 
            this.p1s4Ringers.BackColor = System.Drawing.Color.Black;
            this.p1s4Ringers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p1s4Ringers.ForeColor = System.Drawing.Color.Magenta;
            this.p1s4Ringers.Location = new System.Drawing.Point(3, 42);
            this.p1s4Ringers.Multiline = true;
            this.p1s4Ringers.Name = "p1s4Ringers";
            this.p1s4Ringers.ReadOnly = true;
            this.p1s4Ringers.Size = new System.Drawing.Size(58, 34);
            this.p1s4Ringers.TabIndex = 0;
            this.p1s4Ringers.TabStop = false;
            this.p1s4Ringers.Tag = "Ringers";
            // 
            // p1s4Name
            // 
            this.p1s4Name.BackColor = System.Drawing.Color.Black;
            this.tableLayoutPanel4.SetColumnSpan(this.p1s4Name, 4);
            this.p1s4Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p1s4Name.ForeColor = System.Drawing.Color.Magenta;
            this.p1s4Name.Location = new System.Drawing.Point(3, 3);
            this.p1s4Name.Multiline = true;
            this.p1s4Name.Name = "p1s4Name";
            this.p1s4Name.ReadOnly = true;
            this.p1s4Name.Size = new System.Drawing.Size(250, 33);
            this.p1s4Name.TabIndex = 0;
            this.p1s4Name.TabStop = false;
            this.p1s4Name.Tag = "PlayerName";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 800;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ScoreboardForm3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(795, 514);
            this.Controls.Add(this.DisplayPanel);
            this.Name = "ScoreboardForm3";
            this.Text = "Scoreboard";
            this.Paint += new PaintEventHandler(this.FormDisplay_Paint);
            this.FormClosing += new FormClosingEventHandler(this.FormDisplay_FormClosing);
            this.DisplayPanel.ResumeLayout(false);
            this.DisplayPanel.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.ResumeLayout(false);

        }


        private System.Windows.Forms.TableLayoutPanel DisplayPanel;
        /// <summary>
        /// Text boxes whose names contain s1 to s4 belong to the sheet number with the same digit
        /// that Update writes; Reset sets their colors and the constructor lists them for the paint
        /// handler.
        /// </summary>
        private System.Windows.Forms.TextBox p1s1Score;

        private System.Windows.Forms.TextBox p2s3Score;
        private System.Windows.Forms.TextBox p2s2Score;
        private System.Windows.Forms.TextBox p2s1Score;
        private System.Windows.Forms.TextBox p1s3Score;
        private System.Windows.Forms.TextBox p1s2Score;
        private System.Windows.Forms.TextBox p1s4Score;
        private System.Windows.Forms.TextBox p2s4Score;
        /// <summary>
        /// Created inside components, so Dispose disposes it along with the container.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox p1s1Ringers;
        private System.Windows.Forms.TextBox p2s1Name;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TextBox p2s2Name;
        private System.Windows.Forms.TextBox p1s2Ringers;
        private System.Windows.Forms.TextBox p1s2Name;
        private System.Windows.Forms.TextBox p2s3Name;
        private System.Windows.Forms.TextBox p1s3Ringers;
        private System.Windows.Forms.TextBox p1s3Name;
        private System.Windows.Forms.TextBox p2s4Name;
        private System.Windows.Forms.TextBox p1s4Ringers;
        private System.Windows.Forms.TextBox p1s4Name;
        private System.Windows.Forms.TextBox p1s1Name;
        private System.Windows.Forms.TextBox p2s2Ringers;
        private System.Windows.Forms.TextBox p2s3Ringers;
        private System.Windows.Forms.TextBox p2s4Ringers;
        private System.Windows.Forms.TextBox p2s1Ringers;
        /// <summary>
        /// The middle box of each sheet shows court and shoes as the one string built in Update.
        /// </summary>
        private System.Windows.Forms.TextBox s1CourtShoes;
        private System.Windows.Forms.TextBox s2CourtShoes;
        private System.Windows.Forms.TextBox s3CourtShoes;
        private System.Windows.Forms.TextBox s4CourtShoes;

        #endregion


        #endregion
    }
}
