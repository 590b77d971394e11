/*
 * Lets the user link a status LED to a 1-wire ID and a Pio, using the LED index passed in Tag. On
 * load the LED's stored ID is the only entry in the list. A scan replaces that list with the IDs
 * the scan returns. The list box and the ids field stay in step through an offset of one, since
 * item 0 is always "-". OK copies the chosen record's nine bytes and the Pio into the LED's entry
 * in datas.StatusLedVars.
 */
#region import
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MaxTool.Com;
#endregion

namespace MaxTool
{
    namespace Leds
    {
        /// <summary>
        /// Dialog that scans the 1-wire IDs and writes the chosen one (ID1..ID8, Ch) and its Pio
        /// into the status LED whose index is in Tag. Only btnOK_Click writes, so Cancel leaves
        /// the LED unchanged. "-" clears the ID and Pio (all 255).
        /// </summary>
        public class frmID : Form
        {
            #region Private Declarations
            private Label lblTitel;
            private Button btnCancel;
            private Button btnOK;
            private Button btnScan;
            private ListBox lbID;
            private Label lblPio;
            private ComboBox cmbPio;
            /// <summary>
            /// LED index read from Tag in Load; Load and OK both use it to index
            /// datas.StatusLedVars.
            /// </summary>
            private int Regel;
            /// <summary>
            /// Backs list items 1 to n. It holds at most the stored ID until a scan replaces the
            /// whole list.
            /// </summary>
            private List<IDVar> ids = new List<IDVar>();
            #endregion

            #region Windows Form Designer generated code
            private void InitializeComponent()
            {
                lblTitel = new Label();
                btnCancel = new Button();
                btnOK = new Button();
                btnScan = new Button();
                lbID = new ListBox();
                lblPio = new Label();
                cmbPio = new ComboBox();
                SuspendLayout();
                // lblTitel
                lblTitel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
                lblTitel.Location = new Point(12, 9);
                lblTitel.Name = "lblTitel";
                lblTitel.Size = new Size(250, 20);
                lblTitel.TabIndex = 65;
                lblTitel.Text = "lblTitel";
                lblTitel.TextAlign = ContentAlignment.MiddleCenter;
                // btnScan
                btnScan.Location = new Point(12, 35);
                btnScan.Name = "btnScan";
                btnScan.Size = new Size(250, 23);
                btnScan.TabIndex = 0;
                btnScan.Text = "Scan";
                btnScan.UseVisualStyleBackColor = true;
                btnScan.Click += btnScan_Click;
                // lbID
                lbID.Font = new Font("Courier New", 8.25F);
                lbID.Location = new Point(12, 64);
                lbID.Name = "lbID";
                lbID.Size = new Size(250, 186);
                lbID.TabIndex = 1;
                // lblPio
                lblPio.Location = new Point(12, 259);
                lblPio.Name = "lblPio";
                lblPio.Size = new Size(76, 21);
                lblPio.Text = "Pio";
                lblPio.TextAlign = ContentAlignment.MiddleLeft;
                // cmbPio
                cmbPio.DropDownStyle = ComboBoxStyle.DropDownList;
                cmbPio.Items.AddRange(new object[] { "-", "0", "1" });
                cmbPio.Location = new Point(94, 259);
                cmbPio.Name = "cmbPio";
                cmbPio.Size = new Size(81, 21);
                cmbPio.TabIndex = 4;
                // btnOK
                btnOK.DialogResult = DialogResult.OK;
                btnOK.Location = new Point(94, 289);
                btnOK.Name = "btnOK";
                btnOK.Size = new Size(81, 23);
                btnOK.TabIndex = 2;
                btnOK.Text = "OK";
                btnOK.UseVisualStyleBackColor = true;
                btnOK.Click += btnOK_Click;
                // btnCancel
                btnCancel.DialogResult = DialogResult.Cancel;
                btnCancel.Location = new Point(181, 289);
                btnCancel.Name = "btnCancel";
                btnCancel.Size = new Size(81, 23);
                btnCancel.TabIndex = 3;
                btnCancel.Text = "Cancel";
                btnCancel.UseVisualStyleBackColor = true;
                // frmID
                AcceptButton = btnOK;
                CancelButton = btnCancel;
                BackColor = Color.WhiteSmoke;
                ClientSize = new Size(273, 322);
                Controls.Add(cmbPio);
                Controls.Add(lblPio);
                Controls.Add(lbID);
                Controls.Add(btnScan);
                Controls.Add(btnCancel);
                Controls.Add(btnOK);
                Controls.Add(lblTitel);
                FormBorderStyle = FormBorderStyle.FixedDialog;
                MaximizeBox = false;
                MinimizeBox = false;
                Name = "frmID";
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.CenterScreen;
                Text = "frmID";
                Load += frmID_Load;
                ResumeLayout(false);
            }
            #endregion

