/*
 * Writes 128 touch menu items from datas.TouchVars to touchitems.xml in the project folder. Each
 * becomes an item element with nine text children under a touchitems root tagged version 1.0, with
 * no per-item comments.
 */
using System;
using MaxTool.Data.Structs;
using System.Xml.Linq;
using System.Windows.Forms;

namespace MaxTool
{
    public class saveTouchVars
    {
        public static void Save()
        {
            XElement xelement = new XElement("touchitems");
            xelement.Add(new XAttribute("version", "1.0"));

            // A fixed 128 entries are written, so TouchVars must hold at least that many.
            for (int i = 0; i < 128; i++)
            {
                XElement touchelement = new XElement("item");
                
                XElement MenuGroep = new XElement("menugroep");
                // String fields are assigned directly. Because XElement.Value rejects null,
                // MenuGroep, MenuItem, MenuIcon, Text and ItemIcon must not be null.
                MenuGroep.Value = datas.TouchVars[i].MenuGroep;
                XElement MenuItem = new XElement("menuitem");
                MenuItem.Value = datas.TouchVars[i].MenuItem;
                XElement MenuIcon = new XElement("menuicon");
                MenuIcon.Value = datas.TouchVars[i].MenuIcon;
                XElement adres = new XElement("adres");
                adres.Value = Convert.ToString(datas.TouchVars[i].Adres);
                // The output element holds Uitgang and the action element holds Actie.
                XElement output = new XElement("output");
                output.Value = Convert.ToString(datas.TouchVars[i].Uitgang);
                XElement action = new XElement("action");
                action.Value = Convert.ToString(datas.TouchVars[i].Actie);
                XElement text = new XElement("text");
                text.Value = datas.TouchVars[i].Text;
                XElement itemicon = new XElement("itemicon");
                itemicon.Value = datas.TouchVars[i].ItemIcon;
                XElement type = new XElement("type");
                type.Value = Convert.ToString(datas.TouchVars[i].Type);

                touchelement.Add(MenuGroep);
                touchelement.Add(MenuItem);
                touchelement.Add(MenuIcon);
                touchelement.Add(adres);
                touchelement.Add(output);
                touchelement.Add(action);
                touchelement.Add(text);
                touchelement.Add(itemicon);
                touchelement.Add(type);

                xelement.Add(touchelement);
            }

            // Save replaces any existing touchitems.xml, and only after all 128 items are built.
            xelement.Save(datas.SettingsVars[0].projectPath + "\\touchitems.xml");

        }
    }
}
