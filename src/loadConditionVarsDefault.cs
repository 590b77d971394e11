/*
 * Rebuilds the shared condition list as MaxNumberOfConditions new entries, then gives the first
 * two preset names and values.
 */
using MaxTool.Classes;

namespace MaxTool
{
    internal class loadConditionVarsDefault
    {
        public static void Load()
        {
            datas.ConditionVars.Clear();
            for (int i = 0; i < datas.MaxNumberOfConditions; i++)
            {
                conditionVar c = new conditionVar();
                datas.ConditionVars.Add(c);
            }

            // Slots 0 and 1 are set by index, so MaxNumberOfConditions must be at least 2; slot 0
            // runs from 7:00 to 22:00.
            datas.ConditionVars[0].Name = Translator.Translate("txtDay");
            datas.ConditionVars[0].Operator = 0x00;
            datas.ConditionVars[0].StartHour = 7;
            datas.ConditionVars[0].StartMin = 0;
            datas.ConditionVars[0].EndHour = 22;
            datas.ConditionVars[0].EndMin = 0;

            datas.ConditionVars[1].Name = Translator.Translate("txtNight");
            datas.ConditionVars[1].Operator = 0x00;
            datas.ConditionVars[1].Cond1 = 0;
            datas.ConditionVars[1].Cond1Op = 0x00;
        }
    }
}
