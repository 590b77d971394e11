/*
 * Plain settings holder for the layout of buttons, the form background, a bar, its items and its
 * list. Colors are kept as strings, and every fill type, position, boldness, size and visibility
 * setting is kept as an int. There is no parsing or validation, so values pass through exactly as
 * set. Nothing is initialised, so string settings read null and numeric ones 0 until assigned.
 */
namespace MaxTool
{
    public class tsVar    // Grafische Layout
    {
        /// <summary>
        /// The button group shares the but prefix; ButTextBold and ButVisible are ints rather than
        /// bools, so any integer is stored, not just 0 or 1.
        /// </summary>
        private string _butbackcolor;
        private string _butbackcolorto;
        private int _butbackfilltype;
        private string _butbordercolor;
        private string _butbackcolordown;
        private string _butforecolor;
        private string _butforecolorover;
        private int _butpicposition;
        private int _buttextposition;
        private int _buttextbold;
        private int _buttextsize;
        private int _butvisible;
        /// <summary>
        /// The only form-level setting; every other field belongs to the button, bar, bar item or
        /// bar list groups.
        /// </summary>
        private string _formbackcolor;
        /// <summary>
        /// Each of the bar, bar item and bar list groups pairs a color with a To color and an int
        /// fill type, following the same pattern as the button background.
        /// </summary>
        private string _barbackcolor;
        private string _barbackcolorto;
        private int _barbackfilltype;
        private string _baritembackcolor;
        private string _baritembackcolorto;
        private int _baritembackfilltype;
        /// <summary>
        /// Selection settings for bar items: two color strings and an int border setting exposed as
        /// BarItemBorderTypeSelect.
        /// </summary>
        private string _baritembackcolorselect;
        private string _baritembordercolorselect;
        /// <summary>
        /// Backs BarItemBorderTypeSelect, whose name differs from the field's.
        /// </summary>
        private int _baritemborderselect;
        private string _barbordercolor;
        private string _barlistbackcolor;
        private string _barlistbackcolorto;
        private int _barlistbackfilltype;
        /// <summary>
        /// Bar list selection has its own color pair, separate from the bar item selection colors.
        /// </summary>
        private string _barlistbackcolorselect;
        private string _barlistbackcolorselectto;

        /// <summary>
        /// Each property reads and writes its backing field directly with no change notification,
        /// so consumers must read values again after they change.
        /// </summary>
        public string ButBackColor
        {
            get { return _butbackcolor; }
            set { _butbackcolor = value; }
        }
        public string ButBackColorTo
        {
            get { return _butbackcolorto; }
            set { _butbackcolorto = value; }
        }
        public int ButBackFillType
        {
            get { return _butbackfilltype; }
            set { _butbackfilltype = value; }
        }
        public string ButBorderColor
        {
            get { return _butbordercolor; }
            set { _butbordercolor = value; }
        }
        public string ButBackColorDown
        {
            get { return _butbackcolordown; }
            set { _butbackcolordown = value; }
        }
        public string ButForeColor
        {
            get { return _butforecolor; }
            set { _butforecolor = value; }
        }
        public string ButForeColorOver
        {
            get { return _butforecolorover; }
            set { _butforecolorover = value; }
        }
        public int ButPicPosition
        {
            get { return _butpicposition; }
            set { _butpicposition = value; }
        }
        public int ButTextPosition
        {
            get { return _buttextposition; }
            set { _buttextposition = value; }
        }
        public int ButTextBold
        {
            get { return _buttextbold; }
            set { _buttextbold = value; }
        }
        public int ButTextSize
        {
            get { return _buttextsize; }
            set { _buttextsize = value; }
        }
        public int ButVisible
        {
            get { return _butvisible; }
            set { _butvisible = value; }
        }
        public string FormBackColor
        {
            get { return _formbackcolor; }
            set { _formbackcolor = value; }
        }
        public string BarBackColor
        {
            get { return _barbackcolor; }
            set { _barbackcolor = value; }
        }
        public string BarBackColorTo
        {
            get { return _barbackcolorto; }
            set { _barbackcolorto = value; }
        }
        public int BarBackFillType
        {
            get { return _barbackfilltype; }
            set { _barbackfilltype = value; }
        }
        public string BarItemBackColor
        {
            get { return _baritembackcolor; }
            set { _baritembackcolor = value; }
        }
        public string BarItemBackColorTo
        {
            get { return _baritembackcolorto; }
            set { _baritembackcolorto = value; }
        }
        public int BarItemBackFillType
        {
            get { return _baritembackfilltype; }
            set { _baritembackfilltype = value; }
        }
        public string BarItemBackColorSelect
        {
            get { return _baritembackcolorselect; }
            set { _baritembackcolorselect = value; }
        }
        public string BarItemBorderColorSelect
        {
            get { return _baritembordercolorselect; }
            set { _baritembordercolorselect = value; }
        }
        /// <summary>
        /// The only property whose name is not simply its field name in different case.
        /// </summary>
        public int BarItemBorderTypeSelect
        {
            get { return _baritemborderselect; }
            set { _baritemborderselect = value; }
        }
        public string BarBorderColor
        {
            get { return _barbordercolor; }
            set { _barbordercolor = value; }
        }
        public string BarListBackColor
        {
            get { return _barlistbackcolor; }
            set { _barlistbackcolor = value; }
        }
        public string BarListBackColorTo
        {
            get { return _barlistbackcolorto; }
            set { _barlistbackcolorto = value; }
        }
        public int BarListBackFillType
        {
            get { return _barlistbackfilltype; }
            set { _barlistbackfilltype = value; }
        }
        public string BarListBackColorSelect
        {
            get { return _barlistbackcolorselect; }
            set { _barlistbackcolorselect = value; }
        }
        public string BarListBackColorSelectTo
        {
            get { return _barlistbackcolorselectto; }
            set { _barlistbackcolorselectto = value; }
        }
    }
}
