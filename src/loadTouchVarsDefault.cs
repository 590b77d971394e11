/*
 * Replaces datas.TouchVars with 128 placeholder entries, whose text fields are "-", Adres 255,
 * Uitgang and Actie 0, and Type 99.
 */
using System;
using MaxTool.Classes;

namespace MaxTool
{
    public class loadTouchVarsDefault
    {
        public static void Load()
        {
            datas.TouchVars.Clear();

            for (int i = 0; i < 128; i++)
            {
                touchVar touchV = new touchVar();
                touchV.MenuGroep = "-";
                touchV.MenuItem = "-";
                touchV.MenuIcon = "-";
                touchV.Adres = 255;
                touchV.Uitgang = 0;
                touchV.Actie = 0;
                touchV.Text = "-";
                touchV.ItemIcon = "-";
                touchV.Type = 99;
                datas.TouchVars.Add(touchV);
            }
        }
    }
}
