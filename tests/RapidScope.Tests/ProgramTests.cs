/*
 * Tests of the program's argument parsing, start-up, fatal errors and settings persistence, each
 * run in an application domain of its own through InOwnDomain. The steps are passed into the new
 * domain with SetData and run there by the static RunSteps through DoCallBack, which turns any
 * failure into a plain Exception with the original text. AppFixture.Own starts the program in the
 * current domain against a new MtProxyServer with a SimulatedTarget, or against a bare port. The
 * assembly attribute and ProgramTestsLast make xunit run this collection after all the others.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Branoria.MtProxy.Stub;
using Branoria.RapidScope;
using Branoria.RapidScope.Plugin;
using Branoria.RapidScope.Settings;
using Xunit;
using Xunit.Abstractions;

[assembly: TestCollectionOrderer("RapidScope.Tests.ProgramTestsLast", "RapidScope.Tests")]

namespace RapidScope.Tests
{
    /// <summary>
    /// The programs of ProgramTests go on sampling in their domains until the run ends, which
    /// slows the answers of the other tests' stand-ins; they run last.
    /// </summary>
    public class ProgramTestsLast : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
        {
            // OrderBy on a bool sorts false before true, so the collection whose name ends in
            // ProgramTests goes last; OrderBy is stable, so the others keep their order.
            return testCollections.OrderBy(collection => collection.DisplayName.EndsWith(nameof(ProgramTests)));
        }
    }

    /// <summary>
    /// Starts, ends and new starts of the program. Each runs in an application domain of its own,
    /// as a new process would: the chart and LSI forms are one per domain, and Application.Exit
    /// closes every form of its domain.
    /// </summary>
    public class ProgramTests
    {
        /// <summary>
        /// The Program type is found by name in the application's assembly, and its private members
        /// are reached through AppFixture.
        /// </summary>
        private static readonly Type Program = typeof(MainForm).Assembly.GetType("Branoria.RapidScope.Program");

        // Mono cannot unload a domain whose forms ran, so the domain stays until the tests end.
        private static void InOwnDomain(CrossAppDomainDelegate steps)
        {
            // The new domain reuses the current setup information, so it has the same base
            // directory, where target.map and the test data are found.
            var domain = AppDomain.CreateDomain("RapidScope", null, AppDomain.CurrentDomain.SetupInformation);
            // DoCallBack runs only a static method with no arguments, so the delegate travels
            // through the domain's data slot.
            domain.SetData("steps", steps);
            domain.DoCallBack(RunSteps);
        }

        // xunit's exceptions do not cross domains; their text does.
        private static void RunSteps()
        {
            try
            {
                ((CrossAppDomainDelegate)AppDomain.CurrentDomain.GetData("steps"))();
            }
            catch (Exception e)
            {
                // The new exception carries the full text, including the type and stack of the
                // original exception.
                throw new Exception(e.ToString());
            }
        }

        private static AppFixture Start()
        {
            // The server takes a free port; the test waits up to 30 s for the main form to be
            // shown.
            var app = AppFixture.Own(new MtProxyServer(0, new SimulatedTarget()));
            Assert.True(app.Shown.WaitOne(30000));
            return app;
        }

        private static List<string> RunToTheEnd(SimulatedTarget target)
        {
            var app = AppFixture.Own(new MtProxyServer(0, target));
            // Waits up to 30 s for the program to end by itself, then returns the texts of the
            // boxes it showed.
            Assert.True(app.Ended(30000));
            return app.MessagesSoFar();
        }

        [Fact]
        public void ABadOptionLeavesTheDefaults()
        {
            InOwnDomain(() =>
            {
                // A port that is not a number makes ParseArgs return false and leaves the default
                // port 22222 and the loopback address.
                Assert.False((bool)AppFixture.Call(Program, "ParseArgs", (object)new[] { "--mtproxy-port=abc" }));
                Assert.Equal(22222, AppFixture.Field<int>(Program, "_mtProxyPort"));
                Assert.Equal(IPAddress.Loopback, AppFixture.Field<IPAddress>(Program, "_mtProxyAddress"));

                Assert.True((bool)AppFixture.Call(Program, "ParseArgs", (object)new[] { "--mtproxy-address=localhost", "--mtproxy-port=22224" }));
                Assert.Equal(22224, AppFixture.Field<int>(Program, "_mtProxyPort"));
                // localhost resolves to the loopback address.
                Assert.Equal(IPAddress.Loopback, AppFixture.Field<IPAddress>(Program, "_mtProxyAddress"));
            });
        }

        [Fact]
        public void AnUnsupportedServerVersionOrInterfaceTypeEndsTheProgram()
        {
            InOwnDomain(() =>
            {
                var messages = RunToTheEnd(new SimulatedTarget { ServerVersion = 2000000 });
                // Exactly one box is shown before the program ends.
                Assert.Contains("MtProxy version 02.00.00.00 is not supported", Assert.Single(messages));
            });
            InOwnDomain(() =>
            {
                var messages = RunToTheEnd(new SimulatedTarget { InterfaceType = InterfaceType.UsbDebugIF });
                Assert.Contains("(UsbDebugIF) is not supported", Assert.Single(messages));
            });
        }

        // The fatal error closes every window. Mono ends only the innermost of nested message
        // loops, and each failed request brings a box of its own, so the thread may stay.
        private static void AssertClosedWithTheConnectionError(AppFixture app)
        {
            // Polls up to 300 × 100 ms, about 30 s; before the form exists app.Form is null, and
            // the ?? false keeps the loop waiting.
            for (var i = 0; i < 300 && !(app.Form?.IsDisposed ?? false); i++)
            {
                Thread.Sleep(100);
            }
            Assert.True(app.Form.IsDisposed);
            // MessagesSoFar is read without waiting for the program to end, since the UI thread
            // may stay.
            Assert.Contains(app.MessagesSoFar(), m => m.StartsWith("Unable to connect to MtProxy server."));
        }

        [Fact]
        public void NoServerOrALostServerEndsTheProgram()
        {
            InOwnDomain(() =>
            {
                var listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                var port = ((IPEndPoint)listener.LocalEndpoint).Port;
                // The port is free and nothing listens on it, and Own is given no server, so the
                // program cannot connect.
                listener.Stop();
                AssertClosedWithTheConnectionError(AppFixture.Own(null, port));
            });
            InOwnDomain(() =>
            {
                var app = Start();
                // The server's listener is stopped, so the next request cannot connect.
                AppFixture.Field<TcpListener>(app.Server, "_listener").Stop();
                // Posted with BeginInvoke, so the test thread does not wait on a click handler
                // that shows boxes.
                app.Form.BeginInvoke((Action)(() => ((Button)app.Lsi("memoryRead1Button")).PerformClick()));
                AssertClosedWithTheConnectionError(app);
            });
        }

        [Fact]
        public void SettingsSurviveACloseAndANewStart()
        {
            InOwnDomain(() =>
            {
                // The first domain sets a map, a channel source and a read slot, then ends the
                // program; the second domain starts anew and expects the same values.
                var map = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "target.map");
                var app = Start();
                app.Ui(() =>
                {
                    // File > Mapfile, a channel source and an LSI read slot
                    ((IChartForm)app.Chart).SetMapFile(map);
                    ApplicationSettings.Instance.MapFilename = map;
                    AppFixture.Field<List<ComboBox>>(app.Chart, "_chSourceComboBoxList")[1].SelectedItem = "triangle";
                    app.Lsi("memoryReadAddress1ComboBox").Text = "counter";
                    ((ComboBox)app.Lsi("memoryReadDataSize1ComboBox")).SelectedItem = "4";
                    ((Button)app.Lsi("memoryRead1Button")).PerformClick();
                });
                // The values set above are expected to be read again by the new start in the next
                // domain.
                app.Dispose();
            });
            InOwnDomain(() =>
            {
                var app = Start();
                app.Ui(() =>
                {
                    Assert.Equal(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "target.map"), ApplicationSettings.Instance.MapFilename);
                    Assert.Equal("triangle", AppFixture.Field<List<ComboBox>>(app.Chart, "_chSourceComboBoxList")[1].Text);
                    Assert.Equal("counter", app.Lsi("memoryReadAddress1ComboBox").Text);
                    Assert.Equal("4", ((ComboBox)app.Lsi("memoryReadDataSize1ComboBox")).SelectedItem);
                });
                app.Dispose();
            });
        }

        [Fact]
        public void FourChannelsSizeTheTableTheCsvMenuAndTheBuffers()
        {
            InOwnDomain(() =>
            {
                // The settings file says 4 channels before the program starts.
                SettingClass.TargetProductName = AppFixture.Field<string>(Program, "TargetProductName");
                // The file is prepared before it is written to, so the value is in place before
                // the program starts.
                SettingClass.PrepareUserSettingFile(SettingClass.SettingFilePathUser);
                using (var ini = new IniFile(SettingClass.SettingFilePathUser))
                {
                    ini.SetValue("Channel", "NumChannels", 4);
                }
                var app = Start();
                try
                {
                    app.Ui(() =>
                    {
                        // One row more than the channel count: 4 channels give 5 rows.
                        Assert.Equal(4 + 1, AppFixture.Field<TableLayoutPanel>(app.Chart, "settingTableLayoutPanel").RowCount);
                        var csvItems = AppFixture.Field<ToolStripMenuItem>(app.Form, "csvFileToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().Select(item => item.Text);
                        Assert.Equal(new[] { "Ch0", "Ch1", "Ch2", "Ch3", "All channels" }, csvItems);
                        // One ChartPoints buffer per channel.
                        Assert.Equal(4, AppFixture.Field<Branoria.RapidScope.Chart.ChartPoints[]>(app.Chart, "_receivedChartData").Length);
                    });
                }
                finally
                {
                    app.Dispose();
                    using (var ini = new IniFile(SettingClass.SettingFilePathUser))
                    {
                        // The count is set back to 8 in finally, the channel count the eight-item
                        // CSV menu in MainFormTests expects.
                        ini.SetValue("Channel", "NumChannels", 8);
                    }
                }
            });
        }
    }
}
