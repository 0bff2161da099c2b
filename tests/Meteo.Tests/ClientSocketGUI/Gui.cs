using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ClientSocketGUI.Properties;
using ClientSocketGUI.Utils;
using MeteoServer;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Meteo.Tests.ClientSocketGUI
{
    using Application = System.Windows.Forms.Application;
    using Timer = System.Windows.Forms.Timer;

    /// <summary>
    /// What the program's tests share: finding and driving the controls of its windows, waiting
    /// with the message loop running, and putting back what a test changed.
    /// </summary>
    internal static class Gui
    {
        private static readonly List<Timer> Timers = new List<Timer>();

        public static T Find<T>(Control root, string name) where T : Control => (T)root.Controls.Find(name, true).Single();

        public static void Click(Control root, string button) => Find<Button>(root, button).PerformClick();

        public static void WhenShown<T>(Action<T> act) where T : Form => WhenShown<T>(x => true, act);

        /// <summary>
        /// Acts on the next shown window of type T that matches, from inside the loop that shows it.
        /// </summary>
        public static void WhenShown<T>(Func<T, bool> match, Action<T> act) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            Timers.Add(timer);
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible && match(x));
                if (form != null)
                {
                    timer.Dispose();
                    act(form);
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Runs the message loop until the condition holds (the windows work asynchronously), for
        /// 15 seconds at most.
        /// </summary>
        public static bool PumpUntil(Func<bool> condition)
        {
            var until = DateTime.UtcNow.AddSeconds(15);
            while (!condition() && DateTime.UtcNow < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }

            return condition();
        }

        public static void WaitFor(Func<bool> condition) => Assert.IsTrue(PumpUntil(condition));

        /// <summary>
        /// Off the test's thread, which may hold a Windows Forms context the client's awaits would
        /// wait for.
        /// </summary>
        public static T Run<T>(Func<Task<T>> call) => Task.Run(call).GetAwaiter().GetResult();

        /// <summary>
        /// Closes the windows a test left open and drops the actions still waiting for a window.
        /// </summary>
        public static void CloseAll()
        {
            Timers.ForEach(x => x.Dispose());
            Timers.Clear();
            foreach (var form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
        }

        /// <summary>
        /// Puts every user setting to its default.
        /// </summary>
        public static void DefaultSettings()
        {
            foreach (var property in typeof(Settings).GetProperties().Where(x => x.IsDefined(typeof(UserScopedSettingAttribute))))
            {
                var value = property.GetCustomAttribute<DefaultSettingValueAttribute>().Value;
                property.SetValue(Settings.Default, TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(value));
            }
        }

        /// <summary>
        /// InputOutputFilesHelper fixes most of its list paths from RoolFolder when the class is
        /// first used; running its class initializer again points them at the current RoolFolder.
        /// </summary>
        public static void BindListFiles() => typeof(InputOutputFilesHelper).TypeInitializer.Invoke(null, null);
    }

    /// <summary>
    /// The stand-in message switch, with its inbox in the given folder, and the web archive on free
    /// ports of 127.0.0.1; the program's archive address points at the archive. The switch is
    /// started by StartSwitch.
    /// </summary>
    internal sealed class StandIns
    {
        private readonly string _inbox;
        private bool _switchStarted;

        public StandIns(string folder)
        {
            _inbox = Path.Combine(folder, "inbox");
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            SwitchPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Switch = new MessageSwitch(SwitchPort, _inbox);
            Archive = new WebArchive(Switch, 0);
            Archive.Start();
            Settings.Default.WebServiceAddress = $"http://127.0.0.1:{Archive.Port}/";
        }

        public int SwitchPort { get; }

        public MessageSwitch Switch { get; }

        public WebArchive Archive { get; }

        /// <summary>
        /// Starts the switch unless it runs already.
        /// </summary>
        public void StartSwitch()
        {
            if (!_switchStarted)
            {
                Switch.Start();
                _switchStarted = true;
            }
        }

        /// <summary>
        /// A message of another station reaches the switch, and so the archive, through its inbox.
        /// </summary>
        public void Receive(string message)
        {
            var count = Switch.Messages.Count;
            File.WriteAllText(Path.Combine(_inbox, Guid.NewGuid().ToString("N")), "ZCZC 001\n" + message + "\n");
            Assert.IsTrue(SpinWait.SpinUntil(() => Switch.Messages.Count > count, 5000), "message not switched");
        }

        public void Stop()
        {
            Archive.Stop();
            if (_switchStarted)
            {
                Switch.Stop();
            }
        }
    }
}
