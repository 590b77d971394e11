/*
 * Holds a single integer status behind a plain property with no checks; it is 0 until set.
 */
namespace GK7000
{
    public class statusEntryVar
    {
        #region var

        private int _status;
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }

        #endregion
    }
}
