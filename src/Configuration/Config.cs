/*
 * Shows and edits the per-output settings of one module in a grid, and polls the module's live
 * status. MakedgvConfigModule sets the shared Adres and Type fields, rebuilds every column and
 * row, and fills them from datas.ConfigVars and from the 12-slot block of datas.UitgangVars that
 * belongs to that address. Every other handler reads those two fields, so MakedgvConfigModule has
 * to run before they hold a real module. Text and combo edits go through handlers attached to the
 * grid's editing control; these write straight back into datas.UitgangVars and mostly flag the
 * configuration as changed through datas.EditVars. A WinForms timer fetches status bytes from
 * Form1.canCom.ImportStatus and writes them as text into the status column.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using MaxTool.Classes;
using MaxTool.Com;
using MaxTool.Print;
using MaxTool.Configuration;


namespace MaxTool.Configuration
{
    public partial class Config : Form
    {
        
        /// <summary>
        /// Cell styles for the globalName cells. CellActiv gets the same orange as the smartphone
        /// banner and marks an editable cell; CellNonActiv is gray and marks a locked one.
        /// </summary>
        DataGridViewCellStyle CellActiv = new DataGridViewCellStyle();
        DataGridViewCellStyle CellNonActiv = new DataGridViewCellStyle();

        /// <summary>
        /// Status poll timer. Its first tick comes after 10 ms so the status column fills almost at
        /// once. Each tick then sets the interval to 5000 ms, and the timer only runs again after a
        /// successful read.
        /// </summary>
        private System.Windows.Forms.Timer tmrUpdateStatus;

        #region init
        public Config()
        {
            InitializeComponent();
            CenterToScreen();
            // Translates the captions before anything else, so the form never shows its designer
            // text.
            SetTaal();

            CellActiv.BackColor = Color.FromArgb(255, 215, 103);
            CellNonActiv.BackColor = Color.LightGray;

            // Starting the timer here means the first tick can come before MakedgvConfigModule has
            // set Adres and Type, and both are still 0 at that point.
            tmrUpdateStatus = new System.Windows.Forms.Timer();
            tmrUpdateStatus.Interval = 10;
            tmrUpdateStatus.Tick += new EventHandler(tmrUpdateStatus_Tick);
            tmrUpdateStatus.Start();
            

        }

        /// <summary>
        /// Sets the form title and the Default button's caption and tooltip from the Translator
        /// keys. The other captions are translated in MakedgvConfigModule.
        /// </summary>
        private void SetTaal()
        {                   
            //set taal
            this.Text = Translator.Translate("txtConfiguration");
            DefaultOutputTSOutputs.Text = Translator.Translate("txtDefault");
            DefaultOutputTSOutputs.ToolTipText = Translator.Translate("txtDefaultValues");
        }
        
        #endregion

        #region Algemeen
        /// <summary>
        /// Stops the timer so that no status poll tries to reach the grid while the form is
        /// closing.
        /// </summary>
        private void Config_FormClosing(object sender, FormClosingEventArgs e)
        {
            tmrUpdateStatus.Stop();
            
        }

        /// <summary>
        /// Adres is the module's 1-based bus address and Type is its module type code. Both are
        /// written only by MakedgvConfigModule. The edit, button and timer handlers read them to
        /// find the module's slots in datas.UitgangVars, which start at (Adres - 1) * 12.
        /// </summary>
        int Adres;
        int Type;
        /// <summary>
        /// maakt de dataGridView met alle module
        /// </summary>
        /// <param name="dgvPrint"></param>
        /// <param name="type"></param>
        /// <param name="adres"></param>
        public void MakedgvConfigModule(bool dgvPrint, int type, int adres)
        {
            DataGridView dgv = dgvConfigModule;
            int rows = 0;
            Adres = adres;
            Type = type;
            // ConfigVars is 0-based, so address 1 reads entry 0.
            configVar ConfigData = datas.ConfigVars[adres - 1];

            lblSmartphone.Text = Translator.Translate("txtSmartphoneConfig");  

            // The smartphone banner is shown only for relay modules. It uses a 70/30 split, with
            // the label in the right-hand column.
            tableLayoutPanel2.Visible = true;
            if (Type == (byte)datas.ModuleTypes.Relais)
            {
                tableLayoutPanel2.ColumnStyles[0].Width = 70f;
                tableLayoutPanel2.ColumnStyles[1].Width = 30f;
            }
            else
            {
                tableLayoutPanel2.Visible = false;
            }


            // Clearing the columns rebuilds the whole grid from scratch on each call. This is why
            // navigation, printing, the PRO dialogs and Default can all simply call this method
            // again.
            dgv.Columns.Clear();
            dgv.Columns.Add(new DataGridViewTextBoxColumn());
            dgv.Columns[0].Name = "nr";
            dgv.Columns["nr"].HeaderText = "Nr";

            dgv.Columns.Add(new DataGridViewTextBoxColumn());
            dgv.Columns[1].Name = "description";
            dgv.Columns["description"].HeaderText = Translator.Translate("txtDescription");

            dgv.Columns.Add(new DataGridViewComboBoxColumn());
            dgv.Columns[2].Name = "group";
            dgv.Columns["group"].HeaderText = Translator.Translate("txtGroup");

            dgv.Columns.Add(new DataGridViewTextBoxColumn());
            dgv.Columns[3].Name = "space";
            dgv.Columns["space"].HeaderText = "";

            dgv.Columns.Add(new DataGridViewButtonColumn());
            dgv.Columns[4].Name = "on";
            dgv.Columns["on"].HeaderText = "ON";

            dgv.Columns.Add(new DataGridViewButtonColumn());
            dgv.Columns[5].Name = "off";
            dgv.Columns["off"].HeaderText = "OFF";

            dgv.Columns.Add(new DataGridViewTextBoxColumn());
            dgv.Columns[6].Name = "status";
            dgv.Columns["status"].HeaderText = "?";

            dgv.Columns.Add(new DataGridViewTextBoxColumn());
            dgv.Columns[7].Name = "space2";
            dgv.Columns["space2"].HeaderText = "";

            // The input-type combo is created for every module but stays hidden unless the module
            // is an Input module.
            dgv.Columns.Add(new DataGridViewComboBoxColumn());
            dgv.Columns[8].Name = "type";
            dgv.Columns["type"].HeaderText = "";
            dgv.Columns["type"].Visible = false;

            dgv.Columns.Add(new DataGridViewButtonColumn());
            dgv.Columns[9].Name = "pro";
            dgv.Columns["pro"].HeaderText = "PRO";

            dgv.Columns.Add(new DataGridViewTextBoxColumn());
            dgv.Columns[10].Name = "globalName";
            dgv.Columns["globalName"].HeaderText = Translator.Translate("txtName");
	
            dgv.Columns.Add(new DataGridViewComboBoxColumn());
            dgv.Columns[11].Name = "icon";
            dgv.Columns["icon"].HeaderText = Translator.Translate("txtIcon");

            dgv.Columns.Add(new DataGridViewImageColumn());
            dgv.Columns[12].Name = "image";
            dgv.Columns["image"].HeaderText = "";

            // alle cellen minimaal niet aan te passen in grootte
            // sortmode op notsortable
            try
            {

                // Covers the first 11 columns, nr through globalName; icon and image are not
                // included.
                for (int i = 0; i < 11; i++)
                {
                    dgv.Columns[i].Resizable = DataGridViewTriState.False;
                    dgv.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable; 
                    
                }

                //read only of niet
                DataGridViewTextBoxColumn columnNr = (DataGridViewTextBoxColumn)dgvConfigModule.Columns["nr"];
                columnNr.ReadOnly = true;
                dgvConfigModule.Columns["space"].ReadOnly = true;
                dgvConfigModule.Columns["space2"].ReadOnly = true;
                dgvConfigModule.Columns["on"].ReadOnly = true;
                dgvConfigModule.Columns["off"].ReadOnly = true;
                dgvConfigModule.Columns["pro"].ReadOnly = true;

                DataGridViewTextBoxColumn columnDescription = (DataGridViewTextBoxColumn)dgvConfigModule.Columns["description"];
                // Limits a typed description to 31 characters.
                columnDescription.MaxInputLength = 31;

                for (int i = 0; i < 11; i++)
                {                
                    dgv.Columns[i].Resizable = DataGridViewTriState.False;
	
                }
                //totale tabel aan te passen in grootte
                dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                //width column nr
                dgv.Columns["nr"].MinimumWidth = 40;
                dgv.Columns["description"].MinimumWidth = 100;
                dgv.Columns["group"].MinimumWidth = 90;
                dgv.Columns["space"].MinimumWidth = 10;
                dgv.Columns["on"].MinimumWidth = 30;
                dgv.Columns["off"].MinimumWidth = 30;
                dgv.Columns["status"].MinimumWidth = 30;
                dgv.Columns["space2"].MinimumWidth = 10;
                dgv.Columns["type"].MinimumWidth = 50;
                dgv.Columns["pro"].MinimumWidth = 40;
                dgv.Columns["globalName"].MinimumWidth = 80;
                dgv.Columns["icon"].MinimumWidth = 70;
                dgv.Columns["image"].MinimumWidth = 50;	

                // With AutoSizeColumnsMode.Fill, each column's width is its share of the grid. For
                // example, description gets 260 parts against nr's 40, while MinimumWidth keeps a
                // floor under each column.
                dgv.Columns["nr"].FillWeight = 40f;
                dgv.Columns["description"].FillWeight = 260f;
                dgv.Columns["icon"].FillWeight = 140f;
                dgv.Columns["image"].FillWeight = 70f;
                dgv.Columns["group"].FillWeight = 220f;
                dgv.Columns["space"].FillWeight = 15f;
                dgv.Columns["space2"].FillWeight = 15f;
                dgv.Columns["on"].FillWeight = 60f;
                dgv.Columns["off"].FillWeight = 60f;
                dgv.Columns["status"].FillWeight = 60f;
                dgv.Columns["type"].FillWeight = 90f;
                dgv.Columns["globalName"].FillWeight = 140f;
                // The globalName column is read-only by default, and the per-row Locks check below
                // sets ReadOnly again on each cell.
                dgv.Columns["globalName"].ReadOnly = true;

                // Icon, global name and image are only shown for relay modules.
                if (type != (byte)datas.ModuleTypes.Relais)
                {
                    dgv.Columns["icon"].Visible = false;
                    dgv.Columns["globalName"].Visible = false;
                    dgv.Columns["image"].Visible = false;
                }
                // For Input modules, the type selector replaces the first spacer column.
                if (type == (byte)datas.ModuleTypes.Input)
                {
                    dgv.Columns["space"].Visible = false;
                    dgv.Columns["type"].Visible = true;
                }



            }
            catch { }
            statusAdresType.Text = "Address: " + Adres + " Type: " + Type;
            string modulestring = "";
            modulestring = datas.GetModuleTypeName((byte)Type) + " " + Adres;
            
            // The number of rows comes from the module's own OutputCount, not from the fixed 12
            // slots that each address reserves.
            rows = ConfigData.OutputCount;           

            for (int i = 0; i < rows; i++)
            {
                dgv.Rows.Add();
            }

            //rijen dgv := wit
            dgv.RowsDefaultCellStyle.BackColor = Color.White;

            //gray rij : alternate
            dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGray;
            lblTitelConfigModule.Text = modulestring;

            DataGridViewComboBoxColumn cbo = (DataGridViewComboBoxColumn)dgv.Columns["group"];
            // There is one entry per group plus entry 0, the default group. Group g is therefore
            // item g + 1, and the load and commit code both depend on this.
            cbo.MaxDropDownItems = datas.MaxNumberOfGroups + 1; //+ koppelen aan array grootte
            cbo.Items.Clear();
            cbo.Items.Add(Translator.Translate("txtDefaultGroup"));
            for (int grp = 0; grp < datas.MaxNumberOfGroups; grp++)
            {
                cbo.Items.Add(datas.GroepTypeVars[grp].Name);
            }
            DataGridViewComboBoxColumn cboIcon = (DataGridViewComboBoxColumn)dgv.Columns["icon"];
            cboIcon.Items.Clear();
            // IconOptions is read by key 0 up to Count - 1, so the position of an item in the
            // combo is the icon value. UpdateIcon and cmb_SelectionChangeCommitted rely on this.
            for (byte ItIcon = 0; ItIcon < outputVar.IconOptions.Count; ItIcon++)
            {
                cboIcon.Items.Add(outputVar.IconOptions[ItIcon]);
            }
            DataGridViewComboBoxColumn cboInputType = (DataGridViewComboBoxColumn)dgv.Columns["type"];
            cboInputType.Items.Clear();
            // TypeOptions is read the same way. Each new row's type cell gets its own copy of this
            // list, which the Input branch below then trims.
            for (byte ItInputType = 0; ItInputType < outputVar.TypeOptions.Count; ItInputType++)
            {
                cboInputType.Items.Add(outputVar.TypeOptions[ItInputType]);
            }

            int Data = 0; //offset in outputData;
            
            // The loop runs over the rows just added. Data counts from 0 and is both the output's
            // offset inside the module's 12-slot block and the row passed to UpdateIcon and
            // UpdateImage.
            for (int i = (dgv.Rows.Count - rows); i < dgv.Rows.Count; i++)
            {
                try
                {
                    // Each address owns 12 consecutive slots. For example, address 3, output 4
                    // reads slot (3 - 1) * 12 + 4 = 28.
                    outputVar Output = datas.UitgangVars[(Adres - 1) * 12 + Data];
                    dgv.Rows[i].Cells["on"].Value = "On";
                    dgv.Rows[i].Cells["off"].Value = "Off";
                    dgv.Rows[i].Cells["pro"].Value = "PRO";
                    dgv.Rows[i].Cells["nr"].Value = Output.Address + "." + (Output.OutputID + 1);
                    dgv.Rows[i].Cells["description"].Value = Output.Name;

                    DataGridViewComboBoxColumn col = (DataGridViewComboBoxColumn)dgvConfigModule.Columns[2];
                    // The stored group maps to item Group + 1. For example, group 2 shows item 3.
                    // Any value outside the list, such as the 255 written by Default when there
                    // are fewer than 256 groups, shows item 0, the default group.
                    if (Output.Group >= 0 && Output.Group + 1 < col.Items.Count)
                    {
                        dgv.Rows[i].Cells["group"].Value = col.Items[Output.Group + 1];
                    }
                    else
                    {
                        dgv.Rows[i].Cells["group"].Value = col.Items[0];
                    }

                    // A Locks value of 0 makes the global name cell read-only and gray. Any other
                    // value makes it editable and orange.
                    if (datas.UitgangVars[(Adres - 1) * 12 + Data].Locks == 0)
                    {
                        dgv.Rows[i].Cells["globalName"].ReadOnly = true;
                        dgv.Rows[i].Cells["globalName"].Style = CellNonActiv;
                    }
                    else
                    {
                        dgv.Rows[i].Cells["globalName"].ReadOnly = false;
                        dgv.Rows[i].Cells["globalName"].Style = CellActiv;
                    }
                    dgv.Rows[i].Cells["globalName"].Value = Output.GlobalName;
                    // Both calls index rows by Data. This matches i because the grid holds only
                    // the rows added above.
                    UpdateIcon(Data);
                    UpdateImage(Data);


                    if (Type == (byte)datas.ModuleTypes.Input)
                    {
                        DataGridViewComboBoxCell cbotype = (DataGridViewComboBoxCell)dgv.Rows[i].Cells["type"];
                        // Each input row trims its own type list in a different way. Rows 0 to 7
                        // drop the option at position 2, and rows 8 and up drop the one at
                        // position 0, so the two halves of the inputs offer different choices.
                        if (i < 8) //inputs 1 tot 8
                        {
                            cbotype.Items.RemoveAt(2); 
                        }
                        else //inputs 9 tot 16
                        {
                            cbotype.Items.RemoveAt(0);
                        }

                                               

                        // The stored InputType is turned into its text and then searched for in
                        // the trimmed list. If that type was removed for this row, the cell falls
                        // back to the first remaining option.
                        int cbotypeindex = cbotype.Items.IndexOf(outputVar.TypeOptions[Output.InputType]);
                        if (cbotypeindex != -1)
                        {
                            cbotype.Value = cbotype.Items[cbotypeindex];
                        }
                        else
                        {
                            cbotype.Value = cbotype.Items[0];
                        }                        
                    }
                }
                catch (Exception)
                {
                }
                Data++;
            }

            // Print mode hides the image and the three button columns, so only data columns reach
            // the printout.
            if (dgvPrint)
            {
                dgv.Columns["image"].Visible = false;
                dgv.Columns["on"].Visible = false;
                dgv.Columns["off"].Visible = false;
                dgv.Columns["pro"].Visible = false;
            }
        } 

        /// <summary>
        /// After a Yes confirmation, resets all 12 slots of this address: name, group 255
        /// (default), Locks 0, Light icon and an empty global name. It then marks the configuration
        /// as edited and rebuilds the grid.
        /// </summary>
        private void DefaultOutputTSOutputs_Click(object sender, EventArgs e)
        {
            int rows = 0;
            DialogResult dr;
            dr = MessageBox.Show(Translator.Translate("txtDefaultValuesConfirm"), Translator.Translate("txtDefault"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dr == DialogResult.No)
                return;  
            //aantal uitgangs rijen afhankelijk van type
            switch (Type)
            {
                // This count only decides which slots of an Input module get the translated input
                // name. The second loop resets the remaining slots up to 12 with the default
                // output names.
                case (int)datas.ModuleTypes.Dimmer: //16
                    rows = 4;
                    break;
                case (int)datas.ModuleTypes.DCDimmer: //24
                    rows = 8;
                    break;
                default:
                    rows = 12;
                    break;
            }

            for (int i = 0; i < rows; i++)
            {
                if (Type == (int)datas.ModuleTypes.Input)
                {
                    datas.UitgangVars[(Adres - 1) * 12 + i].Name = Translator.Translate("txtInput") + " " + (i + 1) + " (" + Adres + ")";
                }
                else
                {
                    datas.UitgangVars[(Adres - 1) * 12 + i].Name = datas.GetDefaultOutputName(Adres, i);
                }
                datas.UitgangVars[(Adres - 1) * 12 + i].Group = 255;
                datas.UitgangVars[(Adres - 1) * 12 + i].Locks = 0;
                datas.UitgangVars[(Adres - 1) * 12 + i].Icon = (byte)outputVar.IconValues.Light;
                datas.UitgangVars[(Adres - 1) * 12 + i].GlobalName = "";

            }

            for (int i = rows; i < 12; i++)
            {
                datas.UitgangVars[(Adres - 1) * 12 + i].Name = datas.GetDefaultOutputName(Adres, i);
                datas.UitgangVars[(Adres - 1) * 12 + i].Group = 255;
                datas.UitgangVars[(Adres - 1) * 12 + i].Locks = 0;
                datas.UitgangVars[(Adres - 1) * 12 + i].Icon = (byte)outputVar.IconValues.Light;
                datas.UitgangVars[(Adres - 1) * 12 + i].GlobalName = "";
            }

            // Writes default names and the default group into grid rows 0 to 11. A module with
            // fewer rows throws at the first missing row, and the empty catch ends the loop there.
            // The rebuild below then reloads every cell from the reset data.
            try
            {
                for (int i = 0; i < 12; i++)
                {
                    dgvConfigModule.Rows[i].Cells[1].Value = datas.GetDefaultOutputName(Adres, i);

                    DataGridViewComboBoxColumn col = (DataGridViewComboBoxColumn)dgvConfigModule.Columns[2];
                    dgvConfigModule.Rows[i].Cells[2].Value = col.Items[0];
                }
            }
            catch 
            {
            }

            //activeren met save button
            datas.EditVars[(byte)loadEditVars.EditVarsTypes.Config].File = 1;
            // Setting File and Max to 1 for the Config entry is the same change marker that the
            // description, group and type edits set.
            datas.EditVars[(byte)loadEditVars.EditVarsTypes.Config].Max = 1;

            // The rebuild is what shows Input modules their translated input names, because the
            // grid loop above wrote the output-style defaults.
            MakedgvConfigModule(false, Type, Adres);
        }

        private void PrintOutputsTSConfig_Click(object sender, EventArgs e)
        {
            
            // Rebuilds in print mode so the button and image columns are hidden while PrintDgv
            // reads the grid. The grid is then rebuilt normally afterwards.
            MakedgvConfigModule(true, Type, Adres);

            print prnt = new print();
            prnt.PrintDgv(lblTitelConfigModule.Text + "\n\n", dgvConfigModule);
            
            MakedgvConfigModule(false, Type, Adres);         
        }
        
        #endregion

        #region dgv config

        private void dgvConfigModule_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row header clicks have ColumnIndex -1 and must return before Columns is indexed.
            if (e.ColumnIndex == -1) return;
            // A header click has RowIndex -1 and is ignored here and in the PRO check.
            if ((e.RowIndex != -1 && (dgvConfigModule.Columns[e.ColumnIndex].Name == "on" || dgvConfigModule.Columns[e.ColumnIndex].Name == "off")))
            {
                // Convert.ToByte throws OverflowException above 255. The address and the row index
                // both have to fit in a byte.
                byte a = Convert.ToByte(Adres);
                byte k = Convert.ToByte(e.RowIndex);
                byte b = 0;
                switch (dgvConfigModule.Columns[e.ColumnIndex].Name)
                {
                    case "on":
                        // The value sent is 1 for ON and 0 for OFF. For module type 2, it is 30
                        // for ON and 99 for OFF instead.
                        b = 1;
                        if (Type == 2) b = 30;
                        break;
                    case "off":
                        b = 0;
                        if (Type == 2) b = 99;
                        break;
                    default:
                        break;
                }
                ComConfigAction comAction = new ComConfigAction();
                comAction.LanSend(a, k, b);

                comAction = null;
            }

            if (e.RowIndex != -1 && dgvConfigModule.Columns[e.ColumnIndex].Name == "pro")
            {
                // Polling pauses while the modal PRO dialog is open and resumes after the grid has
                // been rebuilt with whatever the dialog changed.
                tmrUpdateStatus.Stop();

                switch (Type)
                {
                    case (int)datas.ModuleTypes.Relais: //relay
                        ConfigProRelais cpr = new ConfigProRelais(Adres, e.RowIndex);
                        cpr.ShowDialog();
                        break;
                    case (int)datas.ModuleTypes.Dimmer: //dimmer
                    case (int)datas.ModuleTypes.DCDimmer: //dimmer
                    // Type 4 is matched by its number only and opens the same dialog as the two
                    // dimmer types.
                    case 4: //dimmer
                        ConfigProDimmer cpd = new ConfigProDimmer(Adres, e.RowIndex);
                        cpd.ShowDialog();
                        break;
                    case (int)datas.ModuleTypes.Input:
                        ConfigProInput cpi = new ConfigProInput(Adres, e.RowIndex);
                        cpi.ShowDialog();
                        break;
                    default:
                        break;
                }

                MakedgvConfigModule(false, Type, Adres);

                tmrUpdateStatus.Start();
            }
        }

        private void dgvConfigModule_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox txb = e.Control as TextBox;
            ComboBox cmb = e.Control as ComboBox;
            DataGridView dgv = (DataGridView)sender;
            // The grid reuses one editing control per cell type across edits. The column name
            // recorded here is how the shared text and combo handlers know which field they are
            // editing.
            ColName = dgv.Columns[dgv.CurrentCell.ColumnIndex].Name;

            if (cmb != null)
            {
                // Removing the handler before adding it keeps exactly one subscription on a reused
                // editing control. Otherwise every edit would add another copy and each change
                // would be applied several times.
                cmb.SelectionChangeCommitted -=
                    new EventHandler(cmb_SelectionChangeCommitted);
                cmb.SelectionChangeCommitted +=
                    new EventHandler(cmb_SelectionChangeCommitted);
            }

            if (txb != null)
            {
                txb.TextChanged -= new EventHandler(txb_TextChanged);
                txb.TextChanged += new EventHandler(txb_TextChanged);
                txb.LostFocus -= new EventHandler(txb_LostFocus);
                txb.LostFocus += new EventHandler(txb_LostFocus);
            }
        }
        
        /// <summary>
        /// Handling DataError, even with an empty body, stops the grid from showing its default
        /// error dialog. An example is a combo value that is not in its list.
        /// </summary>
        private void dgvConfigModule_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            //voorkom de crash
        }


        /// <summary>
        /// This is the column of the cell now being edited. It is set by
        /// dgvConfigModule_EditingControlShowing and cleared by txb_LostFocus. The text and combo
        /// handlers apply a change only when it names their column.
        /// </summary>
        string ColName = "";

        /// <summary>
        /// Runs on every keystroke, so the data always holds the text as typed. Description edits
        /// also set the change marker, but global name edits do not.
        /// </summary>
        void txb_TextChanged(object sender, EventArgs e)
        {
            TextBox cmb = (TextBox)sender;
            int r = dgvConfigModule.CurrentCell.RowIndex;

            if (ColName == "description")
            {                
                datas.UitgangVars[(Adres-1) * 12 + r].Name = cmb.Text;       
                
                datas.EditVars[(byte)loadEditVars.EditVarsTypes.Config].File = 1;
                datas.EditVars[(byte)loadEditVars.EditVarsTypes.Config].Max = 1;
            }

            if (ColName == "globalName")
            {
                datas.UitgangVars[(Adres - 1) * 12 + r].GlobalName = cmb.Text;                
            }
        }

        /// <summary>
        /// When a description loses focus while empty, it is replaced by the address followed by
        /// the 1-based row. For example, address 3, row 0 becomes "31". Setting the text fires
        /// txb_TextChanged while ColName is still "description", so the replacement is stored too.
        /// </summary>
        void txb_LostFocus(object sender, EventArgs e)
        {
            TextBox cmb = (TextBox)sender;
            int r = dgvConfigModule.CurrentCell.RowIndex;
            
            if (ColName == "description")
            {
                if (cmb.Text == "")
                {
                    cmb.Text = Convert.ToString(Adres + "" + (r+1));
                }
            }
            // Clearing ColName here ends the edit. Any text change that arrives later is not
            // written to the data.
            ColName = "";
        }

        //zal triggeren bij elke change door gebruiker
        void cmb_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The row comes from the grid's current cell, which is the cell being edited, and is
            // then turned into a slot of this module.
            ComboBox cmb = (ComboBox)sender;
            int r = dgvConfigModule.CurrentCell.RowIndex;
            outputVar Output = datas.UitgangVars[(Adres - 1) * 12 + r];
            
            
            if (ColName == "icon")
            {                
                try
                {
                    // The combo index is stored as the icon value, because the icon list is filled
                    // by key in index order.
                    Output.Icon = cmb.SelectedIndex;
                    UpdateImage(r);
                }
                catch { }
            }

            if (ColName == "group")
            {
                try
                {
                    byte group;
                    // The default entry, or "-", stores 255. Any other entry stores its index
                    // minus one, so item 3 becomes group 2, which reverses the mapping used when
                    // the grid is filled.
                    if (cmb.Text == "-" || cmb.Text == Translator.Translate("txtDefaultGroup"))
                    {
                        group = 255;
                    }
                    else
                    {
                        // Convert.ToByte throws for -1, and the empty catch then leaves the group
                        // unchanged.
                        group = Convert.ToByte(cmb.SelectedIndex - 1);
                    }
                    Output.Group = group;
                    datas.EditVars[(byte)loadEditVars.EditVarsTypes.Config].File = 1;
                    datas.EditVars[(byte)loadEditVars.EditVarsTypes.Config].Max = 1;
                }
                catch { }
            }

            if (ColName == "type")
            {
                // The display text is turned back into its TypeOptions key. First throws if no
                // option has that text.
                Output.InputType = outputVar.TypeOptions.First(x => x.Value == cmb.Text).Key;

                datas.EditVars[(byte)loadEditVars.EditVarsTypes.Config].File = 1;
                datas.EditVars[(byte)loadEditVars.EditVarsTypes.Config].Max = 1;
            }          

        }

        private void UpdateIcon(int row)
        {
            // Icon values of 10 and up leave the combo cell as it is. Lower values select the item
            // at that position.
            if (datas.UitgangVars[(Adres-1) * 12 + row].Icon >= 10) return;
            DataGridViewComboBoxCell cbo = (DataGridViewComboBoxCell)dgvConfigModule.Rows[row].Cells["icon"];
            cbo.Value = cbo.Items[datas.UitgangVars[(Adres - 1) * 12 + row].Icon];
        }
        private void UpdateImage(int row)
        {
            DataGridViewImageCell imgcell = (DataGridViewImageCell)dgvConfigModule.Rows[row].Cells["image"];
            try
            {
                // The image comes from an embedded resource named after the icon value; for
                // example, icon 3 loads "icon3.png". A missing resource makes the load fail, and
                // the catch then clears the cell.
                Stream imageStream = GetType().Assembly.GetManifestResourceStream("MaxTool.Configuration.images.icon" + datas.UitgangVars[(Adres - 1) * 12 + row].Icon + ".png");
                Bitmap coolbmp = new Bitmap(imageStream);
                imageStream.Close();
                imgcell.Value = coolbmp;
            }
            catch
            {
                imgcell.Value = null;
            }
        }

        /// <summary>
        /// navigeer tot er andere ok module is
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // Scanning starts at index Adres, which is the next address because index = address -
            // 1. Entries whose Adres is 255 are skipped as empty.
            for (int index = Adres; index < datas.MaxNumberOfModules; index++)
            {
                if (datas.ConfigVars[index].Adres != 255)
                {
                    MakedgvConfigModule(false, datas.ConfigVars[index].Type, datas.ConfigVars[index].Adres);
                    // After navigating, the first poll runs after 10 ms and not after the 5 s
                    // wait.
                    tmrUpdateStatus.Interval = 10;
                    tmrUpdateStatus.Start();
                    break;
                }
                else
                {
                    // At the last index, setting -1 makes the loop's increment wrap the scan to
                    // index 0, so the search goes round past the end.
                    if (index == (datas.MaxNumberOfModules-1)) //laatste                        
                    {
                        index = -1;
                    }                    
                }            
            }            
        }

        /// <summary>
        /// navigeer tot er andere ok module is
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBack_Click(object sender, EventArgs e)
        {
            // Adres - 2 is the index of the previous address. At address 1, the scan starts from
            // the last index instead.
            int strt = 0;
            if (Adres>1)
            {
                strt = Adres - 2;
            }
            else
            {
                strt = datas.MaxNumberOfModules-1; //laatste
            }
            for (int index = strt; index >= 0; index--)
            {
                if (datas.ConfigVars[index].Adres != 255)
                {
                    MakedgvConfigModule(false, datas.ConfigVars[index].Type, datas.ConfigVars[index].Adres);
                    tmrUpdateStatus.Interval = 10;
                    tmrUpdateStatus.Start();
                    break;
                }
                else
                {
                    if (index == 0)
                    {
                        // At index 0, setting MaxNumberOfModules makes the decrement continue at
                        // the last index, so the backward scan goes round as well.
                        index = datas.MaxNumberOfModules;
                    }
                }
            }
        }
        #endregion
        
        private void tmrUpdateStatus_Tick(object sender, EventArgs e)
        {
            // The timer is stopped for the whole tick and set to the slow 5000 ms rate. It is only
            // restarted once a status read has returned data.
            tmrUpdateStatus.Stop();
            tmrUpdateStatus.Interval = 5000;

            string Value = "";
            

            // This reads one status byte per output, indexed like the grid rows, from the shared
            // bus connection.
            byte[] values = Form1.canCom.ImportStatus((byte)Adres);
            
            // A null reply leaves the timer stopped. Polling resumes only when navigation or a PRO
            // dialog restarts it.
            if (values != null)
            {
                for (int i = 0; i < dgvConfigModule.Rows.Count; i++)
                {
                    switch (Type)
                    {
                        case (byte)datas.ModuleTypes.Dimmer:
                        case 24:
                        case 4:
                            // Dimmer-style modules (the Dimmer type, 24 and 4) show the raw byte
                            // as a percentage.
                            Value = (values[i]) + " %";
                            break;
                        case (byte)datas.ModuleTypes.Relais:
                            if (values[i] == 0)
                            {
                                Value = Translator.Translate("txtOff");
                            }
                            else
                            {
                                Value = Translator.Translate("txtOn");
                            }
                            break;
                        case (byte)datas.ModuleTypes.Input:
                            outputVar Output = datas.UitgangVars[(Adres - 1) * 12 + i];

                            // For inputs, 255 shows as off. Any other byte is shown according to
                            // the slot's InputType: digital 0 is open and non-zero is closed,
                            // analog is a percentage, and pulse frequency is a count per second.
                            if (values[i] == 255)
                            {
                                Value = Translator.Translate("txtOff");
                            }
                            else
                            {
                                // The status cell takes the style of the ON button cell in the
                                // same row.
                                dgvConfigModule.Rows[i].Cells["status"].Style = dgvConfigModule.Rows[i].Cells["on"].Style;
                                if (Output.InputType == (byte)outputVar.InputTypes.Digital)
                                {
                                    if (values[i] == 0)
                                    {
                                        Value = Translator.Translate("txtInputOpen");
                                    }
                                    else
                                    {
                                        Value = Translator.Translate("txtInputClosed");
                                    }
                                }
                                else if(Output.InputType == (byte)outputVar.InputTypes.Analog)
                                {
                                    
                                    Value = (values[i]) + " %";
                                }
                                else if (Output.InputType == (byte)outputVar.InputTypes.PulseFrequency)
                                {
                                    Value = values[i] + "/s";
                                }
                            }
                            break;
                        default:
                            break;
                    }
                    // Value is written for every row. For types that no case handles, it keeps the
                    // text it had before.
                    dgvConfigModule.Rows[i].Cells["status"].Value = Value;
                }
                // The timer is restarted only after every row has been updated, so the next poll
                // comes 5000 ms after this one finished.
                tmrUpdateStatus.Start();
            }                                             
        }
    }
}
