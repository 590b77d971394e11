/*
 * Writes item records to the MySQL database reached through WelvarelDB.GetConnection. DeleteItems
 * empties the items table. AddItems inserts one row per visible item and then ensures that
 * itemType rows 5 and 6 exist, since button items are inserted with those type ids. Callers
 * typically delete before adding, because the inserts supply explicit ids.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using MaxTool.Classes;
using System.Collections.Generic;

namespace MaxTool.Database
{
    public static class ItemsDB
    {
        public static bool DeleteItems()
        {
            //open connection
            MySqlConnection con = WelvarelDB.GetConnection();
            
            //create command and assign the query and connection to it
            string delete = "DELETE FROM items";
            MySqlCommand cmd = new MySqlCommand(delete, con);
            
            // A MySqlException is passed on to the caller. The finally block closes the connection
            // on both success and failure.
            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (MySqlException ex)
            {
                throw ex;
            }
            finally
            {
                //close connection
                con.Close();
            }
        }
        
        public static bool AddItems(List<outputVar> items)
        {
            // One connection is opened and shared by all the inserts and the two REPLACE
            // statements that follow.
            MySqlConnection con = WelvarelDB.GetConnection();
            con.Open();

            for (int i = 0; i < items.Count; i++)
            {
                // Items with Visible false are left out of the database entirely.
                if (!items[i].Visible) continue;

                string insert = "INSERT items (id, linkedID, customGroupID, areaGroupID, levelGroupID, name, itemTypeID, device, userTypeID, sort) VALUES (?id, ?linkedID, ?customGroupID, ?areaGroupID, ?levelGroupID, ?name, ?itemTypeID, ?device, ?userTypeID, ?sort)";
                MySqlCommand cmdu = new MySqlCommand(insert, con);

                cmdu.Parameters.AddWithValue("?id", items[i].ID);
                cmdu.Parameters.AddWithValue("?linkedID", items[i].LinkedID);
                cmdu.Parameters.AddWithValue("?customGroupID", items[i].CustomGroupID);
                cmdu.Parameters.AddWithValue("?areaGroupID", 0);
                cmdu.Parameters.AddWithValue("?levelGroupID", 0);
                cmdu.Parameters.AddWithValue("?name", items[i].Name);
                // For buttons the item type depends on the input kind: InputType 1 maps to type 6
                // (contact input) and any other value maps to type 5 (0-10V input). Other items
                // use their Icon value as the type id.
                if (items[i].Type == 1) // button
                {
                    if (items[i].InputType == 1) cmdu.Parameters.AddWithValue("?itemTypeID", 6);
                    else cmdu.Parameters.AddWithValue("?itemTypeID", 5);
                }
                else cmdu.Parameters.AddWithValue("?itemTypeID", items[i].Icon);
                cmdu.Parameters.AddWithValue("?device", 7); // 7 = Max
                cmdu.Parameters.AddWithValue("?userTypeID", 1); // 1 = Admin
                cmdu.Parameters.AddWithValue("?sort", items[i].Sort);

                cmdu.ExecuteNonQuery();

            }
            //replaceble records
            MySqlCommand cmdr = new MySqlCommand("REPLACE INTO `itemType` (`id`, `type`, `off`, `on`, `toggle`, `valueMin`, `valueMax`, `minMin`, `minMax`, `description`) VALUES (5, 5, 250, 251, 252, NULL, NULL, NULL, NULL, '0-10V input')", con);
            cmdr.ExecuteNonQuery();
            cmdr = new MySqlCommand("REPLACE INTO `itemType` (`id`, `type`, `off`, `on`, `toggle`, `valueMin`, `valueMax`, `minMin`, `minMax`, `description`) VALUES (6, 6, 250, 251, 252, NULL, NULL, NULL, NULL, 'contact input')", con);
            cmdr.ExecuteNonQuery();
            //close connection
            con.Close();
            return true;
        }
    }
}
