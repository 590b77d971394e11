/*
 * Lets the user pick which relay outputs drive a zone's heating valve, airco valve and airco fan,
 * and set the zone's pump and airco fan delay, in a dialog. The caller puts the zone index in Tag.
 * On Load that index is read into Ruimte, the three group lists are filled from GroupAll, and the
 * saved address/output pairs in datas.TempKlepVars and datas.TempDivVars are turned back into
 * group and output names through OutputAll. Choosing a group refills that section's output list,
 * so a group must be selected before its output can be. OK turns the chosen names back into
 * address and output bytes and writes them into the same shared arrays.
 */
#region import
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
#endregion

namespace MaxTool
{
    namespace MaxTemp
    {
        public class frmKlep : Form
        {
            #region Private Declarations
            private Label lblTitel;
            private Button btnCancel;
            private Button btnOK;
            /// <summary>
            /// Heating valve group; each selection change clears and refills cmbUitgang with that
            /// group's relay outputs.
            /// </summary>
            private ComboBox cmbGroep;
            private ComboBox cmbUitgang;
            private Label lblGroep;
            private Label lblUitgang;
            /// <summary>
            /// Holds four fixed entries: indices 0 to 2 are pumps 1 to 3, and index 3 is "-" for no
            /// pump.
            /// </summary>
            private ComboBox cmbPomp;
            private Label lblPomp;
            private GroupBox grbVerwarming;
            private GroupBox grbAirco;
            private ComboBox cmbGroepAircoVentiel;
            private Label lblUitgangAircoVentiel;
            private ComboBox cmbUitgangAircoVentiel;
            private Label lblGroepAircoVentiel;
            private GroupBox grbVentilator;
            private Label lblGroepAircoVentilator;
            private ComboBox cmbGroepAircoVentilator;
            private ComboBox cmbUitgangAircoVentilator;
            private Label lblUitgangAircoVentilator;
            private GroupBox grbVentiel;
            /// <summary>
            /// Holds the integers 0 to 240 in order, so SelectedIndex equals the delay value
            /// itself.
            /// </summary>
            private ComboBox cmbDelayAircoVentilator;
            private Label lblDelayAircoVentilator;
            
            /// <summary>
            /// Zone index read from Tag on Load; it indexes TempOmsVars, TempKlepVars and
            /// TempDivVars for this dialog.
            /// </summary>
            private int Ruimte;

            private IContainer components = null;
            #endregion
            #region Designer

