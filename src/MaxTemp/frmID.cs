/*
 * Lets the user choose the 1-wire sensor ID for one temperature zone and stores it in
 * datas.TempIDVars. On load the list shows only the zone's stored ID. Scan replaces that list with
 * the IDs a LAN scan returns, and OK copies the selected entry into the zone. LijstVullen keeps
 * the list box and ids aligned by putting "-" first, so list item i is ids[i-1]. The caller must
 * put a boxed int in Tag before showing the form, or the unboxing cast in the load handler throws.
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
    namespace MaxTemp
    {
        /// <summary>
        /// Dialog that scans the 1-wire IDs and writes the chosen one (ID1..ID8, Ch) into the
        /// temperature zone whose index is in Tag. Only btnOK_Click writes, so Cancel leaves the
        /// zone unchanged. "-" clears the zone's ID (all 255).
        /// </summary>
        public class frmID : Form
        {
            #region Private Declarations
            private Label lblTitel;
            private Button btnCancel;
            private Button btnOK;
            private Button btnScan;
            private ListBox lbID;
            /// <summary>
            /// Zone index taken from Tag at load; it indexes both TempOmsVars and TempIDVars.
            /// </summary>
            private int Ruimte;
            /// <summary>
            /// Candidate IDs in list order after the "-" item; it starts with at most the stored
            /// ID, and a scan replaces it wholesale.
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
                // btnOK
                btnOK.DialogResult = DialogResult.OK;
                btnOK.Location = new Point(94, 259);
                btnOK.Name = "btnOK";
                btnOK.Size = new Size(81, 23);
                btnOK.TabIndex = 2;
                btnOK.Text = "OK";
                btnOK.UseVisualStyleBackColor = true;
                btnOK.Click += btnOK_Click;
                // btnCancel
                btnCancel.DialogResult = DialogResult.Cancel;
                btnCancel.Location = new Point(181, 259);
                btnCancel.Name = "btnCancel";
                btnCancel.Size = new Size(81, 23);
                btnCancel.TabIndex = 3;
                btnCancel.Text = "Cancel";
                btnCancel.UseVisualStyleBackColor = true;
                // frmID
                AcceptButton = btnOK;
                CancelButton = btnCancel;
                BackColor = Color.WhiteSmoke;
                ClientSize = new Size(273, 292);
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
            /// Tag holds the zone index. The zone's stored ID is listed before any scan, so OK
            /// without scanning keeps it.
            /// </summary>
            private void frmID_Load(object sender, EventArgs e)
            {
                Ruimte = (int)Tag;
                // The zone is shown one-based, so index 0 appears as "1. " followed by the trimmed
                // zone name.
                lblTitel.Text = Classes.Translator.Translate("txtTempZone") + ": " + (Ruimte + 1) + ". " + datas.TempOmsVars[Ruimte].Name.Trim();

                tempIDVar t = datas.TempIDVars[Ruimte];
                // An ID1 of 255 is the value OK writes for "-", so an unset zone adds nothing and
                // the list holds only "-".
                if (t.ID1 != 255)
                    ids.Add(new IDVar { ID1 = t.ID1, ID2 = t.ID2, ID3 = t.ID3, ID4 = t.ID4, ID5 = t.ID5, ID6 = t.ID6, ID7 = t.ID7, ID8 = t.ID8, Ch = t.Ch });
                DallasID.Update.UpdateAll();
                LijstVullen();
                // Selects the last item, because ids holds at most one entry here: index 1 (the
                // stored ID) when there is one, otherwise index 0 ("-").
                lbID.SelectedIndex = ids.Count;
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
                    // Each byte becomes two uppercase hex digits, followed by the channel; for
                    // example, ID1 of 40 prints as "28" and Ch 2 ends the text with " Ch2".
                    string tekst = String.Format("{0:X2}{1:X2}{2:X2}{3:X2}{4:X2}{5:X2}{6:X2}{7:X2} Ch{8}", d.ID1, d.ID2, d.ID3, d.ID4, d.ID5, d.ID6, d.ID7, d.ID8, d.Ch);
                    // A match needs all nine fields to be equal, and Find returns the first
                    // matching entry, whose name is appended.
                    usedIDVar u = datas.UsedIDVars.Find(x => x.ID1 == d.ID1 && x.ID2 == d.ID2 && x.ID3 == d.ID3 && x.ID4 == d.ID4 && x.ID5 == d.ID5 && x.ID6 == d.ID6 && x.ID7 == d.ID7 && x.ID8 == d.ID8 && x.Ch == d.Ch);
                    if (u != null) tekst += " " + u.Name;
                    lbID.Items.Add(tekst);
                }
            }

            private void btnScan_Click(object sender, EventArgs e)
            {
                Cursor = Cursors.WaitCursor;
                ComMaxTempIDScan scan = new ComMaxTempIDScan();
                // The scan result replaces ids, so the stored ID stays selectable only if the scan
                // finds it again.
                ids = scan.LanScan();
                // The record with ID1 0 only ends the scan.
                ids.RemoveAll(x => x.ID1 == 0);
                Cursor = Cursors.Default;
                LijstVullen();
                // Selection returns to "-", so pressing OK right after a scan clears the zone
                // unless an ID is picked.
                lbID.SelectedIndex = 0;
            }

            /// <summary>
            /// Runs before the dialog closes, since btnOK carries DialogResult.OK.
            /// </summary>
            private void btnOK_Click(object sender, EventArgs e)
            {
                IDVar d = new IDVar { ID1 = 255, ID2 = 255, ID3 = 255, ID4 = 255, ID5 = 255, ID6 = 255, ID7 = 255, ID8 = 255, Ch = 255 };
                // Index 0 ("-") or no selection (-1) keeps the all-255 value; index i takes
                // ids[i-1].
                if (lbID.SelectedIndex > 0) d = ids[lbID.SelectedIndex - 1];

                tempIDVar t = datas.TempIDVars[Ruimte];
                t.ID1 = d.ID1;
                t.ID2 = d.ID2;
                t.ID3 = d.ID3;
                t.ID4 = d.ID4;
                t.ID5 = d.ID5;
                t.ID6 = d.ID6;
                t.ID7 = d.ID7;
                t.ID8 = d.ID8;
                t.Ch = d.Ch;
            }
        }
    }
}
