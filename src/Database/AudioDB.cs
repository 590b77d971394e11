/*
 * Writes audio records and one related setting to a MySQL database through connections from
 * WelvarelDB.GetConnection. DeleteAudio and AddAudio each open a connection, run one command and
 * close it in a finally block, rethrowing any MySqlException to the caller. UpdateDatabase instead
 * catches every failure and reports it as false.
 */
using MySql.Data.MySqlClient;

namespace MaxTool.Database
{
    /// <summary>
    /// Communications with the audio database.
    /// </summary>
    public static class AudioDB
    {
        /// <summary>
        /// Delete all audio entries.
        /// </summary>
        /// <returns>true: succes, false: error.</returns>
        public static bool DeleteAudio()
        {
            MySqlConnection conn = WelvarelDB.GetConnection();
            // With no WHERE clause, every row in the audio table is removed.
            string query = "DELETE FROM audio";

            MySqlCommand cmd = new MySqlCommand(query, conn);

            try
            {
                conn.Open();
                cmd.ExecuteNonQuery();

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
        /// Insert a audio into the database.
        /// </summary>
        /// <param name="audio">Audio object to add.</param>
        /// <returns>true: succes, false: error.</returns>
        public static bool AddAudio(audioVar audio)
        {
            MySqlConnection conn = WelvarelDB.GetConnection();
            string query = "INSERT audio (source, preset, code) VALUES (?source, ?preset, ?code)";

            MySqlCommand cmd = new MySqlCommand(query, conn);

            // Named ?-parameters carry the values, so source, preset and code never become part of
            // the SQL text.
            cmd.Parameters.AddWithValue("?source", audio.source);
            cmd.Parameters.AddWithValue("?preset", audio.preset);
            cmd.Parameters.AddWithValue("?code", audio.code);

            try
            {
                conn.Open();
                cmd.ExecuteNonQuery();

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
        /// After audio is upload to database, update database with IP settings.
        /// </summary>
        /// <returns>True: succes, false: error.</returns>
        public static bool UpdateDatabase()
        {
            // Only a Type 6 setting in the first AudioSettingVars entry writes anything; any other
            // type returns true without touching the database.
            if (datas.AudioSettingVars[0].Type == 6)
            {
                try
                {
                    // The using block disposes the connection on both return and exception, before
                    // the catch turns a failure into false.
                    using (MySqlConnection conn = WelvarelDB.GetConnection())
                    {
                        conn.Open();

                        // REPLACE INTO inserts the 'apart' row or, when a row with the same
                        // primary or unique key exists, deletes it and inserts the new one.
                        MySqlCommand cmd = new MySqlCommand("REPLACE INTO `settings` (`property`, `value`) VALUES ('apart', ?ip)", conn);
                        cmd.Parameters.AddWithValue("?ip", datas.AudioSettingVars[0].IP);
                        cmd.ExecuteNonQuery();

                        return true;
                    }
                }
                catch
                {
                    return false;
                }
            }
            else return true;
        }
    }
}