            /// <summary>
            /// Disposes the designer container, if there is one, before the base Form releases the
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
            /// Builds and nests the controls: the heating box holds the first group, output and
            /// pump combos, and the airco box holds the valve and fan boxes. Layout is suspended
            /// while properties are set and resumed at the end.
            /// </summary>
            private void InitializeComponent()
            {
                lblTitel = new Label();
                btnCancel = new Button();
                btnOK = new Button();
                cmbGroep = new ComboBox();
                cmbUitgang = new ComboBox();
                lblGroep = new Label();
                lblUitgang = new Label();
                cmbPomp = new ComboBox();
                lblPomp = new Label();
                grbVerwarming = new GroupBox();
                grbAirco = new GroupBox();
                grbVentilator = new GroupBox();
                lblGroepAircoVentilator = new Label();
                cmbGroepAircoVentilator = new ComboBox();
                cmbDelayAircoVentilator = new ComboBox();
                cmbUitgangAircoVentilator = new ComboBox();
                lblDelayAircoVentilator = new Label();
                lblUitgangAircoVentilator = new Label();
                grbVentiel = new GroupBox();
                lblGroepAircoVentiel = new Label();
                cmbGroepAircoVentiel = new ComboBox();
                cmbUitgangAircoVentiel = new ComboBox();
                lblUitgangAircoVentiel = new Label();
                grbVerwarming.SuspendLayout();
                grbAirco.SuspendLayout();
                grbVentilator.SuspendLayout();
                grbVentiel.SuspendLayout();
                SuspendLayout();
                // lblTitel
                lblTitel.BackColor = Color.PowderBlue;
                lblTitel.BorderStyle = BorderStyle.Fixed3D;
                lblTitel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
                lblTitel.Location = new Point(12, 9);
                lblTitel.Name = "lblTitel";
                lblTitel.Size = new Size(250, 20);
                lblTitel.TabIndex = 65;
                lblTitel.Text = "lblTitel";
                lblTitel.TextAlign = ContentAlignment.MiddleCenter;
                // btnCancel
                btnCancel.DialogResult = DialogResult.Cancel;
                btnCancel.Location = new Point(181, 459);
                btnCancel.Name = "btnCancel";
                btnCancel.Size = new Size(81, 21);
                btnCancel.TabIndex = 67;
                btnCancel.Text = "Cancel";
                btnCancel.UseVisualStyleBackColor = true;
                // btnOK
                btnOK.DialogResult = DialogResult.OK;
                btnOK.Location = new Point(94, 459);
                btnOK.Name = "btnOK";
                btnOK.Size = new Size(81, 21);
                btnOK.TabIndex = 66;
                btnOK.Text = "OK";
                btnOK.UseVisualStyleBackColor = true;
                btnOK.Click += btnOK_Click;
                // cmbGroep
                cmbGroep.DropDownStyle = ComboBoxStyle.DropDownList;
                cmbGroep.FormattingEnabled = true;
                cmbGroep.Location = new Point(81, 28);
                cmbGroep.Name = "cmbGroep";
                cmbGroep.Size = new Size(152, 21);
                cmbGroep.Sorted = true;
                cmbGroep.TabIndex = 68;
                cmbGroep.SelectedIndexChanged += cmbGroep_SelectedIndexChanged;
                // cmbUitgang
                cmbUitgang.DropDownStyle = ComboBoxStyle.DropDownList;
                cmbUitgang.FormattingEnabled = true;
                cmbUitgang.Location = new Point(81, 64);
                cmbUitgang.Name = "cmbUitgang";
                cmbUitgang.Size = new Size(152, 21);
                cmbUitgang.Sorted = true;
                cmbUitgang.TabIndex = 69;
                // lblGroep
                lblGroep.AutoSize = true;
                lblGroep.Location = new Point(20, 31);
                lblGroep.Name = "lblGroep";
                lblGroep.Size = new Size(46, 13);
                lblGroep.TabIndex = 70;
                lblGroep.Text = "lblGroep";
                lblGroep.TextAlign = ContentAlignment.MiddleRight;
                // lblUitgang
                lblUitgang.AutoSize = true;
                lblUitgang.Location = new Point(20, 67);
                lblUitgang.Name = "lblUitgang";
                lblUitgang.Size = new Size(54, 13);
                lblUitgang.TabIndex = 71;
                lblUitgang.Text = "lblUitgang";
                lblUitgang.TextAlign = ContentAlignment.MiddleRight;
                // cmbPomp
                cmbPomp.DropDownStyle = ComboBoxStyle.DropDownList;
                cmbPomp.FormattingEnabled = true;
                cmbPomp.Location = new Point(81, 102);
                cmbPomp.Name = "cmbPomp";
                cmbPomp.Size = new Size(152, 21);
                cmbPomp.TabIndex = 72;
                // lblPomp
                lblPomp.AutoSize = true;
                lblPomp.Location = new Point(23, 109);
                lblPomp.Name = "lblPomp";
                lblPomp.Size = new Size(44, 13);
                lblPomp.TabIndex = 73;
                lblPomp.Text = "lblPomp";
                // grbVerwarming
                grbVerwarming.BackColor = Color.Tomato;
                grbVerwarming.Controls.Add(cmbGroep);
                grbVerwarming.Controls.Add(lblPomp);
                grbVerwarming.Controls.Add(cmbUitgang);
                grbVerwarming.Controls.Add(cmbPomp);
                grbVerwarming.Controls.Add(lblGroep);
                grbVerwarming.Controls.Add(lblUitgang);
                grbVerwarming.Location = new Point(12, 32);
                grbVerwarming.Name = "grbVerwarming";
                grbVerwarming.Size = new Size(250, 141);
                grbVerwarming.TabIndex = 74;
                grbVerwarming.TabStop = false;
                grbVerwarming.Text = "Verwarming:";
                // grbAirco
                grbAirco.BackColor = Color.CornflowerBlue;
                grbAirco.Controls.Add(grbVentilator);
                grbAirco.Controls.Add(grbVentiel);
                grbAirco.Location = new Point(12, 179);
                grbAirco.Name = "grbAirco";
                grbAirco.Size = new Size(249, 274);
                grbAirco.TabIndex = 75;
                grbAirco.TabStop = false;
                grbAirco.Text = "Airco:";
                // grbVentilator
                grbVentilator.Controls.Add(lblGroepAircoVentilator);
                grbVentilator.Controls.Add(cmbGroepAircoVentilator);
                grbVentilator.Controls.Add(cmbDelayAircoVentilator);
                grbVentilator.Controls.Add(cmbUitgangAircoVentilator);
                grbVentilator.Controls.Add(lblDelayAircoVentilator);
                grbVentilator.Controls.Add(lblUitgangAircoVentilator);
                grbVentilator.Location = new Point(6, 123);
                grbVentilator.Name = "grbVentilator";
                grbVentilator.Size = new Size(237, 138);
                grbVentilator.TabIndex = 72;
                grbVentilator.TabStop = false;
                grbVentilator.Text = "Ventilator:";
                // lblGroepAircoVentilator
                lblGroepAircoVentilator.AutoSize = true;
                lblGroepAircoVentilator.Location = new Point(17, 30);
                lblGroepAircoVentilator.Name = "lblGroepAircoVentilator";
                lblGroepAircoVentilator.Size = new Size(46, 13);
                lblGroepAircoVentilator.TabIndex = 70;
                lblGroepAircoVentilator.Text = "lblGroep";
                lblGroepAircoVentilator.TextAlign = ContentAlignment.MiddleRight;
                // cmbGroepAircoVentilator
                cmbGroepAircoVentilator.DropDownStyle = ComboBoxStyle.DropDownList;
                cmbGroepAircoVentilator.FormattingEnabled = true;
                cmbGroepAircoVentilator.Location = new Point(78, 27);
                cmbGroepAircoVentilator.Name = "cmbGroepAircoVentilator";
                cmbGroepAircoVentilator.Size = new Size(152, 21);
                cmbGroepAircoVentilator.Sorted = true;
                cmbGroepAircoVentilator.TabIndex = 68;
                cmbGroepAircoVentilator.SelectedIndexChanged += cmbGroepAircoVentilator_SelectedIndexChanged;
                // cmbDelayAircoVentilator
                cmbDelayAircoVentilator.DropDownStyle = ComboBoxStyle.DropDownList;
                cmbDelayAircoVentilator.FormattingEnabled = true;
                cmbDelayAircoVentilator.Location = new Point(122, 102);
                cmbDelayAircoVentilator.Name = "cmbDelayAircoVentilator";
                cmbDelayAircoVentilator.Size = new Size(106, 21);
                cmbDelayAircoVentilator.TabIndex = 69;
                // cmbUitgangAircoVentilator
                cmbUitgangAircoVentilator.DropDownStyle = ComboBoxStyle.DropDownList;
                cmbUitgangAircoVentilator.FormattingEnabled = true;
                cmbUitgangAircoVentilator.Location = new Point(78, 63);
                cmbUitgangAircoVentilator.Name = "cmbUitgangAircoVentilator";
                cmbUitgangAircoVentilator.Size = new Size(152, 21);
                cmbUitgangAircoVentilator.Sorted = true;
                cmbUitgangAircoVentilator.TabIndex = 69;
                // lblDelayAircoVentilator
                lblDelayAircoVentilator.AutoSize = true;
                lblDelayAircoVentilator.Location = new Point(19, 105);
                lblDelayAircoVentilator.Name = "lblDelayAircoVentilator";
                lblDelayAircoVentilator.Size = new Size(44, 13);
                lblDelayAircoVentilator.TabIndex = 71;
                lblDelayAircoVentilator.Text = "lblDelay";
                lblDelayAircoVentilator.TextAlign = ContentAlignment.MiddleRight;
                // lblUitgangAircoVentilator
                lblUitgangAircoVentilator.AutoSize = true;
                lblUitgangAircoVentilator.Location = new Point(17, 66);
                lblUitgangAircoVentilator.Name = "lblUitgangAircoVentilator";
                lblUitgangAircoVentilator.Size = new Size(54, 13);
                lblUitgangAircoVentilator.TabIndex = 71;
                lblUitgangAircoVentilator.Text = "lblUitgang";
                lblUitgangAircoVentilator.TextAlign = ContentAlignment.MiddleRight;
                // grbVentiel
                grbVentiel.Controls.Add(lblGroepAircoVentiel);
                grbVentiel.Controls.Add(cmbGroepAircoVentiel);
                grbVentiel.Controls.Add(cmbUitgangAircoVentiel);
                grbVentiel.Controls.Add(lblUitgangAircoVentiel);
                grbVentiel.Location = new Point(6, 19);
                grbVentiel.Name = "grbVentiel";
                grbVentiel.Size = new Size(237, 98);
                grbVentiel.TabIndex = 72;
                grbVentiel.TabStop = false;
                grbVentiel.Text = "Ventiel:";
                // lblGroepAircoVentiel
                lblGroepAircoVentiel.AutoSize = true;
                lblGroepAircoVentiel.Location = new Point(17, 30);
                lblGroepAircoVentiel.Name = "lblGroepAircoVentiel";
                lblGroepAircoVentiel.Size = new Size(46, 13);
                lblGroepAircoVentiel.TabIndex = 70;
                lblGroepAircoVentiel.Text = "lblGroep";
                lblGroepAircoVentiel.TextAlign = ContentAlignment.MiddleRight;
                // cmbGroepAircoVentiel
                cmbGroepAircoVentiel.DropDownStyle = ComboBoxStyle.DropDownList;
                cmbGroepAircoVentiel.FormattingEnabled = true;
                cmbGroepAircoVentiel.Location = new Point(78, 27);
                cmbGroepAircoVentiel.Name = "cmbGroepAircoVentiel";
                cmbGroepAircoVentiel.Size = new Size(152, 21);
                cmbGroepAircoVentiel.Sorted = true;
                cmbGroepAircoVentiel.TabIndex = 68;
                cmbGroepAircoVentiel.SelectedIndexChanged += cmbGroepAircoVentiel_SelectedIndexChanged;
                // cmbUitgangAircoVentiel
                cmbUitgangAircoVentiel.DropDownStyle = ComboBoxStyle.DropDownList;
                cmbUitgangAircoVentiel.FormattingEnabled = true;
                cmbUitgangAircoVentiel.Location = new Point(78, 63);
                cmbUitgangAircoVentiel.Name = "cmbUitgangAircoVentiel";
                cmbUitgangAircoVentiel.Size = new Size(152, 21);
                cmbUitgangAircoVentiel.Sorted = true;
                cmbUitgangAircoVentiel.TabIndex = 69;
                // lblUitgangAircoVentiel
                lblUitgangAircoVentiel.AutoSize = true;
                lblUitgangAircoVentiel.Location = new Point(17, 66);
                lblUitgangAircoVentiel.Name = "lblUitgangAircoVentiel";
                lblUitgangAircoVentiel.Size = new Size(54, 13);
                lblUitgangAircoVentiel.TabIndex = 71;
                lblUitgangAircoVentiel.Text = "lblUitgang";
                lblUitgangAircoVentiel.TextAlign = ContentAlignment.MiddleRight;
                // frmKlep
                AutoScaleDimensions = new SizeF(6F, 13F);
                AutoScaleMode = AutoScaleMode.Font;
                BackColor = Color.WhiteSmoke;
                ClientSize = new Size(273, 487);
                Controls.Add(grbAirco);
                Controls.Add(grbVerwarming);
                Controls.Add(btnCancel);
                Controls.Add(btnOK);
                Controls.Add(lblTitel);
                FormBorderStyle = FormBorderStyle.FixedDialog;
                MaximizeBox = false;
                MinimizeBox = false;
                Name = "frmKlep";
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.CenterScreen;
                Text = "frmKlep";
                Load += frmKlep_Load;
                grbVerwarming.ResumeLayout(false);
                grbVerwarming.PerformLayout();
                grbAirco.ResumeLayout(false);
                grbVentilator.ResumeLayout(false);
                grbVentilator.PerformLayout();
                grbVentiel.ResumeLayout(false);
                grbVentiel.PerformLayout();
                ResumeLayout(false);
            }
            #endregion
            #region Form Control

