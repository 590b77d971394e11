/*
 * Stores six time-of-day periods as separate hour and minute bytes and exposes them as arrays and
 * as "HH:MM" text. Hours and Minutes gather the six values in order P1 to P6, and Periods formats
 * them pairwise.
 */
namespace MaxTool
{
    public class tempPeriodesVar
    {
        /// <summary>
        /// Every field starts at 0, so an untouched instance reports six periods of "00:00";
        /// setters store any byte without range checks.
        /// </summary>
        private byte _p1h = 0;
        private byte _p1m = 0;
        private byte _p2h = 0;
        private byte _p2m = 0;
        private byte _p3h = 0;
        private byte _p3m = 0;
        private byte _p4h = 0;
        private byte _p4m = 0;
        private byte _p5h = 0;
        private byte _p5m = 0;
        private byte _p6h = 0;
        private byte _p6m = 0;

        public byte P1h
        {
            get { return _p1h; }
            set { _p1h = value; }
        }
        public byte P1m
        {
            get { return _p1m; }
            set { _p1m = value; }
        }
        public byte P2h
        {
            get { return _p2h; }
            set { _p2h = value; }
        }
        public byte P2m
        {
            get { return _p2m; }
            set { _p2m = value; }
        }
        public byte P3h
        {
            get { return _p3h; }
            set { _p3h = value; }
        }
        public byte P3m
        {
            get { return _p3m; }
            set { _p3m = value; }
        }
        public byte P4h
        {
            get { return _p4h; }
            set { _p4h = value; }
        }
        public byte P4m
        {
            get { return _p4m; }
            set { _p4m = value; }
        }
        public byte P5h
        {
            get { return _p5h; }
            set { _p5h = value; }
        }
        public byte P5m
        {
            get { return _p5m; }
            set { _p5m = value; }
        }
        public byte P6h
        {
            get { return _p6h; }
            set { _p6h = value; }
        }
        public byte P6m
        {
            get { return _p6m; }
            set { _p6m = value; }
        }

        /// <summary>
        /// Builds a new array on each read, so writing into the returned array never changes the
        /// stored periods.
        /// </summary>
        public byte[] Hours
        {
            get
            {
                return new byte[] { P1h, P2h, P3h, P4h, P5h, P6h };
            }
        }
        public byte[] Minutes
        {
            get
            {
                return new byte[] { P1m, P2m, P3m, P4m, P5m, P6m };
            }
        }

        public string[] Periods
        {
            get
            {
                string[] periodes = new string[6];
                for (int i = 0; i < 6; i++)
                {
                    // The "00" format pads to two digits: hour 7 and minute 5 give "07:05", while
                    // a value of 120 prints in full as "120".
                    periodes[i] = Hours[i].ToString("00") + ":" + Minutes[i].ToString("00");
                }
                return periodes;
            }
        }
    }
}
