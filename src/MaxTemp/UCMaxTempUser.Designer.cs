using System;
using System.Drawing;
using System.Windows.Forms;

namespace MaxTool.MaxTemp {
    public class UCMaxTempUser : UserControl {
        public ToolStripButton ReadMax;
        public ToolStripButton WriteMax;
        public DataGridView dgvOverzicht;
        Label lblTitel;
        ToolStrip tsStrip;
        Label lblInterval;
        ComboBox cmbInterval;
        ToolStripButton btnStatus;
        ToolStripButton btnPompen;
        Panel panKnoppen;
        Panel panel1;
        Panel panOverzicht;
        ToolStrip toolStrip1;
        private System.ComponentModel.IContainer components = null;

        public UCMaxTempUser() {
            InitializeComponent();
            MakeForm();
        }

        private void MakeForm() {
            ReadMax.Text = Classes.Translator.Translate("txtImport");
            WriteMax.Text = Classes.Translator.Translate("txtExport");
            lblTitel.Text = Classes.Translator.Translate("txtTemperature");
            btnPompen.Text = Classes.Translator.Translate("txtPumps");
            btnStatus.Text = Classes.Translator.Translate("txtTempRefresh");
            lblInterval.Text = Classes.Translator.Translate("txtTempInterval");

            dgvOverzicht.CellClick += new DataGridViewCellEventHandler(dgvOverzicht_CellClick);
            dgvOverzicht.CellEndEdit += new DataGridViewCellEventHandler(dgvOverzicht_CellEndEdit);
            DataGridView dtg = dgvOverzicht;
            dtg.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGray;
            dtg.Columns.Clear();

            // kolommen maken
            dtg.Columns.Add(new DataGridViewTextBoxColumn());
            dtg.Columns[0].HeaderText = Classes.Translator.Translate("txtNr");
            dtg.Columns.Add(new DataGridViewTextBoxColumn());
            dtg.Columns[1].HeaderText = Classes.Translator.Translate("txtTempZone");
            dtg.Columns.Add(new DataGridViewComboBoxColumn());
            dtg.Columns[2].HeaderText = Classes.Translator.Translate("txtGroup");
            dtg.Columns.Add(new DataGridViewButtonColumn());
            dtg.Columns[3].HeaderText = Classes.Translator.Translate("txtID");
            dtg.Columns.Add(new DataGridViewButtonColumn());
            dtg.Columns[4].HeaderText = Classes.Translator.Translate("txtSettings");
            dtg.Columns.Add(new DataGridViewButtonColumn());
            dtg.Columns[5].HeaderText = Classes.Translator.Translate("txtValve");
            dtg.Columns.Add(new DataGridViewComboBoxColumn());
            dtg.Columns[6].HeaderText = Classes.Translator.Translate("txtDeviation");
            dtg.Columns[6].Name = "afwijking";
            dtg.Columns.Add(new DataGridViewTextBoxColumn());
            dtg.Columns[7].HeaderText = Classes.Translator.Translate("txtCurrentTemp");
            dtg.Columns[7].Name = "actueel";
            dtg.Columns.Add(new DataGridViewTextBoxColumn());
            dtg.Columns[8].HeaderText = Classes.Translator.Translate("txtAskedTemp");
            dtg.Columns[8].Name = "gevraagd";
            dtg.Columns.Add(new DataGridViewTextBoxColumn());
            dtg.Columns[9].HeaderText = Classes.Translator.Translate("txtLed");
            dtg.Columns[9].Name = "led";

            for (int i = 0; i < 10; i++)
                dtg.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;

            for (int i = 0; i < 7; i++)
                dtg.Columns[i].Resizable = DataGridViewTriState.False;

            dtg.Columns[0].ReadOnly = true;
            dtg.Columns[7].ReadOnly = true;
            dtg.Columns[8].ReadOnly = true;
            dtg.Columns[9].ReadOnly = true;

            dtg.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dtg.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            dtg.Columns[1].MinimumWidth = 114;
            dtg.Columns[1].FillWeight = 228;
            dtg.Columns[1].DefaultCellStyle.Font = new Font(dtg.Font, FontStyle.Bold);
            dtg.Columns[1].DefaultCellStyle.BackColor = Color.LemonChiffon;

            dtg.Columns[2].MinimumWidth = 114;
            dtg.Columns[2].FillWeight = 228;
            dtg.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dtg.Columns[3].Width = 100;
            dtg.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dtg.Columns[4].Width = 100;
            dtg.Columns[5].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dtg.Columns[5].Width = 100;
            dtg.Columns[6].MinimumWidth = 60;
            dtg.Columns[6].FillWeight = 120;
            dtg.Columns[7].MinimumWidth = 60;
            dtg.Columns[7].FillWeight = 120;
            dtg.Columns[8].MinimumWidth = 60;
            dtg.Columns[8].FillWeight = 120;
            dtg.Columns[9].MinimumWidth = 60;
            dtg.Columns[9].FillWeight = 120;

            dtg.Rows.Clear();
            // rowen maken
            for (int i = 0; i < 24; i++) {
                dtg.Rows.Add();
                dtg.Rows[i].Cells[0].Value = (i + 1).ToString();
                dtg.Rows[i].Cells[3].Value = Classes.Translator.Translate("txtID");
                dtg.Rows[i].Cells[4].Value = Classes.Translator.Translate("txtSettings");
                dtg.Rows[i].Cells[5].Value = Classes.Translator.Translate("txtValve");
            }

            for (int i = 0; i < 24; i++)
                dtg.Rows[i].Resizable = DataGridViewTriState.False;

            //MaxInputLength instellen
            DataGridViewTextBoxColumn txt = (DataGridViewTextBoxColumn)dtg.Columns[1];
            txt.MaxInputLength = 31;

            //combobox opvullen
            DataGridViewComboBoxColumn cmbTEmpW = (DataGridViewComboBoxColumn)dtg.Columns[6];
            cmbTEmpW.Items.Clear();
            cmbTEmpW.Items.Add("-3°C");
            for (int i = 9; i > 0; i--)
                cmbTEmpW.Items.Add("-2." + i + "°C");
            cmbTEmpW.Items.Add("-2°C");
            for (int i = 9; i > 0; i--)
                cmbTEmpW.Items.Add("-1." + i + "°C");
            cmbTEmpW.Items.Add("-1°C");
            for (int i = 9; i > 0; i--)
                cmbTEmpW.Items.Add("-0." + i + "°C");
            cmbTEmpW.Items.Add("0°C");
            for (int i = 1; i < 10; i++)
                cmbTEmpW.Items.Add("+0." + i + "°C");
            cmbTEmpW.Items.Add("+1°C");
            for (int i = 1; i < 10; i++)
                cmbTEmpW.Items.Add("+1." + i + "°C");
            cmbTEmpW.Items.Add("+2°C");
            for (int i = 1; i < 10; i++)
                cmbTEmpW.Items.Add("+2." + i + "°C");
            cmbTEmpW.Items.Add("+3°C");

            //interval instellen
            for (int i = 1; i <= 30; i++)
                cmbInterval.Items.Add(i);
        }

