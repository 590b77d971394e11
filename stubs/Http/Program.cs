// Command line of the HTTP stand-ins for the touch program's camera and energy service:
//   mono HttpStubs.exe camera <port> <username> <password>
//   mono HttpStubs.exe energy <port> <username> <password>
// Listens on 127.0.0.1:<port> until Enter is pressed (or the process is ended).
using System;
using System.Threading;

namespace Stubs.Http
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 4 || (args[0] != "camera" && args[0] != "energy"))
            {
                Console.Error.WriteLine("usage: HttpStubs.exe camera|energy <port> <username> <password>");
                return 1;
            }
            Server server = args[0] == "camera" ? (Server)new CameraServer(args[2], args[3]) : new EnergyServer(args[2], args[3]);
            server.Start(int.Parse(args[1]));
            Console.WriteLine(args[0] + " stand-in on http://127.0.0.1:" + server.Port + "/");
            if (Console.ReadLine() == null) Thread.Sleep(Timeout.Infinite);
            server.Stop();
            return 0;
        }
    }
}
