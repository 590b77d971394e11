/*
 * Transfers moods between datas.DescriptionSferenVars and the device one mood index at a time,
 * updating the status bar as each mood is handled. LanSend exports only moods that have actions,
 * then sends one shared self-learning block to every configured module. LanReceive imports actions
 * for each mood not named "-". In both directions the first failed mood transfer stops the loop
 * and returns false, leaving later moods untouched.
 */
using System.Collections.Generic;

namespace MaxTool.Com
{
    class ComSferen : _General
    {
        public ComSferen()
            :base()
        { }
        public bool LanSend()
        {
            
            // MaxStap is the progress total; Stap counts from 1 and advances only after a
            // successful transfer.
            int MaxStap = datas.installationCountMoods();
            int Stap = 1;

            for (int i = 0; i < datas.MaxNumberOfMoods; i++)
            {
                descriptionSferenVar desSfer = datas.DescriptionSferenVars[i];
                if (desSfer.Actions.Count > 0)
                {
                    List<byte[]> acts = desSfer.ActionsToBytes();

                    Globals.glForm1.SetStatusBar(Stap, MaxStap, Classes.Translator.Translate("txtMood") + " : " + desSfer.Name);


                    if (Form1.canCom.ExportMood(i, acts))
                    {
                        Stap++;
                    }
                    else
                    {
                        // Returning here also skips the self-learning export below.
                        return false;
                    }
                }
            }


            //Mood zelflerend
            byte[] zelf = datas.MoodsSelfLearningToBytes();
            // The self-learning block is built once and sent unchanged to each module whose Adres
            // is not 255. Results of these sends are not checked, so the method still returns
            // true.
            for (int c = 0; c < datas.ConfigVars.Count; c++)
            {
                if (datas.ConfigVars[c].Adres != 255)
                    Form1.canCom.ExportMoodsSelfLearning(datas.ConfigVars[c], zelf);
            }


            return true;
        }

        public bool LanReceive()
        {
            //Moods
            int MaxStap = datas.installationCountMoods();
            int Stap = 1;

            for (int i = 0; i < datas.MaxNumberOfMoods; i++)
            {
                descriptionSferenVar desSfer = datas.DescriptionSferenVars[i];
                if (desSfer.Name != "-")
                {
                    Globals.glForm1.SetStatusBar(Stap, MaxStap, Classes.Translator.Translate("txtMood") + " : " + desSfer.Name);

                    List<byte[]> acts = Form1.canCom.ImportMood(i);
                    if (acts != null)
                    {
                        Stap++;
                        // Moods imported before a later failure keep their newly added actions.
                        desSfer.AddActions(acts);
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return true;
        }


    }
}