            public frmID()
            {
                InitializeComponent();
                // load translations
                Text = Classes.Translator.Translate("txtID");
                btnScan.Text = Classes.Translator.Translate("txtScanID");
                btnCancel.Text = Classes.Translator.Translate("btnCancelFormDialog");
            }

            /// <summary>
            /// Tag holds the LED index. The LED's stored ID is listed before any scan, so OK
            /// without scanning keeps it. Pio 0 and 1 select items 1 and 2, anything else "-".
            /// </summary>
            private void frmID_Load(object sender, EventArgs e)
            {
                // Tag must hold a boxed int before the dialog loads, or this unboxing throws.
                Regel = (int)Tag;
                // Shown 1-based, so Regel 0 reads "1. " followed by the trimmed name.
                lblTitel.Text = Classes.Translator.Translate("txtStatusLeds") + ": " + (Regel + 1) + ". " + datas.StatusLedVars[Regel].Name.Trim();

                statusLedVar t = datas.StatusLedVars[Regel];
                // An ID1 of 255 means no ID is stored, so the list stays empty.
                if (t.ID1 != 255)
                    ids.Add(new IDVar { ID1 = t.ID1, ID2 = t.ID2, ID3 = t.ID3, ID4 = t.ID4, ID5 = t.ID5, ID6 = t.ID6, ID7 = t.ID7, ID8 = t.ID8, Ch = t.Ch });
                DallasID.Update.UpdateAll();
                LijstVullen();
                // ids.Count is 0 or 1 here, so this selects "-" when nothing is stored and the
                // stored ID (item 1) otherwise.
                lbID.SelectedIndex = ids.Count;
                // Maps Pio to an item: 0 gives item 1, 1 gives item 2, and 255 gives item 0 ("-").
                cmbPio.SelectedIndex = t.Pio < 2 ? t.Pio + 1 : 0;
            }

            /// <summary>
            /// Item 0 is "-", item i+1 is ids[i]. An ID already in use shows the name of its user.
            /// </summary>
            private void LijstVullen()
            {
                lbID.Items.Clear();
                lbID.Items.Add("-");
                foreach (IDVar d in ids)
                {
                    // Eight bytes as two-digit hex run together, then the channel in decimal after
                    // "Ch".
                    string tekst = String.Format("{0:X2}{1:X2}{2:X2}{3:X2}{4:X2}{5:X2}{6:X2}{7:X2} Ch{8}", d.ID1, d.ID2, d.ID3, d.ID4, d.ID5, d.ID6, d.ID7, d.ID8, d.Ch);
                    // The match needs all nine bytes, so the same ID on another channel counts as
                    // a different user.
                    usedIDVar u = datas.UsedIDVars.Find(x => x.ID1 == d.ID1 && x.ID2 == d.ID2 && x.ID3 == d.ID3 && x.ID4 == d.ID4 && x.ID5 == d.ID5 && x.ID6 == d.ID6 && x.ID7 == d.ID7 && x.ID8 == d.ID8 && x.Ch == d.Ch);
                    if (u != null) tekst += " " + u.Name;
                    lbID.Items.Add(tekst);
                }
            }

            private void btnScan_Click(object sender, EventArgs e)
            {
                Cursor = Cursors.WaitCursor;
                ComStatusLedsIDScan scan = new ComStatusLedsIDScan();
                // The stored ID now shows only if the scan returns it again.
                ids = scan.LanScan();
                // The record with ID1 0 only ends the scan.
                ids.RemoveAll(x => x.ID1 == 0);
                Cursor = Cursors.Default;
                LijstVullen();
                // After a scan "-" is selected, so OK without a choice clears the LED.
                lbID.SelectedIndex = 0;
            }

            /// <summary>
            /// Runs before the dialog closes, since btnOK carries DialogResult.OK.
            /// </summary>
            private void btnOK_Click(object sender, EventArgs e)
            {
                IDVar d = new IDVar { ID1 = 255, ID2 = 255, ID3 = 255, ID4 = 255, ID5 = 255, ID6 = 255, ID7 = 255, ID8 = 255, Ch = 255 };
                // Item k maps to ids[k-1]. Index 0 or -1 keeps the all-255 record.
                if (lbID.SelectedIndex > 0) d = ids[lbID.SelectedIndex - 1];

                statusLedVar t = datas.StatusLedVars[Regel];
                t.ID1 = d.ID1;
                t.ID2 = d.ID2;
                t.ID3 = d.ID3;
                t.ID4 = d.ID4;
                t.ID5 = d.ID5;
                t.ID6 = d.ID6;
                t.ID7 = d.ID7;
                t.ID8 = d.ID8;
                t.Ch = d.Ch;
                // Pio is kept only together with an ID: combo index 1 gives 0, 2 gives 1, anything
                // else 255.
                t.Pio = lbID.SelectedIndex > 0 && cmbPio.SelectedIndex > 0 ? (byte)(cmbPio.SelectedIndex - 1) : (byte)255;
            }
        }
    }
}
