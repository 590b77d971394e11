// Stand-in for the third-party tree list control Dbi.WinControl.List.dbiList (with its column,
// node, page-settings and event types), which cannot be had. Written from what UCProg and
// UCProg.Designer use: it draws a title, the column headers, the group rows with their rows and
// each row's body text, raises FirstDraw and NodeDoubleClick, and prints the list through a
// PrintDocument on the printer chosen in a print dialog.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Dbi.WinControl.List
{
    public class dbiList : UserControl
    {
        private readonly List<dbiColumnItem> columns = new List<dbiColumnItem>();
        private readonly dbiNodeCollection items;
        private dbiPageSettings printPageSettings = new dbiPageSettings();
        private bool firstDrawDone;
        private dbiNodeItem selected;

        // Print state of the running print job.
        private List<dbiNodeItem> printRows;
        private int printRow;
        private int printPage;

        public event EventHandler FirstDraw;
        public event EventHandler<NodeDoubleClickEventArgs> NodeDoubleClick;

        public dbiList()
        {
            items = new dbiNodeCollection(this, null);
            this.DoubleBuffered = true;
            this.AutoScroll = true;
            this.TitleText = "";
            this.PrintPageTitleText = "";
            this.PrintPageSubTitleText = "";
            this.TitleHeight = 25;
            this.HeaderHeight = 25;
            this.TitleFont = this.Font;
            this.HeaderFont = this.Font;
            this.PrintPageTitleFont = this.Font;
            this.PrintPageSubTitleFont = this.Font;
            this.PrintPageFooterFont = this.Font;
        }

        public List<dbiColumnItem> Columns { get { return columns; } }
        public dbiNodeCollection Items { get { return items; } }

        public int BodyColumnStart { get; set; }
        public int BodyColumnEnd { get; set; }
        public Color BodyForeColor { get; set; }
        public Color BorderColor { get; set; }
        public Dbi.enumBorderType BorderType { get; set; }

        public Color HeaderBackColor { get; set; }
        public Color HeaderBackColorTo { get; set; }
        public Dbi.enumBorderType HeaderBorder { get; set; }
        public Dbi.enumFillType HeaderFillType { get; set; }
        public Font HeaderFont { get; set; }
        public Color HeaderForeColor { get; set; }
        public int HeaderHeight { get; set; }
        public Dbi.WinControl.enumStyle HeaderStyle { get; set; }

        public Color SelectedBackColor { get; set; }
        public Dbi.enumBorderType SelectedBorder { get; set; }
        public Color SelectedBorderColor { get; set; }
        public Color SelectedForeColor { get; set; }
        public int SortColumn { get; set; }

        public ContentAlignment TitleAlign { get; set; }
        public Color TitleBackColor { get; set; }
        public Color TitleBackColorTo { get; set; }
        public Dbi.enumFillType TitleFillType { get; set; }
        public Font TitleFont { get; set; }
        public int TitleHeight { get; set; }
        private string titleText;
        public string TitleText { get { return titleText; } set { titleText = value; Invalidate(); } }

        public Dbi.WinControl.enumPrintReportType PrintReportType { get; set; }
        public Dbi.WinControl.enumPrintListFormat PrintListFormat { get; set; }
        public string PrintPageTitleText { get; set; }
        public string PrintPageSubTitleText { get; set; }
        public Font PrintPageTitleFont { get; set; }
        public Font PrintPageSubTitleFont { get; set; }
        public Font PrintPageFooterFont { get; set; }
        public dbiPageSettings PrintPageSettings
        {
            get { return printPageSettings; }
            set { printPageSettings = value ?? new dbiPageSettings(); }
        }

        /// <summary>Sets the node's extra height so that its body text fits under its cells.</summary>
        public void AutoSetNodeHeight(dbiNodeItem node)
        {
            using (Graphics g = CreateGraphics())
                node.HeightOffset = BodyHeight(g, node, 1f);
            Invalidate();
        }

        /// <summary>Prints the group rows and their rows, page by page, on the printer chosen in a print dialog.</summary>
        public void Print()
        {
            PrintDocument doc = new PrintDocument();
            doc.DocumentName = TitleText;
            doc.DefaultPageSettings.Landscape = printPageSettings.Landscape;
            doc.DefaultPageSettings.Color = printPageSettings.Color;
            doc.DefaultPageSettings.Margins = printPageSettings.Margins;
            doc.DefaultPageSettings.PaperSize = new PaperSize(printPageSettings.PaperName,
                printPageSettings.PaperSize.Width, printPageSettings.PaperSize.Height);
            doc.BeginPrint += (s, e) => { printRows = VisibleRows(); printRow = 0; printPage = 0; };
            doc.PrintPage += PrintPage;

            // As the project's grid printing does: a print dialog, then the document to its printer.
            using (PrintDialog dialog = new PrintDialog())
            {
                dialog.Document = doc;
                if (dialog.ShowDialog(this.FindForm()) == DialogResult.OK)
                    doc.Print();
            }
        }

        internal void Changed()
        {
            Invalidate();
        }

        // The group rows, each followed by its rows when it is expanded.
        private List<dbiNodeItem> VisibleRows()
        {
            List<dbiNodeItem> rows = new List<dbiNodeItem>();
            foreach (dbiNodeItem item in items)
            {
                rows.Add(item);
                if (item.Expanded)
                    foreach (dbiNodeItem node in item.Nodes)
                        rows.Add(node);
            }
            return rows;
        }

        private Font RowFont(dbiNodeItem node)
        {
            return node.Font ?? this.Font;
        }

        private int RowHeight(Graphics g, dbiNodeItem node, float scale)
        {
            int h = (int)(RowFont(node).GetHeight(g) * scale) + 6;
            if (!node.Header)
                h += (int)(node.HeightOffset * scale);
            return h;
        }

        private int BodyHeight(Graphics g, dbiNodeItem node, float scale)
        {
            if (!node.BodyVisible || string.IsNullOrEmpty(node.Body))
                return 0;
            SizeF size = g.MeasureString(node.Body, RowFont(node));
            return (int)Math.Ceiling(size.Height / scale) + 2;
        }

        private int BodyLeft()
        {
            int x = 0;
            for (int c = 0; c < BodyColumnStart && c < columns.Count; c++)
                x += columns[c].Width;
            return x;
        }

        private int BodyWidth()
        {
            int w = 0;
            for (int c = BodyColumnStart; c <= BodyColumnEnd && c < columns.Count; c++)
                w += columns[c].Width;
            return w;
        }

        private int ColumnsWidth()
        {
            int w = 0;
            foreach (dbiColumnItem col in columns)
                w += col.Width;
            return w;
        }

        private static void Fill(Graphics g, Rectangle r, Color from, Color to, Dbi.enumFillType type)
        {
            if (r.Width <= 0 || r.Height <= 0)
                return;
            if (from.IsEmpty) from = Color.White;
            if (type == Dbi.enumFillType.Solid || to.IsEmpty)
            {
                using (Brush b = new SolidBrush(from))
                    g.FillRectangle(b, r);
                return;
            }
            LinearGradientMode mode = type == Dbi.enumFillType.GradientVertical ? LinearGradientMode.Vertical : LinearGradientMode.Horizontal;
            using (Brush b = new LinearGradientBrush(r, from, to, mode))
                g.FillRectangle(b, r);
        }

        private static StringAlignment Align(ContentAlignment align)
        {
            if (align == ContentAlignment.MiddleCenter || align == ContentAlignment.TopCenter || align == ContentAlignment.BottomCenter)
                return StringAlignment.Center;
            if (align == ContentAlignment.MiddleRight || align == ContentAlignment.TopRight || align == ContentAlignment.BottomRight)
                return StringAlignment.Far;
            return StringAlignment.Near;
        }

        // Draws one line of text in r, vertically centred and cut to its width.
        private static void DrawText(Graphics g, string text, Font font, Brush brush, RectangleF r, StringAlignment align)
        {
            text = text ?? "";
            SizeF size = g.MeasureString(text, font);
            while (text.Length > 0 && size.Width > r.Width)
            {
                text = text.Substring(0, text.Length - 1);
                size = g.MeasureString(text, font);
            }
            float x = r.X;
            if (align == StringAlignment.Center) x += (r.Width - size.Width) / 2;
            if (align == StringAlignment.Far) x += r.Width - size.Width;
            g.DrawString(text, font, brush, x, r.Y + (r.Height - size.Height) / 2);
        }

        // Draws the column headers at (x, y) scaled by scale; returns the height used.
        private int DrawColumnHeaders(Graphics g, int x, int y, float scale)
        {
            int h = (int)(HeaderHeight * scale);
            using (Pen pen = new Pen(BorderColor.IsEmpty ? Color.Gray : BorderColor))
            using (Brush fore = new SolidBrush(HeaderForeColor.IsEmpty ? ForeColor : HeaderForeColor))
            {
                foreach (dbiColumnItem col in columns)
                {
                    Rectangle r = new Rectangle(x, y, (int)(col.Width * scale), h);
                    Fill(g, r, col.BackColor.IsEmpty ? HeaderBackColor : col.BackColor,
                        col.BackColorTo.IsEmpty ? HeaderBackColorTo : col.BackColorTo, HeaderFillType);
                    if (HeaderBorder != Dbi.enumBorderType.None)
                        g.DrawRectangle(pen, r);
                    DrawText(g, col.Text, HeaderFont ?? Font, fore, r, StringAlignment.Near);
                    x += r.Width;
                }
            }
            return h;
        }

        // Draws one group row or row at (x, y) scaled by scale; returns the height used.
        private int DrawRow(Graphics g, dbiNodeItem node, int x, int y, float scale, bool withBody, bool isSelected)
        {
            int h = RowHeight(g, node, scale);
            int width = (int)(ColumnsWidth() * scale);
            int cellHeight = h - (node.Header ? 0 : (int)(node.HeightOffset * scale));
            Font font = RowFont(node);
            Color back = isSelected ? SelectedBackColor : (node.BackColor.IsEmpty ? BackColor : node.BackColor);
            Color fore = isSelected ? SelectedForeColor : (node.ForeColor.IsEmpty ? ForeColor : node.ForeColor);

            using (Brush b = new SolidBrush(back))
                g.FillRectangle(b, x, y, width, h);
            using (Brush fb = new SolidBrush(fore))
            {
                if (node.Header)
                {
                    string sign = node.Expanded ? "- " : "+ ";
                    DrawText(g, sign + node.Text, font, fb, new Rectangle(x + 2, y, width - 2, cellHeight), StringAlignment.Near);
                }
                else
                {
                    int cx = x;
                    for (int c = 0; c < columns.Count; c++)
                    {
                        int cw = (int)(columns[c].Width * scale);
                        Color cellBack = columns[c].Format.BackColor;
                        if (!cellBack.IsEmpty && !isSelected)
                            Fill(g, new Rectangle(cx, y, cw, cellHeight), cellBack, columns[c].Format.BackColorTo, Dbi.enumFillType.GradientVertical);
                        Color cellFore = columns[c].Format.ForeColor;
                        if (!cellFore.IsEmpty && !isSelected)
                        {
                            using (Brush cb = new SolidBrush(cellFore))
                                DrawText(g, node.GetCellText(c), font, cb, new Rectangle(cx + 2, y, cw - 2, cellHeight), StringAlignment.Near);
                        }
                        else
                            DrawText(g, node.GetCellText(c), font, fb, new Rectangle(cx + 2, y, cw - 2, cellHeight), StringAlignment.Near);
                        cx += cw;
                    }
                    if (withBody && node.BodyVisible && !string.IsNullOrEmpty(node.Body))
                    {
                        Rectangle br = new Rectangle(x + (int)(BodyLeft() * scale) + 2, y + cellHeight,
                            (int)(BodyWidth() * scale), h - cellHeight);
                        using (Brush bb = new SolidBrush(BodyForeColor.IsEmpty ? fore : BodyForeColor))
                            DrawText(g, node.Body, font, bb, br, StringAlignment.Near);
                    }
                }
            }
            if (isSelected && SelectedBorder != Dbi.enumBorderType.None)
            {
                using (Pen p = new Pen(SelectedBorderColor.IsEmpty ? Color.Gray : SelectedBorderColor))
                    g.DrawRectangle(p, x, y, width - 1, h - 1);
            }
            using (Pen line = new Pen(Color.FromArgb(60, Color.Gray)))
                g.DrawLine(line, x, y + h - 1, x + width, y + h - 1);
            return h;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!firstDrawDone)
            {
                firstDrawDone = true;
                if (FirstDraw != null)
                    FirstDraw(this, EventArgs.Empty);
            }
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int sx = AutoScrollPosition.X;
            int sy = AutoScrollPosition.Y;
            int top = TitleHeight + HeaderHeight;

            int y = top + sy;
            foreach (dbiNodeItem row in VisibleRows())
                y += DrawRow(g, row, sx, y, 1f, true, row == selected);

            Size needed = new Size(ColumnsWidth(), y - sy);
            if (AutoScrollMinSize != needed)
                AutoScrollMinSize = needed;

            // Title and column headers stay on top of the scrolled rows.
            Rectangle title = new Rectangle(0, 0, ClientSize.Width, TitleHeight);
            Fill(g, title, TitleBackColor, TitleBackColorTo, TitleFillType);
            using (Brush fb = new SolidBrush(ForeColor))
                DrawText(g, TitleText, TitleFont ?? Font, fb, new Rectangle(4, 0, ClientSize.Width - 8, TitleHeight), Align(TitleAlign));
            using (Brush b = new SolidBrush(BackColor))
                g.FillRectangle(b, 0, TitleHeight, ClientSize.Width, HeaderHeight);
            DrawColumnHeaders(g, sx, TitleHeight, 1f);

            if (BorderType != Dbi.enumBorderType.None)
            {
                using (Pen p = new Pen(BorderColor.IsEmpty ? Color.Gray : BorderColor))
                    g.DrawRectangle(p, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            }
        }

        private dbiNodeItem RowAt(Point p)
        {
            if (p.Y < TitleHeight + HeaderHeight)
                return null;
            int y = TitleHeight + HeaderHeight + AutoScrollPosition.Y;
            using (Graphics g = CreateGraphics())
            {
                foreach (dbiNodeItem row in VisibleRows())
                {
                    int h = RowHeight(g, row, 1f);
                    if (p.Y >= y && p.Y < y + h)
                        return row;
                    y += h;
                }
            }
            return null;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            dbiNodeItem row = RowAt(e.Location);
            if (row != null)
            {
                selected = row;
                Invalidate();
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            dbiNodeItem row = RowAt(e.Location);
            if (row != null && NodeDoubleClick != null)
                NodeDoubleClick(this, new NodeDoubleClickEventArgs(row));
        }

        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            // The page is drawn in points, so text and lines share one unit on every printer
            // graphics (Mono places text apart from lines in its default unit).
            Graphics g = e.Graphics;
            g.PageUnit = GraphicsUnit.Point;
            Rectangle b = e.MarginBounds;
            Rectangle m = Rectangle.Round(new RectangleF(b.X * 0.72f, b.Y * 0.72f, b.Width * 0.72f, b.Height * 0.72f));
            printPage++;
            int y = m.Top;
            // The columns are scaled down when they are wider than the page.
            float scale = Math.Min(1f, m.Width / (float)Math.Max(ColumnsWidth(), 1));

            using (Brush black = new SolidBrush(Color.Black))
            {
                if (printPage == 1)
                {
                    string titleText = (PrintPageTitleText ?? "").Trim('\n');
                    if (titleText.Length > 0)
                    {
                        g.DrawString(titleText, PrintPageTitleFont ?? Font, black, m.Left, y);
                        y += (int)(PrintPageTitleFont ?? Font).GetHeight(g) + 6;
                    }
                    if (!string.IsNullOrEmpty(PrintPageSubTitleText))
                    {
                        g.DrawString(PrintPageSubTitleText, PrintPageSubTitleFont ?? Font, black, m.Left, y);
                        y += (int)(PrintPageSubTitleFont ?? Font).GetHeight(g) + 6;
                    }
                }
                y += DrawColumnHeaders(g, m.Left, y, scale);

                Font footerFont = PrintPageFooterFont ?? Font;
                int bottom = m.Bottom - (int)footerFont.GetHeight(g) - 4;
                bool withBody = PrintListFormat == Dbi.WinControl.enumPrintListFormat.VisibleColumnsPlusDetails;
                int onPage = 0;
                while (printRow < printRows.Count)
                {
                    int h = RowHeight(g, printRows[printRow], scale);
                    if (y + h > bottom && onPage > 0)
                        break;
                    y += DrawRow(g, printRows[printRow], m.Left, y, scale, withBody, false);
                    printRow++;
                    onPage++;
                }
                g.DrawString(printPage.ToString(), footerFont, black, m.Left, m.Bottom - footerFont.GetHeight(g));
            }
            e.HasMorePages = printRow < printRows.Count;
        }
    }

    public class dbiPageSettings
    {
        public dbiPageSettings()
        {
            Color = true;
            Margins = new Margins(14, 14, 13, 13);
            PaperKind = PaperKind.Letter;
            PaperName = "Letter";
            PaperSize = new Size(850, 1100);
        }

        public bool Color { get; set; }
        public bool Landscape { get; set; }
        public Margins Margins { get; set; }
        public PaperKind PaperKind { get; set; }
        public string PaperName { get; set; }
        public Size PaperSize { get; set; }
    }
}

