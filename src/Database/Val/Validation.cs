/*
 * Stateless string helpers for names: one maps four exact group names to the same name with a
 * trailing space, and the other two strip spaces or turn each one into an underscore.
 */
using System;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace MaxTool.Database.Val
{
    class Validation
    {
        /// <summary>
        /// ValGroupsNames only for groups: control, moods, audio and temp.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string ValGroupNames(string name)
        {
            // Matching is exact and case-sensitive: "Control" becomes "Control ", while "control"
            // or any other name comes back unchanged.
            switch (name)
            {
                case "Control":
                    return "Control ";
                case "Temp":
                    return "Temp ";
                case "Moods":
                    return "Moods ";
                case "Audio":
                    return "Audio ";
                default:
                    return name;
            }
        }

        public static string RemoveSpaces(string name)
        {
            // Every space is removed, not just leading or trailing ones, so "Audio Zone 1" becomes
            // "AudioZone1".
            return name.Replace(" ", "");
        }

        public static string ReplaceSpaceToUnderscore(string name)
        {
            return name.Replace(" ", "_");
        }
    }
}
