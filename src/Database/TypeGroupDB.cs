/*
 * Maintains the typeGroup table in the MySQL database reached through WelvarelDB.GetConnection.
 * One method empties the table, one inserts a list of rows, and one marks unreferenced groups
 * unavailable in memory.
 */
using System.Collections.Generic;
using MySql.Data.MySqlClient;

namespace MaxTool.Database
{
    public static class TypeGroupDB
    {

        public static bool DeleteTypeGroup()
        {

            MySqlConnection connection = WelvarelDB.GetConnection();
            string query = "DELETE FROM typeGroup";
            MySqlCommand cmd = new MySqlCommand(query, connection);

            // A MySqlException is swallowed and reported as false, and finally closes the
            // connection on both paths.
            try
            {
                connection.Open();
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (MySqlException)
            {
            }
            finally
            {
                connection.Close();
            }
            return false;

        }

        public static bool AddTypeGroup(List<typeGroupVar> typeGroup)
        {

            MySqlConnection connection = WelvarelDB.GetConnection();
            // One connection is opened for all inserts; any exception from Open or an insert is
            // not caught here and reaches the caller.
            connection.Open();

            for (int i = 0; i < typeGroup.Count; ++i)
            {
                // Values are bound as parameters, one command per row, so names containing quotes
                // insert unchanged.
                string query = "INSERT typeGroup (id, name, available, device, sort) VALUES (?id, ?name, ?available, ?device, ?sort)";
                MySqlCommand cmd = new MySqlCommand(query, connection);
                cmd.Parameters.AddWithValue("?id", typeGroup[i].id);
                cmd.Parameters.AddWithValue("?name", typeGroup[i].name);
                cmd.Parameters.AddWithValue("?available", typeGroup[i].available);
                cmd.Parameters.AddWithValue("?device", typeGroup[i].device);
                cmd.Parameters.AddWithValue("?sort", typeGroup[i].sort);
                
                cmd.ExecuteNonQuery();
            }

            connection.Close();

            // Returns true whenever every insert finishes, including for an empty list.
            return true;
        }

        public static List<typeGroupVar> DeleteUnusedGroups(List<typeGroupVar> typeGroup, List<groupTypeVar> customGroup)
        {

            // Any type group whose id no custom group uses gets available 0. For example, ids 1
            // and 2 with custom groups only on 1 leave 2 at available 0. The list is changed in
            // place and the same instance is returned.
            for (int i = 0; i < typeGroup.Count; i++)
            {
                if (!customGroup.Exists(x => x.TypeGroupID == typeGroup[i].id))
                {
                    typeGroup[i].available = 0;
                }
            }

            return typeGroup;

        }

    }
}