        private void TempUser_Load(object sender, System.EventArgs e) {
            VulGegevens();
        }
        
        private void VulGegevens() {
            //groepen tonen in combobox
            //combobox
            DataGridViewComboBoxColumn cmbDallas = (DataGridViewComboBoxColumn)dgvOverzicht.Columns[2];
            cmbDallas.Items.Clear();
            for (int i = 0; i < datas.MaxNumberOfGroups; i++)
                cmbDallas.Items.Add(datas.GroepTypeVars[i].Name);
            cmbDallas.Items.Add("-");

            // temp zones
            for (int i = 0; i < datas.MaxNumberOfTempZones; i++) {
                dgvOverzicht.Rows[i].Cells[1].Value = datas.TempOmsVars[i].Name.Trim();

                //combobox groepen
                try {
                    dgvOverzicht.Rows[i].Cells[2].Value = cmbDallas.Items[datas.TempOmsVars[i].Group];
                } catch {
                    dgvOverzicht.Rows[i].Cells[2].Value = "-";
                }

                //ID knop
                if (datas.TempIDVars[i].ID1 != 255 && datas.TempIDVars[i].Ch != 255)
                    dgvOverzicht.Rows[i].Cells[3].Value = "ID" + " " + "(" + datas.TempIDVars[i].ChannelName + ")";
                else
                    dgvOverzicht.Rows[i].Cells[3].Value = "ID";

                DataGridViewComboBoxCell dgvwc = (DataGridViewComboBoxCell)dgvOverzicht.Rows[i].Cells["afwijking"];
                if (datas.TempDivVars[i].Afw == 255)
                    dgvOverzicht.Rows[i].Cells["afwijking"].Value = dgvwc.Items[30];
                else
                    dgvOverzicht.Rows[i].Cells["afwijking"].Value = dgvwc.Items[datas.TempDivVars[i].Afw];
            }
           
            //cmbInterval
            try {
                cmbInterval.SelectedIndex = datas.TempKlepVars[27].Adres - 1;
            } catch {
                cmbInterval.SelectedIndex = -1;
            }
        }

