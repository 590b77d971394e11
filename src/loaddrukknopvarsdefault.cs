/*
 * Rebuilds datas.DrukknopVars as 41 default button entries. The first 40 hold 0x2A in every byte
 * except Uitgang and Actie, which are 0. The last entry, for the opening button, holds 0x17 in all
 * eight bytes.
 */
namespace MaxTool
{
    public class loadDrukknopVarsDefault
    {
        public static void Load()
        {
            datas.DrukknopVars.Clear();
            int a = 0;
            buttonVar tempButtonVar;
            //10 Knoppen, 4 Acties per knop
            for (a = 0; a < 40; a++)
            {
                tempButtonVar = new buttonVar() { Adres = 0x2A, Uitgang = 0, Actie = 0, _4 = 0x2A, _5 = 0x2A, _6 = 0x2A, _7 = 0x2A, _8 = 0x2A };
                datas.DrukknopVars.Add(tempButtonVar);
            }
            //Openingsknop
            tempButtonVar = new buttonVar() { Adres = 0x17, Uitgang = 0x17, Actie = 0x17, _4 = 0x17, _5 = 0x17, _6 = 0x17, _7 = 0x17, _8 = 0x17 };
            datas.DrukknopVars.Add(tempButtonVar);
        }
    }
}
