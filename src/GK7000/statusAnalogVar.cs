namespace GK7000
{
    /// <summary>
    /// Holder for the light level (LDR) in percent from the c2 batch; the setter accepts any value.
    /// </summary>
    public class statusAnalogVar
    {
        #region var

        private int _ldr;
        public int ldr
        {
            get { return _ldr; }
            set { _ldr = value; }
        }

        #endregion
    }
}
