/*
 * Runs UnimasClient over TCP against a MessageSwitch started on port 0 with a fresh temporary
 * inbox directory. Connect builds a switch and client for each test and Disconnect tears them
 * down. The client's callback pushes every delivered frame into a blocking queue, so tests wait on
 * it with a timeout instead of sleeping. State-change events are counted atomically because they
 * arrive on another thread.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Meteo.Common.UnimasClient.Logic;
using Meteo.Common.UnimasClient.Model;
using MeteoServer;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Client = Meteo.Common.UnimasClient.UnimasClient;

namespace Meteo.Tests.UnimasClient
{
    /// <summary>
    /// The client against the stand-in message switch on a free loopback port.
    /// </summary>
    [TestClass]
    public class UnimasClientTests
    {
        /// <summary>
        /// In milliseconds. It serves as the client's acknowledgement timeout, the connect wait and
        /// the queue wait.
        /// </summary>
        private const int Timeout = 3000;
        private readonly BlockingCollection<Tuple<IpMsg, byte[], MessageDirection>> _received =
            new BlockingCollection<Tuple<IpMsg, byte[], MessageDirection>>();
        private string _inbox;
        private MessageSwitch _switch;
        private Client _client;
        private CancellationTokenSource _cts;
        /// <summary>
        /// Only compared before and after an action, never against a fixed count.
        /// </summary>
        private int _stateChanges;

        [TestInitialize]
        public void Connect()
        {
            // A unique directory per test keeps files from one run out of another's inbox.
            // Disconnect deletes it recursively.
            _inbox = Path.Combine(Path.GetTempPath(), "inbox-" + Guid.NewGuid().ToString("N"));
            // Port 0 lets the switch take any free port; the chosen one is read back through Port.
            _switch = new MessageSwitch(0, _inbox);
            _switch.Start();
            _client = StartClient(_switch.Port, Timeout);
        }

        [TestCleanup]
        public void Disconnect()
        {
            // In the stopped-switch test, Stop runs here a second time, so teardown relies on it
            // tolerating that.
            _cts.Cancel();
            _client.Disconnect();
            _switch.Stop();
            Directory.Delete(_inbox, true);
        }

        /// <summary>
        /// Replaces _cts with a new source. A second client in one test must save and restore the
        /// field so teardown cancels the first client's token.
        /// </summary>
        private Client StartClient(int port, int timeout)
        {
            var client = new Client((ipMsg, bytes, direction) => _received.Add(Tuple.Create(ipMsg, bytes, direction)),
                "127.0.0.1", port, timeout);
            client.ConnectionStateChanged += () => Interlocked.Increment(ref _stateChanges);
            _cts = new CancellationTokenSource();
            // Connect runs on a pool thread with the token as its state. The wait always uses the
            // class Timeout, not the timeout argument.
            ThreadPool.QueueUserWorkItem(client.Connect, _cts.Token);
            Assert.IsTrue(SpinWait.SpinUntil(() => client.IsConnected, Timeout), "not connected");
            return client;
        }

        private static Tuple<IpMsg, string> Outgoing(string text)
        {
            var frame = MessageProcessor.ProcessOutcomingMsg(text);
            return Tuple.Create(frame.Item1, frame.Item2);
        }

        [TestMethod]
        public void SendMessage_GetsAck_AndHandsTheMessageBackAsOutgoing()
        {
            var dd = DateTime.UtcNow.ToString("dd");
            // Today's day keeps the heading date consistent with the current month.
            var message = Outgoing($"ZCZC 345/\nSAOS31 UUWW {dd}1200\nMETAR UUWW {dd}1200Z 27005MPS 9999 SCT030 12/05 Q1015 NOSIG=");

            _client.SendMessage(message);

            // A sent frame comes back through the callback marked Out, as the KOI8-R bytes of the
            // frame text. The switch must have stored exactly those bytes.
            Assert.IsTrue(_received.TryTake(out var sent, Timeout));
            Assert.AreEqual(MessageDirection.Out, sent.Item3);
            Assert.AreEqual(message.Item2, Encoding.GetEncoding("KOI8-R").GetString(sent.Item2));
            Assert.IsTrue(_switch.Messages.TryPeek(out var switched));
            CollectionAssert.AreEqual(sent.Item2, switched.Text);
        }

        [TestMethod]
        public void InboxMessage_ReachesCallback_AndIsReadWithKeyTextAndDate()
        {
            var now = DateTime.UtcNow;
            var dd = now.ToString("dd");
            // The file is written elsewhere and moved in, so it only appears in the inbox once
            // complete.
            var file = Path.GetTempFileName();
            File.WriteAllText(file, $"ZCZC 001\nSARA31 UUWW {dd}1200\nMETAR UUDD {dd}1200Z 30004MPS CAVOK 13/04 Q1016 NOSIG=");
            File.Move(file, Path.Combine(_inbox, "sara31.txt"));

            // Waits three times the usual timeout, 9000 ms, for the switch to pick up the file and
            // forward it.
            Assert.IsTrue(_received.TryTake(out var received, 3 * Timeout));
            var message = MessageProcessor.ProcessIncomingMsg(received.Item1, received.Item2, "127.0.0.1", received.Item3);

            Assert.AreEqual(MessageDirection.In, message.MessageDirection);
            Assert.AreEqual("SARA31UUWW", message.Key);
            Assert.AreEqual($"SARA31 UUWW {dd}1200\r\r\nMETAR UUDD {dd}1200Z 30004MPS CAVOK 13/04 Q1016 NOSIG=\n", message.Text);
            // The date comes from the heading's day and 1200, with year and month from the current
            // UTC date.
            Assert.AreEqual(new DateTime(now.Year, now.Month, now.Day, 12, 0, 0), message.SendDate);
        }

        [TestMethod]
        public void SwitchStopped_StateAndEventChange_AndSendThrows()
        {
            // Snapshot first, so only a change caused by stopping the switch satisfies the wait.
            var changes = _stateChanges;

            _switch.Stop();

            Assert.IsTrue(SpinWait.SpinUntil(() => !_client.IsConnected && _stateChanges > changes, Timeout));
            // Once disconnected, sending fails with IOException rather than waiting for an
            // acknowledgement.
            Assert.ThrowsException<IOException>(() => _client.SendMessage(Outgoing("ZCZC 345/\nSAOS31 UUWW 011200\nMETAR UUWW NIL=")));
        }

        [TestMethod]
        public void SendMessage_WithoutAck_ThrowsAfterTimeout()
        {
            // Accepts connections but never answers, so no acknowledgement ever arrives.
            var silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            var port = ((IPEndPoint)silent.LocalEndpoint).Port;
            var cts = _cts;
            var client = StartClient(port, 500);
            try
            {
                // With a 500 ms timeout the unacknowledged send ends in TimeoutException, and
                // nothing reaches the callback.
                Assert.ThrowsException<TimeoutException>(() => client.SendMessage(Outgoing("ZCZC 345/\nSAOS31 UUWW 011200\nMETAR UUWW NIL=")));
                Assert.AreEqual(0, _received.Count);
            }
            finally
            {
                _cts.Cancel();
                client.Disconnect();
                silent.Stop();
                // Restored so teardown cancels the token of the client built in Connect.
                _cts = cts;
            }
        }
    }
}
