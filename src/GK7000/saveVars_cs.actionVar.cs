/*
 * Holds one action as a plain mutable record: a name, byte-sized address, output and action codes,
 * an update flag, four status sub-objects, and integer template, item, id, type and position
 * values. Each property reads and writes its own backing field with no checks or side effects, so
 * any value can be stored and nothing keeps the fields consistent with each other.
 */
namespace GK7000
{
    public class actionVar
    {
        /// <summary>
        /// Starts as null because the constructor leaves it unset; the int fields start at 0 and
        /// the update flag at false.
        /// </summary>
        private string __name;
        private int __iconType;
        /// <summary>
        /// Address, output and action are bytes, so each holds 0 to 255, and an int source value
        /// must be cast before it is assigned.
        /// </summary>
        private byte __address;
        private byte __output;
        private byte __action;
        private bool __update;
        /// <summary>
        /// The four status fields get fresh instances from the constructor and can still be
        /// replaced through their setters.
        /// </summary>
        private statusTempVar __statusTemp;
        private statusEntryVar __statusEntry;
        private statusAudioVar __statusAudio;
        private statusAnalogVar __statusAnalog;
        private int __templateNr;
        private int __itemNr;
        private int __templateType;
        private int __id;
        private int __type;
        private int __x;
        private int __y;

        public string name
        {
            get { return this.__name; }
            set { this.__name = value; }
        }

        public int iconType
        {
            get { return this.__iconType; }
            set { this.__iconType = value; }
        }

        public byte address
        {
            get { return this.__address; }
            set { this.__address = value; }
        }

        public byte output
        {
            get { return this.__output; }
            set { this.__output = value; }
        }

        public byte action
        {
            get { return this.__action; }
            set { this.__action = value; }
        }

        public bool update
        {
            get { return this.__update; }
            set { this.__update = value; }
        }

        public statusTempVar statusTemp
        {
            get { return this.__statusTemp; }
            set { this.__statusTemp = value; }
        }

        public statusEntryVar statusEntry
        {
            get { return this.__statusEntry; }
            set { this.__statusEntry = value; }
        }

        public statusAudioVar statusAudio
        {
            get { return this.__statusAudio; }
            set { this.__statusAudio = value; }
        }

        public statusAnalogVar statusAnalog
        {
            get { return this.__statusAnalog; }
            set { this.__statusAnalog = value; }
        }

        public int templateNr
        {
            get { return this.__templateNr; }
            set { this.__templateNr = value; }
        }

        public int itemNr
        {
            get { return this.__itemNr; }
            set { this.__itemNr = value; }
        }

        public int templateType
        {
            get { return this.__templateType; }
            set { this.__templateType = value; }
        }

        public int id
        {
            get { return this.__id; }
            set { this.__id = value; }
        }

        public int type
        {
            get { return this.__type; }
            set { this.__type = value; }
        }

        public int x
        {
            get { return this.__x; }
            set { this.__x = value; }
        }

        public int y
        {
            get { return this.__y; }
            set { this.__y = value; }
        }

        /// <summary>
        /// Creates a new instance for each of the four status fields, so a freshly built action has
        /// them set without the caller creating them; every other field keeps its default value.
        /// </summary>
        public actionVar()
        {
            this.statusTemp = new statusTempVar();
            this.statusEntry = new statusEntryVar();
            this.statusAudio = new statusAudioVar();
            this.statusAnalog = new statusAnalogVar();
        }
    }
}
