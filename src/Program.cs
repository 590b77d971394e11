/*
 * Starts the application with Form1 as its main window and keeps that instance in Globals.glForm1.
 */
using System;
using System.Windows.Forms;

namespace MaxTool
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Globals.glForm1 = new Form1();
            Application.Run(Globals.glForm1);
        }
    }
}
