/*
 * Edits 96 status LED entries held in datas.StatusLedVars, one grid row per entry, with the row
 * index used directly as the entry index. The constructor builds the grid; Load builds the output
 * and group lists and then fills the rows from the data. The edit button opens panDetail, where
 * picking a group and then a description stores an address and output number into the entry at
 * regel. Every change sets datas.EditVars[6].Max and File to 1. Import and export run
 * ComStatusLeds on a BackgroundWorker and report the outcome to Form1 with the number 6.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using MaxTool.Com;
using MaxTool.Classes;

#pragma warning disable 1591

namespace MaxTool.Leds
{
	public partial class UCStatusLeds : UserControl
	{
		#region fields
		/// <summary>
		/// Row being edited; set by VulDetail and CellEndEdit and read by Save, so the most recent
		/// of those decides which entry Save writes.
		/// </summary>
		private int regel;
		/// <summary>
		/// Filled by lbOmschrijving_SelectedIndexChanged just before Save reads it, together with
		/// uitgang.
		/// </summary>
		private int adres;
		private int uitgang;
		#endregion fields

		#region ctor
		public UCStatusLeds()
		{
			InitializeComponent();
			// Must follow InitializeComponent, because MakeForm sets properties on the controls
			// created there.
			MakeForm();
		}
		#endregion ctor

		#region private methods

		/// <summary>
		/// Builds eight columns whose indices the rest of the class relies on: 0 number, 1 name, 2
		/// ID button, 3 group, 4 description, 5 logic combo named "status", 6 edit, 7 erase.
		/// </summary>
		private void MakeForm()
		{
			this.tsbReadMax.Text = Classes.Translator.Translate("txtImport");
			this.tsbWriteMax.Text = Classes.Translator.Translate("txtExport");
			this.lblTitel.Text = Classes.Translator.Translate("txtStatusLeds");
			this.lblGroep.Text = Classes.Translator.Translate("txtGroup");
			this.lblOmschrijving.Text = Classes.Translator.Translate("txtDescription");
			this.ExitTSButton.Text = Classes.Translator.Translate("txtQuit");
			this.lblNaam.Text = Classes.Translator.Translate("txtName");

			// Column clicks drive the detail panel, the ID dialog and erasing; see
			// dgvOverzicht_CellClick.
			this.dgvOverzicht.CellClick += new DataGridViewCellEventHandler(dgvOverzicht_CellClick);
			//
			//DataGridView
			//kolommen
			//
			DataGridView dgv = this.dgvOverzicht;
			dgv.Columns.Clear();
			dgv.Columns.Add(new DataGridViewTextBoxColumn());
			dgv.Columns[0].HeaderText = Classes.Translator.Translate("txtNr");
			dgv.Columns.Add(new DataGridViewTextBoxColumn());
			dgv.Columns[1].HeaderText = Classes.Translator.Translate("txtDescription");
			dgv.Columns.Add(new DataGridViewButtonColumn());
			dgv.Columns[2].HeaderText = Classes.Translator.Translate("txtID");
			dgv.Columns.Add(new DataGridViewTextBoxColumn());
			dgv.Columns[3].HeaderText = Classes.Translator.Translate("txtGroup");
			dgv.Columns.Add(new DataGridViewTextBoxColumn());
			dgv.Columns[4].HeaderText = Classes.Translator.Translate("txtDescription");
			dgv.Columns.Add(new DataGridViewComboBoxColumn());
			dgv.Columns[5].HeaderText = Classes.Translator.Translate("txtLogic");
			dgv.Columns[5].Name = "status";
			dgv.Columns.Add(new DataGridViewButtonColumn());
			dgv.Columns[6].HeaderText = Classes.Translator.Translate("txtEdit");
			dgv.Columns[6].Name = "edit";
			dgv.Columns.Add(new DataGridViewButtonColumn());
			dgv.Columns[7].HeaderText = Classes.Translator.Translate("txtErase");
			dgv.Columns[7].Name = "wis";

			dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGray;

			// Sorting stays off so that row r always shows StatusLedVars[r].
			for (var c = 0; c < 8; c++)
				dgv.Columns[c].SortMode = DataGridViewColumnSortMode.NotSortable;

			for (var c = 6; c < 8; c++)
				dgv.Columns[c].Resizable = DataGridViewTriState.False;

			dgv.Columns[0].ReadOnly = true;
			dgv.Columns[3].ReadOnly = true;
			dgv.Columns[4].ReadOnly = true;

			// Columns 1, 3 and 4 have weight 256 and column 5 has 132, so column 5 gets about half
			// the spare width of each of the others; columns 2, 6 and 7 stay at 100 pixels.
			dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			dgv.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			dgv.Columns[1].MinimumWidth = 128;
			dgv.Columns[1].FillWeight = 256;
			dgv.Columns[1].DefaultCellStyle.Font = new Font(dgv.Font, FontStyle.Bold);
			dgv.Columns[1].DefaultCellStyle.BackColor = Color.LemonChiffon;
			dgv.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			dgv.Columns[2].Width = 100;
			dgv.Columns[3].MinimumWidth = 128;
			dgv.Columns[3].FillWeight = 256;

			dgv.Columns[4].MinimumWidth = 128;
			dgv.Columns[4].FillWeight = 256;

			dgv.Columns[5].MinimumWidth = 66;
			dgv.Columns[5].FillWeight = 132;

			dgv.Columns[6].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			dgv.Columns[6].Width = 100;

			dgv.Columns[7].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			dgv.Columns[7].Width = 100;

			//
			//data
			//
			dgv.Rows.Clear();
			// Creates 96 rows, one per entry; row 0 shows "1" and row 95 shows "96".
			for (var rij = 0; rij < 96; rij++)
			{
				dgv.Rows.Add();
				dgv.Rows[rij].Cells[0].Value = (rij + 1).ToString();
				dgv.Rows[rij].Cells[2].Value = Classes.Translator.Translate("txtID");
				dgv.Rows[rij].Cells[6].Value = Classes.Translator.Translate("txtEdit");
				dgv.Rows[rij].Cells[7].Value = Classes.Translator.Translate("txtErase");
			}

			for (var r = 0; r < 96; r++)
				dgv.Rows[r].Resizable = DataGridViewTriState.False;

			DataGridViewTextBoxColumn c1 = (DataGridViewTextBoxColumn)dgv.Columns[1];
			// Limits typed names to 32 characters.
			c1.MaxInputLength = 32;

			DataGridViewComboBoxColumn cmb = (DataGridViewComboBoxColumn)dgv.Columns[5];
			// Status is used as an index into these items, so 0 selects the first item and 1 the
			// second; their order must stay as added.
			cmb.Items.Clear();
			cmb.Items.Add(Classes.Translator.Translate("txtInverse"));
			cmb.Items.Add(Classes.Translator.Translate("txtLogical"));
		}

		#region forms
		/// <summary>
		/// Actie als het form geladen wordt.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void StatusLeds_Load(object sender, EventArgs e)
		{
			panDetail.Location = new System.Drawing.Point(3, 261);
			panDetail.Visible = false;

			button1.SendToBack();

			// Outputs are built first because VulGegevens looks up group and name through
			// OutputAll.
			OutputAll.MaakUitgangen();
			GroepenVullen();
			VulGegevens();
		}

		private void GroepenVullen()
		{
			// maak array met nummers van de leden
			int[] apparaten = new int[] { 8, 16, 24, 4, 14 };
			// Builds the groups from this array; lbGroep then gets each group name once, since
			// several items can share a group.
			GroupAll.MaakGroepen(apparaten);

			lbGroep.Items.Clear();
			foreach (GroupAll item in GroupAll.Groepen)
			{
				if (!lbGroep.Items.Contains(item.Groep))
					lbGroep.Items.Add(item.Groep);
			}
		}

		#endregion forms

		/// <summary>
		/// Vul overzicht tab
		/// </summary>
		public void VulGegevens()
		{
			// Clearing columns 1, 3 and 4 first means that after an import a row whose address is
			// 255 shows no leftover group or description.
			int a = 0;
			int u = 0;

			//eerst de velden leegmaken (als er een import geweest is kan dit nuttig zijn)
			for (var c = 0; c < 96; c++)
			{
				dgvOverzicht.Rows[c].Cells[1].Value = "";
				dgvOverzicht.Rows[c].Cells[3].Value = "";
				dgvOverzicht.Rows[c].Cells[4].Value = "";
			}

			for (int index = 0; index < 96; index++)
			{
				dgvOverzicht.Rows[index].Cells[1].Value = datas.StatusLedVars[index].Name.Trim();

				a = Convert.ToInt16(datas.StatusLedVars[index].Adres);
				u = Convert.ToInt16(datas.StatusLedVars[index].Uitgang);

				// Address 255 marks an entry with no linked output, so its group and description
				// stay empty.
				if (a != 255) // 0xFF
				{
					dgvOverzicht.Rows[index].Cells[3].Value = OutputAll.GetGroep(a, u);
					dgvOverzicht.Rows[index].Cells[4].Value = OutputAll.GetNaam(a, u);
				}

				DataGridViewComboBoxCell cmb = (DataGridViewComboBoxCell)dgvOverzicht.Rows[index].Cells["status"];
				// A status of 255 is written back into the data as 1 before it indexes the combo,
				// so an erased entry shows the second item.
				if (datas.StatusLedVars[index].Status == 255)
					datas.StatusLedVars[index].Status = 1;

				cmb.Value = cmb.Items[datas.StatusLedVars[index].Status];
			}
		}
		#endregion private methods


		#region eventhandlers
		#region dgvOverzicht
		/// <summary>
		/// Handling the event with an empty body keeps the grid from showing its default error
		/// dialog.
		/// </summary>
		private void dgvOverzicht_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
		}

		private void dgvOverzicht_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Header clicks have row index -1 and are ignored.
			if (e.RowIndex == -1)
				return;

			//id
			if (e.ColumnIndex == 2)
			{
				Form frmID;
				// The dialog receives the clicked row index through Tag.
				frmID = new MaxTool.Leds.frmID();
				frmID.Tag = e.RowIndex as object;
				DialogResult dr = frmID.ShowDialog();
				if (dr == DialogResult.OK)
				{
					datas.EditVars[6].Max = 1;
					datas.EditVars[6].File = 1;
				}
			}

			//edit
			if (e.ColumnIndex == 6)
			{
				VulDetail(e.RowIndex);
			}
			//wissen
			else if (e.ColumnIndex == 7)
			{
				string s = null;
				try
				{
					// If the group cell holds null, ToString throws and s stays null; only "" or
					// the no-action text stop the erase.
					s = dgvOverzicht.CurrentRow.Cells[3].Value.ToString();
				}
				catch {}

				if ((s == Classes.Translator.Translate("txtNoAction")) || (s == ""))
					return;

				DialogResult dr = MessageBox.Show(Classes.Translator.Translate("txtEraseFunction"), Classes.Translator.Translate("txtErase"),
					MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
				if (dr == DialogResult.Yes)
				{
					datas.EditVars[6].Max = 1;
					datas.EditVars[6].File = 1;
					dgvOverzicht.Rows[e.RowIndex].Cells[3].Value = Classes.Translator.Translate("txtNoAction");
					dgvOverzicht.Rows[e.RowIndex].Cells[4].Value = "";
					// Erasing sets address, output and status to 0xFF, the values VulGegevens
					// reads as unlinked and as status 1.
					datas.StatusLedVars[e.RowIndex].Adres = 0xFF;
					datas.StatusLedVars[e.RowIndex].Uitgang = 0xFF;
					datas.StatusLedVars[e.RowIndex].Status = 0xFF;
					WisDetail();
				}
			}
			else
				WisDetail();
		}

		private void dgvOverzicht_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			// Also moves regel to the edited row, which is the row a later Save writes.
			regel = e.RowIndex;

			if (e.ColumnIndex == 1)
			{
				string s;
				try
				{
					s = dgvOverzicht.CurrentCell.Value.ToString();
					datas.StatusLedVars[regel].Name = s;
				}
				catch
				{
					// A cleared cell has a null value, so ToString throws and the name becomes
					// "-".
					s = "-";
					datas.StatusLedVars[regel].Name = s;
				}
				datas.EditVars[6].Max = 1;
				datas.EditVars[6].File = 1;
			}
			if (e.ColumnIndex == 5)
			{
				DataGridViewComboBoxCell cmb = (DataGridViewComboBoxCell)dgvOverzicht.Rows[regel].Cells[5];
				// The chosen text is turned back into its item index, 0 or 1, and stored as the
				// status.
				int nr = cmb.Items.IndexOf(dgvOverzicht.Rows[regel].Cells[5].Value);
				datas.StatusLedVars[regel].Status = Convert.ToByte(nr);
				datas.EditVars[6].Max = 1;
				datas.EditVars[6].File = 1;
			}
		}
		#endregion

		#region panDetail
		private void lbGroep_SelectedIndexChanged(object sender, EventArgs e)
		{
			// WisDetail and VulDetail set SelectedIndex to -1, which raises this event; the guard
			// keeps that from refilling the descriptions.
			if (lbGroep.SelectedIndex == -1)
				return;
			OmschrijvingVullen(lbGroep.Text);
		}
		private void lbOmschrijving_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lbOmschrijving.SelectedIndex != -1)
			{
				// Group and description text together resolve to an address and output number, and
				// Save stores them at once.
				adres = Output.GetAdres(lbGroep.Text, lbOmschrijving.Text);
				uitgang = Output.GetNr(lbGroep.Text, lbOmschrijving.Text);
				Save();
			}
		}

		/// <summary>
		/// Wist de gegevens van de regel in het detailscherm
		/// </summary>
		private void WisDetail()
		{
			lbGroep.SelectedIndex = -1;
			panDetail.Visible = false;
		}

		/// <summary>
		/// vult gegevens inclusief uitgangen in op het detail scherm
		/// </summary>
		/// <param name="nr"></param>
		private void VulDetail(int nr)
		{
			int a = 0;
			int u = 0;

			regel = nr;
			lbGroep.SelectedIndex = -1;
			lbOmschrijving.Items.Clear();

			lblNaamX.Text = datas.StatusLedVars[regel].Name;
			a = Convert.ToInt16(datas.StatusLedVars[regel].Adres);
			u = Convert.ToInt16(datas.StatusLedVars[regel].Uitgang);
			// Setting Text selects the matching group if there is one; an unlinked entry matches
			// none, leaves SelectedIndex at -1 and keeps the description list empty.
			lbGroep.Text = OutputAll.GetGroep(a, u);

			if (lbGroep.SelectedIndex != -1)
			{
				OmschrijvingVullen(lbGroep.Text);
				// omschrijving
				lbOmschrijving.Text = OutputAll.GetNaam(a, u);
			}
			panDetail.Visible = true;
		}

		private void OmschrijvingVullen(string groep)
		{
			// Output.MaakUitgangen fills Output.UitgangenGroep with the outputs of this group.
			Output.MaakUitgangen(groep);

			lbOmschrijving.Items.Clear();
			foreach (Output item in Output.UitgangenGroep)
			{
				lbOmschrijving.Items.Add(item.Naam);
				// Sorted is set once per item, so the last item's Sort decides the list order.
				lbOmschrijving.Sorted = item.Sort;
			}
		}

		/// <summary>
		/// Sla de gegevens op van het detailscherm.
		/// </summary>
		private void Save()
		{
			// Uses regel, adres and uitgang as left by the calls above, and rereads the status
			// from the row's combo.
			datas.StatusLedVars[regel].Adres = Convert.ToByte(adres);
			datas.StatusLedVars[regel].Uitgang = Convert.ToByte(uitgang);
			DataGridViewComboBoxCell cmb = (DataGridViewComboBoxCell)dgvOverzicht.Rows[regel].Cells[5];
			int nr = cmb.Items.IndexOf(dgvOverzicht.Rows[regel].Cells[5].Value);
			datas.StatusLedVars[regel].Status = Convert.ToByte(nr);
			dgvOverzicht.Rows[regel].Cells[3].Value = lbGroep.Text;
			dgvOverzicht.Rows[regel].Cells[4].Value = lbOmschrijving.Text;

			panDetail.Visible = false;
			datas.EditVars[6].Max = 1;
			datas.EditVars[6].File = 1;
		}

		private void ExitTSButton_Click(object sender, EventArgs e)
		{
			panDetail.Visible = false;
		}
		#endregion

		#region toolstrip
		private void tsbWriteMax_Click(object sender, EventArgs e)
		{
			// Form1 is told the export has started before the background work begins.
			Form1.startExport(Classes.Translator.Translate("txtStatusLeds"));

			var worker = new BackgroundWorker();
			worker.WorkerReportsProgress = true;

			worker.DoWork += (s, args) =>
			{
				ComStatusLeds comLeds = new ComStatusLeds();
				// LanSend runs on a worker thread, so it must not touch the controls.
				args.Result = comLeds.LanSend();
				comLeds = null;
			};

			worker.RunWorkerCompleted += (s, args) =>
			{
				// Result rethrows what LanSend threw, so it is read only when there was no error.
				Form1.SendResult(args.Error == null && (bool)args.Result, 6);
			};

			worker.RunWorkerAsync();
		}

		private void tsbReadMax_Click(object sender, EventArgs e)
		{
			Form1.startImport(Classes.Translator.Translate("txtStatusLeds"));

			var worker = new BackgroundWorker();
			worker.WorkerReportsProgress = true;

			worker.DoWork += (s, args) =>
			{
				ComStatusLeds comStatus = new ComStatusLeds();
				args.Result = comStatus.LanReceive();
				comStatus = null;
			};

			worker.RunWorkerCompleted += (s, args) =>
			{
				// Runs on the UI thread and refreshes the grid from the data even when the receive
				// failed.
				VulGegevens();
				Form1.ReceiveResult(args.Error == null && (bool)args.Result, 6);
			};

			worker.RunWorkerAsync();
		}

		private void tsbPrint_Click(object sender, EventArgs e)
		{
			Print.print print = new Print.print();
			// Prints the grid as it is shown, under this heading.
			print.PrintDgv("Status Led's \n\n", dgvOverzicht);
		}
		#endregion
		#endregion eventhandlers
	}
}
#pragma warning restore 1591
