namespace GK7000
{
    /// <summary>
    /// Audio zone status as the c1 batch returns it: on/off, volume, source and preset, one byte
    /// each; the setters accept any value.
    /// </summary>
    public class statusAudioVar
    {
        #region var

        private int _onOff;
        public int onOff
        {
            get { return _onOff; }
            set { _onOff = value; }
        }

        private int _volume;
        public int volume
        {
            get { return _volume; }
            set { _volume = value; }
        }

        private int _source;
        public int source
        {
            get { return _source; }
            set { _source = value; }
        }

        private int _preset;
        public int preset
        {
            get { return _preset; }
            set { _preset = value; }
        }

        #endregion
    }
}
