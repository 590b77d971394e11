/*
 * Resets the project settings list to exactly one entry holding default network, database, sensor
 * line and time-sync values.
 */
namespace MaxTool
{
    public class loadProjectSettingsVarsDefault
    {
        public static void Load()
        {
            datas.projectSettingsVars.Clear();

            projectSettingsVar a = new projectSettingsVar();

			a.ipAddress = "";
			a.ipPort = 1001;
			a.ldrID = "";
			
			a.dbAddress = "";
			a.dbPort = 3306;
			a.dbExist = false;

            a.sensorLines = 4;

            a.NTPActive = false;
            a.NTPIP = new int[] { 193, 190, 230, 66 };
			
			datas.projectSettingsVars.Add(a);
        }
    }
}
