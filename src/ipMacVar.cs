/*
 * Holds an IP string and a Mac string as a plain pair of read-write properties, with no checks or
 * conversion.
 */
namespace MaxTool
{
    public class ipMacVar
    {

        #region Variableskes
        private string _ip;
        public string IP
        {
            get { return _ip; }
            set { _ip = value; }
        }
        private string _mac;
        public string Mac
        {
            get { return _mac; }
            set { _mac = value; }
        }
        #endregion
    }
}
