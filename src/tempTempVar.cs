/*
 * Holds six temperature bytes T1 to T6 and six matching Airco bytes. It also exposes the first six
 * as a byte array and as display strings.
 */
namespace MaxTool
{
    public class tempTempVar
    {
        private byte _T1;
        public byte T1
        {
            get { return this._T1; }
            set { this._T1 = value; }
        }

        private byte _T2;
        public byte T2
        {
            get { return this._T2; }
            set { this._T2 = value; }
        }

        private byte _T3;
        public byte T3
        {
            get { return this._T3; }
            set { this._T3 = value; }
        }

        private byte _T4;
        public byte T4
        {
            get { return this._T4; }
            set { this._T4 = value; }
        }

        private byte _T5;
        public byte T5
        {
            get { return this._T5; }
            set { this._T5 = value; }
        }

        private byte _T6;
        public byte T6
        {
            get { return this._T6; }
            set { this._T6 = value; }
        }
        private byte _T1Airco;
        public byte T1Airco
        {
            get { return this._T1Airco; }
            set { this._T1Airco = value; }
        }
        private byte _T2Airco;
        public byte T2Airco
        {
            get { return this._T2Airco; }
            set { this._T2Airco = value; }
        }
        private byte _T3Airco;
        public byte T3Airco
        {
            get { return this._T3Airco; }
            set { this._T3Airco = value; }
        }
        private byte _T4Airco;
        public byte T4Airco
        {
            get { return this._T4Airco; }
            set { this._T4Airco = value; }
        }
        private byte _T5Airco;
        public byte T5Airco
        {
            get { return this._T5Airco; }
            set { this._T5Airco = value; }
        }
        private byte _T6Airco;
        public byte T6Airco
        {
            get { return this._T6Airco; }
            set { this._T6Airco = value; }
        }

        /// <summary>
        /// Builds a new array on each read, holding only T1 to T6; the Airco values are not
        /// included, and writing into the array does not change the object.
        /// </summary>
        public byte[] Temperatures
        {
            get
            {
                return new byte[] { this.T1, this.T2, this.T3, this.T4, this.T5, this.T6 };
            }
        }

        /// <summary>
        /// Converts each of T1 to T6 as (value + 50) / 10.0, so the byte range 0 to 255 covers 5.0
        /// to 30.5.
        /// </summary>
        public string[] TemperaturesDisplay
        {
            get
            {
                string[] temperature = new string[6];
                byte[] temperatures = this.Temperatures;
                for (int i = 0; i < 6; i++)
                {
                    // The addition is done in integers before the division by a double. A byte of
                    // 170 gives 220 / 10.0 = 22.0, shown as "22.0°C", and a byte of 0 shows as
                    // "05.0°C" because of the two-digit format.
                    temperature[i] = ((temperatures[i] + 50) / 10.0).ToString("00.0°C");
                }
                return temperature;
            }
        }

    }
}
