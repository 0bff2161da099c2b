using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Meteo.Common.UnimasClient.Builders;
using Meteo.Common.UnimasClient.Model;
using Meteo.Common.UnimasClient.Model.Converters;

namespace Meteo.Common.UnimasClient
{
    /// <summary>
    /// TCP client of the message switch. Each DATA frame received is answered with an ACK of its number
    /// and handed to the callback as In; each message sent waits for its ACK and is then handed to the
    /// callback as Out.
    /// </summary>
    public class UnimasClient
    {
        private readonly Action<IpMsg, byte[], MessageDirection> _onMessage;
        private readonly object _writeLock = new object();
        private readonly object _sendLock = new object();
        private readonly ManualResetEventSlim _ackReceived = new ManualResetEventSlim();
        private ushort _awaitedAckNum;
        private TcpClient _tcpClient;
        private NetworkStream _stream;
        private volatile bool _isConnected;

        /// <param name="unimasTimeout">Milliseconds to wait for a connection or an ACK, and the pause
        /// before the next connection attempt.</param>
        public UnimasClient(Action<IpMsg, byte[], MessageDirection> onMessage, string unimasIpAddress,
            int unimasPort, int unimasTimeout)
        {
            _onMessage = onMessage;
            UnimasIpAddress = unimasIpAddress;
            UnimasPort = unimasPort;
            UnimasTimeout = unimasTimeout;
        }

        /// <summary>
        /// Raised on the client's thread when the link comes up or goes down, and after each failed
        /// connection attempt.
        /// </summary>
        public event Action ConnectionStateChanged;

        public string UnimasIpAddress { get; }

        public int UnimasPort { get; }

        public int UnimasTimeout { get; }

        public bool IsConnected => _isConnected;

        /// <summary>
        /// Connects and reads frames until the token passed as state (a CancellationToken) is
        /// cancelled. After a failed attempt or a lost link it waits UnimasTimeout and connects
        /// again. Meant for ThreadPool.QueueUserWorkItem.
        /// </summary>
        public void Connect(object state)
        {
            var token = state is CancellationToken cancellationToken ? cancellationToken : CancellationToken.None;
            while (!token.IsCancellationRequested)
            {
                var client = new TcpClient();
                try
                {
                    if (!client.ConnectAsync(UnimasIpAddress, UnimasPort).Wait(UnimasTimeout))
                    {
                        throw new TimeoutException($"No connection to {UnimasIpAddress}:{UnimasPort} within {UnimasTimeout} ms.");
                    }

                    if (token.IsCancellationRequested)
                    {
                        break;
                    }

                    lock (_writeLock)
                    {
                        _tcpClient = client;
                        _stream = client.GetStream();
                    }
                    SetConnected(true);
                    ReadFrames(client.GetStream());
                }
                catch (Exception ex)
                {
                    Trace.TraceWarning($"Unimas {UnimasIpAddress}:{UnimasPort}: {ex.Message}");
                }
                finally
                {
                    lock (_writeLock)
                    {
                        if (_tcpClient == client)
                        {
                            _tcpClient = null;
                            _stream = null;
                        }
                    }
                    client.Close();
                }

                // Disconnect has already reported a cancelled link, and a link ended with the
                // client's own thread, aborted as the program exits, is not reported as lost.
                if (!token.IsCancellationRequested && !Environment.HasShutdownStarted)
                {
                    SetConnected(false);
                }
                token.WaitHandle.WaitOne(UnimasTimeout);
            }
        }

        /// <summary>
        /// Sends END and closes the link. Cancel the token given to Connect first, or Connect
        /// connects again.
        /// </summary>
        public void Disconnect()
        {
            lock (_writeLock)
            {
                if (_stream != null)
                {
                    try
                    {
                        IpMsgConverter.Write(_stream, IpMsgBuilder.Control(TCP_IP_TYPE.TCP_IP_END), null);
                    }
                    catch (Exception ex)
                    {
                        Trace.TraceWarning($"Unimas END not sent: {ex.Message}");
                    }
                }
                _tcpClient?.Close();
                _tcpClient = null;
                _stream = null;
            }
            SetConnected(false);
        }

        /// <summary>
        /// Sends the header (Item1) and the text (Item2, KOI8-R) and waits UnimasTimeout for the ACK of
        /// its number. Throws when there is no link or no ACK, so the caller keeps the message.
        /// </summary>
        public void SendMessage(Tuple<IpMsg, string> message)
        {
            lock (_sendLock)
            {
                var text = Encoding.GetEncoding("KOI8-R").GetBytes(message.Item2);
                _ackReceived.Reset();
                _awaitedAckNum = message.Item1.num;
                Write(message.Item1, text);
                if (!_ackReceived.Wait(UnimasTimeout))
                {
                    throw new TimeoutException($"No ACK for message {message.Item1.num} within {UnimasTimeout} ms.");
                }

                _onMessage(message.Item1, text, MessageDirection.Out);
            }
        }

        private void ReadFrames(Stream stream)
        {
            while (true)
            {
                var frame = IpMsgConverter.Read(stream);
                switch ((TCP_IP_TYPE)frame.Item1.type)
                {
                    case TCP_IP_TYPE.TCP_IP_DATA:
                        Write(IpMsgBuilder.Control(TCP_IP_TYPE.TCP_IP_ACK, frame.Item1.num), null);
                        _onMessage(frame.Item1, frame.Item2, MessageDirection.In);
                        break;
                    case TCP_IP_TYPE.TCP_IP_ACK:
                        if (frame.Item1.num == _awaitedAckNum)
                        {
                            _ackReceived.Set();
                        }
                        break;
                    case TCP_IP_TYPE.TCP_IP_RR:
                        Write(IpMsgBuilder.Control(TCP_IP_TYPE.TCP_IP_RR, frame.Item1.num), null);
                        break;
                    case TCP_IP_TYPE.TCP_IP_END:
                        return;
                }
            }
        }

        private void Write(IpMsg msg, byte[] text)
        {
            lock (_writeLock)
            {
                if (_stream == null)
                {
                    throw new IOException($"No link to {UnimasIpAddress}:{UnimasPort}.");
                }

                IpMsgConverter.Write(_stream, msg, text);
            }
        }

        private void SetConnected(bool isConnected)
        {
            _isConnected = isConnected;
            ConnectionStateChanged?.Invoke();
        }
    }
}
