/*
 * Holds a name and an integer code as a plain data object, whose two properties read and write
 * their private fields directly with no checks.
 */
namespace MaxTool.Classes
{
    public class action
    {
        //Properties
        private string _name;

        private int _code;

        public string name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }

        public int code
        {
            get
            {
                return this._code;
            }
            set
            {
                this._code = value;
            }
        }
        public action()
        {
        }
    }
}
