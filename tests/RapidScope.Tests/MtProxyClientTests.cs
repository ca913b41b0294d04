/*
 * Tests of MtProxyClient and BuiltinApiAccessor against a fresh MtProxyServer with a
 * SimulatedTarget, one per test on a free port. Answers arrive through the client's events, so
 * each handler adds what it gets to a BlockingCollection and the test waits for it with TryTake
 * and a 5 s Timeout. The error test also uses a port with nothing listening and a TcpListener that
 * answers Busy once and then closes.
 */
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Branoria.MtProxy.Client;
using Branoria.MtProxy.Common;
using Branoria.MtProxy.Stub;
using Branoria.RapidScope.Plugin;
using Xunit;

namespace RapidScope.Tests
{
    /// <summary>
    /// MtProxyClient and BuiltinApiAccessor as the program uses them, against the stand-in.
    /// </summary>
    public class MtProxyClientTests
    {
        /// <summary>
        /// Milliseconds each TryTake waits for an event.
        /// </summary>
        private const int Timeout = 5000;

        private static (MtProxyClient, BuiltinApiAccessor) Connect()
        {
            // Port 0 lets the server take a free port, which is read back from server.Port.
            var server = new MtProxyServer(0, new SimulatedTarget());
            server.Start();
            var client = new MtProxyClient(IPAddress.Loopback, server.Port);
            var accessor = new BuiltinApiAccessor();
            // The accessor sends its requests through the client set here.
            accessor.SetDataCom(client);
            return (client, accessor);
        }

        [Fact]
        public void SpecialAnswersAndInitCompleteReachTheirHandlers()
        {
            var (client, accessor) = Connect();
            var responses = new BlockingCollection<ResponseData>();
            var initCompleted = new BlockingCollection<bool>();
            // The handlers are added before any request, so no answer can be missed.
            client.SpecialApiResponseReceived += (ref ResponseData response, ref double time) => responses.Add(response);
            client.InitCompleted += () => initCompleted.Add(true);

            accessor.GetServerVersion(Node.RapidScope, Node.RapidScope);
            Assert.True(responses.TryTake(out var answer, Timeout));
            // The API id is carried in the upper 16 bits of ParameterId.
            Assert.Equal(BuiltinSpecialApiId.GetServerVersion, (BuiltinSpecialApiId)(answer.ParameterId >> 16));
            Assert.Equal(1020300ul, answer.Data);
            // The answer is addressed to the requesting node.
            Assert.Equal(Node.RapidScope, answer.Receivers);

            accessor.QueryInitCompleted();
            // QueryInitCompleted is answered through the InitCompleted event, not as a response.
            Assert.True(initCompleted.TryTake(out _, Timeout));
        }

        [Fact]
        public void WrittenMemoryReadsBackAndNoticesReachTheirReceivers()
        {
            var (client, accessor) = Connect();
            var responses = new BlockingCollection<ResponseData>();
            client.SingleApiResponseReceived += (ref ResponseData response, ref double time) => responses.Add(response);

            accessor.WriteMemory2Byte(Node.LsiPlugin, 0x20000100, 0xBEEF);
            accessor.ReadMemory2Byte(Node.LsiPlugin, Node.LsiPlugin, 0x20000100);
            Assert.True(responses.TryTake(out var read, Timeout));
            // The first single answer taken is the read, and it holds the value the write stored.
            Assert.Equal(BuiltinSingleApiId.ReadParameter, (BuiltinSingleApiId)(read.ParameterId >> 16));
            Assert.Equal(0xBEEFul, read.Data);

            // A notice from the chart plugin to the LSI plugin, carrying
            // MapFileChangedNotification both as the id and as the value.
            client.NotifyValueToOtherNode(Node.ChartPlugin, Node.LsiPlugin, MtProxyConstants.MapFileChangedNotification, MtProxyConstants.MapFileChangedNotification);
            Assert.True(responses.TryTake(out var notice, Timeout));
            // The notice arrives on SingleApiResponseReceived like an answer, with 0xFFFFFFFF as
            // both ParameterId and Data.
            Assert.Equal(Node.LsiPlugin, notice.Receivers);
            Assert.Equal(0xFFFFFFFFu, notice.ParameterId);
            Assert.Equal(0xFFFFFFFFul, notice.Data);
        }

