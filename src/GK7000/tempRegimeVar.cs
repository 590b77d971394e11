/*
 * Holds a shared static array of five regime names.
 */
using GK7000.Lan;

namespace GK7000
{
    public class tempRegimeVar
    {
        //ALGEMEEN
        //-------------
        public tempRegimeVar()
        {
        }
        public static string[] name = new string[5]; //maximum 5 regimes
    }
}
