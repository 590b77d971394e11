/*
 * Holds eight independent byte values, each behind a get/set property that stores and returns the
 * value unchanged, with no checks or links between them.
 */
namespace MaxTool
{
    /// <summary>
    /// A new instance starts with all eight values at zero, since byte fields default to zero and
    /// no constructor sets them.
    /// </summary>
    public class buttonVar
    {
        private byte adres;
        /// <summary>
        /// Any byte from 0 to 255 is accepted, because the setter does no range check.
        /// </summary>
        public byte Adres
        {
            get
            {
                return this.adres;
            }
            set
            {
                this.adres = value;
            }
        }

        private byte uitgang;
        public byte Uitgang
        {
            get
            {
                return this.uitgang;
            }
            set
            {
                this.uitgang = value;
            }
        }

        private byte actie;
        public byte Actie
        {
            get
            {
                return this.actie;
            }
            set
            {
                this.actie = value;
            }
        }

        private byte byte4;
        /// <summary>
        /// Properties _4 through _8 read and write byte4 through byte8 in order, so each property's
        /// number matches its backing field.
        /// </summary>
        public byte _4
        {
            get
            {
                return this.byte4;
            }
            set
            {
                this.byte4 = value;
            }
        }

        private byte byte5;
        public byte _5
        {
            get
            {
                return this.byte5;
            }
            set
            {
                this.byte5 = value;
            }
        }

        private byte byte6;
        public byte _6
        {
            get
            {
                return this.byte6;
            }
            set
            {
                this.byte6 = value;
            }
        }

        private byte byte7;
        public byte _7
        {
            get
            {
                return this.byte7;
            }
            set
            {
                this.byte7 = value;
            }
        }

        private byte byte8;
        /// <summary>
        /// As with the other properties, an int variable assigned here needs an explicit cast at
        /// the caller, because the property type is byte.
        /// </summary>
        public byte _8
        {
            get
            {
                return this.byte8;
            }
            set
            {
                this.byte8 = value;
            }
        }
    }
}
