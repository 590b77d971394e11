/*
 * Filters the shared entry list into new lists by group name, optionally keeping only entries
 * whose type and output number fall in a dimmable range, and looks up an output name by address
 * and output number in the global list.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace MaxTool.Classes
{
    public class ctrlOutput
    {
        public static List<entry> GetDimmerOutputsByGroup(List<entry> entryList, string groupName)
        {
            List<entry> FilterGroup = new List<entry>();
            for (int i = 0; i < entryList.Count; i++)
            {
                // An entry is kept when its group matches and at least one rule holds: type 16
                // with output 0–3, type 24 with output 0–7, or type 4 with output below 12. For
                // example, type 24 output 5 is kept, while type 16 output 5 is dropped.
                if ((entryList[i].groupName == groupName) && 
                    !((entryList[i].type != 16 || entryList[i].output >3) && (entryList[i].type != 24 || entryList[i].output >7) && (entryList[i].type != 4 || !(entryList[i].output < 12))))
                {
                    FilterGroup.Add(entryList[i]);
                }
            }
            return FilterGroup;
        }

        public static List<entry> GetOutputsByGroup(List<entry> entryList, string groupName)
        {
            List<entry> FilterGroup = new List<entry>();
            for (int i = 0; i < entryList.Count; i++)
            {
                if (entryList[i].groupName == groupName)
                {
                    FilterGroup.Add(entryList[i]);
                }
            }
            return FilterGroup;
        }

        /// <summary>
        /// Searches the global datas.entryList rather than a list passed in. It returns the name of
        /// the first matching entry, or null when none matches.
        /// </summary>
        public static string GetOutputNameByAddressOutput(int address, int output)
        {
            for (int i = 0; i < datas.entryList.Count; i++)
            {
                if (datas.entryList[i].address == address && datas.entryList[i].output == output) return datas.entryList[i].outputName;
            }
            return null;
        }
    }
}
