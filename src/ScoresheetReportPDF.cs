/*
 * Draws one game's scoresheet into a PDF as a seven-column table: player one's ringers, points and
 * score, the Shoes value in the middle, then player two's three columns. horzAlignment picks the
 * layout: -1 adds the whole table to the document flow, while 0, 1 and 2 place it at a fixed
 * position in one of three side-by-side slots. In slot mode, every 30 shoe rows the current table
 * is drawn in its slot and a new part marked "(Cont.)" starts in the next slot, moving to a new
 * page after the third. The slot of the final part is returned.
 */
using System;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace HSScoreKeeper
{
    class ScoresheetReportPDF
    {
        /// <summary>
        /// scoreSheet.Tables[0] must contain the columns p1Ringers, p1Points, p1Score, Shoes,
        /// p2Ringers, p2Points and p2Score, because each row reads them by name.
        /// </summary>
        public int PrepareReport(iTextSharp.text.Document pdfDoc, string scoreKeeper , string tournament,
                    string classID, String court, int gameNumber, Players players, System.Data.DataSet scoreSheet,
                    int horzAlignment, iTextSharp.text.pdf.PdfWriter writer)
        {
            PdfPCell cell = null;
            // Every row fills the seven columns as one 7-wide cell, as 4 + 3, as 3 + 1 + 3 with a
            // label in the middle column, or as seven single cells.
            PdfPTable table = new PdfPTable(7);
            
            int rowCount = 0;
            bool contFlag = false;
            int reportWidth = 0;
            String ringerPct = null;
            
            // Each part is a little under a third of the page wide; a page 792 points wide gives
            // 792 / 3.5 = 226.29, rounded to 226. TotalWidth is needed for WriteSelectedRows to
            // lay out the table at an absolute position.
            reportWidth = Convert.ToInt32(pdfDoc.PageSize.Width / 3.5);
            table.TotalWidth = reportWidth;

            // Header section
            cell = new PdfPCell(new Phrase(tournament, FontFactory.GetFont( "Helvetica", 10)));
            cell.Colspan = 7;
            cell.Border = 0;
            cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
            table.AddCell(cell);

            // Class and Court share one row, left and right aligned, and Game and Date do the same
            // below it; the date is today's date in the local short format.
            cell = new PdfPCell(new Phrase("Class: " + classID, FontFactory.GetFont("Helvetica", 10)));
            cell.Colspan = 4;
            cell.Border = 0;
            cell.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
            table.AddCell(cell);

            cell = new PdfPCell(new Phrase("Court: " + court, FontFactory.GetFont("Helvetica", 10)));
            cell.Colspan = 3;
            cell.Border = 0;
            cell.HorizontalAlignment = 2; //0=Left, 1=Centre, 2=Right
            table.AddCell(cell);

            cell = new PdfPCell(new Phrase("Game: " + gameNumber.ToString(), FontFactory.GetFont("Helvetica", 10)));
            cell.Colspan = 4;
            cell.Border = 0;
            cell.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
            table.AddCell(cell);

            cell = new PdfPCell(new Phrase("Date: " + System.DateTime.Today.ToShortDateString(), FontFactory.GetFont("Helvetica", 10)));
            cell.Colspan = 3;
            cell.Border = 0;
            cell.HorizontalAlignment = 2; //0=Left, 1=Centre, 2=Right
            table.AddCell(cell);

            // A 2-point blank row adds a small gap between the borderless header cells and the
            // bordered player section.
            cell = new PdfPCell(new Phrase(" ", FontFactory.GetFont("Helvetica", 2)));
            cell.Colspan = 7;
            cell.Border = 0;
            cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
            table.AddCell(cell);
            
            // Player Names

            cell = new PdfPCell(new Phrase(players.P1FirstName + " " + players.P1LastName, FontFactory.GetFont("Helvetica", 10)));
            // Each player's name spans the three columns that hold that player's data below.
            cell.Colspan = 3;
            cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
            table.AddCell(cell);

            cell = new PdfPCell(new Phrase("Name", FontFactory.GetFont("Helvetica", 10)));
            cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
            table.AddCell(cell);

            cell = new PdfPCell(new Phrase(players.P2FirstName + " " + players.P2LastName, FontFactory.GetFont("Helvetica", 10)));
            cell.Colspan = 3;
            cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
            table.AddCell(cell);

            // Ringers, Points, Score

            cell = new PdfPCell(new Phrase("Rgrs", FontFactory.GetFont("Helvetica", 10)));
            // Column headings in data order: player one's columns, shoe, then player two's.
            cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
            table.AddCell(cell);

            cell = new PdfPCell(new Phrase("Points", FontFactory.GetFont("Helvetica", 10)));
            cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
            table.AddCell(cell);

            cell = new PdfPCell(new Phrase("Score", FontFactory.GetFont("Helvetica", 10)));
            cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
            table.AddCell(cell);

            cell = new PdfPCell(new Phrase("Shoe", FontFactory.GetFont("Helvetica", 10)));
            cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
            table.AddCell(cell);

            cell = new PdfPCell(new Phrase("Rgrs", FontFactory.GetFont("Helvetica", 10)));
            cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
            table.AddCell(cell);

            cell = new PdfPCell(new Phrase("Points", FontFactory.GetFont("Helvetica", 10)));
            cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
            table.AddCell(cell);

            cell = new PdfPCell(new Phrase("Score", FontFactory.GetFont("Helvetica", 10)));
            cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
            table.AddCell(cell);

            // One table row per scoresheet row, in DataSet order; rowCount counts only these rows,
            // not the header rows.
            foreach (System.Data.DataRow row in scoreSheet.Tables[0].Rows)
            {
                rowCount++;
                cell = new PdfPCell(new Phrase(row["p1Ringers"].ToString(), FontFactory.GetFont("Helvetica", 10)));
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase(row["p1Points"].ToString(), FontFactory.GetFont("Helvetica", 10)));
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase(row["p1Score"].ToString(), FontFactory.GetFont("Helvetica", 10)));
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase(row["Shoes"].ToString(), FontFactory.GetFont("Helvetica", 10)));
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase(row["p2Ringers"].ToString(), FontFactory.GetFont("Helvetica", 10)));
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase(row["p2Points"].ToString(), FontFactory.GetFont("Helvetica", 10)));
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase(row["p2Score"].ToString(), FontFactory.GetFont("Helvetica", 10)));
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);

                // Parts are flushed only in slot mode and only after every 30th shoe row; with -1,
                // a single table keeps growing.
                if ((rowCount % 30 == 0) && (horzAlignment > -1))
                {
                    if (horzAlignment == 0)
                    {
                        // contFlag is false only for the first part, which carries the game header
                        // and starts 17 points below the top edge (y counts up from the bottom);
                        // continuation parts start 65 points down.
                        if (contFlag)
                        {
                            table.WriteSelectedRows(0, -1, 20, pdfDoc.PageSize.Height - 65, writer.DirectContent);
                        }
                        else
                        {
                            table.WriteSelectedRows(0, -1, 20, pdfDoc.PageSize.Height - 17, writer.DirectContent);
                        }
                        // The next part goes into the slot to the right.
                        horzAlignment++;
                    }
                    else if (horzAlignment == 1)
                    {
                        if (contFlag)
                        {
                            // The slots leave a 35-point gap between tables; with a width of 226
                            // their x positions are 20, 281 and 542.
                            table.WriteSelectedRows(0, -1, reportWidth + 55, pdfDoc.PageSize.Height - 65, writer.DirectContent);
                        }
                        else
                        {
                            table.WriteSelectedRows(0, -1, reportWidth + 55, pdfDoc.PageSize.Height - 17, writer.DirectContent);
                        }
                        horzAlignment++;
                    }
                    else if (horzAlignment == 2)
                    {
                        if (contFlag)
                        {
                            table.WriteSelectedRows(0, -1, reportWidth * 2 + 90, pdfDoc.PageSize.Height - 65, writer.DirectContent);
                        }
                        else
                        {
                            table.WriteSelectedRows(0, -1, reportWidth * 2 + 90, pdfDoc.PageSize.Height - 17, writer.DirectContent);
                        }
                        // After the third slot, the next part wraps to the left slot of a new
                        // page.
                        horzAlignment = 0;
                        pdfDoc.NewPage();
                    }
                    // From here on, every part, including the one holding the totals, uses the
                    // lower continuation top.
                    contFlag = true;

                    reportWidth = Convert.ToInt32(pdfDoc.PageSize.Width / 3.5);                    
                    // The new part repeats neither the game header nor the player names, only a
                    // "(Cont.)" row and the column headings.
                    table = new PdfPTable(7);
                    table.TotalWidth = reportWidth;
                        

                    cell = new PdfPCell(new Phrase("(Cont.)", FontFactory.GetFont("Helvetica", 10)));
                    cell.Colspan = 7;
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);
                    
                    // Ringers, Points, Score

                    cell = new PdfPCell(new Phrase("Rgrs", FontFactory.GetFont("Helvetica", 10)));
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Points", FontFactory.GetFont("Helvetica", 10)));
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Score", FontFactory.GetFont("Helvetica",10)));
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Shoe", FontFactory.GetFont("Helvetica", 10)));
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Rgrs", FontFactory.GetFont("Helvetica", 10)));
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Points", FontFactory.GetFont("Helvetica", 10)));
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Score", FontFactory.GetFont("Helvetica", 10)));
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);
                }
            }

            // The totals go into whichever part is current; in slot mode, when the row count is an
            // exact multiple of 30, that part holds only the "(Cont.)" row and headings before
            // them.
            cell = new PdfPCell(new Phrase(players.P1Score.ToString(), FontFactory.GetFont("Helvetica", 10)));
            cell.Colspan = 3;
            cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
            table.AddCell(cell);

            // The label sits in the middle column between the two players' final scores.
            cell = new PdfPCell(new Phrase("Points", FontFactory.GetFont("Helvetica", 10)));
            cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
            table.AddCell(cell);

            cell = new PdfPCell(new Phrase(players.P2Score.ToString(), FontFactory.GetFont("Helvetica", 10)));
            cell.Colspan = 3;
            cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
            table.AddCell(cell);
            
            cell = new PdfPCell(new Phrase(players.P1Ringers.ToString(), FontFactory.GetFont("Helvetica", 10)));
            cell.Colspan = 3;
            cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
            table.AddCell(cell);

            cell = new PdfPCell(new Phrase("Rgrs", FontFactory.GetFont("Helvetica", 10)));
            cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
            table.AddCell(cell);

            cell = new PdfPCell(new Phrase(players.P2Ringers.ToString(), FontFactory.GetFont("Helvetica", 10)));
            cell.Colspan = 3;
            cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
            table.AddCell(cell);

            cell = new PdfPCell(new Phrase(players.P1Doubles.ToString(), FontFactory.GetFont("Helvetica", 10)));
            cell.Colspan = 3;
            cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
            table.AddCell(cell);

            cell = new PdfPCell(new Phrase("Dbls", FontFactory.GetFont("Helvetica", 10)));
            cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
            table.AddCell(cell);

            cell = new PdfPCell(new Phrase(players.P2Doubles.ToString(), FontFactory.GetFont("Helvetica", 10)));
            cell.Colspan = 3;
            cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
            table.AddCell(cell);

            // Dead and Shoes each come from a single Players value, so the same number is printed
            // on both sides.
            cell = new PdfPCell(new Phrase(players.Dead.ToString(), FontFactory.GetFont("Helvetica", 10)));
            cell.Colspan = 3;
            cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
            table.AddCell(cell);

            cell = new PdfPCell(new Phrase("Dead", FontFactory.GetFont("Helvetica", 10)));
            cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
            table.AddCell(cell);

            cell = new PdfPCell(new Phrase(players.Dead.ToString(), FontFactory.GetFont("Helvetica", 10)));
            cell.Colspan = 3;
            cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
            table.AddCell(cell);

            cell = new PdfPCell(new Phrase(players.Shoes.ToString(), FontFactory.GetFont("Helvetica", 10)));
            cell.Colspan = 3;
            cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
            table.AddCell(cell);

            cell = new PdfPCell(new Phrase("Shoe", FontFactory.GetFont("Helvetica", 10)));
            cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
            table.AddCell(cell);

            cell = new PdfPCell(new Phrase(players.Shoes.ToString(), FontFactory.GetFont("Helvetica", 10)));
            cell.Colspan = 3;
            cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
            table.AddCell(cell);

            // Ringer percentage is ringers * 100 / shoes, computed in decimal and rounded to two
            // places; 13 ringers in 30 shoes gives 43.33. With zero shoes the cell stays empty,
            // because the division is skipped.
            ringerPct = "";
            if (players.Shoes > 0)
            {
                ringerPct = Convert.ToString(Math.Round((decimal)players.P1Ringers * 100 / players.Shoes, 2));
            }

            cell = new PdfPCell(new Phrase(ringerPct, FontFactory.GetFont("Helvetica", 10) ));
            cell.Colspan = 3;
            cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
            table.AddCell(cell);

            cell = new PdfPCell(new Phrase("Pct", FontFactory.GetFont("Helvetica", 10)));
            cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
            table.AddCell(cell);

            ringerPct = "";
            if (players.Shoes > 0)
            {
                ringerPct = Convert.ToString(Math.Round((decimal)players.P2Ringers * 100 / players.Shoes, 2));
            }
            cell = new PdfPCell(new Phrase(ringerPct, FontFactory.GetFont("Helvetica", 10)));
            cell.Colspan = 3;
            cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
            table.AddCell(cell);

            reportWidth = Convert.ToInt32(pdfDoc.PageSize.Width / 3.5);
            table.TotalWidth = reportWidth;

            // In flow mode the table is added to the document and sized by WidthPercentage, 60
            // percent of the usable width, rather than placed at a fixed position.
            if (horzAlignment == -1)
            {
                table.WidthPercentage = 60;
                pdfDoc.Add(table);
            }
            else if (horzAlignment == 0)
            {
                
                // The final part uses the same slot positions and top offsets as the flushes
                // inside the loop.
                if (contFlag)
                {
                    table.WriteSelectedRows(0, -1, 20, pdfDoc.PageSize.Height - 65, writer.DirectContent);
                }
                else
                {
                    table.WriteSelectedRows(0, -1, 20, pdfDoc.PageSize.Height - 17, writer.DirectContent);
                }
            }
            else if (horzAlignment == 1)
            {
                if (contFlag)
                {
                    table.WriteSelectedRows(0, -1, reportWidth + 55, pdfDoc.PageSize.Height - 65, writer.DirectContent);
                }
                else
                {
                    table.WriteSelectedRows(0, -1, reportWidth + 55, pdfDoc.PageSize.Height - 17, writer.DirectContent);
                }
            }
            else
            {

                // Any value other than -1, 0 or 1 is drawn in the third slot.
                if (contFlag)
                {
                    table.WriteSelectedRows(0, -1, reportWidth * 2 + 90, pdfDoc.PageSize.Height - 65, writer.DirectContent);
                }
                else
                {
                    table.WriteSelectedRows(0, -1, reportWidth * 2 + 90, pdfDoc.PageSize.Height - 17, writer.DirectContent);
                }
            }

            // Returns the slot of the final part, or -1; the slot is not advanced here, and no new
            // page is started even when the third slot was used.
            return horzAlignment;
        }
    }
}
