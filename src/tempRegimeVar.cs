/*
 * Holds a single settable Name string.
 */
namespace MaxTool
{
    public class tempRegimeVar
    {
        private string name;
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

    }
}
