/*
 * Scans the list in order and returns the first entry whose outputName equals the given name, or
 * null when none matches.
 */
using System;
using System.Collections.Generic;

namespace MaxTool.Classes
{
    public class ctrlAddress
    {
        public static entry GetAddressByOutputName(List<entry> entryList, String outputName)
        {
            for (Int32 n = 0; n < entryList.Count; n++)
            {
                if (entryList[n].outputName == outputName) return entryList[n];
            }
            return null;
        }
    }



} //end namespace