            /// <summary>
            /// Captions set by the designer are replaced with translated texts. "txtValve" serves
            /// both as the window caption and as the airco valve box caption.
            /// </summary>
            public frmKlep()
            {
                InitializeComponent();
                // load translations
                btnCancel.Text = Classes.Translator.Translate("btnCancelFormDialog");
                Text = Classes.Translator.Translate("txtValve");
                lblGroep.Text = Classes.Translator.Translate("txtGroup");
                lblUitgang.Text = Classes.Translator.Translate("txtOutput");
                lblPomp.Text = Classes.Translator.Translate("txtPump");
                grbVerwarming.Text = Classes.Translator.Translate("txtHeating");
                grbAirco.Text = Classes.Translator.Translate("txtAirco");
                grbVentiel.Text = Classes.Translator.Translate("txtValve");
                grbVentilator.Text = Classes.Translator.Translate("txtFan");
                lblGroepAircoVentiel.Text = Classes.Translator.Translate("txtGroup");
                lblUitgangAircoVentiel.Text = Classes.Translator.Translate("txtOutput");
                lblGroepAircoVentilator.Text = Classes.Translator.Translate("txtGroup");
                lblUitgangAircoVentilator.Text = Classes.Translator.Translate("txtOutput");
                lblDelayAircoVentilator.Text = Classes.Translator.Translate("txtDelayOn");
                // The bound is inclusive, so 241 items are added, 0 through 240.
                for (int i = 0; i <= 240; i++)
                {
                    cmbDelayAircoVentilator.Items.Add(i);
                }
            }
            #endregion