        private void TempFromMaxTonen(int[] ActTemp, int[] GevrTemp, int[] TempLed) {
            DataGridViewCellStyle wit = new DataGridViewCellStyle();
            wit.BackColor = Color.White;

            DataGridViewCellStyle grijs = new DataGridViewCellStyle();
            grijs.BackColor = Color.LightGray;

            DataGridViewCellStyle rood = new DataGridViewCellStyle();
            rood.BackColor = Color.Coral;

            DataGridViewCellStyle blauw = new DataGridViewCellStyle();
            blauw.BackColor = Color.LightBlue;

            // temperatuur en setpoint
            for (int i = 0; i < datas.MaxNumberOfTempZones; i++) {
                // Regeling niet op orde
                if (ActTemp[i * 2 + 1] == 85) {
                    dgvOverzicht.Rows[i].Cells["actueel"].Value = "Temp control not OK";
                    dgvOverzicht.Rows[i].Cells["actueel"].Style = grijs;
                }
                // no id
                else if (ActTemp[i * 2 + 0] == 254) {
                    dgvOverzicht.Rows[i].Cells["actueel"].Value = "No ID's on this 1-Wire";
                    dgvOverzicht.Rows[i].Cells["actueel"].Style = grijs;
                }
                // temp regeling niet op orde
                else if (ActTemp[i * 2 + 0] == 253) {
                    dgvOverzicht.Rows[i].Cells["actueel"].Value = "Temp control not OK";
                    dgvOverzicht.Rows[i].Cells["actueel"].Style = grijs;
                }
                // verkeerd id of ch
                else if (ActTemp[i * 2 + 0] == 252) {
                    dgvOverzicht.Rows[i].Cells["actueel"].Value = "Wrong ID or Ch";
                    dgvOverzicht.Rows[i].Cells["actueel"].Style = grijs;
                }
                else if( ActTemp[i * 2] != 0 && ActTemp[i * 2] != 240 && ActTemp[i * 2] != 255) {
                    dgvOverzicht.Rows[i].Cells["actueel"].Value = ActTemp[i * 2 + 1] +"," + ActTemp[i * 2] + "°C";
                    dgvOverzicht.Rows[i].Cells["actueel"].Style = rood;
                }
                else if (ActTemp[i * 2] == 0) {
                    dgvOverzicht.Rows[i].Cells["actueel"].Value = ActTemp[i * 2 + 1] + "°C";
                    dgvOverzicht.Rows[i].Cells["actueel"].Style = rood;
                }
                else if (ActTemp[i * 2] == 255) {
                    dgvOverzicht.Rows[i].Cells["actueel"].Value = "-" + ActTemp[i * 2 + 1] + "°C";
                    dgvOverzicht.Rows[i].Cells["actueel"].Style = blauw;
                }
                else if (ActTemp[i * 2] == 240) {
                    dgvOverzicht.Rows[i].Cells["actueel"].Value = "-";
                    dgvOverzicht.Rows[i].Cells["actueel"].Style = wit;
                }    
            }

            for (int i = 0; i < datas.MaxNumberOfTempZones; i++) {
                if (GevrTemp[i] != 254) { //GEEN ID
                    GevrTemp[i] += 50;
                    dgvOverzicht.Rows[i].Cells["gevraagd"].Value = GevrTemp[i] / 10 + "," + ((GevrTemp[i]) - ((GevrTemp[i] / 10) * 10)) + "°C";
                }
                else if (GevrTemp[i] == 254)
                    dgvOverzicht.Rows[i].Cells["gevraagd"].Value = "-";
            }

            // led
            for (int i = 0; i < datas.MaxNumberOfTempZones; i++) {
                dgvOverzicht.Rows[i].Cells["led"].Style = grijs;
                if (TempLed[i] == 240) {
                    dgvOverzicht.Rows[i].Cells["led"].Value = "-";
                    dgvOverzicht.Rows[i].Cells["led"].Style = wit;
                }
                else if (TempLed[i] == 255)
                    dgvOverzicht.Rows[i].Cells["led"].Value = "No Led config";
                else if (TempLed[i] == 254)
                    dgvOverzicht.Rows[i].Cells["led"].Value = "No ID's on this 1-Wire";

                // Regeling niet op orde
                else if (TempLed[i] == 253)
                    dgvOverzicht.Rows[i].Cells["led"].Value = "Led control not OK";
                // verkeerd id of ch
                else if (TempLed[i] == 252)
                    dgvOverzicht.Rows[i].Cells["led"].Value = "Wrong ID or Ch";
                else {
                    if (TempLed[i] == 67 || TempLed[i] == 0) {
                        dgvOverzicht.Rows[i].Cells["led"].Value = "CLEAR";
                        DataGridViewCellStyle clear = new DataGridViewCellStyle();
                        clear.BackColor = Color.LightGreen;
                        dgvOverzicht.Rows[i].Cells["led"].Style = clear;
                    }
                    if (TempLed[i] == 83 || TempLed[i] == 1) {
                        dgvOverzicht.Rows[i].Cells["led"].Value = "SET";
                        DataGridViewCellStyle set = new DataGridViewCellStyle();
                        set.BackColor = Color.OrangeRed;
                        dgvOverzicht.Rows[i].Cells["led"].Style = set;
                    }
                    if (TempLed[i] == 99) {
                        dgvOverzicht.Rows[i].Cells["led"].Value = "clear";
                        DataGridViewCellStyle CLEAR = new DataGridViewCellStyle();
                        CLEAR.BackColor = Color.Lime;
                        dgvOverzicht.Rows[i].Cells["led"].Style = CLEAR;
                    }
                    if (TempLed[i] == 115) {
                        dgvOverzicht.Rows[i].Cells["led"].Value = "set";
                        DataGridViewCellStyle SET = new DataGridViewCellStyle();
                        SET.BackColor = Color.HotPink;
                        dgvOverzicht.Rows[i].Cells["led"].Style = SET;
                    }
                }
            }
        }

