/*
 * Builds a PDF report of the installation's configuration from the shared datas collections using
 * MigraDoc, after asking the user where to save it. Constructing PDFPrint starts the whole run:
 * ExportPDF asks for a file name, CreateDocument assembles the document, and the renderer writes
 * the file and then opens it. CreateDocument calls the Define methods in a fixed order because
 * each one appends to document.LastSection: the cover and table of contents share the first
 * section, and every chapter after them goes into the numbered content section. Each chapter
 * heading carries a bookmark whose name must match a hyperlink target built in
 * DefineTableOfContents. Styles set up first in DefineStyles are referenced by name, such as
 * "Heading1" and "TOC", throughout.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.Rendering;
using MigraDocCore.DocumentObjectModel.Tables;
using PdfSharpCore.Pdf;
using TabAlignment = MigraDocCore.DocumentObjectModel.TabAlignment;
using MaxTool.Classes;
using MaxTool.Data;
using MaxTool.Data.Action;

namespace MaxTool.Print
{
    /// <summary>
    /// Holds no state of its own; every section is filled from the datas and Translator members
    /// while the document is built.
    /// </summary>
    class PDFPrint
    {    
        /// <summary>
        /// Runs the full export as a side effect of construction, so creating an instance shows the
        /// save dialog at once; the object is not needed afterwards.
        /// </summary>
        public PDFPrint() {
            ExportPDF();
        }

        /// <summary>
        /// If the dialog is not confirmed, nothing is built. Otherwise building, rendering, saving
        /// and opening all sit in one try block, so a failure at any of these steps shows the same
        /// translated message and the exception itself is discarded.
        /// </summary>
        private void ExportPDF() {
            SaveFileDialog sfd = new SaveFileDialog();
            // Suggested file name; DefaultExt supplies .pdf when the user types a name without an
            // extension.
            sfd.FileName = "Welvarel - Evolution PRO PDF";
            sfd.DefaultExt = "pdf";
            sfd.Filter = "PDF document (*.pdf)|*.pdf";
            // ShowDialog blocks until the dialog closes, and only an OK result continues to the
            // export.
            DialogResult dr = sfd.ShowDialog();
            if (dr == DialogResult.OK) {
                try {
                    // Create a new MigraDoc document
                    Document document = CreateDocument();
                    // Asks the renderer to write colors as CMYK values instead of RGB.
                    document.UseCmykColor = true;

                    // Create a renderer for PDF without Unicode font encoding
                    PdfDocumentRenderer pdfRenderer =
                      new PdfDocumentRenderer(false);

                    // Set the MigraDoc document
                    pdfRenderer.Document = document;

                    // Create the PDF document
                    pdfRenderer.RenderDocument();

                    // Save the document...
                    pdfRenderer.PdfDocument.Save(sfd.FileName);
                    // Open the document
                    System.Diagnostics.Process.Start(sfd.FileName);
                }
                catch (Exception) {
                    // The same translated message covers failures in reading the data, laying out
                    // the document, saving the file and opening it.
                    MessageBox.Show(Translator.Translate("txtPDFExportFailed"));
                }
            }
        }

        /// <summary>
        /// Creates an instance of
        /// the MigraDoc document object model.
        /// </summary>
        private Document CreateDocument()
        {
            // Called first, before any Define method reads the datas collections.
            OutputAll.MaakUitgangen();

            // Create a new MigraDoc document
            Document document = new Document();
            // Document properties stored in the PDF metadata; none of them is printed on a page.
            document.Info.Title = "Welvarel Evolution PRO";
            document.Info.Subject = "Your Welvarel Evolution PRO installation.";
            document.Info.Author = "Welvarel Domotics";

            // Styles must exist before content is added, since paragraphs and TOC lines refer to
            // them by name.
            DefineStyles(document);

            // Order matters: DefineCover creates the first section, DefineTableOfContents appends
            // to it through LastSection, DefineContentSection opens the second section with
            // headers, footers and page numbering, and every later method writes into that section
            // through LastSection. Moving a call changes which section its content lands in.
            DefineCover(document);
            DefineTableOfContents(document);
            DefineContentSection(document);
            DefineModuleSection(document);
            DefineOutputSection(document);
            DefineButtonSection(document);
            DefineMoodSection(document);
            DefineProgSection(document);
            DefineTempSection(document);
            DefineTempMoodSection(document);
            DefineConditionSection(document);
            DefineStatusledSection(document);

            return document;
        }

        /// <summary>
        /// Defines the styles used in the document.
        /// </summary>
        private void DefineStyles(Document document)
        {
            // Get the predefined style Normal.
            Style style = document.Styles["Normal"];
            // Because all styles are derived from Normal, the next line changes the 
            // font of the whole document. Or, more exactly, it changes the font of
            // all styles and paragraphs that do not redefine the font.
            style.Font.Name = "Verdana";

            // Heading1 to Heading9 are predefined styles with an outline level. An outline level
            // other than OutlineLevel.BodyText automatically creates the outline (or bookmarks) 
            // in PDF.

            style = document.Styles["Heading1"];
            // Heading1 is used for chapter titles; PageBreakBefore makes every chapter start on a
            // fresh page.
            style.Font.Name = "Tahoma";
            style.Font.Size = 14;
            style.Font.Bold = true;
            style.Font.Color = Colors.DarkBlue;
            style.ParagraphFormat.PageBreakBefore = true;
            style.ParagraphFormat.SpaceAfter = 6;

            // Heading2 derives from Heading1 among MigraDoc's predefined styles, so it inherits
            // Tahoma and dark blue.
            style = document.Styles["Heading2"];
            style.Font.Size = 12;
            style.Font.Bold = true;
            // Set to false explicitly so that subheadings do not inherit Heading1's page break and
            // flow on the same page as their chapter.
            style.ParagraphFormat.PageBreakBefore = false;
            style.ParagraphFormat.SpaceBefore = 6;
            style.ParagraphFormat.SpaceAfter = 6;

            // Heading3 labels each regime table in the temperature chapter.
            style = document.Styles["Heading3"];
            style.Font.Size = 10;
            style.Font.Bold = true;
            style.Font.Italic = true;
            style.ParagraphFormat.SpaceBefore = 6;
            style.ParagraphFormat.SpaceAfter = 3;

            // Right-aligned tab stop at 16cm: header text that begins with a tab is pushed to the
            // right edge, which the odd-page header in DefineContentSection relies on.
            style = document.Styles[StyleNames.Header];
            style.ParagraphFormat.AddTabStop("16cm", TabAlignment.Right);

            // Centered tab stop at 8cm, half of the 16cm used elsewhere, so a page number placed
            // after a tab in the footer sits in the middle.
            style = document.Styles[StyleNames.Footer];
            style.ParagraphFormat.AddTabStop("8cm", TabAlignment.Center);

            // Create a new style called TextBox based on style Normal
            style = document.Styles.AddStyle("TextBox", "Normal");
            style.ParagraphFormat.Alignment = ParagraphAlignment.Justify;
            style.ParagraphFormat.Borders.Width = 2.5;
            style.ParagraphFormat.Borders.Distance = "3pt";
            style.ParagraphFormat.Shading.Color = Colors.SkyBlue;

            // Create a new style called TOC based on style Normal
            style = document.Styles.AddStyle("TOC", "Normal");
            // Right-aligned stop at 16cm with a dot leader: the tab in each TOC entry fills with
            // dots up to the page number at the right edge.
            style.ParagraphFormat.AddTabStop("16cm", TabAlignment.Right, TabLeader.Dots);
            style.ParagraphFormat.Font.Color = Colors.Blue;

        }

        /// <summary>
        /// Creates the first section, which DefineTableOfContents continues; this section gets no
        /// header, footer or page numbering setup.
        /// </summary>
        private void DefineCover(Document document)
        {
            Section section = document.AddSection();

            Paragraph paragraph = section.AddParagraph();
            // Empty paragraph whose space after, together with the title's SpaceBefore, pushes the
            // title well down the cover page.
            paragraph.Format.SpaceAfter = "3cm";

            paragraph = section.AddParagraph("Welvarel Evolution PRO");
            paragraph.Format.Font.Size = 16;
            paragraph.Format.Font.Color = Colors.DarkBlue;
            paragraph.Format.SpaceBefore = "8cm";
            paragraph.Format.SpaceAfter = "3cm";

            paragraph = section.AddParagraph();
            // The date field is filled in when the document is rendered, so the cover shows the
            // date of the export.
            paragraph.AddDateField();
        }

        /// <summary>
        /// Adds one TOC line per chapter to the cover section, after a page break. Each line is a
        /// hyperlink to a bookmark name, and its page reference field resolves that same name to a
        /// page number at render time. The names must match the AddBookmark calls in the chapter
        /// methods exactly, for example "Progs" here and in DefineProgSection.
        /// </summary>
        private void DefineTableOfContents(Document document)
        {
            Section section = document.LastSection;

            section.AddPageBreak();
            Paragraph paragraph = section.AddParagraph();
            paragraph.Style = "TOC";
            Hyperlink hyperlink = paragraph.AddHyperlink("Modules");
            // The trailing tab jumps to the TOC style's 16cm stop, so the dot leader runs from the
            // title to the page number.
            hyperlink.AddText(Translator.Translate("txtModules") + "\t");
            hyperlink.AddPageRefField("Modules");

            paragraph = section.AddParagraph();
            paragraph.Style = "TOC";
            hyperlink = paragraph.AddHyperlink("Outputs");
            hyperlink.AddText(Translator.Translate("txtOutputs") + "\t");
            hyperlink.AddPageRefField("Outputs");

            paragraph = section.AddParagraph();
            paragraph.Style = "TOC";
            hyperlink = paragraph.AddHyperlink("Buttons");
            hyperlink.AddText(Translator.Translate("txtButtons") + "\t");
            hyperlink.AddPageRefField("Buttons");

            paragraph = section.AddParagraph();
            paragraph.Style = "TOC";
            hyperlink = paragraph.AddHyperlink("Moods");
            hyperlink.AddText(Translator.Translate("txtMoods") + "\t");
            hyperlink.AddPageRefField("Moods");

            paragraph = section.AddParagraph();
            paragraph.Style = "TOC";
            hyperlink = paragraph.AddHyperlink("Progs");
            hyperlink.AddText(Translator.Translate("txtPrograms") + "\t");
            hyperlink.AddPageRefField("Progs");

            paragraph = section.AddParagraph();
            paragraph.Style = "TOC";
            hyperlink = paragraph.AddHyperlink("Temp");
            hyperlink.AddText(Translator.Translate("txtTemperature") + "\t");
            hyperlink.AddPageRefField("Temp");

            paragraph = section.AddParagraph();
            paragraph.Style = "TOC";
            hyperlink = paragraph.AddHyperlink("TempMoods");
            hyperlink.AddText(Translator.Translate("txtTempMoods") + "\t");
            hyperlink.AddPageRefField("TempMoods");

            paragraph = section.AddParagraph();
            paragraph.Style = "TOC";
            hyperlink = paragraph.AddHyperlink("Cond");
            hyperlink.AddText(Translator.Translate("txtConditions") + "\t");
            hyperlink.AddPageRefField("Cond");

            paragraph = section.AddParagraph();
            paragraph.Style = "TOC";
            hyperlink = paragraph.AddHyperlink("Led");
            hyperlink.AddText(Translator.Translate("txtStatusLeds") + "\t");
            hyperlink.AddPageRefField("Led");
        }

        /// <summary>
        /// Opens the section that holds every chapter; numbering restarts at 1 here, so chapter
        /// pages are counted from 1 after the cover and TOC.
        /// </summary>
        private void DefineContentSection(Document document) {
            Section section = document.AddSection();

            // With this on, the Primary header and footer apply to odd pages and the EvenPage ones
            // to even pages.
            section.PageSetup.OddAndEvenPagesHeaderFooter = true;
            // Start the page numbering with 1.
            section.PageSetup.StartingNumber = 1;

            HeaderFooter header = section.Headers.Primary;
            // The leading tab moves the text to the Header style's 16cm right tab stop, so odd
            // pages show it at the right; the even-page header below has no tab and stays at the
            // left.
            header.AddParagraph("\tWelvarel - Evolution PRO");

            header = section.Headers.EvenPage;
            header.AddParagraph("Welvarel - Evolution PRO");

            // Built on its own rather than through a footer, so it can be added to one footer and
            // a clone added to the other.
            Paragraph paragraph = new Paragraph();
            paragraph.AddTab();
            // Tab to the Footer style's centered 8cm stop, then the current page number.
            paragraph.AddPageField();

            // Add paragraph to footer for odd pages.
            section.Footers.Primary.Add(paragraph);
            // Add clone of paragraph to footer for even pages. Cloning is necessary because an object must
            // not belong to more than one other object. If you forget cloning an exception is thrown.
            section.Footers.EvenPage.Add(paragraph.Clone());
        }

        public static string FillerText = "filler text";

        /// <summary>
        /// Defines the document section module
        /// </summary>
        private void DefineModuleSection(Document document) {
            // Heading1 starts the chapter on a new page, and the bookmark is the target of the
            // Modules TOC entry. One three-column table lists every module: four data rows each,
            // then one gray separator row.
            Paragraph paragraph = document.LastSection.AddParagraph(Translator.Translate("txtModules"), "Heading1");
            paragraph.AddBookmark("Modules");

            // Create the item table
            Table table = document.LastSection.AddTable();
            // Visible borders, 5pt padding above and below each cell and 8pt text; the same table
            // setup is repeated in most of the chapter methods.
            table.Borders.Visible = true;

            // Padding top and bottom
            table.TopPadding = Unit.FromPoint(5);
            table.BottomPadding = Unit.FromPoint(5);

            // Font
            table.Format.Font.Size = Unit.FromPoint(8);

            // Column widths of 4 + 6 + 6 add up to 16cm, matching the 16cm tab stops; the first
            // column holds the bold label.
            Column column = table.AddColumn();
            column.Width = "4cm";
            column.Format.Font.Bold = true;

            column = table.AddColumn();
            column.Width = "6cm";

            column = table.AddColumn();
            column.Width = "6cm";

            // Create modules rows
            Row row;
            foreach (configVar m in datas.ConfigVars) {
                // Entries with Adres 255 are left out, here and in DefineButtonSection.
                if (m.Adres != 255) {
                    row = table.AddRow();
                    row.Cells[0].AddParagraph(Translator.Translate("txtModule") + " " + m.Adres);
                    // MergeDown 3 joins this cell with the three rows below, so the module label
                    // spans its type, address, time and version rows.
                    row.Cells[0].MergeDown = 3;
                    row.Cells[1].AddParagraph(Translator.Translate("txtType"));
                    row.Cells[2].AddParagraph(datas.GetModuleTypeName(m.Type));
                    row = table.AddRow();
                    row.Cells[1].AddParagraph(Translator.Translate("txtAddress"));
                    row.Cells[2].AddParagraph(m.Adres.ToString());
                    row = table.AddRow();
                    row.Cells[1].AddParagraph(Translator.Translate("txtTime"));
                    row = table.AddRow();
                    row.Cells[1].AddParagraph(Translator.Translate("txtVersion"));
                    row.Cells[2].AddParagraph(m.Version.ToString());
                    row = table.AddRow();
                    // Separator row: cell 0 is merged across all three columns and shaded gray to
                    // divide one module from the next.
                    row.Cells[0].MergeRight = 2;
                    row.Cells[0].Shading.Color = Colors.LightGray;
                }
            }
        }

        /// <summary>
        /// Defines the document section output
        /// </summary>
        private void DefineOutputSection(Document document)
        {

            // Outputs are listed by group; a group with no outputs gets neither a subheading nor a
            // table, so with no outputs at all only the chapter heading remains.
            Paragraph paragraph = document.LastSection.AddParagraph(Translator.Translate("txtOutputs"), "Heading1");
            paragraph.AddBookmark("Outputs");


            foreach (groupTypeVar g in datas.GroepTypeVars) {
                List<outputVar> outputs = g.Outputs;
                if (outputs.Count > 0) {
                    document.LastSection.AddParagraph(g.Name, "Heading2");

                    // Create the item table
                    Table table = document.LastSection.AddTable();
                    table.Borders.Visible = true;

                    // Padding top and bottom
                    table.TopPadding = Unit.FromPoint(5);
                    table.BottomPadding = Unit.FromPoint(5);

                    // Font
                    table.Format.Font.Size = Unit.FromPoint(8);

                    Column column = table.AddColumn();
                    column.Width = "4cm";
                    column.Format.Font.Bold = true;

                    column = table.AddColumn();
                    column.Width = "6cm";

                    column = table.AddColumn();
                    column.Width = "6cm";

                    foreach (outputVar o in g.Outputs) {
                        // The owning module supplies the address shown below and the StartIndex
                        // used to find lock targets.
                        configVar m = o.Parent;

                        Row row = table.AddRow();
                        row.Cells[0].AddParagraph(o.Name);
                        // The name cell spans the rows written for this output. Normally there are
                        // three (type, address, output number), hence MergeDown 2; type 8 adds on,
                        // off and lock rows for six in all, hence MergeDown 5. Changing the rows
                        // below requires changing these values.
                        row.Cells[0].MergeDown = 2;
                        if (o.Type == 8) {
                            row.Cells[0].MergeDown = 5;
                        }

                        row.Cells[1].AddParagraph(Translator.Translate("txtType"));
                        // Type is narrowed to byte for GetModuleTypeName, the same lookup the
                        // module chapter uses.
                        row.Cells[2].AddParagraph(datas.GetModuleTypeName((byte)o.Type));
                        row = table.AddRow();
                        row.Cells[1].AddParagraph(Translator.Translate("txtAddress"));
                        row.Cells[2].AddParagraph(m.Adres.ToString());
                        row = table.AddRow();
                        row.Cells[1].AddParagraph(Translator.Translate("txtOutput"));
                        // OutputID is shown one-based: OutputID 0 prints as 1.
                        row.Cells[2].AddParagraph((o.OutputID + 1).ToString());

                        if (o.Type == 8) {
                            row = table.AddRow();
                            row.Cells[1].AddParagraph(Translator.Translate("tabOnAction"));
                            // A null action leaves the value cell empty instead of calling
                            // ToString on null.
                            if (o.OnAction != null) {
                                row.Cells[2].AddParagraph(o.OnAction.ToString());
                            }
                            row = table.AddRow();
                            row.Cells[1].AddParagraph(Translator.Translate("tabOffAction"));
                            if (o.OffAction != null) {
                                row.Cells[2].AddParagraph(o.OffAction.ToString());
                            }
                            row = table.AddRow();
                            row.Cells[1].AddParagraph(Translator.Translate("txtLocks"));
                            // Locks and Locks2 are one-based positions within the owning module's
                            // outputs, and 0 means none. For example, StartIndex 24 with Locks 3
                            // reads UitgangVars[26]. When both are set the two names are joined as
                            // "A / B"; with only Locks2 set no separator is added.
                            String lockString = "";
                            if (o.Locks > 0) {
                                outputVar o2 = datas.UitgangVars[m.StartIndex + o.Locks - 1];
                                lockString = o2.Name;
                            }
                            if (o.Locks2 > 0) {
                                if (o.Locks > 0)
                                    lockString += " / ";
                                outputVar o2 = datas.UitgangVars[m.StartIndex + o.Locks2 - 1];
                                lockString += o2.Name;
                            }
                            row.Cells[2].AddParagraph(lockString);
                        }
                        // Gray separator row merged across all three columns after each output.
                        row = table.AddRow();
                        row.Cells[0].MergeRight = 2;
                        row.Cells[0].Shading.Color = Colors.LightGray;
                    }
                }
            }
        }

        /// <summary>
        /// Defines the document section buttons
        /// </summary>
        private void DefineButtonSection(Document document)
        {
            Paragraph paragraph = document.LastSection.AddParagraph(Translator.Translate("txtButtons"), "Heading1");
            paragraph.AddBookmark("Buttons");

            // The first table lists datas.DallasButtonVars, passed with a null module, under a
            // plain Normal-style paragraph instead of a Heading2; then each module whose Adres is
            // not 255 gets its own Heading2 and table.
            document.LastSection.AddParagraph(Translator.Translate("radioMaster"));
            DefineButtonSectionTable(document, datas.DallasButtonVars, null);
            foreach (configVar m in datas.ConfigVars) {
                if (m.Adres != 255) {
                    document.LastSection.AddParagraph(Translator.Translate("txtModule") + " " + m.Adres, "Heading2");
                    DefineButtonSectionTable(document, m.Buttons, m);
                }
            }
        }

        /// <summary>
        /// Builds one three-column table for a list of buttons. Empty buttons are skipped; every
        /// other button takes three data rows (ID, first action, second action), with its name
        /// spanning them through MergeDown 2, followed by a gray separator row.
        /// </summary>
        private void DefineButtonSectionTable(Document document, List<dallasButtonVar> buttons, configVar module) {
            // Create the item table
            Table table = document.LastSection.AddTable();
            table.Borders.Visible = true;

            // Padding top and bottom
            table.TopPadding = Unit.FromPoint(5);
            table.BottomPadding = Unit.FromPoint(5);

            // Font
            table.Format.Font.Size = Unit.FromPoint(8);

            Column column = table.AddColumn();
            column.Width = "4cm";
            column.Format.Font.Bold = true;

            column = table.AddColumn();
            column.Width = "6cm";

            column = table.AddColumn();
            column.Width = "6cm";

            Row row;

            foreach (dallasButtonVar d in buttons) {
                if (!d.IsEmpty()) {
                    row = table.AddRow();
                    row.Cells[0].AddParagraph(d.Name);
                    row.Cells[0].MergeDown = 2;
                    row.Cells[1].AddParagraph(Translator.Translate("txtButtonID"));
                    row.Cells[2].AddParagraph(d.ID);
                    row = table.AddRow();
                    row.Cells[1].AddParagraph(Translator.Translate("txtFirstAction"));
                    row.Cells[2].AddParagraph(d.FirstAction.ToString());
                    row = table.AddRow();
                    row.Cells[1].AddParagraph(Translator.Translate("txtSecondAction"));
                    row.Cells[2].AddParagraph(d.SecondAction.ToString());
                    row = table.AddRow();
                    row.Cells[0].MergeRight = 2;
                    row.Cells[0].Shading.Color = Colors.LightGray;
                }
            }
            // When every button was empty, a single merged row with "-" is written, so the table
            // is never left without rows.
            if (table.Rows.Count == 0) {
                row = table.AddRow();
                row.Cells[0].MergeRight = 2;
                row.Cells[0].AddParagraph("-");
            }
        }

        /// <summary>
        /// Defines the document section moods
        /// </summary>
        private void DefineMoodSection(Document document)
        {
            // Each mood that has actions gets a two-column table with a 4cm label column and a
            // 10cm text column. Its actions are sorted into five lists, and each non-empty list
            // becomes a block of rows under its translated type label.
            Paragraph paragraph = document.LastSection.AddParagraph(Translator.Translate("txtMoods"), "Heading1");
            paragraph.AddBookmark("Moods");

            foreach (descriptionSferenVar d in datas.DescriptionSferenVars) {
                if (d.Actions.Count > 0) {
                    document.LastSection.AddParagraph(d.Name, "Heading2");

                    // Create the table
                    Table table = document.LastSection.AddTable();
                    table.Borders.Visible = true;

                    // Padding top and bottom
                    table.TopPadding = Unit.FromPoint(5);
                    table.BottomPadding = Unit.FromPoint(5);

                    // Font
                    table.Format.Font.Size = Unit.FromPoint(8);

                    Column column = table.AddColumn();
                    column.Width = "4cm";
                    column.Format.Font.Bold = true;

                    column = table.AddColumn();
                    column.Width = "10cm";

                    // typeNames and the actions array built below are parallel: index ii pairs a
                    // label with its list, so both must keep the order on, off, toggle, other,
                    // mood.
                    string[] typeNames = new string[] { Translator.Translate("txtMoodOnActions"), Translator.Translate("txtMoodOffActions"), Translator.Translate("txtMoodToggleActions"), Translator.Translate("txtMoodOtherActions"), Translator.Translate("txtMoodMoodActions") };
                    List<ActionExtended> acoutputs = new List<ActionExtended>();
                    List<ActionExtended> aloutputs = new List<ActionExtended>();
                    List<ActionExtended> atoutputs = new List<ActionExtended>();
                    List<ActionExtended> aoutputs = new List<ActionExtended>();
                    List<ActionExtended> sferoutputs = new List<ActionExtended>();

                    for (int i = 0; i < d.Actions.Count; i++) {
                        ActionExtended a = d.Actions[i];
                        // The checks run in order, and each action lands in at most one list: mood
                        // actions first, then audio actions by their Output value, then regime
                        // actions (always put with on), then all others by their Action value,
                        // where anything not on, off or toggle goes to other. Audio actions whose
                        // Output is not On, Off or Tg are not added to any list.
                        if (a.IsMood()) {
                            sferoutputs.Add(a);
                        } else if (a.IsAudio()) {
                            switch (a.Output) {
                                case (int)ActionExtended.aActions.On:
                                    acoutputs.Add(a);
                                    break;
                                case (int)ActionExtended.aActions.Off:
                                    aloutputs.Add(a);
                                    break;
                                case (int)ActionExtended.aActions.Tg:
                                    atoutputs.Add(a);
                                    break;
                            }
                        } else if (a.IsRegime()) {
                            acoutputs.Add(a);
                        } else {
                            switch (a.Action) {
                                case (int)ActionExtended.outActions.On:
                                    acoutputs.Add(a);
                                    break;
                                case (int)ActionExtended.outActions.Off:
                                    aloutputs.Add(a);
                                    break;
                                case (int)ActionExtended.outActions.Tg:
                                    atoutputs.Add(a);
                                    break;
                                default:
                                    aoutputs.Add(a);
                                    break;
                            }
                        }
                    }

                    List<ActionExtended>[] actions = new List<ActionExtended>[] { acoutputs, aloutputs, atoutputs, aoutputs, sferoutputs };

                    for (int ii = 0; ii < typeNames.Length; ii++) {
                        if (actions[ii].Count > 0) {
                            Row row = table.AddRow();
                            row.Cells[0].AddParagraph(typeNames[ii]);
                            // The label spans every row of this block. For 3 actions MergeDown is
                            // 2: the first action goes in this row and the loop adds two more.
                            // Count is at least 1 here, so MergeDown is never negative.
                            row.Cells[0].MergeDown = actions[ii].Count - 1;
                            row.Cells[1].AddParagraph(actions[ii][0].ToString());
                            for (int j = 1; j < actions[ii].Count; j++) {
                                row = table.AddRow();
                                row.Cells[1].AddParagraph(actions[ii][j].ToString());
                            }

                            // Gray separator merged across both columns after each block.
                            row = table.AddRow();
                            row.Cells[0].MergeRight = 1;
                            row.Cells[0].Shading.Color = Colors.LightGray;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Defines the document section programs
        /// </summary>
        private void DefineProgSection(Document document)
        {
            // Each program with actions gets a five-column table (2 + 2 + 5 + 2 + 5 = 16cm): date,
            // start time, start action, end time, end action. There is one row per action, plus an
            // extra row when the action has control text.
            Paragraph paragraph = document.LastSection.AddParagraph(Translator.Translate("txtPrograms"), "Heading1");
            paragraph.AddBookmark("Progs");

            foreach (descriptionProgVar d in datas.DescriptionProgVars) {
                if (d.Actions.Count > 0) {
                    document.LastSection.AddParagraph(d.Name, "Heading2");

                    Table table = document.LastSection.AddTable();
                    table.Borders.Visible = true;

                    // Padding top and bottom
                    table.TopPadding = Unit.FromPoint(5);
                    table.BottomPadding = Unit.FromPoint(5);

                    // Font
                    table.Format.Font.Size = Unit.FromPoint(8);

                    Column column = table.AddColumn();
                    column.Width = "2cm";

                    column = table.AddColumn();
                    column.Width = "2cm";

                    column = table.AddColumn();
                    column.Width = "5cm";

                    column = table.AddColumn();
                    column.Width = "2cm";

                    column = table.AddColumn();
                    column.Width = "5cm";

                    for (int i = 0; i < d.Actions.Count; i++) {
                        progVar p = d.Actions[i];

                        Row row = table.AddRow();
                        row.Cells[0].AddParagraph(p.DateToString());
                        row.Cells[1].AddParagraph(p.StartTimeToString());
                        row.Cells[2].AddParagraph(p.StartActionToString());
                        // A condition that prints as "-" counts as absent; otherwise an "IF:" line
                        // is added under the action in the same cell. The string method is called
                        // once for the test and again for the text.
                        if (p.StartConditionToString() != "-")
                            row.Cells[2].AddParagraph("IF: " + p.StartConditionToString());
                        row.Cells[3].AddParagraph(p.EndTimeToString());
                        row.Cells[4].AddParagraph(p.EndActionToString());
                        if(p.EndConditionToString() != "-")
                            row.Cells[4].AddParagraph("IF: " + p.EndConditionToString());

                        if (p.ControlToString() != "") {
                            row = table.AddRow();
                            // Control text spans columns 1 to 4 (MergeRight 3), leaving the date
                            // column empty.
                            row.Cells[1].MergeRight = 3;
                            row.Cells[1].AddParagraph(p.ControlToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Defines the document section temperature
        /// </summary>
        private void DefineTempSection(Document document)
        {
            // For each zone up to MaxNumberOfTempZones whose Name is not "-", prints its valve and
            // pump outputs where set, then one weekly table per regime.
            Paragraph paragraph = document.LastSection.AddParagraph(Translator.Translate("txtTemperature"), "Heading1");
            paragraph.AddBookmark("Temp");

            for (int i = 0; i < datas.MaxNumberOfTempZones; i++) {
                tempOmsVar te = datas.TempOmsVars[i];
                if (te.Name != "-") {
                    document.LastSection.AddParagraph(te.Name, "Heading2");
                    tempKlepVar tk = datas.TempKlepVars[i];
                    if (tk.Adres != 255) {
                        // UitgangVars is laid out in blocks of 12 per module address, starting at
                        // address 1: Adres 3 with Uitgang 4 reads index (3 - 1) * 12 + 4 = 28.
                        // Adres 255 means no valve and is skipped.
                        outputVar o = datas.UitgangVars[(tk.Adres - 1) * 12 + tk.Uitgang];
                        document.LastSection.AddParagraph(Translator.Translate("txtValve") + ": " + o.DisplayName);
                    }
                    tempDivVar td = datas.TempDivVars[i];
                    // Pomp 255 means no pump. Otherwise the pump's entry is read from TempKlepVars
                    // at Pomp + 24, so Pomp 2 reads index 26, and is resolved to an output the
                    // same way as the valve.
                    if (td.Pomp != 255) {
                        tempKlepVar tp = datas.TempKlepVars[td.Pomp + 24];
                        if (tp.Adres != 255) {
                            outputVar o = datas.UitgangVars[(tp.Adres - 1) * 12 + tp.Uitgang];
                            document.LastSection.AddParagraph(Translator.Translate("txtPump") + ": " + o.DisplayName);
                        }
                    }

                    // Regime tables
                    for (int r = 0; r < datas.MaxNumberOfRegimes; r++) {
                        document.LastSection.AddParagraph(datas.TempRegimeVars[r].Name, "Heading3");
                        // Every regime gets a table for this zone, whatever its periods hold.
                        Table table = document.LastSection.AddTable();
                        table.Borders.Visible = true;
                        table.TopPadding = Unit.FromPoint(5);
                        table.BottomPadding = Unit.FromPoint(5);
                        table.Format.Font.Size = Unit.FromPoint(6);

                        // Fourteen 1cm columns: each day uses a pair, with the period in the even
                        // column and the temperature in the odd one.
                        for (int j = 0; j < 14; j++) {
                            Column column = table.AddColumn();
                            column.Width = "1cm";
                        }

                        Row row = table.AddRow();
                        // HeadingFormat repeats the day-name row at the top of each page if the
                        // table breaks across pages.
                        row.HeadingFormat = true;
                        for (int j = 0; j < 7; j++) {
                            // DayNames starts with Sunday, so (j + 1) % 7 makes the week start on
                            // Monday: j = 0 gives index 1 and j = 6 gives index 0. Each name spans
                            // its pair of columns.
                            row.Cells[j * 2].AddParagraph(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DayNames[(j + 1) % 7]);
                            row.Cells[j * 2].MergeRight = 1;
                        }
                        for (int j = 0; j < 6; j++) {
                            row = table.AddRow();
                            for (int k = 0; k < 7; k++) {
                                // Six period rows per day. Entries are addressed as r * 168 + i *
                                // 7 + k, with regimes 168 entries apart, zones 7 apart and one
                                // entry per day. For example, regime 1, zone 2, day 3 reads index
                                // 168 + 14 + 3 = 185, in both TempPeriodesVars and TempTempVars.
                                row.Cells[k * 2].AddParagraph(datas.TempPeriodesVars[r * 168 + i * 7 + k].Periods[j]);
                                row.Cells[k * 2 + 1].AddParagraph(datas.TempTempVars[r * 168 + i * 7 + k].TemperaturesDisplay[j]);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Defines the document section temperature moods
        /// </summary>
        private void DefineTempMoodSection(Document document)
        {
            Paragraph paragraph = document.LastSection.AddParagraph(Translator.Translate("txtTempMoods"), "Heading1");
            paragraph.AddBookmark("TempMoods");

            // For each named temperature mood, the inner loop scans the MaxTempsferenVars entries
            // and adds a row for each one whose Nr equals this mood's index; a named mood with no
            // matching entries gets a table with columns but no rows. Both loops use
            // MaxNumberOfTempSferen as their bound.
            for (int i = 0; i < datas.MaxNumberOfTempSferen; i++) {
                descriptionMaxTempsferenVar dt = datas.DescriptionMaxTempsferenVars[i];
                if (dt.Name != "-") {
                    document.LastSection.AddParagraph(dt.Name, "Heading2");

                    Table table = document.LastSection.AddTable();
                    table.Borders.Visible = true;

                    // Padding top and bottom
                    table.TopPadding = Unit.FromPoint(5);
                    table.BottomPadding = Unit.FromPoint(5);

                    // Font
                    table.Format.Font.Size = Unit.FromPoint(8);

                    Column column = table.AddColumn();
                    column.Width = "5cm";

                    column = table.AddColumn();
                    column.Width = "5cm";

                    column = table.AddColumn();
                    column.Width = "2cm";

                    column = table.AddColumn();
                    column.Width = "4cm";

                    for (int j = 0; j < datas.MaxNumberOfTempSferen; j++) {
                        maxTempsferenVar td = datas.MaxTempsferenVars[j];
                        if (td.Nr == i) {
                            Row row = table.AddRow();
                            // td.Ruimte indexes TempOmsVars, and that zone's Group then indexes
                            // GroepTypeVars, so the group name is printed beside the zone name.
                            row.Cells[0].AddParagraph(datas.GroepTypeVars[datas.TempOmsVars[td.Ruimte].Group].Name);
                            row.Cells[1].AddParagraph(datas.TempOmsVars[td.Ruimte].Name);
                            row.Cells[2].AddParagraph(td.ActionToString());
                            row.Cells[3].AddParagraph(td.TimeToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Defines the document section conditions
        /// </summary>
        private void DefineConditionSection(Document document)
        {
            // One table holds all conditions; only entries whose Name is not "-" get a row, so the
            // table has no rows when none are named.
            Paragraph paragraph = document.LastSection.AddParagraph(Translator.Translate("txtConditions"), "Heading1");
            paragraph.AddBookmark("Cond");

            Table table = document.LastSection.AddTable();
            table.Borders.Visible = true;

            // Padding top and bottom
            table.TopPadding = Unit.FromPoint(5);
            table.BottomPadding = Unit.FromPoint(5);

            // Font
            table.Format.Font.Size = Unit.FromPoint(8);

            Column column = table.AddColumn();
            column.Width = "6cm";

            column = table.AddColumn();
            column.Width = "10cm";

            for (int i = 0; i < datas.MaxNumberOfConditions; i++) {
                conditionVar c = datas.ConditionVars[i];
                if (c.Name != "-") {
                    Row row = table.AddRow();
                    row.Cells[0].AddParagraph(c.Name);
                    row.Cells[1].AddParagraph(c.ToString());
                }
            }
        }

        /// <summary>
        /// Defines the document section status leds
        /// </summary>
        private void DefineStatusledSection(Document document)
        {
            Paragraph paragraph = document.LastSection.AddParagraph(Translator.Translate("txtStatusLeds"), "Heading1");
            paragraph.AddBookmark("Led");

            Table table = document.LastSection.AddTable();
            table.Borders.Visible = true;

            // Padding top and bottom
            table.TopPadding = Unit.FromPoint(5);
            table.BottomPadding = Unit.FromPoint(5);

            // Font
            table.Format.Font.Size = Unit.FromPoint(8);

            Column column = table.AddColumn();
            column.Width = "6cm";

            column = table.AddColumn();
            column.Width = "7cm";

            column = table.AddColumn();
            column.Width = "3cm";

            // A led needs a name and an Adres other than 255 and 0; with Adres 0 the index below
            // would fall before the first block, since it computes (0 - 1) * 12 + Uitgang.
            for (int i = 0; i < datas.MaxNumberOfStatusLeds; i++) {
                statusLedVar s = datas.StatusLedVars[i];
                if (s.Name != "-" && s.Adres != 255 && s.Adres != 0) {
                    Row row = table.AddRow();
                    row.Cells[0].AddParagraph(s.Name);
                    // Same 12-per-address layout as the temperature valves: Adres 2 with Uitgang 5
                    // reads index 17.
                    outputVar o = datas.UitgangVars[(s.Adres - 1) * 12 + s.Uitgang];
                    row.Cells[1].AddParagraph(o.DisplayName);
                    row.Cells[2].AddParagraph(s.StatusToString());
                }
            }
        }

    }
}
