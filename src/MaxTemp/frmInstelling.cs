/*
 * Edits a weekly schedule held in the shared datas arrays. For the Ruimte slot passed in Tag, the
 * selected Regime tab and the selected day, there are six periods, and each has a start time, an
 * end time, a Cmb value and an Airco value. The constructor builds the per-period and per-day
 * controls, and Load shows today's day. VulGegevens copies record Regime*168 + Ruimte*7 + Dag into
 * the controls while the Change flag keeps their handlers quiet. Every later edit is written
 * straight back into datas, with neighbouring times and the Airco/DeltaT margin kept consistent.
 * Other buttons copy schedules to other days or slots, step between slots, and import or export a
 * regime on a BackgroundWorker.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using MaxTool.Classes;
using MaxTool.Com;

namespace MaxTool.MaxTemp
{
    /// <summary>
    /// Callers must put a boxed int Ruimte index in Tag before showing the dialog. The DialogResult
    /// it ends with reports whether any edit handler ran.
    /// </summary>
    public class frmInstelling : System.Windows.Forms.Form
    {
        /// <summary>
        /// Designer container that owns timer1, so Dispose releases the timer with it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Period rows 0–5 built by MakeAll. The Tag of each control holds its row index, so one
        /// shared handler per control kind can find the sibling controls of that row.
        /// </summary>
        private System.Windows.Forms.Label[] Lbl = new System.Windows.Forms.Label[6];
        /// <summary>
        /// Num1[i] is the start of period i and Num2[i] its end. The handlers keep Num2[i] equal to
        /// Num1[i+1], and Num2[5] equal to Num1[0], so the six periods form a ring around the day.
        /// </summary>
        private System.Windows.Forms.DateTimePicker[] Num1 = new System.Windows.Forms.DateTimePicker[6];
        private System.Windows.Forms.DateTimePicker[] Num2 = new System.Windows.Forms.DateTimePicker[6];
        /// <summary>
        /// Each Cmb list has 251 entries from 5.0°C to 30.0°C in 0.1 steps. The selected index is
        /// stored directly in T1–T6, for example 20.0°C is index 150.
        /// </summary>
        private System.Windows.Forms.ComboBox[] Cmb = new System.Windows.Forms.ComboBox[6];
        /// <summary>
        /// Each CmbAirco list has 251 entries from 15.0°C to 40.0°C, stored in T1Airco–T6Airco.
        /// Adding 100 to an index gives the Cmb index of the same temperature.
        /// </summary>
        private System.Windows.Forms.ComboBox[] CmbAirco = new System.Windows.Forms.ComboBox[6];
        /// <summary>
        /// Day rows 0–6, with 0 labelled Monday and 6 Sunday. Clicking Ch[i] copies the day now
        /// shown onto day i.
        /// </summary>
        private System.Windows.Forms.RadioButton[] Rb = new System.Windows.Forms.RadioButton[7];
        private System.Windows.Forms.CheckBox[] Ch = new System.Windows.Forms.CheckBox[7];
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblTitel;
        private System.Windows.Forms.Label lblInstTemp;
        private System.Windows.Forms.CheckedListBox chlbCopy;
        private System.Windows.Forms.Label lblDagen;
        private System.Windows.Forms.Panel panInst;
        private System.Windows.Forms.Panel panDagen;
        private System.Windows.Forms.ProgressBar barCopy;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.TextBox txbRegimeName;
        private System.Windows.Forms.Label lblInstAirco;
        private System.Windows.Forms.Panel panAirco;
        private System.Windows.Forms.ComboBox cmbDeltaT;
        private System.Windows.Forms.Button btnVersturenTemp;
        private System.Windows.Forms.Button btnInlezenTemp;
        private System.Windows.Forms.Button btnVersturenAirco;
        private System.Windows.Forms.Button btnInlezenAirco;
        private System.Windows.Forms.GroupBox grbCopy;
        private System.Windows.Forms.GroupBox grbRegimeName;
        private System.Windows.Forms.GroupBox grbComTemp;
        private System.Windows.Forms.GroupBox grbComAirco;
        private System.Windows.Forms.Label lblDeltaT;
        /// <summary>
        /// Index 0–23 into TempOmsVars. It is also the middle term of every record index (times 7)
        /// and the key into TempDivVars.
        /// </summary>
        private int Ruimte;
        /// <summary>
        /// Selected tab index 0–4. Each Regime owns a block of 168 records, which is 24 Ruimte
        /// slots times 7 days.
        /// </summary>
        private int Regime;
        /// <summary>
        /// Shown day 0–6, taken from the Tag of the clicked radio button.
        /// </summary>
        private int Dag;
        /// <summary>
        /// Set to 1 only while Load runs, so Rb_Click ignores any call before setup is finished.
        /// </summary>
        private int Laden;
        /// <summary>
        /// Set to 1 while VulGegevens fills the controls. The time and list handlers then return at
        /// once, so loading a record neither writes back into datas, nor cascades into other
        /// controls, nor counts as an edit.
        /// </summary>
        private int Change;
        /// <summary>
        /// Becomes 1 after any edit or copy and is never reset. It decides between OK and Cancel
        /// when the dialog is left.
        /// </summary>
        private int wijzig;
        
        /// <summary>
        /// Releases the designer components, including timer1, before the base form cleans up its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. panInst, panAirco and panDagen start almost empty and receive their
        /// rows from MakeAll. Events wired here fire for changes made by code as well, which is why
        /// the handlers check Change and Laden. txbRegimeName_TextChanged has no such check, so any
        /// code that sets the box's Text writes it into the current Regime name.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblTitel = new System.Windows.Forms.Label();
            this.lblInstTemp = new System.Windows.Forms.Label();
            this.chlbCopy = new System.Windows.Forms.CheckedListBox();
            this.lblDagen = new System.Windows.Forms.Label();
            this.panInst = new System.Windows.Forms.Panel();
            this.grbComTemp = new System.Windows.Forms.GroupBox();
            this.btnInlezenTemp = new System.Windows.Forms.Button();
            this.btnVersturenTemp = new System.Windows.Forms.Button();
            this.panDagen = new System.Windows.Forms.Panel();
            this.barCopy = new System.Windows.Forms.ProgressBar();
            this.btnCopy = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.lblInstAirco = new System.Windows.Forms.Label();
            this.panAirco = new System.Windows.Forms.Panel();
            this.lblDeltaT = new System.Windows.Forms.Label();
            this.grbComAirco = new System.Windows.Forms.GroupBox();
            this.btnInlezenAirco = new System.Windows.Forms.Button();
            this.btnVersturenAirco = new System.Windows.Forms.Button();
            this.cmbDeltaT = new System.Windows.Forms.ComboBox();
            this.txbRegimeName = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.grbCopy = new System.Windows.Forms.GroupBox();
            this.grbRegimeName = new System.Windows.Forms.GroupBox();
            this.panInst.SuspendLayout();
            this.grbComTemp.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.panAirco.SuspendLayout();
            this.grbComAirco.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.grbCopy.SuspendLayout();
            this.grbRegimeName.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(694, 521);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Verlaten";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblTitel
            // 
            this.lblTitel.BackColor = System.Drawing.Color.DarkGray;
            this.lblTitel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTitel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitel.Location = new System.Drawing.Point(53, 0);
            this.lblTitel.Name = "lblTitel";
            this.lblTitel.Size = new System.Drawing.Size(670, 30);
            this.lblTitel.TabIndex = 64;
            this.lblTitel.Text = "lblTitel";
            this.lblTitel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblInstTemp
            // 
            this.lblInstTemp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(103)))));
            this.lblInstTemp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblInstTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblInstTemp.Location = new System.Drawing.Point(167, 62);
            this.lblInstTemp.Name = "lblInstTemp";
            this.lblInstTemp.Size = new System.Drawing.Size(294, 20);
            this.lblInstTemp.TabIndex = 65;
            this.lblInstTemp.Text = "lblInstTemp";
            this.lblInstTemp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chlbCopy
            // 
            this.chlbCopy.BackColor = System.Drawing.Color.White;
            this.chlbCopy.CheckOnClick = true;
            this.chlbCopy.FormattingEnabled = true;
            this.chlbCopy.Location = new System.Drawing.Point(6, 19);
            this.chlbCopy.Name = "chlbCopy";
            this.chlbCopy.Size = new System.Drawing.Size(145, 124);
            this.chlbCopy.TabIndex = 66;
            // 
            // lblDagen
            // 
            this.lblDagen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(103)))));
            this.lblDagen.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDagen.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDagen.Location = new System.Drawing.Point(16, 62);
            this.lblDagen.Name = "lblDagen";
            this.lblDagen.Size = new System.Drawing.Size(145, 20);
            this.lblDagen.TabIndex = 65;
            this.lblDagen.Text = "lblDagen";
            this.lblDagen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panInst
            // 
            this.panInst.BackColor = System.Drawing.Color.White;
            this.panInst.Controls.Add(this.grbComTemp);
            this.panInst.Location = new System.Drawing.Point(167, 80);
            this.panInst.Name = "panInst";
            this.panInst.Size = new System.Drawing.Size(294, 262);
            this.panInst.TabIndex = 69;
            // 
            // grbComTemp
            // 
            this.grbComTemp.Controls.Add(this.btnInlezenTemp);
            this.grbComTemp.Controls.Add(this.btnVersturenTemp);
            this.grbComTemp.Location = new System.Drawing.Point(6, 201);
            this.grbComTemp.Name = "grbComTemp";
            this.grbComTemp.Size = new System.Drawing.Size(282, 58);
            this.grbComTemp.TabIndex = 2;
            this.grbComTemp.TabStop = false;
            this.grbComTemp.Text = "groupBox1";
            // 
            // btnInlezenTemp
            // 
            this.btnInlezenTemp.Location = new System.Drawing.Point(94, 26);
            this.btnInlezenTemp.Name = "btnInlezenTemp";
            this.btnInlezenTemp.Size = new System.Drawing.Size(88, 23);
            this.btnInlezenTemp.TabIndex = 0;
            this.btnInlezenTemp.Text = "Inlezen";
            this.btnInlezenTemp.UseVisualStyleBackColor = true;
            this.btnInlezenTemp.Click += new System.EventHandler(this.btnInlezenTemp_Click);
            // 
            // btnVersturenTemp
            // 
            this.btnVersturenTemp.Location = new System.Drawing.Point(188, 26);
            this.btnVersturenTemp.Name = "btnVersturenTemp";
            this.btnVersturenTemp.Size = new System.Drawing.Size(88, 23);
            this.btnVersturenTemp.TabIndex = 0;
            this.btnVersturenTemp.Text = "Versturen";
            this.btnVersturenTemp.UseVisualStyleBackColor = true;
            this.btnVersturenTemp.Click += new System.EventHandler(this.btnVersturenTemp_Click);
            // 
            // panDagen
            // 
            this.panDagen.BackColor = System.Drawing.Color.White;            
            this.panDagen.Location = new System.Drawing.Point(17, 80);
            this.panDagen.Name = "panDagen";
            this.panDagen.Size = new System.Drawing.Size(144, 262);
            this.panDagen.TabIndex = 70;
            // 
            // barCopy
            // 
            this.barCopy.Location = new System.Drawing.Point(157, 124);
            this.barCopy.Name = "barCopy";
            this.barCopy.Size = new System.Drawing.Size(144, 19);
            this.barCopy.Step = 1;
            this.barCopy.TabIndex = 71;
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(157, 95);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(145, 23);
            this.btnCopy.TabIndex = 72;
            this.btnCopy.Text = "btnCopy";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Location = new System.Drawing.Point(9, 36);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(760, 483);
            this.tabControl1.TabIndex = 73;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(752, 457);
            this.tabPage1.TabIndex = 5;
            this.tabPage1.Text = "tabPage1";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(752, 457);
            this.tabPage2.TabIndex = 6;
            this.tabPage2.Text = "tabPage2";
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(752, 457);
            this.tabPage3.TabIndex = 7;
            this.tabPage3.Text = "tabPage3";
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(752, 457);
            this.tabPage4.TabIndex = 8;
            this.tabPage4.Text = "tabPage4";
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(752, 457);
            this.tabPage5.TabIndex = 9;
            this.tabPage5.Text = "tabPage5";
            // 
            // lblInstAirco
            // 
            this.lblInstAirco.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(103)))));
            this.lblInstAirco.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblInstAirco.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblInstAirco.Location = new System.Drawing.Point(468, 62);
            this.lblInstAirco.Name = "lblInstAirco";
            this.lblInstAirco.Size = new System.Drawing.Size(290, 20);
            this.lblInstAirco.TabIndex = 65;
            this.lblInstAirco.Text = "lblInstAirco";
            this.lblInstAirco.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panAirco
            // 
            this.panAirco.BackColor = System.Drawing.Color.CornflowerBlue;
            this.panAirco.Controls.Add(this.lblDeltaT);
            this.panAirco.Controls.Add(this.grbComAirco);
            this.panAirco.Controls.Add(this.cmbDeltaT);
            this.panAirco.Location = new System.Drawing.Point(468, 80);
            this.panAirco.Name = "panAirco";
            this.panAirco.Size = new System.Drawing.Size(290, 263);
            this.panAirco.TabIndex = 69;
            // 
            // lblDeltaT
            // 
            this.lblDeltaT.AutoSize = true;
            this.lblDeltaT.Location = new System.Drawing.Point(133, 47);
            this.lblDeltaT.Name = "lblDeltaT";
            this.lblDeltaT.Size = new System.Drawing.Size(35, 13);
            this.lblDeltaT.TabIndex = 72;
            this.lblDeltaT.Text = "label1";
            // 
            // grbComAirco
            // 
            this.grbComAirco.Controls.Add(this.btnInlezenAirco);
            this.grbComAirco.Controls.Add(this.btnVersturenAirco);
            this.grbComAirco.Location = new System.Drawing.Point(6, 202);
            this.grbComAirco.Name = "grbComAirco";
            this.grbComAirco.Size = new System.Drawing.Size(278, 57);
            this.grbComAirco.TabIndex = 71;
            this.grbComAirco.TabStop = false;
            this.grbComAirco.Text = "groupBox1";
            // 
            // btnInlezenAirco
            // 
            this.btnInlezenAirco.Location = new System.Drawing.Point(90, 26);
            this.btnInlezenAirco.Name = "btnInlezenAirco";
            this.btnInlezenAirco.Size = new System.Drawing.Size(88, 23);
            this.btnInlezenAirco.TabIndex = 0;
            this.btnInlezenAirco.Text = "Inlezen";
            this.btnInlezenAirco.UseVisualStyleBackColor = true;
            this.btnInlezenAirco.Click += new System.EventHandler(this.btnInlezenAirco_Click);
            // 
            // btnVersturenAirco
            // 
            this.btnVersturenAirco.Location = new System.Drawing.Point(184, 26);
            this.btnVersturenAirco.Name = "btnVersturenAirco";
            this.btnVersturenAirco.Size = new System.Drawing.Size(88, 23);
            this.btnVersturenAirco.TabIndex = 0;
            this.btnVersturenAirco.Text = "Versturen";
            this.btnVersturenAirco.UseVisualStyleBackColor = true;
            this.btnVersturenAirco.Click += new System.EventHandler(this.btnVersturenAirco_Click);
            // 
            // cmbDeltaT
            // 
            this.cmbDeltaT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeltaT.FormattingEnabled = true;
            this.cmbDeltaT.Location = new System.Drawing.Point(136, 72);
            this.cmbDeltaT.Name = "cmbDeltaT";
            this.cmbDeltaT.Size = new System.Drawing.Size(78, 21);
            this.cmbDeltaT.TabIndex = 70;
            this.cmbDeltaT.SelectedValueChanged += new System.EventHandler(this.cmbDeltaT_SelectedValueChanged);
            // 
            // txbRegimeName
            // 
            this.txbRegimeName.Location = new System.Drawing.Point(22, 71);
            this.txbRegimeName.Name = "txbRegimeName";
            this.txbRegimeName.Size = new System.Drawing.Size(155, 20);
            this.txbRegimeName.TabIndex = 1;
            this.txbRegimeName.TextChanged += new System.EventHandler(this.txbRegimeName_TextChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.Controls.Add(this.lblTitel, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnBack, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnNext, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(776, 30);
            this.tableLayoutPanel1.TabIndex = 77;
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(3, 3);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(44, 23);
            this.btnBack.TabIndex = 65;
            this.btnBack.Text = "<<";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(729, 3);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(44, 23);
            this.btnNext.TabIndex = 66;
            this.btnNext.Text = ">>";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // grbCopy
            // 
            this.grbCopy.BackColor = System.Drawing.Color.White;
            this.grbCopy.Controls.Add(this.btnCopy);
            this.grbCopy.Controls.Add(this.barCopy);
            this.grbCopy.Controls.Add(this.chlbCopy);
            this.grbCopy.Location = new System.Drawing.Point(16, 354);
            this.grbCopy.Name = "grbCopy";
            this.grbCopy.Size = new System.Drawing.Size(312, 152);
            this.grbCopy.TabIndex = 78;
            this.grbCopy.TabStop = false;
            this.grbCopy.Text = "grbCopy";
            // 
            // grbRegimeName
            // 
            this.grbRegimeName.BackColor = System.Drawing.Color.White;
            this.grbRegimeName.Controls.Add(this.txbRegimeName);
            this.grbRegimeName.Location = new System.Drawing.Point(334, 354);
            this.grbRegimeName.Name = "grbRegimeName";
            this.grbRegimeName.Size = new System.Drawing.Size(200, 152);
            this.grbRegimeName.TabIndex = 79;
            this.grbRegimeName.TabStop = false;
            this.grbRegimeName.Text = "Regime naam:";
            // 
            // frmInstelling
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(776, 547);
            this.Controls.Add(this.grbRegimeName);
            this.Controls.Add(this.grbCopy);
            this.Controls.Add(this.lblInstTemp);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.lblDagen);
            this.Controls.Add(this.panDagen);
            this.Controls.Add(this.panAirco);
            this.Controls.Add(this.lblInstAirco);
            this.Controls.Add(this.panInst);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInstelling";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmInstelling";
            this.Load += new System.EventHandler(this.frmInstelling_Load);
            this.panInst.ResumeLayout(false);
            this.grbComTemp.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.panAirco.ResumeLayout(false);
            this.panAirco.PerformLayout();
            this.grbComAirco.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.grbCopy.ResumeLayout(false);
            this.grbRegimeName.ResumeLayout(false);
            this.grbRegimeName.PerformLayout();
            this.ResumeLayout(false);
        }
        #region frmInstelling
        /// <summary>
        /// InitializeComponent must come first, because the caption lines and MakeAll use the
        /// controls it creates. All visible texts come from Translator keys, and each tab is
        /// captioned with its 1-based number.
        /// </summary>
        public frmInstelling()
        {
            InitializeComponent();
            btnCancel.Text = Translator.Translate("txtQuit");
            this.Text = Translator.Translate("txtTempPeriodSettings");
            grbCopy.Text = Translator.Translate("txtTempCopySettings");
            grbRegimeName.Text = Translator.Translate("txtTempRegimeName");
            lblDagen.Text = Translator.Translate("txtDays");
            btnCopy.Text = Translator.Translate("btnCopy");
            tabPage1.Text = Translator.Translate("txtRegime") + " 1";
            tabPage2.Text = Translator.Translate("txtRegime") + " 2";
            tabPage3.Text = Translator.Translate("txtRegime") + " 3";
            tabPage4.Text = Translator.Translate("txtRegime") + " 4";
            tabPage5.Text = Translator.Translate("txtRegime") + " 5";
            btnInlezenTemp.Text = Translator.Translate("txtImport");
            btnVersturenTemp.Text = Translator.Translate("txtExport");
            btnInlezenAirco.Text = Translator.Translate("txtImport");
            btnVersturenAirco.Text = Translator.Translate("txtExport");
            lblDeltaT.Text = Translator.Translate("txtTempDeltaT");
            // Wired here rather than in the designer. The handler keeps btnCopy enabled only while
            // at least one entry is checked.
            chlbCopy.SelectedIndexChanged += new EventHandler(this.chlbCopy_SelectedIndexChanged);
            // Fills the Lbl, Num, Cmb, CmbAirco, Rb and Ch arrays. This must happen before Load,
            // because VulGegevens and Rb_Click index into them.
            MakeAll();
            // Building the controls must not count as an edit, so the flag starts at 0.
            wijzig = 0;
        }

        /// <summary>
        /// Fills the cmbDeltaT list, then creates six period rows in two panels and seven day rows
        /// in panDagen. Their Tags are the row indexes, and the shared handlers are attached to
        /// them.
        /// </summary>
        private void MakeAll()
        {
            int _top = 0;
            int _offset = 10;
            int _i;
            System.Windows.Forms.Label _lbl;
            System.Windows.Forms.DateTimePicker _num1;
            System.Windows.Forms.DateTimePicker _num2;
            System.Windows.Forms.ComboBox _cmb;
            System.Windows.Forms.ComboBox _cmb2;
            System.Windows.Forms.RadioButton _rb;
            System.Windows.Forms.CheckBox _ch;

            // Adds each whole degree from 2 to 9 followed by its nine tenths, then 10°C alone,
            // giving 81 entries. Index i stands for 2.0°C + i/10, so index 12 is 3.2°C. Elsewhere
            // DeltaT is stored as index + 20, which here is 32.
            for (int A = 2; A <= 10; A++)
            {
                cmbDeltaT.Items.Add(A + "°C");
                if (A == 10) continue;
                for (int B = 1; B < 10; B++)
                {
                    cmbDeltaT.Items.Add(A + "." + B + "°C");
                }
            }

            // Six period rows placed 32 px apart, starting 10 px from the top of each panel.
            for (int _teller = 0; _teller < 6; _teller++)
            {
                _lbl = new System.Windows.Forms.Label();
                _num1 = new System.Windows.Forms.DateTimePicker();
                _num2 = new System.Windows.Forms.DateTimePicker();
                _cmb = new System.Windows.Forms.ComboBox();
                _cmb2 = new System.Windows.Forms.ComboBox();
                //Label
                _lbl.Top = _top + _offset;
                _lbl.Left = 10;
                _lbl.Width = 80;
                _lbl.Height = 20;
                // The row index lets Cmb_SelectedValueChanged and the other shared handlers tell
                // which period raised them.
                _lbl.Tag = _teller;
                _lbl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                _lbl.BackColor = System.Drawing.Color.LawnGreen;
                _lbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                //TimePicker1
                _num1.Top = _top + _offset;
                _num1.Left = 90;
                _num1.Width = 70;
                _num1.Height = 20;
                _num1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
                // With the custom "HH:mm" format, Text is always two hour digits, a colon and two
                // minute digits. The handlers rely on this when they cut the text with
                // Substring(0,2) and Substring(3,2).
                _num1.CustomFormat = "HH:mm";
                _num1.ShowUpDown = true;
                _num1.Tag = _teller;
                _num1.Font = new System.Drawing.Font(_num1.Font.FontFamily, 9);
                //TimePicker2
                _num2.Top = _top + _offset;
                _num2.Left = 160;
                _num2.Width = 70;
                _num2.Height = 20;
                _num2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
                _num2.CustomFormat = "HH:mm";
                _num2.ShowUpDown = true;
                _num2.Tag = _teller;
                _num2.Font = new System.Drawing.Font(_num2.Font.FontFamily, 9);
                //Combo
                _cmb.Top = _top + _offset;
                _cmb.Left = 230;
                _cmb.Width = 60;
                _cmb.Height = 20;
                _cmb.Tag = _teller;
                // DropDownList only allows entries from the list, so SelectedIndex is either a
                // list position or -1.
                _cmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                _cmb.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
                _cmb.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
                //Combo2
                _cmb2.Top = _top + _offset;
                _cmb2.Left = 20;
                _cmb2.Width = 60;
                _cmb2.Height = 20;
                _cmb2.Tag = _teller;
                _cmb2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                _cmb2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
                _cmb2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
                // For 5 to 29 the loop adds the whole degree plus nine tenths, then adds 30°C
                // alone: 25*10+1 = 251 entries. Index 0 is 5.0°C, 150 is 20.0°C and 250 is 30.0°C.
                for (_i = 5; _i < 31; _i++)
                {
                    _cmb.Items.Add(_i + "°C");
                    if (_i == 30) continue;
                    for (int B = 1; B < 10; B++)
                    {
                        _cmb.Items.Add(_i + "." + B + "°C");
                    }
                }

                // The same layout for 15 to 40: index 0 is 15.0°C, 100 is 25.0°C and 250 is
                // 40.0°C. Both lists step by 0.1°C and start 10°C apart, so CmbAirco index + 100
                // equals the Cmb index, for example 25.0°C is 100 + 100 = 200.
                for (_i = 15; _i < 41; _i++)
                {
                    _cmb2.Items.Add(_i + "°C");
                    if (_i == 40) continue;
                    for (int B = 1; B < 10; B++)
                    {
                        _cmb2.Items.Add(_i + "." + B + "°C");
                    }
                }

                // Stored by row so a handler can reach the other controls of its row through the
                // sender's Tag.
                Lbl[_teller] = _lbl;
                Num1[_teller] = _num1;
                Num2[_teller] = _num2;
                Cmb[_teller] = _cmb;
                CmbAirco[_teller] = _cmb2;
                _num1.ValueChanged += new EventHandler(Num1_ValueChanged);
                _num2.ValueChanged += new EventHandler(Num2_ValueChanged);
                _cmb.SelectedValueChanged += new EventHandler(Cmb_SelectedValueChanged);
                _cmb2.SelectedValueChanged += new EventHandler(CmbAirco_SelectedValueChanged);
                // Advanced after each row. The CmbAirco box gets the same Top in panAirco, so its
                // rows line up with panInst.
                _top += 32;
                panInst.Controls.Add(_lbl);
                panInst.Controls.Add(_num1);
                panInst.Controls.Add(_num2);
                panInst.Controls.Add(_cmb);
                panAirco.Controls.Add(_cmb2);
            }
            _top = 0;
            _offset = 10;
            // Seven day rows placed 27 px apart. Each radio button selects the day, and the
            // checkbox next to it copies the shown day onto that day.
            for (int _teller = 0; _teller < 7; _teller++)
            {
                _rb = new System.Windows.Forms.RadioButton();
                _ch = new System.Windows.Forms.CheckBox();
                //Radio
                _rb.Top = _top + _offset;
                _rb.Left = 20;
                _rb.Width = 80;
                _rb.Height = 20;
                _rb.Tag = _teller;
                _rb.AutoSize = false;
                _rb.BackColor = System.Drawing.Color.WhiteSmoke;
                //Check
                _ch.Top = _top + _offset;
                _ch.Left = 110;
                _ch.Width = 20;
                _ch.Height = 20;
                _ch.Tag = _teller;
                Rb[_teller] = _rb;
                Ch[_teller] = _ch;
                // Click is used rather than CheckedChanged, so setting Checked from code does not
                // run Rb_Click or Ch_Click.
                _rb.Click += new EventHandler(Rb_Click);
                _ch.Click += new EventHandler(Ch_Click);
                _top += 27;
                panDagen.Controls.Add(_rb);
                panDagen.Controls.Add(_ch);
            }
            // Label texts follow period order 0–5. Rb texts must stay Monday-first, because Load
            // maps DayOfWeek onto Rb indexes on that basis.
            Lbl[0].Text = Translator.Translate("txtMorning");
            Lbl[1].Text = Translator.Translate("txtBeforeNoon");
            Lbl[2].Text = Translator.Translate("txtNoon");
            Lbl[3].Text = Translator.Translate("txtAfternoon");
            Lbl[4].Text = Translator.Translate("txtEvening");
            Lbl[5].Text = Translator.Translate("txtNight");
            Rb[0].Text = Translator.Translate("txtMonday");
            Rb[1].Text = Translator.Translate("txtTuesday");
            Rb[2].Text = Translator.Translate("txtWednesday");
            Rb[3].Text = Translator.Translate("txtThursday");
            Rb[4].Text = Translator.Translate("txtFriday");
            Rb[5].Text = Translator.Translate("txtSaturday");
            Rb[6].Text = Translator.Translate("txtSunday");
        }

        /// <summary>
        /// Sets up the first view: Ruimte from Tag, Regime 0, the copy list, and the record for day
        /// 0. It then switches to today's day.
        /// </summary>
        private void frmInstelling_Load(object sender, EventArgs e)
        {
            // Keeps Rb_Click from running while the controls are still being filled.
            Laden = 1;
            // Unboxes Tag, so the caller must have set it to an int.
            Ruimte = (int)this.Tag;
            tabControl1.SelectedIndex = 0;
            // Regime is set before txbRegimeName.Text, so the TextChanged handler that fires
            // writes regime 0's own name back to regime 0.
            Regime = 0;
            // On the first tab only the Airco group shows its import and export buttons.
            ComButtons(false, true);
            txbRegimeName.Text = datas.TempRegimeVars[Regime].Name;
            Refreshen();
            VulGegevens();
            // Cleared before the direct Rb_Click call below, which would otherwise return at once.
            Laden = 0;
            // DayOfWeek counts Sunday as 0. Subtracting 1 and wrapping -1 to 6 gives Monday-first
            // indexes: Wednesday (3) becomes 2, and Sunday (0) becomes -1 and then 6.
            int _dag = (int)System.DateTime.Now.DayOfWeek - 1;
            if (_dag == -1) _dag = 6;
            Rb[_dag].Checked = true;
            // Setting Checked does not raise Click, so Rb_Click is called directly to highlight
            // the day, set Dag and load that record. Its e argument is not read, so null is
            // accepted.
            Rb_Click(Rb[_dag], null);
        }

        /// <summary>
        /// Shows or hides the two import/export groups and captions them with the 1-based regime
        /// number, for example Regime 2 gives "… Regime 3". Callers must update Regime first.
        /// </summary>
        private void ComButtons(bool tempVis, bool aircoVis)
        {
            grbComTemp.Visible = tempVis;
            grbComAirco.Visible = aircoVis;
            grbComTemp.Text = Translator.Translate("txtTempPeriodSettings") + " - " + Translator.Translate("txtRegime") + " " + (Regime + 1);
            grbComAirco.Text = Translator.Translate("txtTempAircoSettings") + " - " + Translator.Translate("txtRegime") + " " + (Regime + 1);
        }

        /// <summary>
        /// Resets the view after Ruimte changes. It updates the title, moves back to day 0 with its
        /// copy box disabled, rebuilds the copy list and disables btnCopy. Callers follow it with
        /// VulGegevens to load the record.
        /// </summary>
        private void Refreshen()
        {
            lblTitel.Text = (datas.TempOmsVars[Ruimte].Name).Trim();
            Rb[0].Select();
            Ch[0].Enabled = false;
            Dag = 0;
            chlbCopy.Items.Clear();
            // The scan stops at the first name that starts with "-", so only the slots before it
            // are offered. The current Ruimte is skipped so it cannot be copied onto itself. For
            // example, if slots 0–4 are named and slot 5 starts with "-", then from Ruimte 2 the
            // list shows 0, 1, 3 and 4.
            for (int _teller = 0; _teller < 24; _teller++)
            {
                if (datas.TempOmsVars[_teller].Name.Substring(0, 1) != "-")
                {
                    if (Ruimte != _teller) chlbCopy.Items.Add(datas.TempOmsVars[_teller].Name);
                }
                else
                {
                    break;
                }
            }
            // The rebuilt list has nothing checked, so copying stays off until a box is ticked.
            btnCopy.Enabled = false;
        }

        /// <summary>
        /// Loads one record into the controls. Every access uses index Regime*168 + Ruimte*7 + Dag;
        /// for example Regime 1, Ruimte 2, Dag 3 gives 168 + 14 + 3 = 185.
        /// </summary>
        private void VulGegevens()
        {
            // Set for the whole load so the handlers do not write the loaded values back or
            // cascade.
            Change = 1;
            // The stored byte is the list index itself. A stored 255 is shown as index 250, which
            // is 30.0°C.
            if (!(datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T1 == 255)) Cmb [0].SelectedIndex = datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T1;
            else Cmb[0].SelectedIndex = 250;
            if (!(datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T2 == 255)) Cmb[1].SelectedIndex = datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T2;
            else Cmb[1].SelectedIndex = 250;
            if (!(datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T3 == 255)) Cmb[2].SelectedIndex = datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T3;
            else Cmb[2].SelectedIndex = 250;
            if (!(datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T4 == 255)) Cmb[3].SelectedIndex = datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T4;
            else Cmb[3].SelectedIndex = 250;
            if (!(datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T5 == 255)) Cmb[4].SelectedIndex = datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T5;
            else Cmb[4].SelectedIndex = 250;
            if (!(datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T6 == 255)) Cmb[5].SelectedIndex = datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T6;
            else Cmb[5].SelectedIndex = 250;
            // Airco values use the same pattern with index 100 as the fallback, the same default
            // ToonAirco uses.
            if (!(datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T1Airco == 255)) CmbAirco[0].SelectedIndex = datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T1Airco;
            else CmbAirco[0].SelectedIndex = 100;
            if (!(datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T2Airco == 255)) CmbAirco[1].SelectedIndex = datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T2Airco;
            else CmbAirco[1].SelectedIndex = 100;
            if (!(datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T3Airco == 255)) CmbAirco[2].SelectedIndex = datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T3Airco;
            else CmbAirco[2].SelectedIndex = 100;
            if (!(datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T4Airco == 255)) CmbAirco[3].SelectedIndex = datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T4Airco;
            else CmbAirco[3].SelectedIndex = 100;
            if (!(datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T5Airco == 255)) CmbAirco[4].SelectedIndex = datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T5Airco;
            else CmbAirco[4].SelectedIndex = 100;
            if (!(datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T6Airco == 255)) CmbAirco[5].SelectedIndex = datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T6Airco;
            else CmbAirco[5].SelectedIndex = 100;
            // The handlers narrow each picker's limits, and a value from another record can fall
            // outside the old limits, where DateTimePicker.Value throws. The limits are therefore
            // reset to the whole day first. A time-only string converts to today's date, so all
            // pickers compare on the time of day only.
            for (int _i = 0; _i < 6; _i++)
            {
                Num1[_i].MinDate = System.Convert.ToDateTime("00:00");
                Num1[_i].MaxDate = System.Convert.ToDateTime("23:59");
                Num2[_i].MinDate = System.Convert.ToDateTime("00:00");
                Num2[_i].MaxDate = System.Convert.ToDateTime("23:59");
            }
            // Each stored time feeds two pickers: P(k+1) is the start of period k and the end of
            // period k−1, and P1 is also the end of period 5 (Num2[5]). A time is used only when
            // neither its hour nor its minute is 255.
            if (datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P1h != 255 && datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P1m != 255)
            {
                Num1[0].Value = System.Convert.ToDateTime(datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P1h + ":" + datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P1m);
                Num2[5].Value = System.Convert.ToDateTime(datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P1h + ":" + datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P1m);
            }
            else
            {
                // Unset times fall back to 0:00, 0:01 … 0:05, one minute apart, so the default
                // starts still rise in period order.
                Num1[0].Value = System.Convert.ToDateTime(0 + ":" + 0);
                Num2[5].Value = System.Convert.ToDateTime(0 + ":" + 0);
            }
            if (datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P2h != 255 && datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P2m != 255)
            {
                Num1[1].Value = System.Convert.ToDateTime(datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P2h + ":" + datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P2m);
                Num2[0].Value = System.Convert.ToDateTime(datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P2h + ":" + datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P2m);
            }
            else
            {
                Num1[1].Value = System.Convert.ToDateTime(0 + ":" + 1);
                Num2[0].Value = System.Convert.ToDateTime(0 + ":" + 1);
            }
            if (datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P3h != 255 && datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P3m != 255)
            {
                Num1[2].Value = System.Convert.ToDateTime(datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P3h + ":" + datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P3m);
                Num2[1].Value = System.Convert.ToDateTime(datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P3h + ":" + datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P3m);
            }
            else
            {
                Num1[2].Value = System.Convert.ToDateTime(0 + ":" + 2);
                Num2[1].Value = System.Convert.ToDateTime(0 + ":" + 2);
            }
            if (datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P4h != 255 && datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P4m != 255)
            {
                Num1[3].Value = System.Convert.ToDateTime(datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P4h + ":" + datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P4m);
                Num2[2].Value = System.Convert.ToDateTime(datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P4h + ":" + datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P4m);
            }
            else
            {
                Num1[3].Value = System.Convert.ToDateTime(0 + ":" + 3);
                Num2[2].Value = System.Convert.ToDateTime(0 + ":" + 3);
            }
            if (datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P5h != 255 && datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P5m != 255)
            {
                Num1[4].Value = System.Convert.ToDateTime(datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P5h + ":" + datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P5m);
                Num2[3].Value = System.Convert.ToDateTime(datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P5h + ":" + datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P5m);
            }
            else
            {
                Num1[4].Value = System.Convert.ToDateTime(0 + ":" + 4);
                Num2[3].Value = System.Convert.ToDateTime(0 + ":" + 4);
            }
            if (datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P6h != 255 && datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P6m != 255)
            {
                Num1[5].Value = System.Convert.ToDateTime(datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P6h + ":" + datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P6m);
                Num2[4].Value = System.Convert.ToDateTime(datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P6h + ":" + datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P6m);
            }
            else
            {
                Num1[5].Value = System.Convert.ToDateTime(0 + ":" + 5);
                Num2[4].Value = System.Convert.ToDateTime(0 + ":" + 5);
            }
            // DeltaT is stored as list index + 20, so a stored 35 selects index 15 (3.5°C). A
            // value that gives an index past the end of the list throws, and the first entry
            // (2.0°C) is chosen instead.
            try { cmbDeltaT.SelectedIndex = datas.TempDivVars[Ruimte].DeltaT - 20; }
            catch { cmbDeltaT.SelectedIndex = 0; }
            // Cleared only after every control holds the loaded value, so later changes count as
            // user edits again.
            Change = 0;
        }

        /// <summary>
        /// Switches the shown day. It marks the clicked row green, re-enables and unchecks every
        /// copy box, disables the copy box of the chosen day itself, sets Dag and loads that day's
        /// record.
        /// </summary>
        private void Rb_Click(object sender, EventArgs e)
        {
            if (Laden == 1) return;
            RadioButton _rb = (RadioButton)sender;
            lblInstTemp.Text = Translator.Translate("txtTempPeriodSettings") + ": " + _rb.Text;
            lblInstAirco.Text = Translator.Translate("txtTempAircoSettings") + ": " + _rb.Text;
            for (int _i = 0; _i < 7; _i++)
            {
                Rb[_i].BackColor = System.Drawing.Color.WhiteSmoke;
                Ch[_i].Enabled = true;
                Ch[_i].Checked = false;
            }
            _rb.BackColor = System.Drawing.Color.LawnGreen;
            // A day cannot be copied onto itself, so its own box is disabled.
            Ch[(int)_rb.Tag].Enabled = false;
            Dag = (int)_rb.Tag;
            VulGegevens();
        }

        /// <summary>
        /// Copies all twelve time bytes and twelve temperature bytes of the shown day onto the day
        /// of the clicked box, within the same Regime and Ruimte. This happens on every click,
        /// whether it checks or unchecks the box. The controls are not refreshed, because they
        /// still show the source day.
        /// </summary>
        private void Ch_Click(object sender, EventArgs e)
        {
            // Tag holds the boxed row index set in MakeAll, 0–6.
            int _nr = System.Convert.ToInt16(((System.Windows.Forms.CheckBox)sender).Tag);
            datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + _nr].P1h = datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P1h;
            datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + _nr].P1m = datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P1m;
            datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + _nr].P2h = datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P2h;
            datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + _nr].P2m = datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P2m;
            datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + _nr].P3h = datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P3h;
            datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + _nr].P3m = datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P3m;
            datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + _nr].P4h = datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P4h;
            datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + _nr].P4m = datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P4m;
            datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + _nr].P5h = datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P5h;
            datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + _nr].P5m = datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P5m;
            datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + _nr].P6h = datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P6h;
            datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + _nr].P6m = datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P6m;
            datas.TempTempVars[Regime * 168 + Ruimte * 7 + _nr].T1 = datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T1;
            datas.TempTempVars[Regime * 168 + Ruimte * 7 + _nr].T2 = datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T2;
            datas.TempTempVars[Regime * 168 + Ruimte * 7 + _nr].T3 = datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T3;
            datas.TempTempVars[Regime * 168 + Ruimte * 7 + _nr].T4 = datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T4;
            datas.TempTempVars[Regime * 168 + Ruimte * 7 + _nr].T5 = datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T5;
            datas.TempTempVars[Regime * 168 + Ruimte * 7 + _nr].T6 = datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T6;
            datas.TempTempVars[Regime * 168 + Ruimte * 7 + _nr].T1Airco = datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T1Airco;
            datas.TempTempVars[Regime * 168 + Ruimte * 7 + _nr].T2Airco = datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T2Airco;
            datas.TempTempVars[Regime * 168 + Ruimte * 7 + _nr].T3Airco = datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T3Airco;
            datas.TempTempVars[Regime * 168 + Ruimte * 7 + _nr].T4Airco = datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T4Airco;
            datas.TempTempVars[Regime * 168 + Ruimte * 7 + _nr].T5Airco = datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T5Airco;
            datas.TempTempVars[Regime * 168 + Ruimte * 7 + _nr].T6Airco = datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T6Airco;
            // A copy counts as an edit, so leaving the dialog returns OK.
            wijzig = 1;
        }

        /// <summary>
        /// Runs when a period start changes. It narrows this picker's limits, mirrors the new time
        /// into the previous period's end, and stores it as P(k+1) for row k.
        /// </summary>
        private void Num1_ValueChanged(object sender, EventArgs e)
        {
            // Returns during VulGegevens so that loading neither stores values nor moves
            // neighbouring pickers.
            if (Change == 1) return;
            wijzig = 1;
            // Any exception in the steps below is swallowed, and the remaining steps for this
            // change are skipped.
            try
            {
                int _nr = System.Convert.ToInt16(((System.Windows.Forms.DateTimePicker)sender).Tag);
                // A start must lie between the previous row's start and its own end. Row 0 starts
                // no earlier than 00:00, and row 5 ends no later than 23:59. For example, Num1[2]
                // is limited to Num1[1].Value through Num2[2].Value.
                if (_nr == 0) Num1[_nr].MinDate = System.Convert.ToDateTime("00:00");
                if (_nr == 1 || _nr == 2 || _nr == 3 || _nr == 4 || _nr == 5) Num1[_nr].MinDate = Num1[_nr - 1].Value;
                if (_nr == 0 || _nr == 1 || _nr == 2 || _nr == 3 || _nr == 4) Num1[_nr].MaxDate = Num2[_nr].Value;
                if (_nr == 5) Num1[_nr].MaxDate = System.Convert.ToDateTime("23:59");
                if (_nr == 0) Num2[5].Value = Num1[_nr].Value;
                // The new start is mirrored into the previous period's end picker (Num2[5] for the
                // first period), whose handler stores the same field. That picker's limits are
                // first opened to the whole day, and its handler narrows them again.
                if (_nr != 0) { Num2[_nr - 1].MinDate = System.Convert.ToDateTime("00:00"); Num2[_nr - 1].MaxDate = System.Convert.ToDateTime("23:59"); }
                if (_nr != 0) Num2[_nr - 1].Value = Num1[_nr].Value;
                if (_nr == 0)
                {
                    // Text "07:30" gives hour 7 and minute 30, stored as bytes. Row 0 writes P1,
                    // row 1 writes P2, and so on up to row 5, which writes P6.
                    datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P1h = System.Convert.ToByte(Num1[_nr].Text.Substring(0, 2));
                    datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P1m = System.Convert.ToByte(Num1[_nr].Text.Substring(3, 2));
                }
                if (_nr == 1)
                {
                    datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P2h = System.Convert.ToByte(Num1[_nr].Text.Substring(0, 2));
                    datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P2m = System.Convert.ToByte(Num1[_nr].Text.Substring(3, 2));
                }
                if (_nr == 2)
                {
                    datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P3h = System.Convert.ToByte(Num1[_nr].Text.Substring(0, 2));
                    datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P3m = System.Convert.ToByte(Num1[_nr].Text.Substring(3, 2));
                }
                if (_nr == 3)
                {
                    datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P4h = System.Convert.ToByte(Num1[_nr].Text.Substring(0, 2));
                    datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P4m = System.Convert.ToByte(Num1[_nr].Text.Substring(3, 2));
                }
                if (_nr == 4)
                {
                    datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P5h = System.Convert.ToByte(Num1[_nr].Text.Substring(0, 2));
                    datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P5m = System.Convert.ToByte(Num1[_nr].Text.Substring(3, 2));
                }
                if (_nr == 5)
                {
                    datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P6h = System.Convert.ToByte(Num1[_nr].Text.Substring(0, 2));
                    datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P6m = System.Convert.ToByte(Num1[_nr].Text.Substring(3, 2));
                }
            }
            catch { }
        }

        /// <summary>
        /// Runs when a period end changes. It narrows this picker's limits, mirrors the time into
        /// the next period's start, and stores it as P(k+2) for row k, with row 5 wrapping to P1.
        /// </summary>
        private void Num2_ValueChanged(object sender, EventArgs e)
        {
            if (Change == 1) return;
            wijzig = 1;
            try
            {
                int _nr = System.Convert.ToInt16(((System.Windows.Forms.DateTimePicker)sender).Tag);
                // An end must lie between its own start and the next row's end. Row 4 may go up to
                // 23:59, and row 5 is limited to 00:00 through Num2[0].Value.
                if (_nr == 5) Num2[_nr].MinDate = System.Convert.ToDateTime("00:00");
                if (_nr == 0 || _nr == 1 || _nr == 2 || _nr == 3 || _nr == 4) Num2[_nr].MinDate = Num1[_nr].Value;
                if (_nr == 0 || _nr == 1 || _nr == 2 || _nr == 3) Num2[_nr].MaxDate = Num2[_nr + 1].Value;
                if (_nr == 4) Num2[_nr].MaxDate = System.Convert.ToDateTime("23:59");
                if (_nr == 5) Num2[_nr].MaxDate = Num2[0].Value;
                // This sets the next row's start, which raises Num1_ValueChanged for that row, and
                // that handler stores the same field. When the value is already equal, no event is
                // raised.
                if (_nr != 5) Num1[_nr + 1].Value = Num2[_nr].Value;
                if (_nr == 5) Num1[0].Value = Num2[_nr].Value;
                if (_nr == 0)
                {
                    // The end of row 0 is the start of row 1, so it is stored in P2. For example,
                    // Num2[0] at 12:00 stores P2h 12 and P2m 0.
                    datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P2h = System.Convert.ToByte(Num2[_nr].Text.Substring(0, 2));
                    datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P2m = System.Convert.ToByte(Num2[_nr].Text.Substring(3, 2));
                }
                if (_nr == 1)
                {
                    datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P3h = System.Convert.ToByte(Num2[_nr].Text.Substring(0, 2));
                    datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P3m = System.Convert.ToByte(Num2[_nr].Text.Substring(3, 2));
                }
                if (_nr == 2)
                {
                    datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P4h = System.Convert.ToByte(Num2[_nr].Text.Substring(0, 2));
                    datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P4m = System.Convert.ToByte(Num2[_nr].Text.Substring(3, 2));
                }
                if (_nr == 3)
                {
                    datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P5h = System.Convert.ToByte(Num2[_nr].Text.Substring(0, 2));
                    datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P5m = System.Convert.ToByte(Num2[_nr].Text.Substring(3, 2));
                }
                if (_nr == 4)
                {
                    datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P6h = System.Convert.ToByte(Num2[_nr].Text.Substring(0, 2));
                    datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P6m = System.Convert.ToByte(Num2[_nr].Text.Substring(3, 2));
                }
                if (_nr == 5)
                {
                    datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P1h = System.Convert.ToByte(Num2[_nr].Text.Substring(0, 2));
                    datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + Dag].P1m = System.Convert.ToByte(Num2[_nr].Text.Substring(3, 2));
                }
            }
            catch { }
        }

        /// <summary>
        /// Stores a changed Cmb value together with its row's Airco value, first raising the Airco
        /// value if it no longer keeps the DeltaT margin.
        /// </summary>
        private void Cmb_SelectedValueChanged(object sender, EventArgs e)
        {
            if (Change == 1) return;
            int _nr = System.Convert.ToInt16(((System.Windows.Forms.ComboBox)sender).Tag);
            // SelectedIndex -1 (no selection) stores nothing for the row.
            if (_nr == 0 && Cmb[0].SelectedIndex != -1)
            {
                // The rule is CmbAirco index + 100 ≥ Cmb index + DeltaT. Example: Cmb at 20.0°C
                // (150), DeltaT 30, Airco at 22.0°C (70). Since 170 < 180, Airco is set to 150 −
                // 100 + 30 = 80 (23.0°C). That assignment raises CmbAirco_SelectedValueChanged,
                // which stores it as well.
                if (CmbAirco[0].SelectedIndex + 100 < Cmb[0].SelectedIndex + datas.TempDivVars[Ruimte].DeltaT) CmbAirco[0].SelectedIndex = Cmb[0].SelectedIndex - 100 + datas.TempDivVars[Ruimte].DeltaT;
                datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T1 = System.Convert.ToByte(Cmb[0].SelectedIndex);
                datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T1Airco = System.Convert.ToByte(CmbAirco[0].SelectedIndex);
            }
            if (_nr == 1 && Cmb[1].SelectedIndex != -1)
            {
                if (CmbAirco[1].SelectedIndex + 100 < Cmb[1].SelectedIndex + datas.TempDivVars[Ruimte].DeltaT) CmbAirco[1].SelectedIndex = Cmb[1].SelectedIndex - 100 + datas.TempDivVars[Ruimte].DeltaT;
                datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T2 = System.Convert.ToByte(Cmb[1].SelectedIndex);
                datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T2Airco = System.Convert.ToByte(CmbAirco[1].SelectedIndex);
            }
            if (_nr == 2 && Cmb[2].SelectedIndex != -1)
            {
                if (CmbAirco[2].SelectedIndex + 100 < Cmb[2].SelectedIndex + datas.TempDivVars[Ruimte].DeltaT) CmbAirco[2].SelectedIndex = Cmb[2].SelectedIndex - 100 + datas.TempDivVars[Ruimte].DeltaT;
                datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T3 = System.Convert.ToByte(Cmb[2].SelectedIndex);
                datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T3Airco = System.Convert.ToByte(CmbAirco[2].SelectedIndex);
            }
            if (_nr == 3 && Cmb[3].SelectedIndex != -1)
            {
                if (CmbAirco[3].SelectedIndex + 100 < Cmb[3].SelectedIndex + datas.TempDivVars[Ruimte].DeltaT) CmbAirco[3].SelectedIndex = Cmb[3].SelectedIndex - 100 + datas.TempDivVars[Ruimte].DeltaT;
                datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T4 = System.Convert.ToByte(Cmb[3].SelectedIndex);
                datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T4Airco = System.Convert.ToByte(CmbAirco[3].SelectedIndex);
            }
            if (_nr == 4 && Cmb[4].SelectedIndex != -1)
            {
                if (CmbAirco[4].SelectedIndex + 100 < Cmb[4].SelectedIndex + datas.TempDivVars[Ruimte].DeltaT) CmbAirco[4].SelectedIndex = Cmb[4].SelectedIndex - 100 + datas.TempDivVars[Ruimte].DeltaT;
                datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T5 = System.Convert.ToByte(Cmb[4].SelectedIndex);
                datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T5Airco = System.Convert.ToByte(CmbAirco[4].SelectedIndex);
            }
            if (_nr == 5 && Cmb[5].SelectedIndex != -1)
            {
                if (CmbAirco[5].SelectedIndex + 100 < Cmb[5].SelectedIndex + datas.TempDivVars[Ruimte].DeltaT) CmbAirco[5].SelectedIndex = Cmb[5].SelectedIndex - 100 + datas.TempDivVars[Ruimte].DeltaT;
                datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T6 = System.Convert.ToByte(Cmb[5].SelectedIndex);
                datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T6Airco = System.Convert.ToByte(CmbAirco[5].SelectedIndex);
            }
            // Set even when the selection was -1 and nothing was stored.
            wijzig = 1;
        }

        /// <summary>
        /// Enables btnCopy as soon as any entry is checked, and disables it when none is.
        /// </summary>
        private void chlbCopy_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int _teller = 0; _teller < chlbCopy.Items.Count; _teller++)
            {
                if (chlbCopy.GetItemChecked(_teller) == true)
                {
                    btnCopy.Enabled = true;
                    return;
                }
            }
            btnCopy.Enabled = false;
        }

        /// <summary>
        /// Stores a changed Airco value only if it keeps the margin above Cmb + DeltaT. Otherwise
        /// it puts back the stored value, and that assignment re-enters this handler. Example: Cmb
        /// 150 with DeltaT 30; choosing Airco index 60 gives 160 &lt; 180, so the box returns to
        /// the stored value, such as 80.
        /// </summary>
        private void CmbAirco_SelectedValueChanged(object sender, EventArgs e)
        {
            if (Change == 1) return;
            int _nr = System.Convert.ToInt16(((System.Windows.Forms.ComboBox)sender).Tag);
            if (_nr == 0 && CmbAirco[0].SelectedIndex != -1)
            {
                if (CmbAirco[0].SelectedIndex + 100 < Cmb[0].SelectedIndex + datas.TempDivVars[Ruimte].DeltaT) CmbAirco[0].SelectedIndex = ToonAirco(datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T1Airco);
                else datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T1Airco = System.Convert.ToByte(CmbAirco[0].SelectedIndex);
            }
            if (_nr == 1 && CmbAirco[1].SelectedIndex != -1)
            {
                if (CmbAirco[1].SelectedIndex + 100 < Cmb[1].SelectedIndex + datas.TempDivVars[Ruimte].DeltaT) CmbAirco[1].SelectedIndex = ToonAirco(datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T2Airco);
                else datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T2Airco = System.Convert.ToByte(CmbAirco[1].SelectedIndex);
            }
            if (_nr == 2 && CmbAirco[2].SelectedIndex != -1)
            {
                if (CmbAirco[2].SelectedIndex + 100 < Cmb[2].SelectedIndex + datas.TempDivVars[Ruimte].DeltaT) CmbAirco[2].SelectedIndex = ToonAirco(datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T3Airco);
                else datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T3Airco = System.Convert.ToByte(CmbAirco[2].SelectedIndex);
            }
            if (_nr == 3 && CmbAirco[3].SelectedIndex != -1)
            {
                if (CmbAirco[3].SelectedIndex + 100 < Cmb[3].SelectedIndex + datas.TempDivVars[Ruimte].DeltaT) CmbAirco[3].SelectedIndex = ToonAirco(datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T4Airco);
                else datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T4Airco = System.Convert.ToByte(CmbAirco[3].SelectedIndex);
            }
            if (_nr == 4 && CmbAirco[4].SelectedIndex != -1)
            {
                if (CmbAirco[4].SelectedIndex + 100 < Cmb[4].SelectedIndex + datas.TempDivVars[Ruimte].DeltaT) CmbAirco[4].SelectedIndex = ToonAirco(datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T5Airco);
                else datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T5Airco = System.Convert.ToByte(CmbAirco[4].SelectedIndex);
            }
            if (_nr == 5 && CmbAirco[5].SelectedIndex != -1)
            {
                if (CmbAirco[5].SelectedIndex + 100 < Cmb[5].SelectedIndex + datas.TempDivVars[Ruimte].DeltaT) CmbAirco[5].SelectedIndex = ToonAirco(datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T6Airco);
                else datas.TempTempVars[Regime * 168 + Ruimte * 7 + Dag].T6Airco = System.Convert.ToByte(CmbAirco[5].SelectedIndex);
            }
            wijzig = 1;
        }

        /// <summary>
        /// Maps a stored cooling value to its list index, showing an unset 255 as index 100
        /// (25.0°C), as VulGegevens does.
        /// </summary>
        private static int ToonAirco(int waarde)
        {
            return waarde == 255 ? 100 : waarde;
        }

        /// <summary>
        /// DeltaT is kept per Ruimte in TempDivVars, not per Regime or day. It is stored as index +
        /// 20, so index 15 stores 35. Each row's Airco value that now falls short is then raised to
        /// Cmb + DeltaT − 100, and each raise passes through CmbAirco_SelectedValueChanged, which
        /// stores it.
        /// </summary>
        private void cmbDeltaT_SelectedValueChanged(object sender, EventArgs e)
        {
            if (Change == 1) return;
            datas.TempDivVars[Ruimte].DeltaT = System.Convert.ToByte(cmbDeltaT.SelectedIndex + 20);
            if (CmbAirco[0].SelectedIndex + 100 < Cmb[0].SelectedIndex + datas.TempDivVars[Ruimte].DeltaT) CmbAirco[0].SelectedIndex = Cmb[0].SelectedIndex + datas.TempDivVars[Ruimte].DeltaT - 100;
            if (CmbAirco[1].SelectedIndex + 100 < Cmb[1].SelectedIndex + datas.TempDivVars[Ruimte].DeltaT) CmbAirco[1].SelectedIndex = Cmb[1].SelectedIndex + datas.TempDivVars[Ruimte].DeltaT - 100;
            if (CmbAirco[2].SelectedIndex + 100 < Cmb[2].SelectedIndex + datas.TempDivVars[Ruimte].DeltaT) CmbAirco[2].SelectedIndex = Cmb[2].SelectedIndex + datas.TempDivVars[Ruimte].DeltaT - 100;
            if (CmbAirco[3].SelectedIndex + 100 < Cmb[3].SelectedIndex + datas.TempDivVars[Ruimte].DeltaT) CmbAirco[3].SelectedIndex = Cmb[3].SelectedIndex + datas.TempDivVars[Ruimte].DeltaT - 100;
            if (CmbAirco[4].SelectedIndex + 100 < Cmb[4].SelectedIndex + datas.TempDivVars[Ruimte].DeltaT) CmbAirco[4].SelectedIndex = Cmb[4].SelectedIndex + datas.TempDivVars[Ruimte].DeltaT - 100;
            if (CmbAirco[5].SelectedIndex + 100 < Cmb[5].SelectedIndex + datas.TempDivVars[Ruimte].DeltaT) CmbAirco[5].SelectedIndex = Cmb[5].SelectedIndex + datas.TempDivVars[Ruimte].DeltaT - 100;
            wijzig = 1;
        }

        /// <summary>
        /// Copies the whole week of the current Ruimte, within the current Regime, to every checked
        /// entry. The bar advances one step per list entry, so it reaches Maximum at the last
        /// entry, checked or not.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            barCopy.Maximum = chlbCopy.Items.Count;
            for (int _teller = 0; _teller < chlbCopy.Items.Count; _teller++)
            {
                barCopy.Value = _teller + 1;
                if (chlbCopy.GetItemChecked(_teller) == true)
                {
                    // The checked entry is selected so its text can be read through SelectedItem.
                    // Selecting it also raises chlbCopy_SelectedIndexChanged.
                    chlbCopy.SetSelected(_teller, true);
                    string _ruimte = chlbCopy.GetItemText(chlbCopy.SelectedItem);
                    // The name is matched back to a slot index, and with duplicate names the first
                    // match wins.
                    int _nummer = CheckNummer(_ruimte);
                    KopyGegevens(_nummer);
                }
            }
            // After 1500 ms timer1 clears the progress bar again.
            timer1.Enabled = true;
            wijzig = 1;
        }

        /// <summary>
        /// Searches the 24 TempOmsVars names in order and returns the first exact match, or 99 when
        /// none matches.
        /// </summary>
        private int CheckNummer(string ruimte)
        {
            for (int _teller = 0; _teller < 24; _teller++)
            {
                if (datas.TempOmsVars[_teller].Name == ruimte) return _teller;
            }
            return 99;
        }

        /// <summary>
        /// For days 0–6, copies every period time and temperature byte from the current Ruimte to
        /// slot nr in the current Regime. DeltaT in TempDivVars is not copied.
        /// </summary>
        private void KopyGegevens(int nr)
        {
            for (int _teller = 0; _teller < 7; _teller++)
            {
                datas.TempPeriodesVars[Regime * 168 + nr * 7 + _teller].P1h = datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + _teller].P1h;
                datas.TempPeriodesVars[Regime * 168 + nr * 7 + _teller].P1m = datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + _teller].P1m;
                datas.TempPeriodesVars[Regime * 168 + nr * 7 + _teller].P2h = datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + _teller].P2h;
                datas.TempPeriodesVars[Regime * 168 + nr * 7 + _teller].P2m = datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + _teller].P2m;
                datas.TempPeriodesVars[Regime * 168 + nr * 7 + _teller].P3h = datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + _teller].P3h;
                datas.TempPeriodesVars[Regime * 168 + nr * 7 + _teller].P3m = datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + _teller].P3m;
                datas.TempPeriodesVars[Regime * 168 + nr * 7 + _teller].P4h = datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + _teller].P4h;
                datas.TempPeriodesVars[Regime * 168 + nr * 7 + _teller].P4m = datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + _teller].P4m;
                datas.TempPeriodesVars[Regime * 168 + nr * 7 + _teller].P5h = datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + _teller].P5h;
                datas.TempPeriodesVars[Regime * 168 + nr * 7 + _teller].P5m = datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + _teller].P5m;
                datas.TempPeriodesVars[Regime * 168 + nr * 7 + _teller].P6h = datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + _teller].P6h;
                datas.TempPeriodesVars[Regime * 168 + nr * 7 + _teller].P6m = datas.TempPeriodesVars[Regime * 168 + Ruimte * 7 + _teller].P6m;
                datas.TempTempVars[Regime * 168 + nr * 7 + _teller].T1 = datas.TempTempVars[Regime * 168 + Ruimte * 7 + _teller].T1;
                datas.TempTempVars[Regime * 168 + nr * 7 + _teller].T2 = datas.TempTempVars[Regime * 168 + Ruimte * 7 + _teller].T2;
                datas.TempTempVars[Regime * 168 + nr * 7 + _teller].T3 = datas.TempTempVars[Regime * 168 + Ruimte * 7 + _teller].T3;
                datas.TempTempVars[Regime * 168 + nr * 7 + _teller].T4 = datas.TempTempVars[Regime * 168 + Ruimte * 7 + _teller].T4;
                datas.TempTempVars[Regime * 168 + nr * 7 + _teller].T5 = datas.TempTempVars[Regime * 168 + Ruimte * 7 + _teller].T5;
                datas.TempTempVars[Regime * 168 + nr * 7 + _teller].T6 = datas.TempTempVars[Regime * 168 + Ruimte * 7 + _teller].T6;
                datas.TempTempVars[Regime * 168 + nr * 7 + _teller].T1Airco = datas.TempTempVars[Regime * 168 + Ruimte * 7 + _teller].T1Airco;
                datas.TempTempVars[Regime * 168 + nr * 7 + _teller].T2Airco = datas.TempTempVars[Regime * 168 + Ruimte * 7 + _teller].T2Airco;
                datas.TempTempVars[Regime * 168 + nr * 7 + _teller].T3Airco = datas.TempTempVars[Regime * 168 + Ruimte * 7 + _teller].T3Airco;
                datas.TempTempVars[Regime * 168 + nr * 7 + _teller].T4Airco = datas.TempTempVars[Regime * 168 + Ruimte * 7 + _teller].T4Airco;
                datas.TempTempVars[Regime * 168 + nr * 7 + _teller].T5Airco = datas.TempTempVars[Regime * 168 + Ruimte * 7 + _teller].T5Airco;
                datas.TempTempVars[Regime * 168 + nr * 7 + _teller].T6Airco = datas.TempTempVars[Regime * 168 + Ruimte * 7 + _teller].T6Airco;
            }
        }

        /// <summary>
        /// One-shot: it switches itself off and empties the copy progress bar.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            barCopy.Value = 0;
        }

        /// <summary>
        /// Setting DialogResult closes a modally shown form. OK tells the caller that datas was
        /// changed during this visit.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (wijzig == 1) DialogResult = System.Windows.Forms.DialogResult.OK;
            else DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// Switches to another Regime and keeps the current Ruimte and Dag. Regime is updated
        /// before the name box is set, so the TextChanged handler writes the loaded name back to
        /// the new regime rather than over the old one.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            Regime = tabControl1.SelectedIndex;
            txbRegimeName.Text = datas.TempRegimeVars[Regime].Name;
            // The temperature import/export group is shown on every tab except the first, and the
            // Airco group on all of them.
            if (Regime == 0) ComButtons(false, true);
            else ComButtons(true, true);
            VulGegevens();
        }

        /// <summary>
        /// Steps back to the previous slot whose name does not start with "-". Slot 0 wraps through
        /// 24, so the first decrement gives 23. Example: if slots 0–4 are named and 5–23 start with
        /// "-", going back from 0 passes 23 down to 5 and stops at 4.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            if (Ruimte == 0) Ruimte = 24;
            do
            {
                Ruimte--;
            } while (datas.TempOmsVars[Ruimte].Name.Substring(0, 1) == "-");
            Refreshen();
            VulGegevens();
        }

        /// <summary>
        /// Steps forward one slot. Going past 23, or reaching a name that starts with "-", returns
        /// to slot 0. Example: if slot 5 starts with "-", going forward from 4 lands on 0.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (Ruimte == 23) Ruimte = -1;
            Ruimte++;
            if (datas.TempOmsVars[Ruimte].Name.Substring(0, 1) == "-")
            {
                Ruimte = 0;
            }
            Refreshen();
            VulGegevens();
        }

        /// <summary>
        /// Runs on every keystroke and whenever code sets the box. Empty text stores the default
        /// "Regime" followed by the 1-based number, for example Regime 2 gives "Regime 3". Any
        /// other text is stored as typed.
        /// </summary>
        private void txbRegimeName_TextChanged(object sender, EventArgs e)
        {
            if (txbRegimeName.Text == "")
                datas.TempRegimeVars[Regime].Name = "Regime " + System.Convert.ToInt16(Regime + 1);
            else
                datas.TempRegimeVars[Regime].Name = txbRegimeName.Text;
        }

        /// <summary>
        /// Imports the current Regime through ComMaxTempRegimes on a worker thread. The form stays
        /// disabled until the worker completes, so Regime, Ruimte and Dag cannot change while
        /// LanReceive runs.
        /// </summary>
        private void btnInlezenTemp_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            Form1.startImport(Translator.Translate("txtTemperature") + " : " + datas.TempRegimeVars[Regime].Name);

            var bw = new BackgroundWorker();
            bw.WorkerReportsProgress = true;
            bw.DoWork += (object s, DoWorkEventArgs args) =>
            {
                ComMaxTempRegimes comm = new ComMaxTempRegimes();
                // Regime is read when DoWork runs on the worker thread. Its bool result is passed
                // to RunWorkerCompleted through args.Result.
                args.Result = comm.LanReceive(Regime);
                comm = null;
            };

            // The worker is started from the UI thread, so this handler runs back on the UI
            // thread, where the controls can be updated.
            bw.RunWorkerCompleted += (object s, RunWorkerCompletedEventArgs args) =>
            {
                VulGegevens();
                // Error is checked first, so Result is not read when DoWork threw, because reading
                // it would throw again. VulGegevens runs before this call so the shown record
                // reflects the received data.
                Form1.ReceiveResult(args.Error == null && (bool)args.Result, 4);
                this.Enabled = true;
                this.Focus();
            };

            bw.RunWorkerAsync();
        }

        /// <summary>
        /// Exports the current Regime through ComMaxTempRegimes.LanSend with the same disable,
        /// worker and re-enable pattern as the import. Unlike the import handlers, it does not call
        /// VulGegevens afterwards.
        /// </summary>
        private void btnVersturenTemp_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            Form1.startExport(Translator.Translate("txtTemperature") + " : " + datas.TempRegimeVars[Regime].Name);

            var bw = new BackgroundWorker();
            bw.WorkerReportsProgress = true;
            bw.DoWork += (object s, DoWorkEventArgs args) =>
            {
                ComMaxTempRegimes comm = new ComMaxTempRegimes();
                args.Result = comm.LanSend(Regime);
                comm = null;
            };

            bw.RunWorkerCompleted += (object s, RunWorkerCompletedEventArgs args) =>
            {
                Form1.SendResult(args.Error == null && (bool)args.Result, 4);
                this.Enabled = true;
                this.Focus();
            };

            bw.RunWorkerAsync();
        }

        /// <summary>
        /// Imports the current Regime through ComMaxAirco with the same pattern as
        /// btnInlezenTemp_Click, reloading the shown record when the worker completes.
        /// </summary>
        private void btnInlezenAirco_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            Form1.startImport(Translator.Translate("txtTemperature") + " - " + Translator.Translate("txtAirco") + " : " + datas.TempRegimeVars[Regime].Name);

            var bw = new BackgroundWorker();
            bw.WorkerReportsProgress = true;
            bw.DoWork += (object s, DoWorkEventArgs args) =>
            {
                ComMaxAirco comm = new ComMaxAirco();
                args.Result = comm.LanReceive(Regime);
                comm = null;
            };

            bw.RunWorkerCompleted += (object s, RunWorkerCompletedEventArgs args) =>
            {
                VulGegevens();
                Form1.ReceiveResult(args.Error == null && (bool)args.Result, 4);
                this.Enabled = true;
                this.Focus();
            };

            bw.RunWorkerAsync();
        }

        /// <summary>
        /// Exports the current Regime through ComMaxAirco.LanSend. The form stays disabled until
        /// the completion handler reports the result and re-enables it.
        /// </summary>
        private void btnVersturenAirco_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            Form1.startExport(Translator.Translate("txtTemperature") + " - " + Translator.Translate("txtAirco") + " : " + datas.TempRegimeVars[Regime].Name);


            var bw = new BackgroundWorker();
            bw.WorkerReportsProgress = true;
            bw.DoWork += (object s, DoWorkEventArgs args) =>
            {
                ComMaxAirco comm = new ComMaxAirco();
                args.Result = comm.LanSend(Regime);
                comm = null;
            };

            bw.RunWorkerCompleted += (object s, RunWorkerCompletedEventArgs args) =>
            {
                Form1.SendResult(args.Error == null && (bool)args.Result, 4);
                this.Enabled = true;
                this.Focus();
            };

            bw.RunWorkerAsync();
        }
        #endregion frmInstelling
    }
}