            /// <summary>
            /// Handles Load, so Tag must already hold a boxed int zone index when the form is
            /// shown; any other Tag makes the cast throw.
            /// </summary>
            private void frmKlep_Load(object sender, EventArgs e)
            {
                // Tag bevat het TempOmsNr.
                Ruimte = (int)Tag;
                // Titel tonen.
                lblTitel.Text = Classes.Translator.Translate("txtValveForZone") + ": " + (Ruimte + 1) + ". " + datas.TempOmsVars[Ruimte].Name.Trim();

                // A stored delay above 240 is past the last index and the assignment throws, so
                // the catch falls back to 0. For example, 30 selects the item 30, and 250 selects
                // 0.
                try
                {
                    cmbDelayAircoVentilator.SelectedIndex = (int)datas.TempDivVars[Ruimte].AircoVentilatorDelay;
                }
                catch
                {
                    cmbDelayAircoVentilator.SelectedIndex = 0;
                }
                
                // Vul the de cmbGroep met groepen.
                Classes.GroupAll.MaakGroepen(new[] { (int)datas.ModuleTypes.Relais, (int)datas.ModuleTypes.Blanco });
                // Allows up to 24 groups to show in the open list without scrolling.
                cmbGroep.MaxDropDownItems = 24;
                // The lists are cleared first so that loading the form again does not add every
                // group twice.
                cmbGroep.Items.Clear();
                cmbGroepAircoVentiel.Items.Clear();
                cmbGroepAircoVentilator.Items.Clear();
                // GroupAll.Groepen can hold the same group name more than once. The check is made
                // only on cmbGroep, because all three lists receive the same names in the same
                // order.
                foreach (Classes.GroupAll g in Classes.GroupAll.Groepen)
                {
                    if (!cmbGroep.Items.Contains(g.Groep))
                    {
                        cmbGroep.Items.Add(g.Groep);
                        cmbGroepAircoVentiel.Items.Add(g.Groep);
                        cmbGroepAircoVentilator.Items.Add(g.Groep);
                    }
                }
                // Vul alle uitgangen.
                Classes.OutputAll.MaakUitgangen();
                
                // Vul de gegevens van de klep.
                KlepVullen();

                // Items maken voor de pomp.
                cmbPomp.Items.Clear();
                cmbPomp.Items.Add(Classes.Translator.Translate("txtPump") + " 1");
                cmbPomp.Items.Add(Classes.Translator.Translate("txtPump") + " 2");
                cmbPomp.Items.Add(Classes.Translator.Translate("txtPump") + " 3");
                cmbPomp.Items.Add("-");
                
                // Vul de pomp.
                PompVullen();
            }
            #region routines

