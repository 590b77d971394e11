/*
 * Lets the user pick which output drives each heating pump and the airco pump, and set their
 * switch-on delays, all stored in datas.TempKlepVars. Slots 24, 25 and 26 hold the three heating
 * pumps and slot 28 the airco pump, as an Adres/Uitgang pair; slots 29 and 30 keep the heating and
 * airco delays in their Adres field. Load selects the stored delays, builds the shared group list,
 * builds OutputAll's outputs and then calls PompVullen to preselect each pump. Picking a group
 * refills that pump's output list. btnOK_Click writes the choices back before the dialog closes
 * with OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MaxTool.Classes;

namespace MaxTool.MaxTemp
{
    public partial class frmPompen : Form
    {
        /// <summary>
        /// The delay lists get the integers 0 to 240 in order, so an item's index equals its value.
        /// Load and btnOK_Click rely on this by reading and writing SelectedIndex as the delay.
        /// </summary>
        public frmPompen()
        {
            InitializeComponent();
            btnCancel.Text = Translator.Translate("btnCancelFormDialog");
            Text = Translator.Translate("txtPumps");
            grbPomp1.Text = Translator.Translate("txtPump") + " 1";
            lblGroepP1.Text = Translator.Translate("txtGroup");
            lblUitgangP1.Text = Translator.Translate("txtOutput");
            grbPomp2.Text = Translator.Translate("txtPump") + " 2";
            lblGroepP2.Text = Translator.Translate("txtGroup");
            lblUitgangP2.Text = Translator.Translate("txtOutput");
            grbPomp3.Text = Translator.Translate("txtPump") + " 3";
            lblGroepP3.Text = Translator.Translate("txtGroup");
            lblUitgangP3.Text = Translator.Translate("txtOutput");
            grbVerwarming.Text = Translator.Translate("txtHeating");
            grbAirco.Text = Translator.Translate("txtAirco");
            lblGroepAircoPomp.Text = Translator.Translate("txtGroup");
            lblUitgangAircoPomp.Text = Translator.Translate("txtOutput");
            lblDelayVerwPomp.Text = Translator.Translate("txtDelayOn");
            lblDelayAircoPomp.Text = Translator.Translate("txtDelayOn");
            for(int t = 0; t <= 240; t++)
            {
                cmbDelayVerwPomp.Items.Add(t);
                cmbDelayAircoPomp.Items.Add(t);
            }
        }

        /// <summary>
        /// Stored delays are applied before the pump groups because they only need the items from
        /// the constructor.
        /// </summary>
        private void frmPompen_Load(object sender, EventArgs e)
        {
            try
            {
                // A stored delay above 240 has no matching item, so the SelectedIndex setter
                // throws and the catch falls back to 0. For example, 250 becomes 0. A failing
                // TempKlepVars access is caught the same way, so each delay list always ends with
                // a selection.
                cmbDelayVerwPomp.SelectedIndex = datas.TempKlepVars[29].Adres;
            }
            catch
            {
                cmbDelayVerwPomp.SelectedIndex = 0;
            }
            try
            {
                cmbDelayAircoPomp.SelectedIndex = datas.TempKlepVars[30].Adres;
            }
            catch
            {
                cmbDelayAircoPomp.SelectedIndex = 0;
            }
            // The array is passed to GroupAll.MaakGroepen as is; its content decides which groups
            // end up in GroupAll.Groepen.
            int[] Selections = new int[] { 8, 255 };
            GroupAll.MaakGroepen(Selections);
            cmbGroepP1.MaxDropDownItems = 24;
            cmbGroepP2.MaxDropDownItems = 24;
            cmbGroepP3.MaxDropDownItems = 24;
            cmbGroepP1.Items.Clear();
            cmbGroepP2.Items.Clear();
            cmbGroepP3.Items.Clear();
            cmbGroepAircoPomp.Items.Clear();
            // All four group lists are cleared and filled together, so checking duplicates in
            // cmbGroepP1 alone keeps them identical. Because the lists are Sorted, groups appear
            // alphabetically, not in Groepen order.
            foreach (GroupAll Gr in GroupAll.Groepen)
            {
                if (!cmbGroepP1.Items.Contains(Gr.Groep))
                {
                    cmbGroepP1.Items.Add(Gr.Groep);
                    cmbGroepP2.Items.Add(Gr.Groep);
                    cmbGroepP3.Items.Add(Gr.Groep);
                    cmbGroepAircoPomp.Items.Add(Gr.Groep);
                }
            }
            // The OutputAll lookups in PompVullen and btnOK_Click need these outputs, so this call
            // must stay before PompVullen.
            OutputAll.MaakUitgangen();
            PompVullen();
        }

        /// <summary>
        /// For each pump, setting the group's SelectedItem fires its SelectedIndexChanged handler,
        /// which rebuilds the output list. The output name is set second because it can only be
        /// selected once that list exists. A pair where neither address nor output is 255 is looked
        /// up in this first pass.
        /// </summary>
        private void PompVullen()
        {
            if (datas.TempKlepVars[24].Adres != 255 && datas.TempKlepVars[24].Uitgang != 255)
            {
                cmbGroepP1.SelectedItem = OutputAll.GetGroep(datas.TempKlepVars[24].Adres, datas.TempKlepVars[24].Uitgang);
                cmbUitgangP1.SelectedItem = OutputAll.GetNaam(datas.TempKlepVars[24].Adres, datas.TempKlepVars[24].Uitgang);
            }
            if (datas.TempKlepVars[25].Adres != 255 && datas.TempKlepVars[25].Uitgang != 255)
            {
                cmbGroepP2.SelectedItem = OutputAll.GetGroep(datas.TempKlepVars[25].Adres, datas.TempKlepVars[25].Uitgang);
                cmbUitgangP2.SelectedItem = OutputAll.GetNaam(datas.TempKlepVars[25].Adres, datas.TempKlepVars[25].Uitgang);
            }
            if (datas.TempKlepVars[26].Adres != 255 && datas.TempKlepVars[26].Uitgang != 255)
            {
                cmbGroepP3.SelectedItem = OutputAll.GetGroep(datas.TempKlepVars[26].Adres, datas.TempKlepVars[26].Uitgang);
                cmbUitgangP3.SelectedItem = OutputAll.GetNaam(datas.TempKlepVars[26].Adres, datas.TempKlepVars[26].Uitgang);
            }
            if (datas.TempKlepVars[28].Adres != 255 && datas.TempKlepVars[28].Uitgang != 255)
            {
                cmbGroepAircoPomp.SelectedItem = OutputAll.GetGroep(datas.TempKlepVars[28].Adres, datas.TempKlepVars[28].Uitgang);
                cmbUitgangAircoPomp.SelectedItem = OutputAll.GetNaam(datas.TempKlepVars[28].Adres, datas.TempKlepVars[28].Uitgang);
            }


            // The second pass also looks up the special pair Adres 255 with Uitgang 0. Any other
            // pair containing 255, such as 255/255 or 3/255, leaves both lists unselected, and
            // btnOK_Click will not change that slot.
            if (datas.TempKlepVars[24].Adres == 255 && datas.TempKlepVars[24].Uitgang == 0)
            {
                cmbGroepP1.SelectedItem = OutputAll.GetGroep(datas.TempKlepVars[24].Adres, datas.TempKlepVars[24].Uitgang);
                cmbUitgangP1.SelectedItem = OutputAll.GetNaam(datas.TempKlepVars[24].Adres, datas.TempKlepVars[24].Uitgang);
            }
            if (datas.TempKlepVars[25].Adres == 255 && datas.TempKlepVars[25].Uitgang == 0)
            {
                cmbGroepP2.SelectedItem = OutputAll.GetGroep(datas.TempKlepVars[25].Adres, datas.TempKlepVars[25].Uitgang);
                cmbUitgangP2.SelectedItem = OutputAll.GetNaam(datas.TempKlepVars[25].Adres, datas.TempKlepVars[25].Uitgang);
            }
            if (datas.TempKlepVars[26].Adres == 255 && datas.TempKlepVars[26].Uitgang == 0)
            {
                cmbGroepP3.SelectedItem = OutputAll.GetGroep(datas.TempKlepVars[26].Adres, datas.TempKlepVars[26].Uitgang);
                cmbUitgangP3.SelectedItem = OutputAll.GetNaam(datas.TempKlepVars[26].Adres, datas.TempKlepVars[26].Uitgang);
            }
            if (datas.TempKlepVars[28].Adres == 255 && datas.TempKlepVars[28].Uitgang == 0)
            {
                cmbGroepAircoPomp.SelectedItem = OutputAll.GetGroep(datas.TempKlepVars[28].Adres, datas.TempKlepVars[28].Uitgang);
                cmbUitgangAircoPomp.SelectedItem = OutputAll.GetNaam(datas.TempKlepVars[28].Adres, datas.TempKlepVars[28].Uitgang);
            }
        }

        /// <summary>
        /// The output list depends on the chosen group, so it is emptied first. For the translated
        /// "no action" group, a "-" entry is added and selected, and the group's outputs are still
        /// appended after it. Output.MaakUitgangenBepaaldType fills the shared
        /// Output.UitgangenGroep, which is read right away before another call replaces it. Sorted
        /// is set from each output in turn, so the last output's Sort flag decides.
        /// </summary>
        private void cmbGroepP1_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbUitgangP1.Items.Clear();
            if (cmbGroepP1.Text == Translator.Translate("txtNoAction"))
            {
                cmbUitgangP1.Items.Add("-");
                cmbUitgangP1.SelectedIndex = 0;
            }
            Output.MaakUitgangenBepaaldType(cmbGroepP1.Text, 8, 1, 12, true);
            foreach (Output U in Output.UitgangenGroep)
            {
                cmbUitgangP1.Items.Add(U.Naam);
                cmbUitgangP1.Sorted = U.Sort;
            }
        }

        /// <summary>
        /// Same steps as cmbGroepP1_SelectedIndexChanged, for pump 2.
        /// </summary>
        private void cmbGroepP2_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbUitgangP2.Items.Clear();
            if (cmbGroepP2.Text == Translator.Translate("txtNoAction"))
            {
                cmbUitgangP2.Items.Add("-");
                cmbUitgangP2.SelectedIndex = 0;
            }
            Output.MaakUitgangenBepaaldType(cmbGroepP2.Text, 8, 1, 12, true);
            foreach (Output U in Output.UitgangenGroep)
            {
                cmbUitgangP2.Items.Add(U.Naam);
                cmbUitgangP2.Sorted = U.Sort;
            }
        }

        /// <summary>
        /// Same steps as cmbGroepP1_SelectedIndexChanged, for pump 3.
        /// </summary>
        private void cmbGroepP3_SelectedIndexChanged(object sender, EventArgs e)
        {
           
            cmbUitgangP3.Items.Clear();
            if (cmbGroepP3.Text == Translator.Translate("txtNoAction"))
            {
                cmbUitgangP3.Items.Add("-");
                cmbUitgangP3.SelectedIndex = 0;
            }
            Output.MaakUitgangenBepaaldType(cmbGroepP3.Text, 8, 1, 12, true);
            foreach (Output U in Output.UitgangenGroep)
            {
                cmbUitgangP3.Items.Add(U.Naam);
                cmbUitgangP3.Sorted = U.Sort;
            }
        }

        /// <summary>
        /// Same steps as cmbGroepP1_SelectedIndexChanged, for the airco pump and its output list.
        /// </summary>
        private void cmbGroepAircoPomp_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbUitgangAircoPomp.Items.Clear();
            if (cmbGroepAircoPomp.Text == Translator.Translate("txtNoAction"))
            {
                cmbUitgangAircoPomp.Items.Add("-");
                cmbUitgangAircoPomp.SelectedIndex = 0;
            }
            Output.MaakUitgangenBepaaldType(cmbGroepAircoPomp.Text, 8, 1, 12, true);
            foreach (Output U in Output.UitgangenGroep)
            {
                cmbUitgangAircoPomp.Items.Add(U.Naam);
                cmbUitgangAircoPomp.Sorted = U.Sort;
            }
        }

        /// <summary>
        /// A pump slot is overwritten only when both its group and its output are selected.
        /// Otherwise the slot keeps the values it had before the dialog opened. Group and output
        /// names are turned back into an address and an output number through OutputAll.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (cmbGroepP1.SelectedIndex != -1 && cmbUitgangP1.SelectedIndex != -1)
            {
                datas.TempKlepVars[24].Adres = (byte)OutputAll.GetAdres(cmbGroepP1.Text, cmbUitgangP1.Text);
                datas.TempKlepVars[24].Uitgang = (byte)OutputAll.GetNr(cmbGroepP1.Text, cmbUitgangP1.Text);
            }
            if (cmbGroepP2.SelectedIndex != -1 && cmbUitgangP2.SelectedIndex != -1)
            {
                datas.TempKlepVars[25].Adres = (byte)OutputAll.GetAdres(cmbGroepP2.Text, cmbUitgangP2.Text);
                datas.TempKlepVars[25].Uitgang = (byte)OutputAll.GetNr(cmbGroepP2.Text, cmbUitgangP2.Text);
            }
            if (cmbGroepP3.SelectedIndex != -1 && cmbUitgangP3.SelectedIndex != -1)
            {
                datas.TempKlepVars[26].Adres = (byte)OutputAll.GetAdres(cmbGroepP3.Text, cmbUitgangP3.Text);
                datas.TempKlepVars[26].Uitgang = (byte)OutputAll.GetNr(cmbGroepP3.Text, cmbUitgangP3.Text);
            }
            if (cmbGroepAircoPomp.SelectedIndex != -1 && cmbUitgangAircoPomp.SelectedIndex != -1)
            {
                datas.TempKlepVars[28].Adres = (byte)OutputAll.GetAdres(cmbGroepAircoPomp.Text, cmbUitgangAircoPomp.Text);
                datas.TempKlepVars[28].Uitgang = (byte)OutputAll.GetNr(cmbGroepAircoPomp.Text, cmbUitgangAircoPomp.Text);
            }
            // Load always leaves a delay selected, so SelectedIndex is between 0 and 240 here and
            // fits a byte. By the constructor's index-equals-value rule, that index is the delay
            // itself.
            datas.TempKlepVars[29].Adres = Convert.ToByte(cmbDelayVerwPomp.SelectedIndex);
            datas.TempKlepVars[30].Adres = Convert.ToByte(cmbDelayAircoPomp.SelectedIndex);
        }
    }
}