namespace Dbi.WinControl
{
    public class dbiColumnItem
    {
        private readonly dbiCellFormat format = new dbiCellFormat();

        public dbiColumnItem()
        {
            Text = "";
            Width = 100;
        }

        public string Text { get; set; }
        public int Width { get; set; }
        public Color BackColor { get; set; }
        public Color BackColorTo { get; set; }
        public Color ForeColor { get; set; }
        public dbiCellFormat Format { get { return format; } }
    }

    public class dbiCellFormat
    {
        public Color BackColor { get; set; }
        public Color BackColorTo { get; set; }
        public Color ForeColor { get; set; }
        public Dbi.enumCheckBox CheckBox { get; set; }
    }

    public class dbiNodeItem
    {
        private readonly dbiNodeCollection nodes;
        private readonly List<string> cells = new List<string>();
        private bool header;

        public dbiNodeItem()
        {
            nodes = new dbiNodeCollection(null, this);
            Body = "";
        }

        internal Dbi.WinControl.List.dbiList List { get; set; }

        public dbiNodeItem Parent { get; internal set; }
        public dbiNodeCollection Nodes { get { return nodes; } }
        public object Tag { get; set; }
        public string Body { get; set; }
        public bool BodyVisible { get; set; }
        public int HeightOffset { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Font Font { get; set; }
        public bool Expanded { get; private set; }

        public bool Header
        {
            get { return header; }
            set { header = value; Changed(); }
        }

        // The first cell is the node's text.
        public string Text
        {
            get { return GetCellText(0); }
            set { SetCellText(0, value); }
        }

        public string GetCellText(int column)
        {
            return column < cells.Count ? cells[column] : "";
        }

        public void SetCellText(int column, string text)
        {
            while (cells.Count <= column)
                cells.Add("");
            cells[column] = text ?? "";
            Changed();
        }

        public void Expand()
        {
            Expanded = true;
            Changed();
        }

        public void Collapse()
        {
            Expanded = false;
            Changed();
        }

        private void Changed()
        {
            Dbi.WinControl.List.dbiList list = List ?? (Parent != null ? Parent.List : null);
            if (list != null)
                list.Changed();
        }
    }

