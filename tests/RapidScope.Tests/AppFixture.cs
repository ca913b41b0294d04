using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Branoria.MtProxy.Stub;
using Branoria.RapidScope;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RapidScope.Tests
{
    /// <summary>
    /// xUnit builds one AppFixture for every test class tagged Collection("App"), so those classes
    /// share one running window.
    /// </summary>
    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFixture> { }

    /// <summary>
    /// The program as Program.Main joins it: settings restored, the main window running on a UI
    /// thread of its own against the stand-in. Message boxes are answered and their texts kept.
    /// </summary>
    public class AppFixture : IDisposable
    {
        /// <summary>
        /// Includes NonPublic and Static so that Field and Call also find private fields, private
        /// handlers and static methods.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        private readonly Thread _uiThread;

        public MtProxyServer Server { get; }
        public MainForm Form { get; private set; }
        public List<string> Messages { get; } = new List<string>();
        /// <summary>
        /// Set on the UI thread by Form.Shown; the public constructor waits on it.
        /// </summary>
        public ManualResetEvent Shown { get; } = new ManualResetEvent(false);

        /// <summary>
        /// Port 0 lets the operating system pick a free port, and the form is given the port the
        /// listener really got.
        /// </summary>
        public AppFixture() : this(new MtProxyServer(0, new SimulatedTarget()), 0)
        {
            // The shared fixture fails if the window is not shown within 30 s.
            Assert.True(Shown.WaitOne(30000));
        }

        /// <summary>
        /// A window of its own against server, or against port where no server is given.
        /// </summary>
        public static AppFixture Own(MtProxyServer server, int port = 0)
        {
            // Unlike the public constructor, this does not wait for Shown; the caller waits on it
            // or uses Ended.
            return new AppFixture(server, port);
        }

        private AppFixture(MtProxyServer server, int port)
        {
            Server = server;
            // Start must come before Server.Port is read below, because the listener's port is
            // only known once it is listening.
            Server?.Start();
            _uiThread = new Thread(() =>
            {
                // This timer ticks on the UI thread whenever that thread pumps messages, including
                // inside the loop of a modal box, so boxes are closed without any help from the
                // test thread.
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (sender, e) => AnswerMessageBoxes();
                timer.Start();
                // Settings are restored before MainForm is built, so its constructor sees them.
                Call(typeof(MainForm).Assembly.GetType("Branoria.RapidScope.Program"), "RestoreSettings");
                Form = new MainForm(IPAddress.Loopback, Server?.Port ?? port);
                Form.Shown += (sender, e) => Shown.Set();
                Application.Run(Form);
            });
            // WinForms needs a single-threaded apartment.
            _uiThread.SetApartmentState(ApartmentState.STA);
            // A background thread does not keep the test process alive if the window never closes.
            _uiThread.IsBackground = true;
            _uiThread.Start();
        }

        /// <summary>
        /// Whether the program ended (its message loop returned) within the time.
        /// </summary>
        public bool Ended(int milliseconds)
        {
            return _uiThread.Join(milliseconds);
        }

        public List<string> MessagesSoFar()
        {
            // Messages is filled by the timer on the UI thread, so it is read only under its lock.
            lock (Messages)
            {
                return Messages.ToList();
            }
        }

        private void AnswerMessageBoxes()
        {
            // The matching forms are copied first, because closing a form changes OpenForms while
            // it is being enumerated.
            foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                lock (Messages)
                {
                    Messages.Add((string)box.GetType().GetField("msgbox_text", Any).GetValue(box));
                }
                box.Close();
            }
        }

        /// <summary>
        /// Runs on the UI thread, and returns the messages shown meanwhile.
        /// </summary>
        public List<string> Ui(Action action)
        {
            lock (Messages)
            {
                // Clearing before the action leaves only the boxes shown by this action. A modal
                // box keeps Invoke from returning until the timer closes it, so its text is in
                // Messages by then.
                Messages.Clear();
            }
            Form.Invoke(action);
            // DoEvents lets the messages queued by the action run before the result is read.
            Form.Invoke((Action)Application.DoEvents);
            lock (Messages)
            {
                return Messages.ToList();
            }
        }

        public Control Chart
        {
            // The chart is the first control in the right-hand panel of the form's splitContainer.
            get { return Field<SplitContainer>(Form, "splitContainer").Panel2.Controls[0]; }
        }

        public Control Lsi(string name)
        {
            // Reads the named field of the first control in the left-hand panel.
            return Field<Control>(Field<SplitContainer>(Form, "splitContainer").Panel1.Controls[0], name);
        }

        public static object Call(object target, string method, params object[] args)
        {
            // A Type as target calls a static method with a null instance. A name that matches no
            // method gives a null MethodInfo, and then a NullReferenceException.
            var type = target as Type ?? target.GetType();
            return type.GetMethod(method, Any).Invoke(target is Type ? null : target, args);
        }

        public static T Field<T>(object target, string name)
        {
            var type = target as Type ?? target.GetType();
            return (T)type.GetField(name, Any).GetValue(target is Type ? null : target);
        }

        public void Dispose()
        {
            // BeginInvoke closes the form on the UI thread without waiting for it. Join then waits
            // up to 10 s for Application.Run to return.
            Form.BeginInvoke((Action)(() => Form.Close()));
            _uiThread.Join(10000);
        }
    }
}