            /// <summary>
            /// Shows the saved outputs for the heating valve, airco valve and airco fan, one pair
            /// of checks per section. Setting a group's SelectedItem fires its SelectedIndexChanged
            /// handler, which fills the matching output list, so the output name set on the next
            /// line can be found. A pair is shown when neither byte is 255, or when the address is
            /// 255 and the output is 0. Any other combination with a 255 leaves the section
            /// unselected.
            /// </summary>
            private void KlepVullen()
            {
                // Heating valve pair from TempKlepVars; the two airco pairs below come from
                // TempDivVars.
                if (datas.TempKlepVars[Ruimte].Adres != 255 && datas.TempKlepVars[Ruimte].Uitgang != 255)
                {
                    cmbGroep.SelectedItem = Classes.OutputAll.GetGroep(datas.TempKlepVars[Ruimte].Adres, datas.TempKlepVars[Ruimte].Uitgang);
                    cmbUitgang.SelectedItem = Classes.OutputAll.GetNaam(datas.TempKlepVars[Ruimte].Adres, datas.TempKlepVars[Ruimte].Uitgang);
                }
                // Address 255 with output 0 is the one case with a 255 that is still looked up and
                // shown.
                if(datas.TempKlepVars[Ruimte].Adres == 255 && datas.TempKlepVars[Ruimte].Uitgang == 0)
                {
                    cmbGroep.SelectedItem = Classes.OutputAll.GetGroep(datas.TempKlepVars[Ruimte].Adres, datas.TempKlepVars[Ruimte].Uitgang);
                    cmbUitgang.SelectedItem = Classes.OutputAll.GetNaam(datas.TempKlepVars[Ruimte].Adres, datas.TempKlepVars[Ruimte].Uitgang);
                }
                if (datas.TempDivVars[Ruimte].AddressAircoVentiel != 255 && datas.TempDivVars[Ruimte].OutputAircoVentiel != 255)
                {
                    cmbGroepAircoVentiel.SelectedItem = Classes.OutputAll.GetGroep(datas.TempDivVars[Ruimte].AddressAircoVentiel, datas.TempDivVars[Ruimte].OutputAircoVentiel);
                    cmbUitgangAircoVentiel.SelectedItem = Classes.OutputAll.GetNaam(datas.TempDivVars[Ruimte].AddressAircoVentiel, datas.TempDivVars[Ruimte].OutputAircoVentiel);
                }
                if (datas.TempDivVars[Ruimte].AddressAircoVentiel == 255 && datas.TempDivVars[Ruimte].OutputAircoVentiel == 0)
                {
                    cmbGroepAircoVentiel.SelectedItem = Classes.OutputAll.GetGroep(datas.TempDivVars[Ruimte].AddressAircoVentiel, datas.TempDivVars[Ruimte].OutputAircoVentiel);
                    cmbUitgangAircoVentiel.SelectedItem = Classes.OutputAll.GetNaam(datas.TempDivVars[Ruimte].AddressAircoVentiel, datas.TempDivVars[Ruimte].OutputAircoVentiel);
                }
                if (datas.TempDivVars[Ruimte].AddressAircoVentilator != 255 && datas.TempDivVars[Ruimte].OutputAircoVentilator != 255)
                {
                    cmbGroepAircoVentilator.SelectedItem = Classes.OutputAll.GetGroep(datas.TempDivVars[Ruimte].AddressAircoVentilator, datas.TempDivVars[Ruimte].OutputAircoVentilator);
                    cmbUitgangAircoVentilator.SelectedItem = Classes.OutputAll.GetNaam(datas.TempDivVars[Ruimte].AddressAircoVentilator, datas.TempDivVars[Ruimte].OutputAircoVentilator);
                }
                if (datas.TempDivVars[Ruimte].AddressAircoVentilator == 255 && datas.TempDivVars[Ruimte].OutputAircoVentilator == 0)
                {
                    cmbGroepAircoVentilator.SelectedItem = Classes.OutputAll.GetGroep(datas.TempDivVars[Ruimte].AddressAircoVentilator, datas.TempDivVars[Ruimte].OutputAircoVentilator);
                    cmbUitgangAircoVentilator.SelectedItem = Classes.OutputAll.GetNaam(datas.TempDivVars[Ruimte].AddressAircoVentilator, datas.TempDivVars[Ruimte].OutputAircoVentilator);
                }
            }

