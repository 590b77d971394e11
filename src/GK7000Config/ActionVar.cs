/*
 * Holds one record of a name and four integer values, each exposed through a property that reads
 * or writes its backing field directly.
 */
namespace MaxTool.GK7000Config
{
    public class ActionVar
    {
        /// <summary>
        /// Fields start as null or zero until set, and the setters store any value, including null
        /// or negative numbers, with no range check.
        /// </summary>
        private string _naam;
        private int _type;
        private int _adres;
        private int _uitgang;
        private int _actie;


        public string naam
        {
            get
            {
                return this._naam;
            }
            set
            {
                this._naam = value;
            }
        }

        public int type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value;
            }
        }

        public int adres
        {
            get
            {
                return this._adres;
            }
            set
            {
                this._adres = value;
            }
        }

        public int uitgang
        {
            get
            {
                return this._uitgang;
            }
            set
            {
                this._uitgang = value;
            }
        }

        public int actie
        {
            get
            {
                return this._actie;
            }
            set
            {
                this._actie = value;
            }
        }
    }
}
