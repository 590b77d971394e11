/*
 * Holds an address byte and an output byte (Uitgang) as a plain pair that callers set and read
 * with no checks.
 */
namespace MaxTool
{
    public class tempKlepVar
    {
        private byte intAdres;
        private byte intUitgang;

        public byte Adres
        {
            get { return intAdres; }
            set { intAdres = value; }
        }

        public byte Uitgang
        {
            get { return intUitgang; }
            set { intUitgang = value; }
        }
    }
}
