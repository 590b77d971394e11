/*
 * Holds eleven settings as private fields behind get/set properties that only pass values through,
 * with no checks, defaults or change notification. Until they are set, the ints are 0 and the
 * strings are null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MaxTool
{
    /// <summary>
    /// The program's own settings (Properties.Settings) while it runs; loadSettingsVars fills it
    /// and VarsSave.SaveSettingsVars writes it back.
    /// </summary>
    public class settingsVar
    {
        private int _taal;
        private int _delay;
        /// <summary>
        /// Each XML save and load here reads projectPath from SettingsVars[0] and appends a
        /// backslash and a file name, such as "\\buttons.xml". It must therefore hold the project
        /// folder before any of them runs.
        /// </summary>
        private string _projectPath;
        private string _touchPath;
        private int _startProject;
        private int _startTouch;
        private int _autoSave;
        private int _autoDetect;
        private string _ipAddress;
        private int _ipPort;
        private int _comOrLan;

        public int taal { get { return _taal; } set { _taal = value; } }
        public int delay { get { return _delay; } set { _delay = value; } }
        public string projectPath { get { return _projectPath; } set { _projectPath = value; } }
        public string touchPath { get { return _touchPath; } set { _touchPath = value; } }
        public int startProject { get { return _startProject; } set { _startProject = value; } }
        public int startTouch { get { return _startTouch; } set { _startTouch = value; } }
        public int autoSave { get { return _autoSave; } set { _autoSave = value; } }
        public int autoDetect { get { return _autoDetect; } set { _autoDetect = value; } }
        public string ipAddress { get { return _ipAddress; } set { _ipAddress = value; } }
        public int ipPort { get { return _ipPort; } set { _ipPort = value; } }
        public int comOrLan { get { return _comOrLan; } set { _comOrLan = value; } }
    }
}
