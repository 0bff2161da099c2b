// Stand-in for the Unimas message switch: listens on 127.0.0.1, answers each DATA frame with an
// ACK, passes it on to the other connected clients and sends every client each file dropped into
// the inbox folder (messages of other stations). Frames go through the client's own code
// (IpMsgConverter, MessageProcessor).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Meteo.Common.UnimasClient.Builders;
using Meteo.Common.UnimasClient.Logic;
using Meteo.Common.UnimasClient.Model;
using Meteo.Common.UnimasClient.Model.Converters;

namespace MeteoServer
{
    /// <summary>
    /// A message the switch passed on: from a client, or from the inbox.
    /// </summary>
    public class SwitchedMessage
    {
        public IpMsg Header { get; set; }

        /// <summary>
        /// The frame's KOI8-R text.
        /// </summary>
        public byte[] Text { get; set; }

        public DateTime Received { get; set; }

        /// <summary>
        /// The client's address and port, or "inbox".
        /// </summary>
        public string Source { get; set; }
    }

    public class MessageSwitch
    {
        private readonly int _port;
        private readonly string _inboxFolder;
        private readonly List<TcpClient> _clients = new List<TcpClient>();
        private readonly ManualResetEvent _stopped = new ManualResetEvent(false);
        private TcpListener _listener;

        /// <param name="port">Port on 127.0.0.1; 0 takes a free one (see Port).</param>
        public MessageSwitch(int port, string inboxFolder)
        {
            _port = port;
            _inboxFolder = inboxFolder;
        }

        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        /// <summary>
        /// Everything switched so far, in order; the web archive reads it.
        /// </summary>
        public ConcurrentQueue<SwitchedMessage> Messages { get; } = new ConcurrentQueue<SwitchedMessage>();

        public void Start()
        {
            Directory.CreateDirectory(_inboxFolder);
            _listener = new TcpListener(IPAddress.Loopback, _port);
            _listener.Start();
            new Thread(AcceptClients) { IsBackground = true }.Start();
            new Thread(WatchInbox) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Stops listening and drops every client.
        /// </summary>
        public void Stop()
        {
            _stopped.Set();
            _listener.Stop();
            lock (_clients)
            {
                _clients.ForEach(x => x.Close());
                _clients.Clear();
            }
        }

        private void AcceptClients()
        {
            while (!_stopped.WaitOne(0))
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }

                lock (_clients)
                {
                    _clients.Add(client);
                }
                Console.WriteLine($"Client {client.Client.RemoteEndPoint} connected");
                new Thread(() => ServeClient(client)) { IsBackground = true }.Start();
            }
        }

        private void ServeClient(TcpClient client)
        {
            var source = client.Client.RemoteEndPoint.ToString();
            try
            {
                var stream = client.GetStream();
                while (true)
                {
                    var frame = IpMsgConverter.Read(stream);
                    var type = (TCP_IP_TYPE)frame.Item1.type;
                    if (type == TCP_IP_TYPE.TCP_IP_END)
                    {
                        break;
                    }
                    if (type != TCP_IP_TYPE.TCP_IP_DATA)
                    {
                        continue;
                    }

                    Send(client, IpMsgBuilder.Control(TCP_IP_TYPE.TCP_IP_ACK, frame.Item1.num), null);
                    Switch(frame.Item1, frame.Item2, source, client);
                }
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException)
            {
            }

            lock (_clients)
            {
                _clients.Remove(client);
            }
            client.Close();
            Console.WriteLine($"Client {source} disconnected");
        }

        /// <summary>
        /// Each file in the inbox is read as the program's editor sends a message (a ZCZC or ЗЦЗЦ line,
        /// the heading, the body), built into a frame by MessageProcessor, sent to every client and
        /// deleted.
        /// </summary>
        private void WatchInbox()
        {
            while (!_stopped.WaitOne(500))
            {
                foreach (var path in Directory.GetFiles(_inboxFolder).OrderBy(x => x))
                {
                    string text;
                    try
                    {
                        text = File.ReadAllText(path);
                        File.Delete(path);
                    }
                    catch (IOException ex)
                    {
                        // Still open elsewhere; taken on the next pass.
                        Console.WriteLine($"Inbox {path}: {ex.Message}");
                        continue;
                    }

                    try
                    {
                        var frame = MessageProcessor.ProcessOutcomingMsg(text);
                        Switch(frame.Item1, Encoding.GetEncoding("KOI8-R").GetBytes(frame.Item2), "inbox", null);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine($"Inbox {path} not sent: {ex.Message}");
                    }
                }
            }
        }

        private void Switch(IpMsg header, byte[] text, string source, TcpClient from)
        {
            Messages.Enqueue(new SwitchedMessage { Header = header, Text = text, Received = DateTime.UtcNow, Source = source });
            Console.WriteLine($"{source}: {Encoding.GetEncoding("KOI8-R").GetString(header.ahd).TrimEnd('\0')}, {text.Length} bytes");

            List<TcpClient> others;
            lock (_clients)
            {
                others = _clients.Where(x => x != from).ToList();
            }
            foreach (var client in others)
            {
                try
                {
                    Send(client, header, text);
                }
                catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException)
                {
                    Console.WriteLine($"Not sent to a client: {ex.Message}");
                }
            }
        }

        private static void Send(TcpClient client, IpMsg header, byte[] text)
        {
            lock (client)
            {
                IpMsgConverter.Write(client.GetStream(), header, text);
            }
        }
    }
}
