// Stand-in for the Unimas message switch the workstation talks to over TCP (and, in a later step,
// for the web archive). Start: MeteoServer.exe <port> <inbox folder>; stop with Ctrl+C.
using System;
using System.IO;
using System.Threading;

namespace MeteoServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2 || !int.TryParse(args[0], out var port))
            {
                Console.Error.WriteLine("Usage: MeteoServer.exe <port> <inbox folder>");
                return 1;
            }

            var messageSwitch = new MessageSwitch(port, args[1]);
            messageSwitch.Start();
            Console.WriteLine($"Message switch on 127.0.0.1:{messageSwitch.Port}, inbox {Path.GetFullPath(args[1])}");

            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) =>
            {
                e.Cancel = true;
                stop.Set();
            };
            stop.WaitOne();
            messageSwitch.Stop();
            return 0;
        }
    }
}
