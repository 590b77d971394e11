/*
 * Holds shared program state as plain data: statusTempVar is a property bag of flags and integers
 * with no logic, and datas exposes static fields and lists that any code in the process reads and
 * writes directly. Because every member of datas is static, its lists and ImageList live for the
 * whole process and every caller shares them; nothing here synchronises access.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;

namespace GK7000
{
    public class statusTempVar
    {
        bool _posT;
        bool _valveTemp;
        int _actT;
        int _askTTemp;
        int _timeTemp;
        int _ledStatus;
        bool _valveAirco;
        bool _fanAirco;
        int _askTAirco;
        int _timeAirco;
        int _deltaT;

        public bool posT { get { return _posT; } set { _posT = value; } }
        public bool valveTemp { get { return _valveTemp; } set { _valveTemp = value; } }
        public int actT { get { return _actT; } set { _actT = value; } }
        public int askTTemp { get { return _askTTemp; } set { _askTTemp = value; } }
        public int timeTemp { get { return _timeTemp; } set { _timeTemp = value; } }
        public int ledStatus { get { return _ledStatus; } set { _ledStatus = value; } }
        public bool valveAirco { get { return _valveAirco; } set { _valveAirco = value; } }
        public bool fanAirco { get { return _fanAirco; } set { _fanAirco = value; } }
        public int askTAirco { get { return _askTAirco; } set { _askTAirco = value; } }
        public int timeAirco { get { return _timeAirco; } set { _timeAirco = value; } }
        public int deltaT { get { return _deltaT; } set { _deltaT = value; } }
    }

    public class datas
    {
        public const int timeOut = 1000;
        /// <summary>
        /// These lists are created once at type initialisation and never replaced here, so callers
        /// add to and clear the same list instances.
        /// </summary>
        public static List<templateVar> itemVars = new List<templateVar>();
        public static List<actionVar> actionVars = new List<actionVar>();

        public static setupVar Settings = new setupVar();
        public static int poging;
        public static string licentie;
        public static string idCpu;
        public static string idHd;
        public static string socketInfo;
        public static System.Reflection.Assembly a;
        public static ImageList imageListActies = new ImageList();

    }
}
