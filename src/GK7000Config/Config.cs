/*
 * Loads configGK.xml into two parallel lists, lets the user edit them through a page list, a tile
 * list, a property grid and an action grid, and writes them back when OK is clicked. The
 * constructor runs Laden and makes sure there is at least one page. PaginasVullen and TegelsVullen
 * then rebuild the two lists, and their selection events bind the chosen tile to pgTegel and
 * dgvActies. Every edit goes straight into the shared lists, so Cancel closes the dialog without
 * anything being written. Page and tile positions come from list indices, so every change to
 * teksten must add or remove six items at the matching offset.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using MaxTool.Classes;

namespace MaxTool.GK7000Config
{
    /// <summary>
    /// Editor of the touch program's configGK.xml: pages (at most 8, each a tekst and 6 tiles),
    /// the fields of each tile and its 4 actions. The file is read and written where
    /// Touch.LoadXmlConfig reads it, in the order that reader needs: per tile its fields first,
    /// then the action block with exactly 4 actions, each ending with actie. The clock fields are
    /// read by the touch program from the first tile of the first page only.
    /// </summary>
    public class Config : Form
    {
        #region designer
        private ListBox lbPaginas;
        private Button btnPaginaNieuw;
        private Button btnPaginaWis;
        private Label lblTekst;
        private TextBox txbTekst;
        private ListBox lbTegels;
        private Label lblLegende;
        private PropertyGrid pgTegel;
        /// <summary>
        /// Bound to the selected tile's own action list, so edits in the grid change that ItemVar
        /// directly.
        /// </summary>
        private DataGridView dgvActies;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Builds the controls and wires their events. The constructor later replaces most of the
        /// texts set here with translations, but the template legend stays as written.
        /// </summary>
        private void InitializeComponent()
        {
            lbPaginas = new ListBox();
            btnPaginaNieuw = new Button();
            btnPaginaWis = new Button();
            lblTekst = new Label();
            txbTekst = new TextBox();
            lbTegels = new ListBox();
            lblLegende = new Label();
            pgTegel = new PropertyGrid();
            dgvActies = new DataGridView();
            btnOK = new Button();
            btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)dgvActies).BeginInit();
            SuspendLayout();
            // lbPaginas
            lbPaginas.Location = new Point(12, 12);
            lbPaginas.Name = "lbPaginas";
            lbPaginas.Size = new Size(160, 121);
            lbPaginas.TabIndex = 0;
            lbPaginas.SelectedIndexChanged += lbPaginas_SelectedIndexChanged;
            // btnPaginaNieuw
            btnPaginaNieuw.Location = new Point(12, 139);
            btnPaginaNieuw.Name = "btnPaginaNieuw";
            btnPaginaNieuw.Size = new Size(77, 23);
            btnPaginaNieuw.TabIndex = 1;
            btnPaginaNieuw.Text = "Nieuw";
            btnPaginaNieuw.UseVisualStyleBackColor = true;
            btnPaginaNieuw.Click += btnPaginaNieuw_Click;
            // btnPaginaWis
            btnPaginaWis.Location = new Point(95, 139);
            btnPaginaWis.Name = "btnPaginaWis";
            btnPaginaWis.Size = new Size(77, 23);
            btnPaginaWis.TabIndex = 2;
            btnPaginaWis.Text = "Wissen";
            btnPaginaWis.UseVisualStyleBackColor = true;
            btnPaginaWis.Click += btnPaginaWis_Click;
            // lblTekst
            lblTekst.Location = new Point(12, 170);
            lblTekst.Name = "lblTekst";
            lblTekst.Size = new Size(160, 16);
            lblTekst.Text = "Tekst";
            // txbTekst
            txbTekst.Location = new Point(12, 188);
            txbTekst.Name = "txbTekst";
            txbTekst.Size = new Size(160, 20);
            txbTekst.TabIndex = 3;
            txbTekst.TextChanged += txbTekst_TextChanged;
            // lbTegels
            lbTegels.Location = new Point(12, 218);
            lbTegels.Name = "lbTegels";
            lbTegels.Size = new Size(160, 95);
            lbTegels.TabIndex = 4;
            lbTegels.SelectedIndexChanged += lbTegels_SelectedIndexChanged;
            // lblLegende
            lblLegende.Location = new Point(12, 320);
            lblLegende.Name = "lblLegende";
            lblLegende.Size = new Size(160, 170);
            lblLegende.Text = "template:\r\n0 Relais\r\n1 Dim\r\n2 Temp\r\n3 Audio\r\n4 Info\r\n5 Energie\r\n6 Video (2 tegels)\r\n7 Foto (2 tegels)\r\n10..17: idem, 4 tegels\r\n99 leeg";
            // pgTegel
            pgTegel.HelpVisible = false;
            pgTegel.Location = new Point(184, 12);
            pgTegel.Name = "pgTegel";
            pgTegel.PropertySort = PropertySort.NoSort;
            pgTegel.Size = new Size(300, 478);
            pgTegel.TabIndex = 5;
            pgTegel.ToolbarVisible = false;
            pgTegel.PropertyValueChanged += pgTegel_PropertyValueChanged;
            // dgvActies
            dgvActies.AllowUserToAddRows = false;
            dgvActies.AllowUserToDeleteRows = false;
            dgvActies.AllowUserToResizeRows = false;
            dgvActies.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvActies.BackgroundColor = Color.WhiteSmoke;
            dgvActies.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvActies.Location = new Point(496, 12);
            dgvActies.Name = "dgvActies";
            dgvActies.RowHeadersWidth = 32;
            dgvActies.Size = new Size(380, 130);
            dgvActies.TabIndex = 6;
            dgvActies.CellValidating += dgvActies_CellValidating;
            // btnOK
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(708, 467);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(81, 23);
            btnOK.TabIndex = 7;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;
            // btnCancel
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(795, 467);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(81, 23);
            btnCancel.TabIndex = 8;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // Config
            CancelButton = btnCancel;
            BackColor = Color.WhiteSmoke;
            ClientSize = new Size(888, 502);
            Controls.Add(lbPaginas);
            Controls.Add(btnPaginaNieuw);
            Controls.Add(btnPaginaWis);
            Controls.Add(lblTekst);
            Controls.Add(txbTekst);
            Controls.Add(lbTegels);
            Controls.Add(lblLegende);
            Controls.Add(pgTegel);
            Controls.Add(dgvActies);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Config";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Config";
            ((System.ComponentModel.ISupportInitialize)dgvActies).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        /// <summary>
        /// The file Touch.LoadXmlConfig reads. Its reader opens the name as a URI, which reads
        /// the backslashes as separators, so the writer resolves the name the same way.
        /// </summary>
        private string configPad = new Uri(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\CANMaxTool\\configGK.xml").LocalPath;

        /// <summary>
        /// Page p has tekst teksten[p] and tiles items[p * 6] to items[p * 6 + 5], as the touch
        /// program numbers them.
        /// </summary>
        private List<string> teksten = new List<string>();
        /// <summary>
        /// After Laden, and after every page change, this holds exactly six tiles per page, each
        /// with exactly four actions; Bewaren and the selection handlers index it without checking.
        /// </summary>
        private List<ItemVar> items = new List<ItemVar>();

        public Config()
        {
            InitializeComponent();
            Text = Translator.Translate("txtTouchSetup");
            btnPaginaNieuw.Text = Translator.Translate("txtAdd");
            btnPaginaWis.Text = Translator.Translate("txtDelete");
            lblTekst.Text = Translator.Translate("txtName");
            btnOK.Text = Translator.Translate("txtSave");
            btnCancel.Text = Translator.Translate("btnCancelFormDialog");

            // Laden must run before the page list is built. If the file gave no tekst, one page is
            // added so that index 0 below is valid.
            Laden();
            if (teksten.Count == 0) NieuwePagina();
            PaginasVullen();
            // Setting the index raises lbPaginas_SelectedIndexChanged, which fills the text box
            // and the tile list for the first page.
            lbPaginas.SelectedIndex = 0;
        }

        #region file
        /// <summary>
        /// Reads the elements in document order with the touch program's rules: a tekst starts a
        /// page, the tile fields go to the current tile, an action ends at its actie and a tile
        /// ends after its fourth action. Pages past 8 are dropped; missing tiles and actions are
        /// added empty. A missing or broken file leaves what was read so far.
        /// </summary>
        private void Laden()
        {
            ItemVar item = null;
            ActionVar actie = null;
            try
            {
                // Descendants walks every nested element in document order, so containers such as
                // paneel, item and action come up before their children.
                foreach (XElement e in XElement.Load(configPad).Descendants())
                {
                    string v = e.Value;
                    string naam = e.Name.LocalName;
                    if (naam == "tekst")
                    {
                        // A ninth tekst stops the read, so its fields and everything after it are
                        // ignored.
                        if (teksten.Count == 8) break;
                        // Pads the previous page to six tiles before the new page starts. For
                        // example, a first page with four item blocks gets tiles 4 and 5 added
                        // empty when the second tekst arrives.
                        Aanvullen(teksten.Count * 6);
                        teksten.Add(v);
                        item = null;
                        continue;
                    }
                    // Elements before the first tekst belong to no page and are skipped.
                    if (teksten.Count == 0) continue;
                    if (naam == "naam" || naam == "type" || naam == "adres" || naam == "uitgang" || naam == "actie")
                    {
                        // A new tile starts when there is none yet, or when the current one
                        // already has four closed actions. For example, after the fourth actie of
                        // tile 0, the next naam opens tile 1.
                        if (item == null || item.action.Count == 4 && actie == null) item = VolgendeTegel();
                        // An open action collects naam, type, adres and uitgang until its actie
                        // element closes it, so fields may come in any order within one action.
                        if (actie == null)
                        {
                            actie = new ActionVar();
                            item.action.Add(actie);
                        }
                        if (naam == "naam") actie.naam = v;
                        if (naam == "type") actie.type = Getal(v);
                        if (naam == "adres") actie.adres = Getal(v);
                        if (naam == "uitgang") actie.uitgang = Getal(v);
                        if (naam == "actie")
                        {
                            actie.actie = Getal(v);
                            actie = null;
                        }
                        continue;
                    }
                    // Containers carry no value of their own and are skipped. Any other leaf,
                    // including an unknown name, can still advance to the next tile through the
                    // test below.
                    if (e.HasElements) continue;
                    if (item == null || item.action.Count == 4 && actie == null) item = VolgendeTegel();
                    switch (naam)
                    {
                        case "template": item.template = Getal(v); break;
                        case "ruimte": item.ruimte = v; break;
                        case "foto": item.foto = v; break;
                        case "fotoTime": item.fotoTime = Getal(v); break;
                        case "clockTempZone": item.clockTempZone = Getal(v); break;
                        case "clockTempRoom": item.clockTempRoom = Getal(v); break;
                        case "clockTempName": item.clockTempName = v; break;
                        case "clockTempAirco": item.clockTempAirco = Getal(v); break;
                        case "camUsername": item.camUsername = v; break;
                        case "camPassword": item.camPassword = v; break;
                        case "camUrl": item.camUrl = v; break;
                        case "camViewStream": item.camViewStream = Getal(v); break;
                        case "camServerModelType": item.camServerModelType = Getal(v); break;
                        case "camHttpPort": item.camHttpPort = Getal(v); break;
                        case "camRtspPort": item.camRtspPort = Getal(v); break;
                        case "camRtspEnable": item.camRtspEnable = Getal(v); break;
                        case "smappeeUsername": item.smappeeUsername = v; break;
                        case "smappeePassword": item.smappeePassword = v; break;
                        case "energyChart": item.energyChart = Getal(v); break;
                        case "energyNow": item.energyNow = Getal(v); break;
                    }
                }
            }
            catch (Exception) { }
            // Pads the last page read. Then every tile, including tiles made empty here, is given
            // actions up to four, so Bewaren can always write four.
            Aanvullen(teksten.Count * 6);
            foreach (ItemVar i in items)
                while (i.action.Count < 4) i.action.Add(NieuweActie());
        }

        /// <summary>
        /// The next tile of the current page; past the sixth the touch program skips tiles until
        /// the next tekst, so those are read into a tile that is not kept.
        /// </summary>
        private ItemVar VolgendeTegel()
        {
            // Example: with one page, items holds at most 6. A seventh tile block is read into a
            // detached ItemVar that is then lost.
            if (items.Count < teksten.Count * 6) return NieuweTegel();
            return new ItemVar();
        }

        private int Getal(string v)
        {
            int x;
            // A value that fails to parse, including an empty one, leaves x at 0, so bad numbers
            // load as 0 instead of aborting the read.
            int.TryParse(v, out x);
            return x;
        }

        /// <summary>
        /// Writes every page with its 6 tiles; per tile the fields, then the 4 actions. Numbers
        /// are never empty and texts are written as they are (null as empty).
        /// </summary>
        private void Bewaren()
        {
            // Creates the CANMaxTool folder if it is absent; an existing file is then overwritten
            // as a whole.
            Directory.CreateDirectory(Path.GetDirectoryName(configPad));
            XmlTextWriter writer = new XmlTextWriter(configPad, null);
            writer.Formatting = Formatting.Indented;
            writer.WriteStartDocument();
            writer.WriteStartElement("configGK");
            for (int p = 0; p < teksten.Count; p++)
            {
                writer.WriteStartElement("paneel");
                writer.WriteElementString("tekst", teksten[p]);
                for (int t = 0; t < 6; t++)
                {
                    // Relies on the six-tiles-per-page invariant: page 2, tile 3 is items[15].
                    ItemVar item = items[p * 6 + t];
                    writer.WriteStartElement("item");
                    writer.WriteElementString("template", item.template.ToString());
                    writer.WriteElementString("ruimte", item.ruimte);
                    writer.WriteElementString("foto", item.foto);
                    writer.WriteElementString("fotoTime", item.fotoTime.ToString());
                    writer.WriteElementString("clockTempZone", item.clockTempZone.ToString());
                    writer.WriteElementString("clockTempRoom", item.clockTempRoom.ToString());
                    writer.WriteElementString("clockTempName", item.clockTempName);
                    writer.WriteElementString("clockTempAirco", item.clockTempAirco.ToString());
                    writer.WriteElementString("camUsername", item.camUsername);
                    writer.WriteElementString("camPassword", item.camPassword);
                    writer.WriteElementString("camUrl", item.camUrl);
                    writer.WriteElementString("camViewStream", item.camViewStream.ToString());
                    writer.WriteElementString("camServerModelType", item.camServerModelType.ToString());
                    writer.WriteElementString("camHttpPort", item.camHttpPort.ToString());
                    writer.WriteElementString("camRtspPort", item.camRtspPort.ToString());
                    writer.WriteElementString("camRtspEnable", item.camRtspEnable.ToString());
                    writer.WriteElementString("smappeeUsername", item.smappeeUsername);
                    writer.WriteElementString("smappeePassword", item.smappeePassword);
                    writer.WriteElementString("energyChart", item.energyChart.ToString());
                    writer.WriteElementString("energyNow", item.energyNow.ToString());
                    writer.WriteStartElement("action");
                    for (int a = 0; a < 4; a++)
                    {
                        // Relies on each tile having exactly four actions, which Laden,
                        // NieuwePagina and the grid's disabled add and delete rows keep.
                        ActionVar actie = item.action[a];
                        writer.WriteStartElement("actionItem");
                        writer.WriteElementString("naam", actie.naam);
                        writer.WriteElementString("type", actie.type.ToString());
                        writer.WriteElementString("adres", actie.adres.ToString());
                        writer.WriteElementString("uitgang", actie.uitgang.ToString());
                        writer.WriteElementString("actie", actie.actie.ToString());
                        // Closes actionItem. The next three end calls close action, item and
                        // paneel, in that order.
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.WriteEndDocument();
            writer.Close();
        }
        #endregion

        #region pages and tiles
        private ItemVar NieuweTegel()
        {
            ItemVar item = new ItemVar();
            // 99 is the empty template in the legend. The new tile is already in items when it is
            // returned, so callers only fill it.
            item.template = 99;
            items.Add(item);
            return item;
        }

        private ActionVar NieuweActie()
        {
            ActionVar actie = new ActionVar();
            actie.naam = "";
            return actie;
        }

        /// <summary>
        /// Adds empty tiles until there are n.
        /// </summary>
        private void Aanvullen(int n)
        {
            while (items.Count < n) NieuweTegel();
        }

        private void NieuwePagina()
        {
            // Aanvullen then adds the page's six tiles. The loop gives each of the last six tiles
            // four actions, which holds because items had exactly (pages − 1) × 6 entries before
            // this call.
            teksten.Add("-");
            Aanvullen(teksten.Count * 6);
            for (int t = items.Count - 6; t < items.Count; t++)
                for (int a = 0; a < 4; a++) items[t].action.Add(NieuweActie());
        }

        private void PaginasVullen()
        {
            // Clearing the list resets the selection to -1, so the old index is kept first.
            // Math.Min keeps it in range after the last page is deleted; for example, index 2 of 3
            // pages becomes 1.
            int keuze = lbPaginas.SelectedIndex;
            lbPaginas.Items.Clear();
            for (int p = 0; p < teksten.Count; p++) lbPaginas.Items.Add((p + 1) + ". " + teksten[p]);
            lbPaginas.SelectedIndex = Math.Min(keuze, teksten.Count - 1);
            // The touch program reads at most 8 pages.
            btnPaginaNieuw.Enabled = teksten.Count < 8;
            // At least one page must stay, so index 0 and the selection logic never refer to an
            // empty list.
            btnPaginaWis.Enabled = teksten.Count > 1;
        }

        private void TegelsVullen()
        {
            int keuze = lbTegels.SelectedIndex;
            lbTegels.Items.Clear();
            if (lbPaginas.SelectedIndex == -1) return;
            for (int t = 0; t < 6; t++)
            {
                ItemVar item = items[lbPaginas.SelectedIndex * 6 + t];
                lbTegels.Items.Add((t + 1) + ". " + item.template + " " + item.ruimte);
            }
            // Keeps the same tile position when switching pages. Because Clear reset the index to
            // -1, this assignment always raises lbTegels_SelectedIndexChanged and rebinds the
            // editors.
            lbTegels.SelectedIndex = keuze == -1 ? 0 : keuze;
        }
        #endregion

        #region events
        private void lbPaginas_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbPaginas.SelectedIndex == -1) return;
            // Setting the text raises txbTekst_TextChanged, which writes the same text back and
            // relabels the entry without changing the data.
            txbTekst.Text = teksten[lbPaginas.SelectedIndex];
            TegelsVullen();
        }

        private void txbTekst_TextChanged(object sender, EventArgs e)
        {
            if (lbPaginas.SelectedIndex == -1) return;
            teksten[lbPaginas.SelectedIndex] = txbTekst.Text;
            // Updates the label in place, with the same "n. tekst" format as PaginasVullen,
            // instead of rebuilding the list and losing the selection.
            lbPaginas.Items[lbPaginas.SelectedIndex] = (lbPaginas.SelectedIndex + 1) + ". " + txbTekst.Text;
        }

        private void lbTegels_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbTegels.SelectedIndex == -1) return;
            ItemVar item = items[lbPaginas.SelectedIndex * 6 + lbTegels.SelectedIndex];
            pgTegel.SelectedObject = item;
            // Clearing the source first makes the grid drop the previous tile's rows before it
            // binds the new list.
            dgvActies.DataSource = null;
            dgvActies.DataSource = item.action;
        }

        private void pgTegel_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            ItemVar item = items[lbPaginas.SelectedIndex * 6 + lbTegels.SelectedIndex];
            // Refreshes the tile's label after template or ruimte change, in the same format as
            // TegelsVullen.
            lbTegels.Items[lbTegels.SelectedIndex] = (lbTegels.SelectedIndex + 1) + ". " + item.template + " " + item.ruimte;
        }

        /// <summary>
        /// naam is free text. The touch program reads type as a short and adres, uitgang and actie
        /// as bytes, so other values are refused and the cell stays in edit.
        /// </summary>
        private void dgvActies_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (dgvActies.Columns[e.ColumnIndex].DataPropertyName == "naam") return;
            int max = dgvActies.Columns[e.ColumnIndex].DataPropertyName == "type" ? short.MaxValue : 255;
            int v;
            // Example: 300 is refused for adres but accepted for type (up to 32767). A blank cell
            // or -1 is refused everywhere.
            e.Cancel = !int.TryParse(Convert.ToString(e.FormattedValue), out v) || v < 0 || v > max;
        }

        private void btnPaginaNieuw_Click(object sender, EventArgs e)
        {
            NieuwePagina();
            PaginasVullen();
            // PaginasVullen kept the old selection, so the new last page is selected here
            // explicitly.
            lbPaginas.SelectedIndex = teksten.Count - 1;
        }

        private void btnPaginaWis_Click(object sender, EventArgs e)
        {
            int p = lbPaginas.SelectedIndex;
            if (p == -1) return;
            teksten.RemoveAt(p);
            // Removing the page's six tiles shifts later pages down with their tiles. For example,
            // deleting page 1 of 3 moves tiles 12 to 17 to positions 6 to 11, which matches the
            // page's new index.
            items.RemoveRange(p * 6, 6);
            PaginasVullen();
        }

        /// <summary>
        /// Runs before the dialog closes, since btnOK carries DialogResult.OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Bewaren();
        }
        #endregion
    }
}
