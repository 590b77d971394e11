/*
 * Holds one set of setup values as plain get/set properties: network address and port, paths for
 * configuration, images and audio, timing and layout numbers, and one camera's login, address,
 * stream and port settings. Nothing here checks, converts or stores the values. Each property only
 * reads or writes its backing field, so the code that fills and reads an instance decides the
 * ranges and defaults.
 */
using MaxTool;
using System.Windows.Forms;

namespace GK7000
{
    /// <summary>
    /// Fields keep their type defaults until assigned: strings are null, ints are 0 and bools are
    /// false. A reader that never set cam1Url or configPath therefore gets null, not an empty
    /// string.
    /// </summary>
    public class setupVar
    {
        private string _ipAddress;

        public string ipAddress
        {
            get { return _ipAddress; }
            set { _ipAddress = value; }
        }
        private int _ipPort;

        public int ipPort
        {
            get { return _ipPort; }
            set { _ipPort = value; }
        }
        private bool _autoDetect;

        public bool autoDetect
        {
            get { return _autoDetect; }
            set { _autoDetect = value; }
        }
        private int _taal;

        public int taal
        {
            get { return _taal; }
            set { _taal = value; }
        }
        private string _configPath;

        public string configPath
        {
            get { return _configPath; }
            set { _configPath = value; }
        }
        private string _imagesPath;

        public string imagesPath
        {
            get { return _imagesPath; }
            set { _imagesPath = value; }
        }
        private string _audioPath;

        public string audioPath
        {
            get { return _audioPath; }
            set { _audioPath = value; }
        }
        private int _updateInterval;

        public int updateInterval
        {
            get { return _updateInterval; }
            set { _updateInterval = value; }
        }
        private int _layoutColor;

        public int layoutColor
        {
            get { return _layoutColor; }
            set { _layoutColor = value; }
        }
        private string _cam1Username;

        public string cam1Username
        {
            get { return _cam1Username; }
            set { _cam1Username = value; }
        }
        private string _cam1Password;

        public string cam1Password
        {
            get { return _cam1Password; }
            set { _cam1Password = value; }
        }
        private string _cam1Url;

        public string cam1Url
        {
            get { return _cam1Url; }
            set { _cam1Url = value; }
        }
        private int _cam1ViewStream;

        public int cam1ViewStream
        {
            get { return _cam1ViewStream; }
            set { _cam1ViewStream = value; }
        }
        private int _cam1ServerModelType;

        public int cam1ServerModelType
        {
            get { return _cam1ServerModelType; }
            set { _cam1ServerModelType = value; }
        }
        private int _cam1HttpPort;

        public int cam1HttpPort
        {
            get { return _cam1HttpPort; }
            set { _cam1HttpPort = value; }
        }
        private int _cam1RtspPort;

        public int cam1RtspPort
        {
            get { return _cam1RtspPort; }
            set { _cam1RtspPort = value; }
        }
        /// <summary>
        /// Stored as an int rather than a bool, so any number can be held here. The code that reads
        /// it decides what values other than 0 and 1 mean.
        /// </summary>
        private int _cam1RtspEnable;

        public int cam1RtspEnable
        {
            get { return _cam1RtspEnable; }
            set { _cam1RtspEnable = value; }
        }
        /// <summary>
        /// An int, unlike cam1Password, which is a string. The two are separate fields, and setting
        /// one does not change the other.
        /// </summary>
        private int _password;

        public int password
        {
            get { return _password; }
            set { _password = value; }
        }
        private string _protect;

        public string protect
        {
            get { return _protect; }
            set { _protect = value; }
        }

        /// <summary>
        /// A plain flag with no behaviour attached in this class; it is false until set.
        /// </summary>
        private bool _demo;

        public bool demo
        {
            get { return _demo; }
            set { _demo = value; }
        }



    }
}
