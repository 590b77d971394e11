/*
 * Drives the program's screens through their own controls and checks what reaches the printer, a
 * PDF file or the MariaDB tables. The constructor gives each test a fresh temp folder and writes a
 * small project into the static datas tables, which is why the class runs in the "datas"
 * collection with the other tests that share them. Private controls are reached by reflection
 * through Field. Modal dialogs are answered by a Dialogs timer while the click that opened them
 * waits. Printed output is found by polling the PDF folder and reading each file with pdftotext.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Dbi.WinControl.List;
using MaxTool.Classes;
using MaxTool.Data.Action;
using MaxTool.Database;
using MaxTool.Prog;
using MySql.Data.MySqlClient;
using Xunit;

namespace MaxTool.Tests
{
    /// <summary>
    /// The programs screen, the project PDF, the grid print and the database wizard, each run
    /// from its button as a user runs it. Printing goes to the machine's default printer (the
    /// CUPS file printer that writes PDFs to ~/PDF), the wizard to the MariaDB on 127.0.0.1:3306
    /// with the schema of src/Database/schema.sql. Modal dialogs are answered by a timer.
    /// </summary>
    [Collection("datas")]
    public class ProgPrintDbTests : IDisposable
    {
        /// <summary>
        /// Unique per test instance and deleted in Dispose; only the project PDF test writes into
        /// it.
        /// </summary>
        private readonly string root;

        public ProgPrintDbTests()
        {
            root = Path.Combine(Path.GetTempPath(), "maxtool-ppd-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            // As the program does at start, before any text is looked up.
            Translator.SetLanguage(4);
            // Runs before MakeProject so that the project's entries are written over the loaded
            // defaults.
            new VarsLoad().LoadDefault();
            MakeProject();
            // The refusal test checks that this address is still here after the wizard rejects
            // another one.
            datas.projectSettingsVars[0].dbAddress = "127.0.0.1";
        }

        public void Dispose()
        {
            // A failed delete, for example of a file still held open, is ignored so that cleanup
            // cannot fail a test.
            try { Directory.Delete(root, true); } catch { }
        }

        /// <summary>
        /// Every name set here is searched for later in the printed list, the project PDF or the
        /// database items.
        /// </summary>
        private static void MakeProject()
        {
            // a relay module at 1 with two outputs in the group "Living"
            datas.ConfigVars[0] = new configVar { Adres = 1, Type = configVar.BoardTypeValues.Relais, Version = 3 };
            datas.GroepTypeVars[0].Name = "Living";
            datas.UitgangVars[0].Name = "Lamp";
            datas.UitgangVars[0].Group = 0;
            datas.UitgangVars[0].Type = 8;
            datas.UitgangVars[1].Name = "Plug";
            datas.UitgangVars[1].Group = 0;
            datas.UitgangVars[1].Type = 8;

            // a master key button
            datas.DallasButtonVars[0].ID = "0123456789ABCDEF";
            datas.DallasButtonVars[0].Name = "Front door";
            datas.DallasButtonVars[0].FirstAction = new ActionExtended(1, 0, 1);

            // a mood, a program, a temperature zone, a status LED
            datas.DescriptionSferenVars[0].Name = "Evening";
            datas.DescriptionSferenVars[0].Actions.Add(new ActionExtended(1, 0, 1));
            datas.DescriptionProgVars[0].Name = "Holiday";
            // The list shows Nr plus one with the name at DescriptionProgVars[Nr], so Nr 0 appears
            // as "1 - Holiday".
            datas.ProgVars[0].Nr = 0;
            datas.ProgVars[0].Adres_S = 1;
            datas.ProgVars[0].Uitgang_S = 1;
            datas.ProgVars[0].Actie_S = 1;
            datas.ProgVars[0].H_S = 6;
            datas.ProgVars[0].M_S = 45;
            // below 30 % light, checked every minute until 23:00: the row's body text says so
            datas.ProgVars[0].Lm_S = 30;
            datas.ProgVars[0].H_P = 23;
            datas.ProgVars[0].M_P = 0;
            datas.ProgVars[0].Tot = 1;
            datas.TempOmsVars[0].Name = "Bathroom";
            datas.TempOmsVars[0].Group = 0;
            datas.TempIDVars[0].ID1 = 0x28;
            datas.StatusLedVars[0].ID1 = 0x3A;
            datas.StatusLedVars[0].Adres = 1;
            datas.StatusLedVars[0].Uitgang = 0;
            datas.StatusLedVars[0].Name = "Hall LED";

            // audio with one named source with a preset and one named zone
            datas.AudioSettingVars[0].Type = 1;
            audio.VulGegevens();
            datas.AudioSourceVars[0].Name = "Radio One";
            // The wizard test expects this preset as "Radio_One|News|10", with the space in the
            // source name stored as an underscore.
            datas.AudioSourceVars[0]._1 = "News";
            datas.AudioZoneVars[0].Name = "Kitchen";
        }

        #region helpers

        /// <summary>
        /// Looks the field up on the runtime type only, so private fields declared in a base class
        /// are not found. A missing name makes GetValue throw on null, and a wrong T makes the cast
        /// throw.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Answers modal dialogs while it lives: a form the handler takes is left to it, a message
        /// box has its text kept, and every other one is accepted.
        /// </summary>
        private sealed class Dialogs : IDisposable
        {
            /// <summary>
            /// Text of each message box that was answered, in the order they were answered.
            /// </summary>
            public readonly List<string> Messages = new List<string>();
            private readonly Func<Form, bool> handler;
            private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

            public Dialogs(Func<Form, bool> handler = null)
            {
                this.handler = handler;
                // A WinForms timer ticks only while this thread pumps messages, so answering works
                // while a PerformClick sits inside a modal dialog's loop or during DoEvents.
                timer.Interval = 200;
                timer.Tick += Tick;
                timer.Start();
            }

            private void Tick(object sender, EventArgs e)
            {
                // A snapshot, because closing a form changes Application.OpenForms while the loop
                // runs.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Forms opened with Show, such as the host form or the wizard, are not modal
                    // and are left alone.
                    if (!f.Modal || !f.Visible || f.IsDisposed)
                        continue;
                    // A handler that returns true has dealt with the form itself, so the form is
                    // neither read nor accepted here.
                    if (handler != null && handler(f))
                        continue;
                    // A form that has a private msgbox_text field is treated as a message box, and
                    // its text is kept.
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                        Messages.Add((string)text.GetValue(f));
                    // AcceptButton is pressed when there is one, for example OK on the print
                    // dialog. A form without one is closed.
                    if (f.AcceptButton != null) f.AcceptButton.PerformClick(); else f.Close();
                }
            }

            public void Dispose()
            {
                // Stopped before it is disposed, so no tick fires after the using block has ended.
                timer.Stop();
                timer.Dispose();
            }
        }

        /// <summary>
        /// With "-" as the output, pdftotext writes to stdout. A nonzero exit, as for a file still
        /// being written, gives "".
        /// </summary>
        private static string PdfText(string file)
        {
            ProcessStartInfo psi = new ProcessStartInfo("pdftotext", "-layout \"" + file + "\" -");
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            using (Process p = Process.Start(psi))
            {
                // Reads stdout to the end before waiting, so a full pipe cannot stall the child
                // process.
                string text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return p.ExitCode == 0 ? text : "";
            }
        }

        /// <summary>
        /// The text of a PDF that the file printer wrote since the given time and that holds the
        /// expected text, or "" when none comes within the wait.
        /// </summary>
        private static string PrintedText(DateTime since, string expected)
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            // The printer gets up to 40 seconds, with a poll every 300 ms.
            DateTime until = DateTime.Now.AddSeconds(40);
            while (DateTime.Now < until)
            {
                if (Directory.Exists(dir))
                {
                    foreach (string file in Directory.GetFiles(dir, "*.pdf"))
                    {
                        // The tests set since two seconds before their click, so a file stamped
                        // just before the click is still read.
                        if (File.GetLastWriteTime(file) < since) continue;
                        string text = PdfText(file);
                        // Files that lack the expected text are passed over and read again on the
                        // next round, whether unrelated or not yet complete.
                        if (text.Contains(expected)) return text;
                    }
                }
                // Keeps this thread's message loop running while waiting, so printing that depends
                // on it can continue.
                Application.DoEvents();
                Thread.Sleep(300);
            }
            return "";
        }

        /// <summary>
        /// Returns the first column of every row as strings (SQL NULL as null), so a numeric id 5
        /// comes back as "5".
        /// </summary>
        private static List<string> Column(string sql)
        {
            List<string> values = new List<string>();
            using (MySqlConnection con = WelvarelDB.GetConnection())
            {
                con.Open();
                using (MySqlDataReader r = new MySqlCommand(sql, con).ExecuteReader())
                {
                    while (r.Read())
                        values.Add(r.IsDBNull(0) ? null : Convert.ToString(r.GetValue(0)));
                }
            }
            return values;
        }

        /// <summary>
        /// Opens a new connection for each statement and closes it at the end of the using block.
        /// </summary>
        private static void Execute(string sql)
        {
            using (MySqlConnection con = WelvarelDB.GetConnection())
            {
                con.Open();
                new MySqlCommand(sql, con).ExecuteNonQuery();
            }
        }

        /// <summary>File > Update database: the address on the first page, then Next (to the end).</summary>
        private static List<string> RunWizard(string address, int clicks = 5)
        {
            // Shown rather than opened with ShowDialog, so the loop below can press Next itself.
            Wizard wizard = new Wizard();
            wizard.Show();
            Field<TextBox>(wizard, "tbIP").Text = address;
            Button next = Field<Button>(wizard, "btnNext");
            using (Dialogs dialogs = new Dialogs())
            {
                // Stops early once the wizard hides or closes itself. With clicks = 1, only the
                // first page's check runs.
                for (int i = 0; i < clicks && !wizard.IsDisposed && wizard.Visible; i++)
                {
                    next.PerformClick();
                    Application.DoEvents();
                }
                // Closes a wizard still left open, for example after a refused address.
                if (!wizard.IsDisposed) wizard.Close();
                // Returned inside the using block. The list stays readable after the timer is
                // disposed.
                return dialogs.Messages;
            }
        }

        #endregion helpers

        [Fact]
        public void ProgramIsAddedNamedEditedAndItsListPrints()
        {
            Form host = new Form { Size = new Size(1000, 700) };
            UCProg uc = new UCProg { Dock = DockStyle.Fill };
            host.Controls.Add(uc);
            host.Show();
            Application.DoEvents();
            dbiList list = Field<dbiList>(uc, "dbiListProg");
            // The project's only program, with Nr 0.
            Assert.Equal("1 - Holiday", list.Items[0].Text);

            // Delete, confirmed, before any program is opened: nothing to delete
            using (new Dialogs())
                Field<ToolStripButton>(uc, "DeleteProgTSButton").PerformClick();
            Assert.Equal(1, list.Items.Count);

            // New: program group 3 named "Garden", Lamp on at 07:30 every day
            Field<ToolStripButton>(uc, "btnNewProg").PerformClick();
            // Index 2 becomes Nr 2, which the list shows as "3 - Garden".
            Field<ComboBox>(uc, "cmbProgGroep").SelectedIndex = 2;
            Field<TextBox>(uc, "tbProgName").Text = "Garden";
            Field<ComboBox>(uc, "cmbGroep1").Text = "Living";
            Field<ComboBox>(uc, "cmbOmschr1").Text = datas.UitgangVars[0].DisplayName;
            Field<ComboBox>(uc, "cmbActie1").Text = Translator.Translate("txtOn");
            DateTimePicker start = Field<DateTimePicker>(uc, "dtpUur1");
            start.Checked = true;
            start.Value = DateTime.Today.AddHours(7).AddMinutes(30);
            Field<ToolStripButton>(uc, "SaveProgTSButton").PerformClick();

            // Slot 1 is the first one after Holiday. Adres_S 1 is the relay module, Uitgang_S 0 is
            // Lamp, Actie_S 1 is On, then 7 and 30.
            progVar pv = datas.ProgVars[1];
            Assert.Equal(new object[] { 2, 1, 0, 1, 7, 30 }, new object[] { (int)pv.Nr, (int)pv.Adres_S, (int)pv.Uitgang_S, (int)pv.Actie_S, (int)pv.H_S, (int)pv.M_S });
            // The next slot still holds 255, so the save filled exactly one slot.
            Assert.Equal(255, (int)datas.ProgVars[2].Nr);
            // The name is stored under Nr 2, not under slot 1.
            Assert.Equal("Garden", datas.DescriptionProgVars[2].Name);
            Assert.Equal(2, list.Items.Count);
            // Items[1] is the "3 - Garden" group row, and its first node is the program's row.
            Dbi.WinControl.dbiNodeItem row = list.Items[1].Nodes[0];
            Assert.Equal("3 - Garden", row.Parent.Text);
            Assert.Equal(new[] { "Living", datas.UitgangVars[0].DisplayName, Translator.Translate("txtOn"), "07:30" },
                new[] { row.GetCellText(0), row.GetCellText(1), row.GetCellText(2), row.GetCellText(3) });

            // Edit: a double click on the row loads it; Off at 08:15 is stored in the same slot
            // Rows follow the title and the column headers: group 1, its row, group 3, its row.
            int y = list.TitleHeight + list.HeaderHeight;
            using (Graphics g = list.CreateGraphics())
            {
                int groupRow = (int)list.Items[0].Font.GetHeight(g) + 6;
                y += groupRow + (int)list.Font.GetHeight(g) + 6 + list.Items[0].Nodes[0].HeightOffset;
                y += groupRow + 4;
            }
            // OnMouseDoubleClick is protected, so it is invoked by reflection with a left double
            // click at x 30.
            typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 30, y, 0) });
            Assert.True(Field<Panel>(uc, "panelProgDetail").Visible);
            Assert.Equal("Garden", Field<TextBox>(uc, "tbProgName").Text);
            Assert.Equal(Translator.Translate("txtOn"), Field<ComboBox>(uc, "cmbActie1").Text);
            Field<ComboBox>(uc, "cmbActie1").Text = Translator.Translate("txtOff");
            start.Value = DateTime.Today.AddHours(8).AddMinutes(15);
            Field<ToolStripButton>(uc, "SaveProgTSButton").PerformClick();
            // The same slot now holds Actie_S 0 for Off and the time 08:15.
            Assert.Equal(new object[] { 0, 8, 15 }, new object[] { (int)pv.Actie_S, (int)pv.H_S, (int)pv.M_S });
            // Editing did not use another slot.
            Assert.Equal(255, (int)datas.ProgVars[2].Nr);
            Assert.Equal("08:15", list.Items[1].Nodes[0].GetCellText(3));

            // Print: the print dialog is answered with OK; the list goes to the printer
            DateTime since = DateTime.Now.AddSeconds(-2);
            using (new Dialogs())
                Field<ToolStripButton>(uc, "PrintProgTSButton").PerformClick();
            // Waits for a PDF that holds the new group. The other texts must then be in that same
            // file.
            string text = PrintedText(since, "3 - Garden");
            Assert.Contains("1 - Holiday", text);
            Assert.Contains("08:15", text);
            // This is the text that Holiday's light level and until-23:00 settings produce in its
            // row.
            Assert.Contains(Translator.Translate("txtProgControlContMultiExec"), text);
            host.Close();
        }

        [Fact]
        public void ProjectPdfHoldsTheProjectsItems()
        {
            string file = Path.Combine(root, "project.pdf");
            // The handler searches the form's controls and their direct children for the file-name
            // box with this default text. Any other form returns false and is accepted.
            using (Dialogs dialogs = new Dialogs(f =>
            {
                // The save dialog: its file name box gets the full path, then Save.
                ComboBox name = f.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>()))
                    .OfType<ComboBox>().FirstOrDefault(c => c.Text == "Welvarel - Evolution PRO PDF");
                if (name == null) return false;
                name.Text = file;
                f.AcceptButton.PerformClick();
                return true;
            }))
            {
                // The whole export runs inside the constructor, so the handler must be live for
                // the whole call.
                new MaxTool.Print.PDFPrint();
            }

            Assert.True(File.Exists(file));
            string text = PdfText(file);
            foreach (string item in new[] { "Lamp", "Plug", "Front door", "Evening", "Holiday", "Bathroom", "Hall LED" })
                Assert.Contains(item, text);
        }

        [Fact]
        public void StatusLedGridPrintsItsRows()
        {
            // Slots 1 to 5 get outputs 1 to 5 on module 1. Together with Hall LED from
            // MakeProject, the grid has six named rows.
            for (int i = 1; i < 6; i++)
            {
                datas.StatusLedVars[i].ID1 = (byte)(0x40 + i);
                datas.StatusLedVars[i].Adres = 1;
                datas.StatusLedVars[i].Uitgang = (byte)i;
                datas.StatusLedVars[i].Name = "Led row " + i;
            }
            Form host = new Form { Size = new Size(1000, 700) };
            MaxTool.Leds.UCStatusLeds uc = new MaxTool.Leds.UCStatusLeds { Dock = DockStyle.Fill };
            host.Controls.Add(uc);
            host.Show();
            Application.DoEvents();
            DataGridView grid = Field<DataGridView>(uc, "dgvOverzicht");
            // Column 1 holds the LED's name.
            Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => Convert.ToString(r.Cells[1].Value) == "Led row 5");

            DateTime since = DateTime.Now.AddSeconds(-2);
            using (new Dialogs())
                Field<ToolStripButton>(uc, "tsbPrint").PerformClick();
            // The last added row shows that the full grid was printed, not only its first page of
            // rows.
            string text = PrintedText(since, "Led row 5");
            Assert.Contains("Status Led's", text);
            Assert.Contains("Hall LED", text);
            for (int i = 1; i < 6; i++)
                Assert.Contains("Led row " + i, text);
            host.Close();
        }

        [Fact]
        public void DatabaseWizardWritesTheProjectAndASecondRunLeavesOneSet()
        {
            List<string> messages = RunWizard("127.0.0.1");
            // Exactly one message box, the success message, so no error came up on the way.
            Assert.Equal(new[] { "Database successfully updated." }, messages);

            List<string> items = Column("SELECT name FROM items ORDER BY id");
            foreach (string item in new[] { "Lamp", "Plug", "Evening", "Holiday", "Bathroom", "Kitchen" })
                Assert.Contains(item, items);
            // The group names must come in this order, by id.
            Assert.Equal(new[] { "Living", "Living", Translator.Translate("txtMoods"), Translator.Translate("txtPrograms"), Translator.Translate("txtAudio") },
                Column("SELECT name FROM customGroup ORDER BY id"));
            Assert.Equal(new[] { "Control", "Temp", "Moods", "Audio" }, Column("SELECT name FROM typeGroup ORDER BY id"));
            Assert.Equal(new[] { "Radio_One|News|10" }, Column("SELECT CONCAT(source, '|', preset, '|', code) FROM audio WHERE preset IS NOT NULL"));
            // Checks that item types 5 and 6 exist.
            Assert.Equal(new[] { "5", "6" }, Column("SELECT id FROM itemType WHERE id IN (5, 6) ORDER BY id"));

            // Five counts in one string, for example "6 5 4 3 7". A second run must give the same
            // string, so nothing was written twice.
            string counts = "SELECT CONCAT((SELECT COUNT(*) FROM items), ' ', (SELECT COUNT(*) FROM customGroup), ' ', (SELECT COUNT(*) FROM typeGroup), ' ', (SELECT COUNT(*) FROM audio), ' ', (SELECT COUNT(*) FROM itemType))";
            string first = Column(counts)[0];
            Assert.Equal(new[] { "Database successfully updated." }, RunWizard("127.0.0.1"));
            Assert.Equal(first, Column(counts)[0]);
        }

        [Fact]
        public void WizardRefusesAnAddressItCannotUseAndWritesNothing()
        {
            // Leaves one marker row, so any write or delete during the refused run would show.
            Execute("DELETE FROM customGroup");
            Execute("INSERT customGroup (id, typeGroupID, name, device, sort) VALUES (99, 0, 'kept', 7, 0)");

            // An IPv6 address is refused on the first page.
            List<string> messages = RunWizard("::1", 1);
            Assert.Equal(new[] { Translator.Translate("txtInvalidIP") }, messages);
            Assert.Equal("127.0.0.1", datas.projectSettingsVars[0].dbAddress);
            // The marker row is still the only row in the table.
            Assert.Equal(new[] { "kept" }, Column("SELECT name FROM customGroup"));
        }
    }
}
