/*
 * Stores a name, a number and a unit code for one analog address.
 */
using System.Windows.Forms;

namespace MaxTool
{
    public class analogAdVar
    {
        private string _name;					// beschrijving van het ingangsadres
        private int _nr;						// And-Nummer: 101-172, 301-340, 400-435
        private int _unity;						// Eenheid degelijk kWh, CO2, ..

        /// <summary>
        /// The constructor assigns through the properties, so the number ranges noted beside _nr
        /// are not checked here and any int is accepted.
        /// </summary>
        public analogAdVar(string name, int nr, int unity)
        {
            Name = name;
            Nr = nr;
            Unity = unity;
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public int Nr
        {
            get { return _nr; }
            set { _nr = value; }
        }

        public int Unity
        {
            get { return _unity; }
            set { _unity = value; }
        }




    }
}