            /// <summary>
            /// Runs after cmbPomp has been given its four items, because it selects by index.
            /// </summary>
            private void PompVullen()
            {
                // Vul de gegevens van de pomp.
                try
                {
                    // A stored pump of 0 to 3 selects that item directly. The 255 that OK saves
                    // for "-" is out of range, so it throws and the catch selects index 3, "-".
                    // The choice survives a save and reload.
                    cmbPomp.SelectedIndex = (int)datas.TempDivVars[Ruimte].Pomp;
                }
                catch
                {
                    cmbPomp.SelectedIndex = 3;
                }
            }

            #endregion

            /// <summary>
            /// Clears the output list and, for the translated "no action" group, first adds "-" and
            /// selects it. It then adds the relay outputs that Output.MaakUitgangenBepaaldType
            /// builds for the chosen group name.
            /// </summary>
            private void cmbGroep_SelectedIndexChanged(object sender, EventArgs e)
            {
                cmbUitgang.Items.Clear();
                if (cmbGroep.Text == Classes.Translator.Translate("txtNoAction"))
                {
                    cmbUitgang.Items.Add("-");
                    cmbUitgang.SelectedIndex = 0;
                }
                // Vul de cmbUitgang met uitgangen.
                Classes.Output.MaakUitgangenBepaaldType(cmbGroep.Text, (int)datas.ModuleTypes.Relais, 1, 12, true);
                foreach (Classes.Output o in Classes.Output.UitgangenGroep)
                {
                    cmbUitgang.Items.Add(o.Naam);
                    // Set once per added output, so the output added last decides whether the list
                    // ends up sorted.
                    cmbUitgang.Sorted = o.Sort;
                }
            }

