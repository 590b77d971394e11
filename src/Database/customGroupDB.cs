/*
 * Stores custom groups in the customGroup table of a MySQL database. DeleteCustomGroup empties the
 * table. AddCustomGroup inserts rows, but first drops every group for which DeleteUnusedGroups
 * finds no visible content in the global datas tables. Because AddCustomGroup only inserts,
 * replacing the stored set needs DeleteCustomGroup to run first.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;

namespace MaxTool.Database
{
    public static class CustomGroupDB
    {
        /// <summary>
        /// Removes every row; the finally block closes the connection whether the command succeeds
        /// or throws. A MySqlException is passed on rather than turned into false, so true is the
        /// only value ever returned.
        /// </summary>
        public static bool DeleteCustomGroup()
        {
            MySqlConnection conn = WelvarelDB.GetConnection();
            string sql = "DELETE FROM customGroup";
            MySqlCommand comSearch = new MySqlCommand(sql, conn);

            try
            {
                conn.Open();
                comSearch.ExecuteNonQuery();
                return true;
            }
            catch (MySqlException ex)
            {
                throw ex;
            }
            finally
            {
                conn.Close();
            }
        }


        /// <summary>
        /// Saves only the groups that pass DeleteUnusedGroups and returns that filtered list.
        /// Existing rows are not removed here. Every row gets the Welvarel_PRO device value.
        /// </summary>
        public static List<groupTypeVar> AddCustomGroup(List<groupTypeVar> _customGroup)
        {
            // DeleteUnusedGroups edits the list it is given and returns it, so _customGroup and
            // customGroup are the same object and the caller's list shrinks too.
            List<groupTypeVar> customGroup = DeleteUnusedGroups(_customGroup);

            MySqlConnection conn = WelvarelDB.GetConnection();
            // A single connection is opened for all inserts and closed after the loop.
            conn.Open();

            for (int i = 0; i < customGroup.Count; i++)
            {
                // Values are bound as ?-prefixed parameters rather than built into the SQL text.
                string sql = "INSERT customGroup (id, typeGroupID, name, device, sort) VALUES (?id, ?typeGroupID, ?name, ?device, ?sort)";
                MySqlCommand comSearch = new MySqlCommand(sql, conn);

                comSearch.Parameters.AddWithValue("?id", customGroup[i].ID);
                comSearch.Parameters.AddWithValue("?typeGroupID", customGroup[i].TypeGroupID);
                comSearch.Parameters.AddWithValue("?name", customGroup[i].Name);
                comSearch.Parameters.AddWithValue("?device", (int)deviceEnum.Welvarel_PRO);
                comSearch.Parameters.AddWithValue("?sort", customGroup[i].Sort);

                comSearch.ExecuteNonQuery();
            }

            conn.Close();
            return customGroup;

        }

        /// <summary>
        /// Returns the same list minus groups with nothing to show, judged per TypeGroupID. Type 0
        /// needs a visible output. Type 1 needs a visible temperature zone whose ID1 is not 255.
        /// Type 2 with Sort 0 needs a visible named mood, and with Sort 1 a visible named program.
        /// Type 3 needs a visible named audio zone. Any other TypeGroupID is always kept.
        /// </summary>
        private static List<groupTypeVar> DeleteUnusedGroups(List<groupTypeVar> customGroup)
        {
            int index = 0;
            bool found;
            List<groupTypeVar> unusedGroups = new List<groupTypeVar>();
            for (int i = 0; i < customGroup.Count; i++)
            {
                found = false;
                index = 0;
                if (customGroup[i].TypeGroupID == 0)
                {
                    // Walks every GroepTypeVars index with this name: FindIndex resumes after the
                    // last hit, and a -1 result plus the increment makes index 0, which ends the
                    // loop. With names at indices 2 and 5, it checks outputs of group 2, then
                    // group 5, and stops at the first visible one.
                    do
                    {
                        index = datas.GroepTypeVars.FindIndex(index, x => x.Name == customGroup[i].Name);
                        if (index != -1)
                        {
                            for (int j = 0; j < datas.UitgangVars.Count; j++)
                            {
                                if (datas.UitgangVars[j].Group == index && datas.UitgangVars[j].Visible)
                                {
                                    found = true;
                                    break;
                                }
                            }
                        }

                        index++;
                    } while (index != 0 && found == false);

                    if (found == false) unusedGroups.Add(customGroup[i]);
                }

                if (customGroup[i].TypeGroupID == 1)
                {
                    do
                    {
                        index = datas.GroepTypeVars.FindIndex(index, x => x.Name == customGroup[i].Name);
                        if (index != -1)
                        {
                            for (int j = 0; j < datas.TempOmsVars.Count; j++)
                            {
                                // TempIDVars is read at the same index j as TempOmsVars, so the
                                // two lists must line up.
                                if (datas.TempOmsVars[j].Group == index && datas.TempOmsVars[j].Visible && datas.TempIDVars[j].ID1 != 255)
                                {
                                    found = true;
                                    break;
                                }
                            }
                        }

                        index++;
                    } while (index != 0 && found == false);

                    if (found == false) unusedGroups.Add(customGroup[i]);
                }

                // Moods and programs are judged as a whole: the group stays if any description is
                // visible and not named "-", whatever the group's own name.
                if (customGroup[i].TypeGroupID == 2 && customGroup[i].Sort == 0)
                {
                    for (int j = 0; j < datas.DescriptionSferenVars.Count; j++)
                    {
                        if (datas.DescriptionSferenVars[j].Name != "-" && datas.DescriptionSferenVars[j].Visible)
                        {
                            found = true;
                            break;
                        }
                    }

                    if (found == false) unusedGroups.Add(customGroup[i]);
                }

                if (customGroup[i].TypeGroupID == 2 && customGroup[i].Sort == 1)
                {
                    for (int j = 0; j < datas.DescriptionProgVars.Count; j++)
                    {
                        if (datas.DescriptionProgVars[j].Name != "-" && datas.DescriptionProgVars[j].Visible)
                        {
                            found = true;
                            break;
                        }
                    }

                    if (found == false) unusedGroups.Add(customGroup[i]);
                }

                if (customGroup[i].TypeGroupID == 3)
                {
                    for (int j = 0; j < datas.AudioZoneVars.Count; j++)
                    {
                        if (datas.AudioZoneVars[j].Name != "-" && datas.AudioZoneVars[j].Visible)
                        {
                            found = true;
                            break;
                        }
                    }

                    if (found == false) unusedGroups.Add(customGroup[i]);
                }
            }

            // Removal waits until the scan ends so the indices used in the loop stay valid.
            for (int i = 0; i < unusedGroups.Count; i++)
            {
                customGroup.Remove(unusedGroups[i]);
            }

            return customGroup;
        }
    }
}
