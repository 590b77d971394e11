/*
 * Saves each mood's name, sort and visible values as nr elements in descriptionsferen.xml in the
 * project folder, replacing any existing file.
 */
using System.Xml.Linq;

namespace MaxTool
{
    public class saveDescrSferenVars
    {
        public static void Save()
        {
             XElement eDescrSferenSetting = new XElement("descriptionsferen");
            eDescrSferenSetting.Add(new XAttribute("version","1.0"));

             // DescriptionSferenVars needs at least MaxNumberOfMoods entries; with 3 moods the
             // file gets three nr elements.
             for (int i = 0; i < datas.MaxNumberOfMoods; i++)
        {
           XElement eNr = new XElement("nr");
           XElement eName = new XElement("name");
           // Setting XElement.Value to null throws, so every Name must be non-null.
           eName.Value = datas.DescriptionSferenVars[i].Name;
           XElement eSort = new XElement("sort");
           eSort.Value = datas.DescriptionSferenVars[i].Sort.ToString();
           XElement eVisible = new XElement("visible");
           eVisible.Value = datas.DescriptionSferenVars[i].Visible.ToString();

           eNr.Add(eName);
           eNr.Add(eSort);
           eNr.Add(eVisible);

           eDescrSferenSetting.Add(eNr);

         }

        eDescrSferenSetting.Save(datas.SettingsVars[0].projectPath + @"\descriptionsferen.xml");
        }

    }
}