            /// <summary>
            /// Works the same way as cmbGroep_SelectedIndexChanged, but for the airco valve output
            /// list.
            /// </summary>
            private void cmbGroepAircoVentiel_SelectedIndexChanged(object sender, EventArgs e)
            {
                cmbUitgangAircoVentiel.Items.Clear();
                if (cmbGroepAircoVentiel.Text == Classes.Translator.Translate("txtNoAction"))
                {
                    cmbUitgangAircoVentiel.Items.Add("-");
                    cmbUitgangAircoVentiel.SelectedIndex = 0;
                }
                // Vul de cmbUitgang met uitgangen.
                Classes.Output.MaakUitgangenBepaaldType(cmbGroepAircoVentiel.Text, (int)datas.ModuleTypes.Relais, 1, 12, true);
                foreach (Classes.Output o in Classes.Output.UitgangenGroep)
                {
                    cmbUitgangAircoVentiel.Items.Add(o.Naam);
                    cmbUitgangAircoVentiel.Sorted = o.Sort;
                }
            }

            /// <summary>
            /// Works the same way as cmbGroep_SelectedIndexChanged, but for the airco fan output
            /// list.
            /// </summary>
            private void cmbGroepAircoVentilator_SelectedIndexChanged(object sender, EventArgs e)
            {
                cmbUitgangAircoVentilator.Items.Clear();
                if (cmbGroepAircoVentilator.Text == Classes.Translator.Translate("txtNoAction"))
                {
                    cmbUitgangAircoVentilator.Items.Add("-");
                    cmbUitgangAircoVentilator.SelectedIndex = 0;
                }
                // Vul de cmbUitgang met uitgangen.
                Classes.Output.MaakUitgangenBepaaldType(cmbGroepAircoVentilator.Text, (int)datas.ModuleTypes.Relais, 1, 12, true);
                foreach (Classes.Output o in Classes.Output.UitgangenGroep)
                {
                    cmbUitgangAircoVentilator.Items.Add(o.Naam);
                    cmbUitgangAircoVentilator.Sorted = o.Sort;
                }
            }

