/*
 * Serializes the first datas.TSVars entry to touchconfig.xml in the project folder. Save builds a
 * touchconfig root carrying a version attribute, creates one lowercase-named element per setting
 * under a single config element, and writes the whole tree in one step at the end. String settings
 * are copied as they are, while the others are turned into text with Convert.ToString, so each
 * setting ends up as element text and the only attribute is version.
 */
using System;
using System.Xml.Linq;

namespace MaxTool
{
    public class saveTSVars
    {
        /// <summary>
        /// Only index 0 of datas.TSVars and datas.SettingsVars is read, so each needs at least one
        /// entry; if either is empty the index access fails and no file is written.
        /// </summary>
        static public void Save()
        {
            XElement maxConfig = new XElement("touchconfig");
            // This version attribute belongs to the root element and is separate from the XML
            // declaration that Save writes.
            maxConfig.Add(new XAttribute("version", "1.0"));
            XElement config = new XElement("config");
            XElement butBackColor = new XElement("butbackcolor");
            // XElement.Value throws ArgumentNullException when given null, so every setting copied
            // directly like this must be non-null for the file to be written.
            butBackColor.Value = datas.TSVars[0].ButBackColor;
            XElement butBackColorTo = new XElement("butbackcolorto");
            butBackColorTo.Value = datas.TSVars[0].ButBackColorTo;
            XElement butBackFillType = new XElement("butbackfilltype");
            // Non-string settings are stored as their Convert.ToString text, so the file keeps no
            // type information for them.
            butBackFillType.Value = Convert.ToString(datas.TSVars[0].ButBackFillType);
            XElement butBorderColor = new XElement("butbordercolor");
            butBorderColor.Value = datas.TSVars[0].ButBorderColor;
            XElement butBackColorDown = new XElement("butbackcolordown");
            butBackColorDown.Value = datas.TSVars[0].ButBackColorDown;
            XElement butForeColor = new XElement("butforecolor");
            butForeColor.Value = datas.TSVars[0].ButForeColor;
            XElement butForeColorOver = new XElement("butforecolorover");
            butForeColorOver.Value = datas.TSVars[0].ButForeColorOver;

            XElement butPicPosition = new XElement("butpicposition");
            butPicPosition.Value = Convert.ToString(datas.TSVars[0].ButPicPosition);
            XElement butTextPosition = new XElement("buttextposition");
            butTextPosition.Value = Convert.ToString(datas.TSVars[0].ButTextPosition);
            XElement butTextBold = new XElement("buttextbold");
            butTextBold.Value = Convert.ToString(datas.TSVars[0].ButTextBold);
            XElement butTextSize = new XElement("buttextsize");
            butTextSize.Value = Convert.ToString(datas.TSVars[0].ButTextSize);
            XElement butVisible = new XElement("butvisible");
            butVisible.Value = Convert.ToString(datas.TSVars[0].ButVisible);

            XElement formBackColor = new XElement("formbackcolor");
            formBackColor.Value = datas.TSVars[0].FormBackColor;

            XElement barBackColor = new XElement("barbackcolor");
            barBackColor.Value = datas.TSVars[0].BarBackColor;
            XElement barBackColorTo = new XElement("barbackcolorto");
            barBackColorTo.Value = datas.TSVars[0].BarBackColorTo;
            XElement barBackFillType = new XElement("barbackfilltype");
            barBackFillType.Value = Convert.ToString(datas.TSVars[0].BarBackFillType);

            XElement barItemBackColor = new XElement("baritembackcolor");
            barItemBackColor.Value = datas.TSVars[0].BarItemBackColor;
            XElement barItemBackColorTo = new XElement("baritembackcolorto");
            barItemBackColorTo.Value = datas.TSVars[0].BarItemBackColorTo;
            XElement barItemBackFillType = new XElement("baritembackfilltype");
            barItemBackFillType.Value = Convert.ToString(datas.TSVars[0].BarItemBackFillType);
            XElement barItemBackColorSelect = new XElement("baritembackcolorselect");
            barItemBackColorSelect.Value = datas.TSVars[0].BarItemBackColorSelect;
            XElement barItemBorderColorSelect = new XElement("baritembordercolorselect");
            barItemBorderColorSelect.Value = datas.TSVars[0].BarItemBorderColorSelect;
            XElement barItemBorderTypeSelect = new XElement("baritembordertypeselect");
            barItemBorderTypeSelect.Value =
                Convert.ToString(datas.TSVars[0].BarItemBorderTypeSelect);

            XElement barBorderColor = new XElement("barbordercolor");
            barBorderColor.Value = datas.TSVars[0].BarBorderColor;

            XElement barListBackColor = new XElement("barlistbackcolor");
            barListBackColor.Value = datas.TSVars[0].BarListBackColor;
            XElement barListBackColorTo = new XElement("barlistbackcolorto");
            barListBackColorTo.Value = datas.TSVars[0].BarListBackColorTo;
            XElement barListBackFillType = new XElement("barlistbackfilltype");
            barListBackFillType.Value = Convert.ToString(datas.TSVars[0].BarListBackFillType);
            XElement barListBackColorSelect = new XElement("barlistbackcolorselect");
            barListBackColorSelect.Value = datas.TSVars[0].BarListBackColorSelect;
            XElement barListBackColorSelectTo = new XElement("barlistbackcolorselectto");
            barListBackColorSelectTo.Value = datas.TSVars[0].BarListBackColorSelectTo;

            // Children appear in the file in this Add order, which matches the creation order
            // above: button, form, bar, bar item, bar border and bar list settings.
            config.Add(butBackColor);
            config.Add(butBackColorTo);
            config.Add(butBackFillType);
            config.Add(butBorderColor);
            config.Add(butBackColorDown);
            config.Add(butForeColor);
            config.Add(butForeColorOver);
            config.Add(butPicPosition);
            config.Add(butTextPosition);
            config.Add(butTextBold);
            config.Add(butTextSize);
            config.Add(butVisible);
            config.Add(formBackColor);
            config.Add(barBackColor);
            config.Add(barBackColorTo);
            config.Add(barBackFillType);
            config.Add(barItemBackColor);
            config.Add(barItemBackColorTo);
            config.Add(barItemBackFillType);
            config.Add(barItemBackColorSelect);
            config.Add(barItemBorderColorSelect);
            config.Add(barItemBorderTypeSelect);
            config.Add(barBorderColor);
            config.Add(barListBackColor);
            config.Add(barListBackColorTo);
            config.Add(barListBackFillType);
            config.Add(barListBackColorSelect);
            config.Add(barListBackColorSelectTo);
            // config is attached to the root only after it is filled; the tree stays in memory
            // until Save, so this timing does not change the output.
            maxConfig.Add(config);
            // The path is projectPath followed by \touchconfig.xml, so a projectPath of proj gives
            // proj\touchconfig.xml; XElement.Save replaces any file already there.
            maxConfig.Save(datas.SettingsVars[0].projectPath + @"\touchconfig.xml");
        }
    }
}