        private void dgvOverzicht_CellClick(object sender, DataGridViewCellEventArgs e) {
            if (e.RowIndex == -1) return;

            // DallasID's
            if (e.ColumnIndex == 3) {
                Form frm = new frmID();
                frm.Tag = e.RowIndex;
                DialogResult dr = frm.ShowDialog();
                if (dr == DialogResult.OK) {
                    datas.EditVars[4].Max = 1;
                    datas.EditVars[4].File = 1;
                }
                VulGegevens();
            }

            // ZONE INSTELLINGEN
            if (e.ColumnIndex == 4) {
                Form frm = new frmInstelling();
                frm.Tag = e.RowIndex;
                DialogResult dr = frm.ShowDialog();
                if (dr == DialogResult.OK) {
                    datas.EditVars[4].Max = 1;
                    datas.EditVars[4].File = 1;
                }
            }

            // KLEP INSTELLINGEN
            if (e.ColumnIndex == 5) {
                Form frm = new frmKlep();
                frm.Tag = e.RowIndex;
                DialogResult dr = frm.ShowDialog();
                if (dr == DialogResult.OK) {
                    datas.EditVars[4].Max = 1;
                    datas.EditVars[4].File = 1;
                }
            }
        }

        private void dgvOverzicht_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
            int root = e.RowIndex;

            // omschrijving
            if (e.ColumnIndex == 1) {
                if (root == 0) {
                    BewaarOms(root);
                    return;
                }
                for (int i = 0; i < root; i++) {
                    if (datas.TempOmsVars[i].Name == "-")
                        return;
                }

                BewaarOms(root);
            }

