// Stand-in for the Unimas message switch the workstation talks to over TCP and, given a third
// argument, for the web archive over HTTP (WebArchive.cs).
// Start: MeteoServer.exe <port> <inbox folder> [<web archive port>]; stop with Ctrl+C.
using System;
using System.IO;
using System.Threading;

namespace MeteoServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var webPort = 0;
            if (args.Length < 2 || !int.TryParse(args[0], out var port) || args.Length > 2 && !int.TryParse(args[2], out webPort))
            {
                Console.Error.WriteLine("Usage: MeteoServer.exe <port> <inbox folder> [<web archive port>]");
                return 1;
            }

            var messageSwitch = new MessageSwitch(port, args[1]);
            messageSwitch.Start();
            Console.WriteLine($"Message switch on 127.0.0.1:{messageSwitch.Port}, inbox {Path.GetFullPath(args[1])}");
            var webArchive = args.Length > 2 ? new WebArchive(messageSwitch, webPort) : null;
            if (webArchive != null)
            {
                webArchive.Start();
                Console.WriteLine($"Web archive on http://127.0.0.1:{webArchive.Port}/");
            }

            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) =>
            {
                e.Cancel = true;
                stop.Set();
            };
            stop.WaitOne();
            webArchive?.Stop();
            messageSwitch.Stop();
            return 0;
        }
    }
}
