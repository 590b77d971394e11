/*
 * Holds a Type number and an IP address string as plain settable properties.
 */
using System;

namespace MaxTool
{
    public class audioSettingVar
    {
        private int type;
        public int Type
        {
            get { return this.type; }
            set { this.type = value; }
        }

        private string ip;
        public string IP
        {
            get { return this.ip; }
            set { this.ip = value; }
        }
    }
}