        [Fact]
        public void ReceivingStateStartsSamplesOfTheConfiguredChannels()
        {
            var (client, accessor) = Connect();
            var samples = new BlockingCollection<SamplingData>();
            client.SamplingDataReceived += (System.Collections.Generic.List<SamplingData> list, ref double time) => list.ForEach(samples.Add);

            // Channel 1 streams the firmware's counter, channel 3 its square wave.
            var args = new uint[19];
            // args[2 + ch] holds the address of channel ch and args[10 + ch] its size in bytes;
            // args[18] holds the 4800 of the record interval.
            args[2 + 1] = SimulatedTarget.CounterAddress;
            args[2 + 3] = SimulatedTarget.SquareAddress;
            args[10 + 1] = 4;
            args[10 + 3] = 1;
            args[18] = 4800;
            // Off xunit's context, which would wait for the endless async void receive loop.
            var context = System.Threading.SynchronizationContext.Current;
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            accessor.SetMainLoopReceivingState(args);
            System.Threading.SynchronizationContext.SetSynchronizationContext(context);

            // The first 100 samples, and each must arrive within Timeout.
            var received = Enumerable.Range(0, 100).Select(_ => { Assert.True(samples.TryTake(out var s, Timeout)); return s; }).ToList();
            // Ch is a bit mask, 1 << ch: channel 1 gives 0x02 and channel 3 gives 0x08.
            Assert.Equal(new uint[] { 0x02, 0x08 }, received.Select(s => s.Ch).Distinct().OrderBy(ch => ch));
            var counters = received.Where(s => s.Ch == 0x02).ToList();
            Assert.True(counters.Last().Data > counters.First().Data);
            // The two channels take one record every 4800 clocks in turn; the firmware steps before each.
            Assert.Equal(new[] { 2 * 4800u, 2u }, new[] { counters[1].Time - counters[0].Time, counters[1].Data - counters[0].Data });
            // The 1-byte square wave only takes the values 0 and 1.
            Assert.All(received.Where(s => s.Ch == 0x08), s => Assert.True(s.Data <= 1));
        }

        [Fact]
        public void ErrorsReachErrorReportReceived()
        {
            var (client, accessor) = Connect();
            var reports = new BlockingCollection<ErrorReport>();
            client.ErrorReportReceived += (ErrorReport report, ref double time) => reports.Add(report);
            // Error reports of this connected client are only received after
            // StartReceivingErrorReport.
            client.StartReceivingErrorReport();

            // API id 999 is unknown, so the report carries InvalidApiId and its message names 999.
            client.CallFunction((uint)ApiType.Single, 999u, MtProxyConstants.BuiltinApiToken);
            Assert.True(reports.TryTake(out var report, Timeout));
            Assert.Equal(ErrorCode.InvalidApiId, (ErrorCode)report.ErrorCode);
            Assert.Contains("999", report.Message);

            // A free port is taken and released, so nothing listens on it when the client
            // connects.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var unusedPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var lost = new MtProxyClient(IPAddress.Loopback, unusedPort);
            var lostReports = new BlockingCollection<ErrorReport>();
            lost.ErrorReportReceived += (ErrorReport r, ref double time) => lostReports.Add(r);
            lost.QueryInitCompleted();
            // A failed connection is reported through ErrorReportReceived although
            // StartReceivingErrorReport was never called on this client.
            Assert.True(lostReports.TryTake(out report, Timeout));
            Assert.Equal(ErrorCode.NetworkConnectionError, (ErrorCode)report.ErrorCode);

            // So is a sampling stream that cannot connect.
            var context = System.Threading.SynchronizationContext.Current;
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            lost.StartReceivingSamplingData();
            System.Threading.SynchronizationContext.SetSynchronizationContext(context);
            Assert.True(lostReports.TryTake(out report, Timeout));
            Assert.Equal(ErrorCode.NetworkConnectionError, (ErrorCode)report.ErrorCode);

            // And a relay that answers Busy and is gone when the request is sent again.
            var busy = new TcpListener(IPAddress.Loopback, 0);
            busy.Start();
            var busyClient = new MtProxyClient(IPAddress.Loopback, ((IPEndPoint)busy.LocalEndpoint).Port);
            var busyReports = new BlockingCollection<ErrorReport>();
            busyClient.ErrorReportReceived += (ErrorReport r, ref double time) => busyReports.Add(r);
            busyClient.QueryInitCompleted();
            // Exactly one connection is accepted and the listener is stopped at once, so a second
            // attempt cannot connect.
            using (var connection = busy.AcceptTcpClient())
            {
                busy.Stop();
                // Four bytes are sent, with the Busy status code in the last byte.
                connection.GetStream().Write(new byte[] { 0, 0, 0, (byte)StatusCode.Busy }, 0, 4);
            }
            Assert.True(busyReports.TryTake(out report, Timeout));
            Assert.Equal(ErrorCode.NetworkConnectionError, (ErrorCode)report.ErrorCode);
        }
    }
}
