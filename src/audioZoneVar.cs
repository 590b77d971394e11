/*
 * Data holder for one audio zone: its name, volume, source, sort position and visibility.
 */
namespace MaxTool
{
    public class audioZoneVar
    {

        private string _name;					// beschrijving de asa zone
        private int _volume;					// % het volume op deze zone (niet multizone)
        /// <summary>
        /// Source and Volume are plain ints; the setters do not enforce the ranges described in
        /// these comments.
        /// </summary>
        private int _source;					// de audioSource voor deze zone (0-3)
        private int _sort;
        /// <summary>
        /// A new zone starts hidden, with Volume, Source and Sort at 0 and Name null, because those
        /// are the field defaults.
        /// </summary>
        private bool _visible;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public int Volume
        {
            get { return _volume; }
            set { _volume = value; }
        }

        public int Source
        {
            get { return _source; }
            set { _source = value; }
        }

        public int Sort
        {
            get { return _sort; }
            set { _sort = value; }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

    }
}
