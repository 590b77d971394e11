/*
 * Writes NameButtonVars to descriptionbutton.xml in the project folder, replacing the file. Each
 * of the first 20 entries becomes a button element holding its Max value and the letter properties
 * A to R, in that order, under a root with version 1.0. Errors from building or saving the
 * document are not caught here.
 */
using System.Windows.Forms;
using System.Xml.Linq;

namespace MaxTool
{
	public class saveButtonNamesVars
	{
        public static void Save()
        {
            XElement descriptionDocument = new XElement("descriptionbutton");
            descriptionDocument.Add(new XAttribute("version", "1.0"));
            // NameButtonVars must hold at least 20 entries, and a null property value makes the
            // XElement.Value setter throw.
            for (int i = 0; i < 20; i++)
            {
                XElement button = new XElement("button");
                XElement max = new XElement("max") { Value = datas.NameButtonVars[i].Max };
                XElement a = new XElement("a") { Value = datas.NameButtonVars[i].A };
                XElement b = new XElement("b") { Value = datas.NameButtonVars[i].B };
                XElement c = new XElement("c") { Value = datas.NameButtonVars[i].C };
                XElement d = new XElement("d") { Value = datas.NameButtonVars[i].D };
                XElement e = new XElement("e") { Value = datas.NameButtonVars[i].E };
                XElement f = new XElement("f") { Value = datas.NameButtonVars[i].F };
                XElement g = new XElement("g") { Value = datas.NameButtonVars[i].G };
                XElement h = new XElement("h") { Value = datas.NameButtonVars[i].H };
                // From here the local names run one letter ahead of the element names: j holds
                // element "i" with property I, through s holding "r"; only the element name and
                // property matter for the output.
                XElement j = new XElement("i") { Value = datas.NameButtonVars[i].I };
                XElement k = new XElement("j") { Value = datas.NameButtonVars[i].J };
                XElement l = new XElement("k") { Value = datas.NameButtonVars[i].K };
                XElement m = new XElement("l") { Value = datas.NameButtonVars[i].L };
                XElement n = new XElement("m") { Value = datas.NameButtonVars[i].M };
                XElement o = new XElement("n") { Value = datas.NameButtonVars[i].N };
                XElement p = new XElement("o") { Value = datas.NameButtonVars[i].O };
                XElement q = new XElement("p") { Value = datas.NameButtonVars[i].P };
                XElement r = new XElement("q") { Value = datas.NameButtonVars[i].Q };
                XElement s = new XElement("r") { Value = datas.NameButtonVars[i].R };
                button.Add(max);
                button.Add(a);
                button.Add(b);
                button.Add(c);
                button.Add(d);
                button.Add(e);
                button.Add(f);
                button.Add(g);
                button.Add(h);
                button.Add(j);
                button.Add(k);
                button.Add(l);
                button.Add(m);
                button.Add(n);
                button.Add(o);
                button.Add(p);
                button.Add(q);
                button.Add(r);
                button.Add(s);
                descriptionDocument.Add(button);
            }
            descriptionDocument.Save(datas.SettingsVars[0].projectPath + @"\descriptionbutton.xml");
        }
	}
}