            // Groepen combobox
            if (e.ColumnIndex == 2) {
                try {
                    DataGridViewComboBoxColumn cmb = (DataGridViewComboBoxColumn)dgvOverzicht.Columns[2];
                    byte curValue;
                    if (dgvOverzicht.CurrentCell.Value.ToString() != "-")
                        curValue = Convert.ToByte(cmb.Items.IndexOf(dgvOverzicht.CurrentCell.Value));
                    else
                        curValue = 255;
                    datas.TempOmsVars[root].Group = curValue;

                    datas.EditVars[4].Max = 1;
                    datas.EditVars[4].File = 1;
                } catch { }
            }

            // afwijking zone
            if (e.ColumnIndex == 6) {
                DataGridViewComboBoxCell dgvwc = (DataGridViewComboBoxCell)dgvOverzicht.Rows[root].Cells[6];
                int test = dgvwc.Items.IndexOf(dgvOverzicht.Rows[root].Cells[6].Value);
                datas.TempDivVars[root].Afw = Convert.ToByte(test);

                datas.EditVars[4].Max = 1;
                datas.EditVars[4].File = 1;
            }
        }

        private void BewaarOms(int root) {
            string Geg;
            try {
                Geg = dgvOverzicht.CurrentCell.Value.ToString();
                datas.TempOmsVars[root].Name = Geg;
            }
            catch {
                Geg = "-";
                datas.TempOmsVars[root].Name = Geg;
            }

            datas.EditVars[4].Max = 1;
            datas.EditVars[4].File = 1;
        }
        
        #region Toolstrip buttons
        private void ReadMax_Click(object sender, System.EventArgs e) {
            Form1.startImport(Classes.Translator.Translate("txtTemperature"));

            var bg = new System.ComponentModel.BackgroundWorker();
            bg.WorkerReportsProgress = true;
            bg.DoWork += (s, args) => {
                Com.ComMaxTemp com = new Com.ComMaxTemp();
                args.Result = com.LanReceive();
                com = null;
            };
            bg.RunWorkerCompleted += (s, args) => {
                VulGegevens();

                DallasID.Update.UpdateAll();
                Form1.ReceiveResult(args.Error == null && (bool)args.Result, 4);
            };
            bg.RunWorkerAsync();
        }

        private void WriteMax_Click(object sender, System.EventArgs e) {
            Form1.startExport(Classes.Translator.Translate("txtTemperature"));

            var bg = new System.ComponentModel.BackgroundWorker();
            bg.WorkerReportsProgress = true;
            bg.DoWork += (s, args) => {
                Com.ComMaxTemp com = new Com.ComMaxTemp();
                args.Result = com.LanSend();
                com = null;
            };
            bg.RunWorkerCompleted += (s, args) => {
                Form1.SendResult(args.Error == null && (bool)args.Result, 4); 
            };
            bg.RunWorkerAsync();
        }

        private void btnStatus_Click(object sender, System.EventArgs e) {
            int[] ActTemp = null, GevrTemp = null, TempLed = null;

            Form1.startImport(Classes.Translator.Translate("txtTemperature"));
            
            var bg = new System.ComponentModel.BackgroundWorker();
            bg.WorkerReportsProgress = true;
            bg.DoWork += (s, args) => {
                Com.ComMaxTempActie com = new Com.ComMaxTempActie();
                com.LanReceive(out ActTemp, out GevrTemp, out TempLed);
                
                //return arrays
                System.Collections.Generic.List<int[]> result = new System.Collections.Generic.List<int[]>();
                result.Add(ActTemp);
                result.Add(GevrTemp);
                result.Add(TempLed);

                args.Result = result;
                com = null;
            };
            bg.RunWorkerCompleted += (s, args) => {
                System.Collections.Generic.List<int[]> result = (System.Collections.Generic.List<int[]>)args.Result;
                TempFromMaxTonen(result[0], result[1], result[2]);
                Form1.SendResult(true, 4);
            };
            bg.RunWorkerAsync();
        }

        private void btnPompen_Click(object sender, System.EventArgs e) {
            Form frm = new frmPompen();
            DialogResult dr = frm.ShowDialog();
            if (dr == DialogResult.OK) {
                datas.EditVars[4].Max = 1;
                datas.EditVars[4].File = 1;
            }
        }

