/*
 * Builds a new, unopened MySQL connection to the welvarel database from the host and port in the
 * first project settings entry; callers open and close it.
 */
using System.Windows.Forms;
using MySql.Data;
using MaxTool.Classes;
using MySql.Data.MySqlClient;

namespace MaxTool.Database
{
    public static class WelvarelDB
    {

        public static MySqlConnection GetConnection()
        {
            // Connect Timeout 15 caps how many seconds Open waits.
            string connectionString = "server=" + datas.projectSettingsVars[0].dbAddress + ";port=" + datas.projectSettingsVars[0].dbPort + ";uid=welvarel;pwd=DB_PASSWORD_PLACEHOLDER;database=welvarel;persist security info=False;Connect Timeout=15";
            MySqlConnection connection = new MySqlConnection(connectionString);

            return connection;
        }
    }
}