    /// <summary>The group rows of a list, or the rows of a group row.</summary>
    public class dbiNodeCollection : IEnumerable<dbiNodeItem>
    {
        private readonly List<dbiNodeItem> list = new List<dbiNodeItem>();
        private readonly Dbi.WinControl.List.dbiList owner;
        private readonly dbiNodeItem parent;

        internal dbiNodeCollection(Dbi.WinControl.List.dbiList owner, dbiNodeItem parent)
        {
            this.owner = owner;
            this.parent = parent;
        }

        public int Count { get { return list.Count; } }
        public dbiNodeItem this[int index] { get { return list[index]; } }

        public int Add(dbiNodeItem node)
        {
            node.Parent = parent;
            node.List = owner;
            list.Add(node);
            if (owner != null) owner.Changed();
            return list.Count - 1;
        }

        public dbiNodeItem Add(string text)
        {
            dbiNodeItem node = new dbiNodeItem();
            node.Text = text;
            Add(node);
            return node;
        }

        public void Clear()
        {
            list.Clear();
            if (owner != null) owner.Changed();
        }

        public IEnumerator<dbiNodeItem> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    public class NodeDoubleClickEventArgs : EventArgs
    {
        public NodeDoubleClickEventArgs(dbiNodeItem item)
        {
            Item = item;
        }

        public dbiNodeItem Item { get; private set; }
    }

    public enum enumStyle { Flat }
    public enum enumPrintReportType { AllPages }
    public enum enumPrintListFormat { VisibleColumnsPlusDetails }
}

namespace Dbi
{
    public enum enumBorderType { None, Single, Line }
    public enum enumFillType { Solid, GradientVertical, GradientHorizontal }
    public enum enumCheckBox { None }
}
