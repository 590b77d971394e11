/*
 * A plain settings holder for one template: a type number and a room name, followed by
 * photo-album, camera, Smappee, energy and clock-temperature groups. Each property just stores and
 * returns its backing field without validation, so strings stay null and numbers 0 until set.
 * Several flags, such as camRtspEnable and clockTempAirco, are kept as ints, and nothing here
 * limits them to 0 or 1.
 */
namespace GK7000
{
    public class templateVar
    {
        private int _templateType;
        public int templateType
        {
            get { return _templateType; }
            set { _templateType = value; }
        }


        private string _ruimte;
        public string ruimte
        {
            get { return _ruimte; }
            set { _ruimte = value; }
        }



        #region fotoalbum vars
        private string _foto;
        public string foto
        {
            get { return _foto; }
            set { _foto = value; }
        }


        /// <summary>
        /// No unit is given for this value here, and it is 0 when unset.
        /// </summary>
        private int _fotoTime;
        public int fotoTime
        {
            get { return _fotoTime; }
            set { _fotoTime = value; }
        }
        #endregion


        #region cam vars
        private string _camUsername;
        public string camUsername
        {
            get { return _camUsername; }
            set { _camUsername = value; }
        }


        /// <summary>
        /// The credentials are kept in plain string fields and returned exactly as they were set.
        /// </summary>
        private string _camPassword;
        public string camPassword
        {
            get { return _camPassword; }
            set { _camPassword = value; }
        }


        private string _camUrl;
        public string camUrl
        {
            get { return _camUrl; }
            set { _camUrl = value; }
        }

        private int _camViewStream; 
        public int camViewStream
        {
            get { return _camViewStream; }
            set { _camViewStream = value; }
        }

        private int _camServerModelType;
        public int camServerModelType
        {
            get { return _camServerModelType; }
            set { _camServerModelType = value; }
        }

        /// <summary>
        /// The ports are plain ints, and no range such as 1..65535 is checked.
        /// </summary>
        private int _camHttpPort;
        public int camHttpPort
        {
            get { return _camHttpPort; }
            set { _camHttpPort = value; }
        }

        private int _camRtspPort;
        public int camRtspPort
        {
            get { return _camRtspPort; }
            set { _camRtspPort = value; }
        }

        private int _camRtspEnable;
        public int camRtspEnable
        {
            get { return _camRtspEnable; }
            set { _camRtspEnable = value; }
        }

        #endregion


        #region Smappee

        //smappee
        private string _smappeeUsername;
        public string smappeeUsername
        {
            get { return _smappeeUsername; }
            set { _smappeeUsername = value; }
        }


        private string _smappeePassword;
        public string smappeePassword
        {
            get { return _smappeePassword; }
            set { _smappeePassword = value; }
        }
        #endregion


        #region Energie

        private int _energyChart;
        public int energyChart
        {
            get { return _energyChart; }
            set { _energyChart = value; }
        }

        private int _energyNow;
        public int energyNow
        {
            get { return _energyNow; }
            set { _energyNow = value; }
        }
        #endregion



        /// <summary>
        /// The clock-temperature group holds a zone number, a display name and an airco flag stored
        /// as an int.
        /// </summary>
        private int _clockTempZone;
        public int clockTempZone
        {
            get { return _clockTempZone; }
            set { _clockTempZone = value; }
        }

        private string _clockTempName;
        public string clockTempName
        {
            get { return _clockTempName; }
            set { _clockTempName = value; }
        }

        private int _clockTempAirco;
        public int clockTempAirco
        {
            get { return _clockTempAirco; }
            set { _clockTempAirco = value; }
        }

    }
}
