/*
 * Serializes the first 255 entries of datas.ProgVars to prog.xml in the project folder, one prog
 * element per entry, with every field as a text child element. The file is rebuilt from scratch
 * and overwrites any existing one.
 */
using System.Xml.Linq;

namespace MaxTool
{
    public class saveProgVars
    {
        public static void Save()
        {
            //i save always
            XElement xmlFile = new XElement("Prog",
            new XAttribute("version", "1.0"));
            // ProgVars must hold at least 255 entries, or the indexer throws before anything is
            // saved.
            for (int i = 0; i < 255; i++)
            {
                // Some element names differ from the property names: output_s and output_p hold
                // Uitgang_S and Uitgang_P, action_s and action_p hold Actie_S and Actie_P, and _22
                // and _23 hold Cond_S and Cond_P. A loader must therefore read these element
                // names, and it must parse each value back from the text written by
                // Convert.ToString.
                XElement prog = new XElement("prog",
                        new XElement("nr", System.Convert.ToString(datas.ProgVars[i].Nr)),
                        new XElement("adres_s", System.Convert.ToString(datas.ProgVars[i].Adres_S)),
                        new XElement("output_s", System.Convert.ToString(datas.ProgVars[i].Uitgang_S)),
                        new XElement("action_s", System.Convert.ToString(datas.ProgVars[i].Actie_S)),
                        new XElement("h_s", System.Convert.ToString(datas.ProgVars[i].H_S)),
                        new XElement("m_s", System.Convert.ToString(datas.ProgVars[i].M_S)),
                        new XElement("lm_s", System.Convert.ToString(datas.ProgVars[i].Lm_S)),
                        new XElement("lp_s", System.Convert.ToString(datas.ProgVars[i].Lp_S)),
                        new XElement("tot", System.Convert.ToString(datas.ProgVars[i].Tot)),
                        new XElement("day", System.Convert.ToString(datas.ProgVars[i].Day)),
                        new XElement("mo", System.Convert.ToString(datas.ProgVars[i].Mo)),
                        new XElement("year", System.Convert.ToString(datas.ProgVars[i].Year)),
                        new XElement("adres_p", System.Convert.ToString(datas.ProgVars[i].Adres_P)),
                        new XElement("output_p", System.Convert.ToString(datas.ProgVars[i].Uitgang_P)),
                        new XElement("action_p", System.Convert.ToString(datas.ProgVars[i].Actie_P)),
                        new XElement("h_p", System.Convert.ToString(datas.ProgVars[i].H_P)),
                        new XElement("m_p", System.Convert.ToString(datas.ProgVars[i].M_P)),
                        new XElement("lm_p", System.Convert.ToString(datas.ProgVars[i].Lm_P)),
                        new XElement("lp_p", System.Convert.ToString(datas.ProgVars[i].Lp_P)),
                        new XElement("dw", System.Convert.ToString(datas.ProgVars[i].DW)),
                        new XElement("on", System.Convert.ToString(datas.ProgVars[i].On)),
                        new XElement("_22", System.Convert.ToString(datas.ProgVars[i].Cond_S)),
                        new XElement("_23", System.Convert.ToString(datas.ProgVars[i].Cond_P)),
                        new XElement("_24", System.Convert.ToString(datas.ProgVars[i]._24)),
                        new XElement("_25", System.Convert.ToString(datas.ProgVars[i]._25)),
                        new XElement("_26", System.Convert.ToString(datas.ProgVars[i]._26)),
                        new XElement("_27", System.Convert.ToString(datas.ProgVars[i]._27)),
                        new XElement("_28", System.Convert.ToString(datas.ProgVars[i]._28)),
                        new XElement("_29", System.Convert.ToString(datas.ProgVars[i]._29)),
                        new XElement("_30", System.Convert.ToString(datas.ProgVars[i]._30)),
                        new XElement("_31", System.Convert.ToString(datas.ProgVars[i]._31)),
                        new XElement("_32", System.Convert.ToString(datas.ProgVars[i]._32))
                        );
                xmlFile.Add(prog);
            }
            // Saving is the last step, so an exception while building the elements leaves the
            // previous file untouched.
            xmlFile.Save(datas.SettingsVars[0].projectPath + "\\prog.xml");
        }
    }
}
