/*
 * Mutable record for one configurable item: a template number, several display strings, clock
 * temperature numbers, camera login, URL, stream and port settings, a second set of credentials,
 * two energy flags and a list of actions. Every scalar value is a plain settable property with no
 * validation, so any range checking happens wherever the record is filled.
 */
using System.Collections.Generic;
using System.Windows.Forms;


namespace MaxTool.GK7000Config
{
    public class ItemVar
    {
        public int template { get; set; }
        public string ruimte { get; set; }
        public string foto { get; set; }
        public int fotoTime { get; set; }
        public int clockTempZone { get; set; }
        public int clockTempRoom { get; set; }
        public string clockTempName { get; set; }
        public int clockTempAirco { get; set; }
        public string camUsername { get; set; }
        public string camPassword { get; set; }
        public string camUrl { get; set; }
        public int camViewStream { get; set; }
        public int camServerModelType { get; set; }
        public int camHttpPort { get; set; }
        public int camRtspPort { get; set; }
        public int camRtspEnable { get; set; }
        public string smappeeUsername { get; set; }
        public string smappeePassword { get; set; }
        public int energyChart { get; set; }
        public int energyNow { get; set; }
        /// <summary>
        /// A public field rather than a property, created empty with each instance so actions can
        /// be added right after construction without a null check.
        /// </summary>
        public List<ActionVar> action = new List<ActionVar>();

        public ItemVar()
        {

        }
    }
}
