// Stands in for the controller device and its CAN terminal: runs the stand-in as its own program.
// Usage: mono Controller.exe [ip] [port]   (default 127.0.0.1 5000)
// It starts with a relay module at address 1, a dimmer at 2 and an input module at 3.
using System;
using System.Threading;

namespace ControllerStandIn
{
    static class Program
    {
        static void Main(string[] args)
        {
            string ip = args.Length > 0 ? args[0] : "127.0.0.1";
            int port = args.Length > 1 ? int.Parse(args[1]) : 5000;

            Controller controller = new Controller();
            controller.AddModule(1, 8);
            controller.AddModule(2, 16);
            controller.AddModule(3, 1);
            controller.Start(ip, port);
            Console.WriteLine("Controller stand-in on " + ip + ":" + port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
