/*
 * Reads the shared datas.entryList to answer two questions: which entries have one of the given
 * types and a group name, and which group name belongs to an address and output.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Management;
using System.Net.Sockets;

namespace MaxTool.Classes
{
    public class ctrlGroup
    {
        public static List<entry> GetGroupsByType(List<int> typeList)
        {
            List<entry> returnVal = new List<entry>();
            for (int i = 0; i < datas.entryList.Count; i++)
            {
                // Entries without a group name are skipped even when their type matches; results
                // keep entryList order.
                if (typeList.Exists(x => x == datas.entryList[i].type) == true)
                {
                    if (datas.entryList[i].groupName != null)
                    {
                        returnVal.Add(datas.entryList[i]);
                    }
                }
            }

            return returnVal;
        }

        /// <summary>
        /// The first matching entry wins; null means no match, though a matching entry may itself
        /// hold a null groupName.
        /// </summary>
        public static string GetGroupNameByAddressOutput(int address, int output)
        {
            for (int i = 0; i < datas.entryList.Count; i++)
            {
                if (datas.entryList[i].address == address && datas.entryList[i].output == output)
                {
                    return datas.entryList[i].groupName;
                }
            }

            return null;
        }

    }
          
}