            /// <summary>
            /// Runs before the form closes with DialogResult.OK, which btnOK carries. A section is
            /// written only when both its group and its output are selected; otherwise its saved
            /// address and output stay as they were. OutputAll maps the pair of names back to an
            /// address and an output number.
            /// </summary>
            private void btnOK_Click(object sender, EventArgs e)
            {
                // Klep.
                if (cmbGroep.SelectedIndex != -1 && cmbUitgang.SelectedIndex != -1)
                {
                    // Both values are cast to byte to fit the byte fields they are stored in.
                    datas.TempKlepVars[Ruimte].Adres = (byte)Classes.OutputAll.GetAdres(cmbGroep.Text, cmbUitgang.Text);
                    datas.TempKlepVars[Ruimte].Uitgang = (byte)Classes.OutputAll.GetNr(cmbGroep.Text, cmbUitgang.Text);
                }
                // Airco Ventiel.
                if (cmbGroepAircoVentiel.SelectedIndex != -1 && cmbUitgangAircoVentiel.SelectedIndex != -1)
                {
                    datas.TempDivVars[Ruimte].AddressAircoVentiel = (byte)Classes.OutputAll.GetAdres(cmbGroepAircoVentiel.Text, cmbUitgangAircoVentiel.Text);
                    datas.TempDivVars[Ruimte].OutputAircoVentiel = (byte)Classes.OutputAll.GetNr(cmbGroepAircoVentiel.Text, cmbUitgangAircoVentiel.Text);
                }
                // Airco Ventilator.
                if (cmbGroepAircoVentilator.SelectedIndex != -1 && cmbUitgangAircoVentilator.SelectedIndex != -1)
                {
                    datas.TempDivVars[Ruimte].AddressAircoVentilator = (byte)Classes.OutputAll.GetAdres(cmbGroepAircoVentilator.Text, cmbUitgangAircoVentilator.Text);
                    datas.TempDivVars[Ruimte].OutputAircoVentilator = (byte)Classes.OutputAll.GetNr(cmbGroepAircoVentilator.Text, cmbUitgangAircoVentilator.Text);
                }
                // Pomp.
                if (cmbPomp.SelectedIndex < 3) datas.TempDivVars[Ruimte].Pomp = Convert.ToByte(cmbPomp.SelectedIndex);
                else datas.TempDivVars[Ruimte].Pomp = 255;
                // Ventedelay
                datas.TempDivVars[Ruimte].AircoVentilatorDelay = Convert.ToByte(cmbDelayAircoVentilator.SelectedIndex);
            }
        }
    }
}
