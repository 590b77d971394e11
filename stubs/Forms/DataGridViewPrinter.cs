// Stand-in for the third-party DataGridViewPrinter class, which cannot be had. Written from its
// one caller (print.cs): built with the grid, the PrintDocument and the title settings, and
// DrawDataGridView(Graphics) draws the title, the visible columns' headers and the rows' cells
// one page at a time, returning true while pages remain.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace MaxTool.Print
{
    public class DataGridViewPrinter
    {
        private readonly DataGridView grid;
        private readonly PrintDocument document;
        private readonly bool centerOnPage;
        private readonly bool withTitle;
        private readonly string title;
        private readonly Font titleFont;
        private readonly Color titleColor;
        private readonly bool withPaging;

        private int currentRow;
        private int pageNumber;

        public DataGridViewPrinter(DataGridView grid, PrintDocument document, bool centerOnPage, bool withTitle,
            string title, Font titleFont, Color titleColor, bool withPaging)
        {
            this.grid = grid;
            this.document = document;
            this.centerOnPage = centerOnPage;
            this.withTitle = withTitle;
            this.title = title;
            this.titleFont = titleFont;
            this.titleColor = titleColor;
            this.withPaging = withPaging;
        }

        /// <summary>Draws the next page; returns true while more pages remain.</summary>
        public bool DrawDataGridView(Graphics g)
        {
            PageSettings ps = document.DefaultPageSettings;
            int pageWidth = ps.Landscape ? ps.PaperSize.Height : ps.PaperSize.Width;
            int pageHeight = ps.Landscape ? ps.PaperSize.Width : ps.PaperSize.Height;
            // The page is drawn in points (page settings are in hundredths of an inch), so text and
            // lines share one unit on every printer graphics (Mono places text apart from lines in
            // its default unit).
            g.PageUnit = GraphicsUnit.Point;
            Rectangle page = Rectangle.Round(new RectangleF(ps.Margins.Left * 0.72f, ps.Margins.Top * 0.72f,
                (pageWidth - ps.Margins.Left - ps.Margins.Right) * 0.72f, (pageHeight - ps.Margins.Top - ps.Margins.Bottom) * 0.72f));

            List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
            int gridWidth = 0;
            foreach (DataGridViewColumn col in grid.Columns)
            {
                if (col.Visible)
                {
                    columns.Add(col);
                    gridWidth += col.Width;
                }
            }
            columns.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
            float scale = gridWidth > page.Width ? page.Width / (float)gridWidth : 1f;
            int left = page.Left;
            if (centerOnPage)
                left += (page.Width - (int)(gridWidth * scale)) / 2;

            pageNumber++;
            float y = page.Top;
            if (withTitle && !string.IsNullOrEmpty(title))
            {
                using (Brush b = new SolidBrush(titleColor))
                {
                    SizeF size = g.MeasureString(title, titleFont);
                    float x = centerOnPage ? page.Left + (page.Width - g.MeasureString(title.Trim(), titleFont).Width) / 2 : page.Left;
                    g.DrawString(title, titleFont, b, x, y);
                    y += size.Height;
                }
            }

            float bottom = page.Bottom;
            Font pageFont = grid.Font;
            if (withPaging)
                bottom -= pageFont.GetHeight(g) + 4;

            using (Pen pen = new Pen(Color.Black))
            using (Brush textBrush = new SolidBrush(Color.Black))
            {
                // Column headers on every page.
                Font headerFont = grid.ColumnHeadersDefaultCellStyle.Font ?? grid.Font;
                float headerHeight = Math.Max(grid.ColumnHeadersHeight, headerFont.GetHeight(g) + 6);
                float x = left;
                foreach (DataGridViewColumn col in columns)
                {
                    RectangleF r = new RectangleF(x, y, col.Width * scale, headerHeight);
                    g.FillRectangle(Brushes.LightGray, r);
                    g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
                    DrawText(g, col.HeaderText, headerFont, textBrush, r);
                    x += r.Width;
                }
                y += headerHeight;

                int rowsOnPage = 0;
                while (currentRow < grid.Rows.Count)
                {
                    DataGridViewRow row = grid.Rows[currentRow];
                    if (row.IsNewRow || !row.Visible)
                    {
                        currentRow++;
                        continue;
                    }
                    Font rowFont = row.InheritedStyle.Font ?? grid.Font;
                    float rowHeight = Math.Max(row.Height, rowFont.GetHeight(g) + 4);
                    if (y + rowHeight > bottom && rowsOnPage > 0)
                        break;

                    x = left;
                    foreach (DataGridViewColumn col in columns)
                    {
                        DataGridViewCell cell = row.Cells[col.Index];
                        RectangleF r = new RectangleF(x, y, col.Width * scale, rowHeight);
                        Color back = cell.InheritedStyle.BackColor;
                        if (!back.IsEmpty && back != Color.White)
                        {
                            using (Brush bb = new SolidBrush(back))
                                g.FillRectangle(bb, r);
                        }
                        g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
                        object value = cell.FormattedValue;
                        string text = value == null ? "" : value.ToString();
                        DrawText(g, text, rowFont, textBrush, r);
                        x += r.Width;
                    }
                    y += rowHeight;
                    currentRow++;
                    rowsOnPage++;
                }

                if (withPaging)
                    g.DrawString(pageNumber.ToString(), pageFont, textBrush, page.Left, page.Bottom - pageFont.GetHeight(g));
            }

            if (currentRow < grid.Rows.Count)
                return true;

            // The next print of this document starts again at the first row.
            currentRow = 0;
            pageNumber = 0;
            return false;
        }

        // Draws one line of text in r, vertically centred and cut to its width.
        private static void DrawText(Graphics g, string text, Font font, Brush brush, RectangleF r)
        {
            text = text ?? "";
            SizeF size = g.MeasureString(text, font);
            while (text.Length > 0 && size.Width > r.Width - 2)
            {
                text = text.Substring(0, text.Length - 1);
                size = g.MeasureString(text, font);
            }
            g.DrawString(text, font, brush, r.X + 1, r.Y + (r.Height - size.Height) / 2);
        }
    }
}
