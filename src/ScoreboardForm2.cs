/*
 * Shows up to four games at once on a grid: the first column of each row holds both players' names
 * and a line of court, shoes and ringers, and the other two columns hold the two scores. Update
 * writes one game into its row and records whether that game is over. timer1_Tick, which the
 * designer sets to fire every 800 ms, then blinks that row's scores for a limited number of ticks.
 * Reset applies a RegConfig, which sets how many rows show, how wide the columns are and the color
 * of each row. Each paint rescales the fonts of the listed boxes to fit their cells.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace HSScoreKeeper
{
    public partial class ScoreboardForm2 : Form, IScoreboard
    {
        /// <summary>
        /// Holds timer1, which the designer creates with this container, so the designer's Dispose
        /// releases the timer along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Blink phase shared by all four rows, flipped between 0 and 1 on each tick, so rows that
        /// are blinking at the same time stay in step.
        /// </summary>
        private int tticks = 0;

        /// <summary>
        /// Ticks a row has blinked so far. At 60 the blink stops and the counter returns to 0. At
        /// 800 ms a tick, that is 48 seconds.
        /// </summary>
        private int g1ticks = 0;
        private int g2ticks = 0;
        private int g3ticks = 0;
        private int g4ticks = 0;

        /// <summary>
        /// Set from Update's gameOver argument and cleared by the tick handler once the row's blink
        /// has run out.
        /// </summary>
        private bool g1Over = false;
        private bool g2Over = false;
        private bool g3Over = false;
        private bool g4Over = false;

        /// <summary>
        /// The boxes whose fonts the paint handler fits to their cells. A box left out of this list
        /// keeps its designer font.
        /// </summary>
        private List<TextBox> textBoxList = new List<TextBox>();



        /// <summary>
        /// InitializeComponent must run before the list is filled, because the text boxes are
        /// created there and are null until then.
        /// </summary>
        public ScoreboardForm2()
        {
            InitializeComponent();
            // Makes every resize repaint the form, which reruns the font fitting in
            // FormDisplay_Paint.
            SetStyle(ControlStyles.ResizeRedraw, true);

            textBoxList.Add(p1s1Score);
            textBoxList.Add(p1s1Name);
            textBoxList.Add(p2s1Score);
            textBoxList.Add(p2s1Name);
            textBoxList.Add(s1Shoes);

            textBoxList.Add(p1s2Score);
            textBoxList.Add(p1s2Name);
            textBoxList.Add(p2s2Score);
            textBoxList.Add(p2s2Name);
            textBoxList.Add(s2Shoes);
            
            textBoxList.Add(p1s3Score);
            textBoxList.Add(p1s3Name);
            textBoxList.Add(p2s3Score);
            textBoxList.Add(p2s3Name);
            textBoxList.Add(s3Shoes);

            textBoxList.Add(p1s4Score);
            textBoxList.Add(p1s4Name);
            textBoxList.Add(p2s4Score);
            textBoxList.Add(p2s4Name);
            textBoxList.Add(s4Shoes);
        }

        /// <summary>
        /// scoreSheetNumber picks row 1 to 4. Any other number changes nothing. A gameOver of true
        /// starts that row's blink on the next tick. After a blink has finished, another call with
        /// true starts a full new one.
        /// </summary>
        public void Update(byte scoreSheetNumber, string p1LastName, string p1Score, string p1Ringers,
                       string p2LastName, string p2Score, string p2Ringers, string shoes, string court, bool gameOver)
        {
            if (scoreSheetNumber == 1)
            {
                p1s1Name.Text = p1LastName;
                p1s1Score.Text = p1Score;
                p2s1Name.Text = p2LastName;
                p2s1Score.Text = p2Score;
                // For example, court "3", shoes "12" and ringers "4" and "2" give "3.  12   4  2",
                // the layout of the reference string the paint handler measures for these boxes.
                s1Shoes.Text = court + ".  " + shoes + "   " + p1Ringers + "  " + p2Ringers;
                g1Over = gameOver;
            }
            else if (scoreSheetNumber == 2)
            {
                p1s2Name.Text = p1LastName;
                p1s2Score.Text = p1Score;
                p2s2Name.Text = p2LastName;
                p2s2Score.Text = p2Score;
                s2Shoes.Text = court + ".  " + shoes + "   " + p1Ringers + "  " + p2Ringers;
                g2Over = gameOver;
            }
            else if (scoreSheetNumber == 3)
            {
                p1s3Name.Text = p1LastName;
                p1s3Score.Text = p1Score;
                p2s3Name.Text = p2LastName;
                p2s3Score.Text = p2Score;
                s3Shoes.Text = court + ".  " + shoes + "   " + p1Ringers + "  " + p2Ringers;
                g3Over = gameOver;
            }
            else if (scoreSheetNumber == 4)
            {
                p1s4Name.Text = p1LastName;
                p1s4Score.Text = p1Score;
                p2s4Name.Text = p2LastName;
                p2s4Score.Text = p2Score;
                s4Shoes.Text = court + ".  " + shoes + "   " + p1Ringers + "  " + p2Ringers;
                g4Over = gameOver;
            }
        }

        private void FormDisplay_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing by the user only hides the window, so this instance keeps taking updates
            // and can be shown again. An application exit or a shutdown closes it.
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            Hide();
        }

        /// <summary>
        /// Measures a reference string for each box in its current font and rescales the font so
        /// that string fits both the height and the width of the box.
        /// </summary>
        private void FormDisplay_Paint(object sender, PaintEventArgs e)
        {
            float heightRatio = 0;
            float widthRatio = 0;
            float scaleRatio = 0;

            foreach (TextBox tb in textBoxList)
            {
                string longestString = null;

                // A box with no tag gets " ", so it falls through to the last branch, which
                // measures the box's own text.
                if (tb.Tag == null)
                {
                    tb.Tag = " ";
                }

                if (String.Compare(tb.Tag.ToString(), "PlayerName") == 0)
                {
                    // A name without "<" is measured with " <" added, so its font leaves room for
                    // that text when it appears.
                    if (tb.Text.IndexOf("<") == -1)
                    {
                        longestString = tb.Text.Trim() + " <";
                    }
                    else if (tb.Text.Length > 0)
                    {
                        longestString = tb.Text.Trim();
                    }
                    else
                    {
                        longestString = " ";
                    }
                }
                else if (String.Compare(tb.Tag.ToString(), "ShoesRingers") == 0)
                {
                    // Every shoes line is measured against this fixed width, so the four rows get
                    // the same font size whatever their text is.
                    longestString = "00.  00   00  00";                    
                }
                else if (String.Compare(tb.Tag.ToString(), "Score") == 0)
                {
                    // Scores are always measured as three digits, so a one-digit score gets the
                    // same font as a three-digit score.
                    longestString = "000";
                }
                else
                {
                    if (tb.Text.Length > 0)
                    {
                        longestString = tb.Text.Trim();
                    }
                    else
                    {
                        longestString = "000";
                    }
                    
                }


                // Measured in the box's present font. The ratios below compare this extent with
                // the box's own size.
                SizeF extent = e.Graphics.MeasureString(longestString, tb.Font);

                heightRatio = tb.Height / extent.Height;
                widthRatio = tb.Width / extent.Width;
                scaleRatio = Math.Min(heightRatio, widthRatio);
                // The font is rescaled from its own current size on every paint, so the result
                // settles once the reference string fills the box. For example, a box of 250x34
                // with an extent of 100x17 gives ratios of 2.5 and 2, so the font size doubles.
                // A box of a hidden row has no size, and a font of size 0 cannot be made.
                if (scaleRatio > 0) tb.Font = new Font("Microsoft Sans Serif", tb.Font.Size * scaleRatio);
            }
        }

        /// <summary>
        /// Layout stays suspended while the row styles are cleared and rebuilt, so the grid is laid
        /// out once, at ResumeLayout.
        /// </summary>
        public void Reset(RegConfig regConfig)
        {
            DisplayPanel.SuspendLayout();
            DisplayPanel.RowStyles.Clear();

            // Rows given 0 percent collapse, which hides those games. A count of 3, or any count
            // other than 1, 2 or 4, shows three rows.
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
                DisplayPanel.RowStyles.Insert(0, new RowStyle(SizeType.Percent, 33.33F));
                DisplayPanel.RowStyles.Insert(1, new RowStyle(SizeType.Percent, 33.34F));
                DisplayPanel.RowStyles.Insert(2, new RowStyle(SizeType.Percent, 33.33F));
                DisplayPanel.RowStyles.Insert(3, new RowStyle(SizeType.Percent, 0));
            }

            // Integer division: a ScoreSize of 40 gives 20 percent per score column and 60 for the
            // names. A ScoreSize of 45 gives 22, 22 and 55, a total of 99.
            int halfScore = regConfig.ScoreSize / 2 ;
            int remainingSpace = 100 - regConfig.ScoreSize;
            
            // Indexes 0 to 2 rely on the three column styles that the designer adds to
            // DisplayPanel.
            DisplayPanel.ColumnStyles[0].Width = remainingSpace;
            DisplayPanel.ColumnStyles[0].SizeType = SizeType.Percent;
            DisplayPanel.ColumnStyles[1].Width = halfScore;
            DisplayPanel.ColumnStyles[1].SizeType = SizeType.Percent;
            DisplayPanel.ColumnStyles[2].Width = halfScore;
            DisplayPanel.ColumnStyles[2].SizeType = SizeType.Percent;

            

            // Colors are built from the config's ARGB integers. The name colors set here are also
            // what the tick handler restores the scores to after blinking.
            p1s1Name.ForeColor = Color.FromArgb(regConfig.ColorColumnOne);
            p1s1Score.ForeColor = Color.FromArgb(regConfig.ColorColumnOne);
            p2s1Name.ForeColor = Color.FromArgb(regConfig.ColorColumnOne);
            p2s1Score.ForeColor = Color.FromArgb(regConfig.ColorColumnOne);
            s1Shoes.ForeColor = Color.FromArgb(regConfig.ColorColumnOne);

            p1s2Name.ForeColor = Color.FromArgb(regConfig.ColorColumnTwo);
            p1s2Score.ForeColor = Color.FromArgb(regConfig.ColorColumnTwo);
            p2s2Name.ForeColor = Color.FromArgb(regConfig.ColorColumnTwo);
            p2s2Score.ForeColor = Color.FromArgb(regConfig.ColorColumnTwo);
            s2Shoes.ForeColor = Color.FromArgb(regConfig.ColorColumnTwo);

            p1s3Name.ForeColor = Color.FromArgb(regConfig.ColorColumnThree);
            p1s3Score.ForeColor = Color.FromArgb(regConfig.ColorColumnThree);
            p2s3Name.ForeColor = Color.FromArgb(regConfig.ColorColumnThree);
            p2s3Score.ForeColor = Color.FromArgb(regConfig.ColorColumnThree);
            s3Shoes.ForeColor = Color.FromArgb(regConfig.ColorColumnThree);

            p1s4Name.ForeColor = Color.FromArgb(regConfig.ColorColumnFour);
            p1s4Score.ForeColor = Color.FromArgb(regConfig.ColorColumnFour);
            p2s4Name.ForeColor = Color.FromArgb(regConfig.ColorColumnFour);
            p2s4Score.ForeColor = Color.FromArgb(regConfig.ColorColumnFour);
            s4Shoes.ForeColor = Color.FromArgb(regConfig.ColorColumnFour);
            
            DisplayPanel.ResumeLayout();
        }

        /// <summary>
        /// While a row is over and has blinked fewer than 60 ticks, its scores alternate between
        /// black, which matches the background, and the name color.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            //DEAL WITH FLASHING SCORE FIELDS
            
            if (tticks == 1)
            {
                tticks = 0;
            }
            else
            {
                tticks = 1;
            }

            // Ticks 1 to 60 blink. On the 61st tick the else branch restores the colors and clears
            // the flag and the counter.
            if (g1Over && g1ticks < 60)
            {
                g1ticks++;
                if (tticks == 1)
                {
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
                // Also runs when Update clears gameOver in the middle of a blink, so scores left
                // black get their color back on the next tick.
                if (g1ticks > 0)
                {
                    g1Over = false;
                    p1s1Score.ForeColor = p1s1Name.ForeColor;
                    p2s1Score.ForeColor = p2s1Name.ForeColor;
                    g1ticks = 0;
                }
            } 

            if (g2Over && g2ticks < 60)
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
                    p2s2Score.ForeColor = p2s2Name.ForeColor;
                }
            }
            else
            {
                if (g2ticks > 0)
                {
                    g2Over = false;
                    p1s2Score.ForeColor = p1s2Name.ForeColor;
                    p2s2Score.ForeColor = p2s2Name.ForeColor;
                    g2ticks = 0;
                }
            }

            if (g3Over && g3ticks < 60)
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
                    p2s3Score.ForeColor = p2s3Name.ForeColor;
                }
            }
            else
            {
                if (g3ticks > 0)
                {
                    g3Over = false;
                    p1s3Score.ForeColor = p1s3Name.ForeColor;
                    p2s3Score.ForeColor = p2s3Name.ForeColor;
                    g3ticks = 0;
                }
            } 

            if (g4Over && g4ticks < 60)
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
                    p2s4Score.ForeColor = p2s4Name.ForeColor;
                }
            }
            else
            {
                if (g4ticks > 0)
                {
                    g4Over = false;
                    p1s4Score.ForeColor = p1s4Name.ForeColor;
                    p2s4Score.ForeColor = p2s4Name.ForeColor;
                    g4ticks = 0;
                }
            }
        }

        /// <summary>
        /// Wired to p1s4Score.TextChanged by the designer. It does nothing, so text changes in that
        /// box have no further effect.
        /// </summary>
        private void p1s4Score_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