        private void cmbInterval_SelectionChangeCommitted(object sender, System.EventArgs e) {
            datas.TempKlepVars[27].Adres = Convert.ToByte(cmbInterval.SelectedIndex + 1);
            datas.EditVars[4].Max = 1;
            datas.EditVars[4].File = 1;
        }
        #endregion

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCMaxTempUser));
            tsStrip = new ToolStrip();
            ReadMax = new ToolStripButton();
            WriteMax = new ToolStripButton();
            dgvOverzicht = new DataGridView();
            lblTitel = new Label();
            lblInterval = new Label();
            cmbInterval = new ComboBox();
            panKnoppen = new Panel();
            panel1 = new Panel();
            toolStrip1 = new ToolStrip();
            btnPompen = new ToolStripButton();
            btnStatus = new ToolStripButton();
            panOverzicht = new Panel();
            tsStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvOverzicht).BeginInit();
            panKnoppen.SuspendLayout();
            panel1.SuspendLayout();
            toolStrip1.SuspendLayout();
            panOverzicht.SuspendLayout();
            SuspendLayout();
            // 
            // tsStrip
            // 
            tsStrip.BackColor = Color.Transparent;
            tsStrip.Dock = DockStyle.Right;
            tsStrip.GripStyle = ToolStripGripStyle.Hidden;
            tsStrip.Items.AddRange(new ToolStripItem[] { ReadMax, WriteMax });
            tsStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            tsStrip.Location = new Point(528, 0);
            tsStrip.Name = "tsStrip";
            tsStrip.RenderMode = ToolStripRenderMode.Professional;
            tsStrip.Size = new Size(152, 30);
            tsStrip.TabIndex = 59;
            tsStrip.Text = "toolStrip1";
            // 
            // ReadMax
            // 
            ReadMax.AutoToolTip = false;
            ReadMax.BackColor = Color.DimGray;
            ReadMax.ForeColor = Color.White;
            ReadMax.Image = Properties.Resources.Import;
            ReadMax.ImageTransparentColor = Color.Magenta;
            ReadMax.Margin = new Padding(2);
            ReadMax.Name = "ReadMax";
            ReadMax.Size = new Size(64, 26);
            ReadMax.Text = "Inlezen";
            ReadMax.Click += new EventHandler(ReadMax_Click);
            // 
            // WriteMax
            // 
            WriteMax.AutoToolTip = false;
            WriteMax.BackColor = Color.DimGray;
            WriteMax.ForeColor = Color.White;
            WriteMax.Image = Properties.Resources.Export;
            WriteMax.ImageTransparentColor = Color.Magenta;
            WriteMax.Margin = new Padding(2);
            WriteMax.Name = "WriteMax";
            WriteMax.Size = new Size(77, 26);
            WriteMax.Text = "Versturen";
            WriteMax.TextImageRelation = TextImageRelation.TextBeforeImage;
            WriteMax.Click += new EventHandler(WriteMax_Click);
            // 
            // dgvOverzicht
            // 
            dgvOverzicht.AllowUserToAddRows = false;
            dgvOverzicht.AllowUserToDeleteRows = false;
            dgvOverzicht.AllowUserToResizeRows = false;
            dgvOverzicht.BackgroundColor = Color.WhiteSmoke;
            dgvOverzicht.BorderStyle = BorderStyle.None;
            dgvOverzicht.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvOverzicht.Dock = DockStyle.Fill;
            dgvOverzicht.EditMode = DataGridViewEditMode.EditOnEnter;
            dgvOverzicht.Location = new Point(0, 35);
            dgvOverzicht.Name = "dgvOverzicht";
            dgvOverzicht.RowHeadersWidth = 32;
            dgvOverzicht.Size = new Size(680, 451);
            dgvOverzicht.TabIndex = 63;
            // 
            // lblTitel
            // 
            lblTitel.BackColor = Color.DarkGray;
            lblTitel.BorderStyle = BorderStyle.Fixed3D;
            lblTitel.Dock = DockStyle.Top;
            lblTitel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            lblTitel.Location = new Point(0, 0);
            lblTitel.Name = "lblTitel";
            lblTitel.Padding = new Padding(5);
            lblTitel.Size = new Size(680, 35);
            lblTitel.TabIndex = 66;
            lblTitel.Text = "lblTitel";
            lblTitel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblInterval
            // 
            lblInterval.Dock = DockStyle.Left;
            lblInterval.Location = new Point(0, 0);
            lblInterval.Margin = new Padding(3);
            lblInterval.Name = "lblInterval";
            lblInterval.Size = new Size(193, 30);
            lblInterval.TabIndex = 70;
            lblInterval.Text = "label1";
            lblInterval.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbInterval
            // 
            cmbInterval.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbInterval.FormattingEnabled = true;
            cmbInterval.Location = new Point(199, 4);
            cmbInterval.Name = "cmbInterval";
            cmbInterval.Size = new Size(99, 21);
            cmbInterval.TabIndex = 71;
            cmbInterval.SelectionChangeCommitted += new EventHandler(cmbInterval_SelectionChangeCommitted);
            // 
            // panKnoppen
            // 
            panKnoppen.BackColor = Color.DarkGray;
            panKnoppen.Controls.Add(panel1);
            panKnoppen.Controls.Add(toolStrip1);
            panKnoppen.Controls.Add(tsStrip);
            panKnoppen.Dock = DockStyle.Bottom;
            panKnoppen.Location = new Point(0, 486);
            panKnoppen.Name = "panKnoppen";
            panKnoppen.Size = new Size(680, 30);
            panKnoppen.TabIndex = 72;
            // 
            // panel1
            // 
            panel1.BackColor = Color.Transparent;
            panel1.Controls.Add(cmbInterval);
            panel1.Controls.Add(lblInterval);
            panel1.Dock = DockStyle.Left;
            panel1.Location = new Point(146, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(317, 30);
            panel1.TabIndex = 72;
            // 
            // toolStrip1
            // 
            toolStrip1.BackColor = Color.DarkGray;
            toolStrip1.CanOverflow = false;
            toolStrip1.Dock = DockStyle.Left;
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip1.Items.AddRange(new ToolStripItem[] { btnPompen, btnStatus });
            toolStrip1.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(146, 30);
            toolStrip1.TabIndex = 72;
            toolStrip1.Text = "toolStrip1";
            // 
            // btnPompen
            // 
            btnPompen.BackColor = Color.Gainsboro;
            btnPompen.DisplayStyle = ToolStripItemDisplayStyle.Text;
            btnPompen.Image = (Image)resources.GetObject("btnPompen.Image");
            btnPompen.ImageTransparentColor = Color.Magenta;
            btnPompen.Margin = new Padding(2);
            btnPompen.Name = "btnPompen";
            btnPompen.Size = new Size(74, 26);
            btnPompen.Text = "btnPompen";
            btnPompen.Click += new EventHandler(btnPompen_Click);
            // 
            // btnStatus
            // 
            btnStatus.BackColor = Color.Gainsboro;
            btnStatus.DisplayStyle = ToolStripItemDisplayStyle.Text;
            btnStatus.Image = (Image)resources.GetObject("btnStatus.Image");
            btnStatus.ImageTransparentColor = Color.Magenta;
            btnStatus.Margin = new Padding(2);
            btnStatus.Name = "btnStatus";
            btnStatus.Size = new Size(61, 26);
            btnStatus.Text = "btnStatus";
            btnStatus.Click += new EventHandler(btnStatus_Click);
            // 
            // panOverzicht
            // 
            panOverzicht.Controls.Add(dgvOverzicht);
            panOverzicht.Controls.Add(lblTitel);
            panOverzicht.Dock = DockStyle.Fill;
            panOverzicht.Location = new Point(0, 0);
            panOverzicht.Name = "panOverzicht";
            panOverzicht.Size = new Size(680, 486);
            panOverzicht.TabIndex = 73;
            // 
            // UCMaxTempUser
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.DimGray;
            Controls.Add(panOverzicht);
            Controls.Add(panKnoppen);
            Name = "UCMaxTempUser";
            Size = new Size(680, 516);
            Load += new EventHandler(TempUser_Load);
            tsStrip.ResumeLayout(false);
            tsStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dgvOverzicht).EndInit();
            panKnoppen.ResumeLayout(false);
            panKnoppen.PerformLayout();
            panel1.ResumeLayout(false);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            panOverzicht.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
