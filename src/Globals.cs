/*
 * Keeps one static Form1 reference that other code can reach.
 */
namespace MaxTool
{
    public class Globals
    {

        public static Form1 glForm1;
    }
    
}
