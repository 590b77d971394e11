namespace MaxTool
{
    namespace MaxTemp
    {
        namespace code
        {
            /// <summary>
            /// Removes one entry from the 96-slot MaxTempsferenVars table, whose used entries sit
            /// together from slot 0 up to the first slot with Nr 255. WisTempsfeer clears slot
            /// editNr, moves each later used entry down one slot and stops at the first empty one.
            /// An editNr of 96 means nothing to erase. Example: with slots 0 to 4 used and slot 2
            /// deleted, 3 and 4 move to 2 and 3, and empty slot 5 is copied onto 4.
            /// </summary>
            class sfeerErase
            {
                #region Tempsfeer wissen

                ///Het tempsfeer in maxtemp.old.tempsferen.nr wissen.
                public void WisTempsfeer(int editNr)
                {
                    // Indien er niets te wissen was.
                    if (editNr == 96) return;
                    // Eerste regel wissen.
                    RegelWissen(editNr);
                    // Alle andere van geselecteerde tot en met de laatste allemaal omlaag shiften.
                    for (int i = editNr + 1; i < 96; i++)
                    {
                        // Indien deze niet 255 (leeg) is.
                        if (datas.MaxTempsferenVars[i].Nr != 255) ShiftTempsfeerVars(i);
                        // Het 1e lege array-element gevonden.
                        if (datas.MaxTempsferenVars[i].Nr == 255)
                        {
                            // Copying the empty slot down clears the old last entry, which would
                            // otherwise remain as a duplicate.
                            ShiftTempsfeerVars(i);
                            return;
                        }
                        // Indien onze lus bij record 40 is aangekomen dan record 40 wissen, want we hebben al 39 records.
                        if (i == 39) RegelWissen(i);
                    }
                }
                /// <summary>
                /// De geselecteerde regel wissen.
                /// </summary>
                private void RegelWissen(int regel)
                {
                    // This is the empty-slot pattern; Nr 255 is the field WisTempsfeer tests for
                    // empty.
                    datas.MaxTempsferenVars[regel].Nr = 255;
                    datas.MaxTempsferenVars[regel].Ruimte = 255;
                    datas.MaxTempsferenVars[regel].Actie = 0;
                    datas.MaxTempsferenVars[regel].Min = 0;
                    datas.MaxTempsferenVars[regel]._5 = 255;
                    datas.MaxTempsferenVars[regel]._6 = 255;
                    datas.MaxTempsferenVars[regel]._7 = 255;
                    datas.MaxTempsferenVars[regel]._8 = 255;
                }
                /// <summary>
                /// Tempsfeer array-elementen 1 lager maken.
                /// </summary>
                private void ShiftTempsfeerVars(int regel)
                {
                    // regel must be at least 1. All eight fields are copied one slot down, and
                    // slot regel itself is left as it was.
                    datas.MaxTempsferenVars[regel - 1].Nr = datas.MaxTempsferenVars[regel].Nr;
                    datas.MaxTempsferenVars[regel - 1].Ruimte = datas.MaxTempsferenVars[regel].Ruimte;
                    datas.MaxTempsferenVars[regel - 1].Actie = datas.MaxTempsferenVars[regel].Actie;
                    datas.MaxTempsferenVars[regel - 1].Min = datas.MaxTempsferenVars[regel].Min;
                    datas.MaxTempsferenVars[regel - 1]._5 = datas.MaxTempsferenVars[regel]._5;
                    datas.MaxTempsferenVars[regel - 1]._6 = datas.MaxTempsferenVars[regel]._6;
                    datas.MaxTempsferenVars[regel - 1]._7 = datas.MaxTempsferenVars[regel]._7;
                    datas.MaxTempsferenVars[regel - 1]._8 = datas.MaxTempsferenVars[regel]._8;
                }
                #endregion
            }
        }
    }
}
