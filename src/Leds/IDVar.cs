/*
 * Stores eight separate byte values and one channel byte as a mutable record with no behavior of
 * its own; callers write and read each value through its property, and nothing here links the
 * values or checks them.
 */
namespace MaxTool.Leds
{
    internal class IDVar
    {
        /// <summary>
        /// Each field can hold any value from 0 to 255, and none depends on another.
        /// </summary>
        private byte id1;

        private byte id2;

        private byte id3;

        private byte id4;

        private byte id5;

        private byte id6;

        private byte id7;

        private byte id8;

        /// <summary>
        /// This is kept apart from the eight ID bytes and is reached only through Ch.
        /// </summary>
        private byte channel;

        /// <summary>
        /// The setter stores the value as given, so any byte, including zero, is accepted; ID2
        /// through ID8 follow the same pattern.
        /// </summary>
        public byte ID1
        {
            get
            {
                return id1;
            }
            set
            {
                id1 = value;
            }
        }

        public byte ID2
        {
            get
            {
                return id2;
            }
            set
            {
                id2 = value;
            }
        }

        public byte ID3
        {
            get
            {
                return id3;
            }
            set
            {
                id3 = value;
            }
        }

        public byte ID4
        {
            get
            {
                return id4;
            }
            set
            {
                id4 = value;
            }
        }

        public byte ID5
        {
            get
            {
                return id5;
            }
            set
            {
                id5 = value;
            }
        }

        public byte ID6
        {
            get
            {
                return id6;
            }
            set
            {
                id6 = value;
            }
        }

        public byte ID7
        {
            get
            {
                return id7;
            }
            set
            {
                id7 = value;
            }
        }

        public byte ID8
        {
            get
            {
                return id8;
            }
            set
            {
                id8 = value;
            }
        }

        public byte Ch
        {
            get
            {
                return channel;
            }
            set
            {
                channel = value;
            }
        }

        /// <summary>
        /// Every field stays at its default of zero until a caller assigns it.
        /// </summary>
        public IDVar()
        {
        }
    }
}
