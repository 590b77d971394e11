/*
 * Holds a name string and an integer sort value as a plain pair that callers set and read freely.
 */
namespace MaxTool
{
    public class descriptionMaxTempsferenVar
    {
        private string strName;
        private int intSort;

        public string Name
        {
            get { return strName; }
            set { strName = value; }
        }

        public int Sort
        {
            get { return intSort; }
            set { intSort = value; }
        }
    }
}
