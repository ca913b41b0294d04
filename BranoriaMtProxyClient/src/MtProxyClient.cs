/*
 * Sends API commands to a TCP server as sequences of 32-bit words converted by
 * NetworkByteOrderBitConverter, and raises events with the replies. Request methods build a word
 * array (type, id, token, arguments) and pass it to StoreApiRequestInSendQueue, which queues it. A
 * single background task started on the first request takes requests one at a time and hands each
 * to CallApi, which opens a fresh socket, sends, and blocks until ReceiveCallback signals a
 * ManualResetEvent. Stream requests for sampling data and error reports instead hold their own
 * connection in ReceiveStreamApiResultAsync until the peer closes. A Busy status makes both paths
 * reconnect after 100 ms and resend, and failures surface through ErrorReportReceived.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Branoria.MtProxy.Common;
using Branoria.RapidScope.Plugin;

namespace Branoria.MtProxy.Client
{
    /// <summary>
    /// A BlockingCollection built with its default constructor is backed by a ConcurrentQueue, so
    /// requests are taken in the order they were added, and Take blocks while the queue is empty.
    /// </summary>
    internal class ClientRequestQueue : BlockingCollection<MtProxyApiRequestParameter>
    {
    }
    
    /// <summary>
    /// Plugin-facing client: public request methods return as soon as the request is queued, and
    /// every response event is raised later on the background consumer thread or a stream task
    /// thread.
    /// </summary>
    public class MtProxyClient : IDataCommunication
    {
        /// <summary>
        /// Default IP address of the MtProxy TCP/IP server
        /// </summary>
        public static IPAddress DefaultMtProxyAddress = IPAddress.Parse("127.0.0.1");

        /// <summary>
        /// Default port number of the MtProxy TCP/IP server
        /// </summary>
        public static int DefaultMtProxyPort = 22222;

        /// <summary>
        /// Launches the first executable in the list that exists and stops there; if none exists,
        /// nothing is started and no error is raised.
        /// </summary>
        private void StartDebugServer()
        {
            // The first entry is relative, so File.Exists resolves it against the process's
            // current working directory, not the assembly's folder.
            var mtProxyExePaths = new[]
            {
                "..\\MtProxy\\MtProxy.exe",
                @"C:\Program Files\BRANORIA\Matisse\MtProxy\MtProxy.exe"
            };

            // Passed unchanged as the command-line argument string of the started process.
            var argv = "--usb-description=\"USB <-> Serial Converter\"";

            foreach (var path in mtProxyExePaths)
            {
                if (File.Exists(path))
                {
                    MtProxyUtil.StartNewProcess(path, argv);
                    return;
                }
            }
        }

        /// <summary>
        /// Set on the first queued request so that only one consumer task is started; that task
        /// loops for the life of the process.
        /// </summary>
        private bool _commandSendTaskStarted;
        /// <summary>
        /// Shared between callers of the request methods, which add to it, and the consumer task,
        /// which takes from it.
        /// </summary>
        private readonly ClientRequestQueue _apiRequestQueue = new ClientRequestQueue();

        /// <summary>
        /// Constructor
        /// </summary>
        public MtProxyClient()
            : this(DefaultMtProxyAddress, DefaultMtProxyPort)
        {
            IsLocalAccess = true;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="address"> IP address of the MtProxy TCP/IP server </param>
        /// <param name="portNum"> Port number of the MtProxy TCP/IP server </param>
        public MtProxyClient(IPAddress address, int portNum)
        {
            Address = address;
            PortNum = portNum;
            IsLocalAccess = Address.Equals(DefaultMtProxyAddress);

            if (IsLocalAccess)
            {
                // Constructing a client that targets the default address may therefore start an
                // external process as a side effect.
                StartDebugServer();
            }
        }

        /// <summary>
        /// IP address of the MtProxy TCP/IP server
        /// </summary>
        public IPAddress Address { get; set; }
        /// <summary>
        /// Port number of the MtProxy TCP/IP server
        /// </summary>
        public int PortNum { get; set; }

        /// <summary>
        /// Communication initialization completed event
        /// </summary>
        public CommunicationInitCompletedEventHandler InitCompleted { get; set; }
        /// <summary>
        /// Plugin command respons data received from MTProxy event
        /// </summary>
        public SpecialApiResponseReceivedEventHandler SpecialApiResponseReceived { get; set; }
        /// <summary>
        /// Sampling data receivd form MtProxy via MtHost event
        /// </summary>
        public SamplingDataReceivedEventHandler SamplingDataReceived { get; set; }
        /// <summary>
        /// Error report received from the MtProxy via MtHost event
        /// </summary>
        public ErrorReportReceivedEventHandler ErrorReportReceived { get; set; }
        /// <summary>
        /// Device user API command respons data received from MTProxy event
        /// </summary>
        public SingleApiResponseReceivedEventHandler SingleApiResponseReceived { get; set; }

        /// <summary>
        /// Gets whether the sampling data is being received
        /// </summary>
        public bool IsSamplingDataReceiving { get; set; }

        /// <summary>
        /// Raised by CallApi with the sent command words as decimal strings, after the reply has
        /// been received and before the response events fire.
        /// </summary>
        public SpecialApiCalledEventHandler SpecialApiCalled { get; set; }
        public SingleApiCalledEventHandler SingleApiCalled { get; set; }
        public bool IsLocalAccess { get; private set; }

        #region IDataCommunication Members

        /// <summary>
        /// Calls plugin special API
        /// </summary>
        /// <param name="args"> API command parameter </param>
        public void CallFunction(params uint[] args)
        {
            // Word 0 of args gives the API type and is also sent as the first word, so callers
            // pass the full wire layout; an empty array throws IndexOutOfRangeException here.
            var type = (ApiType)args[0];
            StoreApiRequestInSendQueue(Address, PortNum, type, args);
        }

        /// <summary>
        /// Executes initialization processing
        /// </summary>
        public void Initialize()
        {
        }

        /// <summary>
        /// Notifies value to other plugin instances
        /// </summary>
        /// <param name="sender"> Sender node (ScopeControl, TrigControl, ...) </param>
        /// <param name="receivers"> Receiver node (ScopeControl, TrigControl, ...) </param>
        /// <param name="address"> Address </param>
        /// <param name="value"> Value </param>
        public void NotifyValueToOtherNode(Node sender, Node receivers, uint address, uint value)
        {
            // Wire layout: type, API id, token, then the id-specific arguments.
            var apiParams = new[]
                {
                    (uint)ApiType.Single,
                    (uint)BuiltinSingleApiId.NotifyToOtherNode,
                    MtProxyConstants.BuiltinApiToken,
                    (uint)sender,
                    (uint)receivers,
                    address,
                    value,
                };

            // Queued only: the reply, if any, arrives later through SingleApiResponseReceived on
            // the consumer thread.
            StoreApiRequestInSendQueue(Address, PortNum, ApiType.Single, apiParams);
        }

        /// <summary>
        /// Requests Init Command Completed.
        /// </summary>
        public void QueryInitCompleted()
        {
            // QueryInitComplete of type Special is what IsQueryInitCompletedRequest recognizes, and
            // its reply raises InitCompleted instead of SpecialApiResponseReceived.
            var apiParams = new[]
                {
                    (uint)ApiType.Special,
                    (uint)BuiltinSpecialApiId.QueryInitComplete,
                    MtProxyConstants.BuiltinApiToken,
                };

            StoreApiRequestInSendQueue(Address, PortNum, ApiType.Special, apiParams);
        }

        /// <summary>
        /// ROMからデータを読み出します。
        /// </summary>
        /// <param name="sender"> 送信元のプラグイン </param>
        /// <param name="receivers"> 受信先のプラグイン </param>
        /// <param name="i_f"> ROMの場所 </param>
        /// <param name="address"> 開始address </param>
        /// <param name="dataSizeByte"> データサイズ[byte] </param>
        public void ReadParameter(Node sender, Node receivers, DataInterface i_f, uint address, ushort dataSizeByte)
        {
            // dataSizeByte is widened from ushort to uint so it can be sent as one more 32-bit
            // word.
            var apiParams = new[]
                {
                    (uint)ApiType.Single,
                    (uint)BuiltinSingleApiId.ReadParameter,
                    MtProxyConstants.BuiltinApiToken,
                    (uint)sender,
                    (uint)receivers,
                    (uint)i_f,
                    address,
                    dataSizeByte,
                };

            StoreApiRequestInSendQueue(Address, PortNum, ApiType.Single, apiParams);
        }


        /// <summary>
        /// Restores active state of main loop monitoring.
        /// </summary>
        public void RestoreMainLoopMonitoringSetting()
        {
            // Callers get NotSupportedException instead of a queued request.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Restores active state of main loop receiving.
        /// </summary>
        public void RestoreMainLoopReceivingState()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Sets main loop monitoring setting.
        /// </summary>
        public void SetMainLoopMonitoringSetting(params uint[] args)
        {
        }
        /// <summary>
        /// Sets active state of main loop receiving.
        /// </summary>
        public void SetMainLoopReceivingState(params uint[] args)
        {
            // Three header words plus 19 arguments; args must hold at least 19 elements or an
            // IndexOutOfRangeException is thrown before anything is queued.
            var apiParams = new uint[22];

            apiParams[0] = (uint) ApiType.Single;
            apiParams[1] = (uint)BuiltinSingleApiId.SetMainLoopReceivingState8Ch;
            apiParams[2] = MtProxyConstants.BuiltinApiToken;
            apiParams[3] = args[0];
            apiParams[4] = args[1];

            // Together with the two assignments above, these copies place args[i] at apiParams[i +
            // 3] for i from 0 to 18, e.g. args[10] lands at index 13 and args[18] at index 21.
            Array.Copy(args, 2, apiParams, 5, 8);
            Array.Copy(args, 10, apiParams, 13, 8);
            Array.Copy(args, 18, apiParams, 21, 1);

            StoreApiRequestInSendQueue(Address, PortNum, ApiType.Single, apiParams);

            // Starts the sampling stream right after queuing, so the stream request may reach the
            // server before the queued setting does.
            StartReceivingSamplingData();
        }

        /// <summary>
        /// Receives sampling data
        /// </summary>
        public async void StartReceivingSamplingData()
        {
            // Only one sampling stream runs per client; the flag is set before the await and is
            // not cleared here, so later calls return early unless a caller resets the property.
            if (IsSamplingDataReceiving)
            {
                return;
            }

            IsSamplingDataReceiving = true;

            // A failed stream is reported as an error, as a failed API request is.
            try
            {
                // Awaiting the Task.Run task lets exceptions from its socket work reach the catch
                // below; ConfigureAwait(false) lets the continuation run on a pool thread. The
                // buffer holds exactly MaxStreamDataReceiveCount records, the most
                // ReceiveSamplingData reads at once.
                await ReceiveStreamApiResultAsync(
                    BuiltinStreamApiId.ReceiveStreamData,
                    SamplingData.StructSize * MtProxyConstants.MaxStreamDataReceiveCount).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                if (ErrorReportReceived != null)
                {
                    // Packet count 1 and useRomDefine 0, matching the shape CallApi uses for local
                    // failures.
                    var errorReport = new ErrorReport(1, 0, ex.Message);

                    // Milliseconds since local midnight, passed by reference as the event
                    // signature requires.
                    var time = DateTime.Now.TimeOfDay.TotalMilliseconds;
                    ErrorReportReceived(errorReport, ref time);
                }
            }
        }

        /// <summary>
        /// Receives error report
        /// </summary>
        public void StartReceivingErrorReport()
        {
            // The returned task is not awaited, so exceptions thrown inside it are not passed to
            // ErrorReportReceived.
            ReceiveStreamApiResultAsync(BuiltinStreamApiId.ReceiveErrorReport, MtProxyConstants.MaxErrorReportSize);
        }

        /// <summary>
        /// Receives stream API result from MtProxy.
        /// </summary>
        /// <param name="apiId"> Stream data Id </param>
        protected Task ReceiveStreamApiResultAsync(BuiltinStreamApiId apiId, int bufferSize)
        {
            // The whole blocking exchange runs on a pool thread; the returned task completes when
            // the server closes the stream.
            return Task.Run(()=>
            {
                var socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                socket.Connect(Address, PortNum);
                socket.DontFragment = false;

                // Sends request
                var byteCommand = new byte[12];
                // The 12-byte request is three words: stream type, stream id and token, the same
                // header order CallApi sends for other requests.
                NetworkByteOrderBitConverter.UInt32ToByte((uint)ApiType.StreamApi, byteCommand, 0);
                NetworkByteOrderBitConverter.UInt32ToByte((uint)apiId, byteCommand, 4);
                NetworkByteOrderBitConverter.UInt32ToByte(MtProxyConstants.BuiltinApiToken, byteCommand, 8);
                socket.Send(byteCommand);

                // Receives a return value of MtProxy other-end processing.
                // At this time, this plugin waits for return 
                var receiveBuf = new byte[4];
                // Applies only to blocking Receive calls on this first socket; the loop below
                // waits for the status bytes first, so the first read does not block.
                socket.ReceiveTimeout = 100;

                // Busy-waits in 1 ms steps with no upper bound until the status word has arrived.
                while (socket.Available < MtProxyConstants.StatusCodeSize)
                {
                    Thread.Sleep(1);
                }
                socket.Receive(receiveBuf, 0, MtProxyConstants.StatusCodeSize, SocketFlags.None);

                var retStatusCode = (StatusCode)NetworkByteOrderBitConverter.ByteToUInt32(receiveBuf, 0);

                // While the server answers Busy, the connection is closed, the thread waits 100
                // ms, and the same 12 bytes are sent on a new connection; this repeats without a
                // retry limit.
                while (retStatusCode == StatusCode.Busy)
                {
                    socket.Shutdown(SocketShutdown.Both);
                    socket.Dispose();
                    
                    // Waits STREAMID_SAMPING DATA
                    Thread.Sleep(100);
                    
                    socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    socket.Connect(Address, PortNum);
                    socket.DontFragment = false;
                    socket.Send(byteCommand);
                    // The new socket keeps the default receive timeout, so this read blocks until
                    // the status bytes arrive or the peer closes.
                    socket.Receive(receiveBuf, 0, MtProxyConstants.StatusCodeSize, SocketFlags.None);

                    retStatusCode = (StatusCode)NetworkByteOrderBitConverter.ByteToUInt32(receiveBuf, 0);
                }

                // Replaces the 4-byte status buffer with one sized for the largest payload this
                // stream reads at once.
                receiveBuf = new byte[bufferSize];
                // Poll(0, SelectRead) is false while the connection is open with nothing to read,
                // and true when data is pending or the peer has closed; the loop ends only when
                // Poll is true and no bytes are available, i.e. after the peer closes.
                while (!socket.Poll(0, SelectMode.SelectRead) || socket.Available != 0)
                {
                    // The stream id picks the reader; for any other id the loop spins without
                    // reading until the peer closes.
                    if (apiId == BuiltinStreamApiId.ReceiveStreamData)
                    {
                        ReceiveSamplingData(socket, receiveBuf);
                    }
                    else if (apiId == BuiltinStreamApiId.ReceiveErrorReport)
                    {
                        ReceiveErrorReport(socket, receiveBuf);
                    }
                }

                socket.Shutdown(SocketShutdown.Both);
                socket.Dispose();
            });
        }

        protected void ReceiveSamplingData(Socket socket, byte[] receiveBuf)
        {
            // The number of whole records to read is taken from the bytes already buffered at
            // entry and capped at MaxStreamDataReceiveCount; the wait below then holds until at
            // least MinStreamDataReceiveCount records' worth is available.
            var waitMinBytes = SamplingData.StructSize * MtProxyConstants.MinStreamDataReceiveCount;

            var count = Math.Min(MtProxyConstants.MaxStreamDataReceiveCount, socket.Available / SamplingData.StructSize);

            while (socket.Available < waitMinBytes)
            {
                Thread.Sleep(1);
            }
            // Reads count whole records into the buffer, which the caller sized for the maximum
            // count.
            socket.Receive(receiveBuf, 0, SamplingData.StructSize * count, SocketFlags.None);

            var list = new List<SamplingData>();
            for (var i = 0; i < count; ++i)
            {
                // Record i starts at byte i * StructSize, so records are packed back to back with
                // no separator.
                var item = SamplingDataConverter.FromByteArray(receiveBuf, i * SamplingData.StructSize);
                list.Add(item);
            }

            if (SamplingDataReceived != null)
            {
                var time = DateTime.Now.TimeOfDay.TotalMilliseconds;
                // One event per batch carries every record decoded from this read.
                SamplingDataReceived(list, ref time);
            }
        }

        protected void ReceiveErrorReport(Socket socket, byte[] receiveBuf)
        {
            while (socket.Available < ErrorReport.HeaderSize)
            {
                Thread.Sleep(1);
            }
            // The header holds three words: packet count at offset 0, useRomDefine at 4 and
            // message byte length at 8.
            socket.Receive(receiveBuf, 0, ErrorReport.HeaderSize, SocketFlags.None);

            var packetCount = NetworkByteOrderBitConverter.ByteToUInt32(receiveBuf, 0);

            // A zero packet count means there is no message body; the caller's loop polls again.
            if (packetCount == 0)
            {
                return;
            }

            var useRomDefine = NetworkByteOrderBitConverter.ByteToUInt32(receiveBuf, 4);
            var byteLength = NetworkByteOrderBitConverter.ByteToUInt32(receiveBuf, 8);

            // The message length is clipped to the buffer size, and the text is decoded from that
            // clipped length rather than from the count Receive returns.
            socket.Receive(receiveBuf, 0, (int)Math.Min(byteLength, receiveBuf.Length), SocketFlags.None);

            var errorMessage = NetworkByteOrderBitConverter.ByteToString(receiveBuf, (int)Math.Min(byteLength, receiveBuf.Length));

            if (ErrorReportReceived != null)
            {
                var errorReport = new ErrorReport(packetCount, useRomDefine, errorMessage);

                var time = DateTime.Now.TimeOfDay.TotalMilliseconds;
                ErrorReportReceived(errorReport, ref time);
            }
        }

        /// <summary>
        /// Writes data to ROM
        /// </summary>
        /// <param name="sender"> Plugin sender </param>
        /// <param name="i_f"> ROM address selection: One of the ROMAddress values </param>
        /// <param name="address"> Writing address </param>
        /// <param name="data"> Writing data </param>
        /// <param name="dataSizeByte"> Writing data size [byte] </param>
        public void WriteParameter(Node sender, DataInterface i_f, uint address, ulong data, ushort dataSizeByte)
        {
            // The ulong data is cast to uint, so only its low 32 bits are sent; for example,
            // 0x100000002 is sent as 2.
            var apiParams = new[]
            {
                (uint) ApiType.Single,
                (uint) BuiltinSingleApiId.WriteParameter,
                MtProxyConstants.BuiltinApiToken,
                (uint) sender,
                (uint) i_f,
                address,
                (uint) data,
                dataSizeByte,
            };

            StoreApiRequestInSendQueue(Address, PortNum, ApiType.Single, apiParams);
        }

        #endregion

        /// <summary>
        /// MtProxyの送受信処理を行うスラブ
        /// </summary>
        protected void StoreApiRequestInSendQueue(IPAddress address, int port, ApiType type, uint[] command)
        {
            // Invalid ids throw here on the caller's thread, before anything is queued, rather
            // than being reported through ErrorReportReceived.
            CheckApiCommand(ref command);

            if (!_commandSendTaskStarted)
            {
                _commandSendTaskStarted = true;

                // The single consumer sends requests strictly one after another, so each reply is
                // handled completely before the next request goes out; CallApi catches its own
                // socket errors, which keeps this loop running.
                Task.Run(() =>
                {
                    while (true)
                    {
                        var request = _apiRequestQueue.Take();
                        CallApi(request);
                    }
                });
            }

            // Adding after the task start is harmless: Take simply blocks until this item arrives.
            _apiRequestQueue.Add(new MtProxyApiRequestParameter(address, port, type, command));
        }

        protected void CheckApiCommand(ref uint[] command)
        {
            // Word 1 is the API id; for example, 70000 exceeds 65535 and throws. Commands shorter
            // than two words throw IndexOutOfRangeException.
            var id = command[1];
            if (ushort.MaxValue < id)
            {
                throw new ArgumentException(string.Format("API ID should be less than {0}. But {1} is specified.", ushort.MaxValue, id));
            }
        }

        protected bool IsSpecialApiRequest(MtProxyApiRequestParameter param)
        {
            return param.ApiType == ApiType.Special;
        }

        protected bool IsQueryInitCompletedRequest(MtProxyApiRequestParameter param)
        {
            return IsSpecialApiRequest(param) 
                && param.Command[1] == (uint)BuiltinSpecialApiId.QueryInitComplete;
        }

        protected bool IsSingleApiRequest(MtProxyApiRequestParameter param)
        {
            return param.ApiType == ApiType.Single;
        }

        protected void CallApi(MtProxyApiRequestParameter apiParam)
        {
            // Signalled by ReceiveCallback once the reply has been read or has failed.
            var receiveDone = new ManualResetEvent(false);
            var socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

            try
            {
                socket.Connect(apiParam.Address, apiParam.PortNum);
                socket.DontFragment = false;

                // Each word becomes 4 bytes at offset i * 4; the 7-word NotifyValueToOtherNode
                // command becomes 28 bytes.
                var byteCommand = new byte[apiParam.Command.Length * 4];
                for (var i = 0; i < apiParam.Command.Length; ++i)
                {
                    NetworkByteOrderBitConverter.UInt32ToByte(apiParam.Command[i], byteCommand, i * 4);
                }

                socket.Send(byteCommand);

                // Replies longer than 8192 bytes are truncated to what fits.
                var receiveBuf = new byte[8192];
                // -1 means no timeout, so a missing reply blocks the consumer thread and delays
                // every queued request behind it.
                socket.ReceiveTimeout = -1;

                var recvSize = ReceiveApiResult(socket, receiveBuf, byteCommand, receiveDone);

                // Dispatch is by ApiType; other types, such as StreamApi words passed through
                // CallFunction, are sent and their reply read, but no event is raised.
                if (IsSpecialApiRequest(apiParam))
                {
                    if (SpecialApiCalled != null)
                    {
                        SpecialApiCalled(apiParam.ToList());
                    }

                    // If InitCompleted is set and this is QueryInitComplete, only InitCompleted
                    // fires; with InitCompleted unset, the reply falls through to
                    // SpecialApiResponseReceived.
                    if (InitCompleted != null && IsQueryInitCompletedRequest(apiParam))
                    {
                        InitCompleted();
                    }
                    else if (SpecialApiResponseReceived != null)
                    {
                        // A Special reply is decoded as one ResponseData record right after the
                        // status code, whatever recvSize is.
                        var responseData = ResponseDataConverter.FromByteArray(receiveBuf, MtProxyConstants.StatusCodeSize);
                        var time = DateTime.Now.TimeOfDay.TotalMilliseconds;

                        SpecialApiResponseReceived(ref responseData, ref time);
                    }
                }
                else if (IsSingleApiRequest(apiParam))
                {
                    if (SingleApiCalled != null)
                    {
                        SingleApiCalled(apiParam.ToList());
                    }

                    if (SingleApiResponseReceived != null)
                    {
                        // Counts the whole records after the status code; for example, with a
                        // 4-byte status, 8-byte records and 28 bytes received, (28 - 4) / 8 gives
                        // 3 events.
                        var elements = (recvSize - MtProxyConstants.StatusCodeSize) / ResponseData.StructSize;

                        for (var i = 0; i < elements; ++i)
                        {
                            var responseData = ResponseDataConverter.FromByteArray(receiveBuf, MtProxyConstants.StatusCodeSize + ResponseData.StructSize * i);
                            var time = DateTime.Now.TimeOfDay.TotalMilliseconds;

                            SingleApiResponseReceived(ref responseData, ref time);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Connection, send and receive failures, including those rethrown from
                // ReceiveCallback, are turned into error reports instead of ending the consumer
                // loop.
                if (ErrorReportReceived != null)
                {
                    var errorReport = new ErrorReport(1, 0, ex.Message);

                    var time = DateTime.Now.TimeOfDay.TotalMilliseconds;
                    ErrorReportReceived(errorReport, ref time);
                }
            }
            finally
            {
                // Shutdown throws on a socket that never connected, so it is called only when the
                // socket is connected; Dispose still runs either way.
                if (socket.Connected)
                {
                    socket.Shutdown(SocketShutdown.Both);
                }

                socket.Dispose();
            }
        }

        protected int ReceiveApiResult(Socket socket, byte[] receiveBuf, byte[] byteCommand, ManualResetEvent receiveDone)
        {
            var stateObject = new ApiResultReceiveStateObject();
            stateObject.socket = socket;
            stateObject.receiveBuf = receiveBuf;
            stateObject.byteCommand = byteCommand;
            stateObject.receiveDone = receiveDone;

            // The full buffer is offered, and the callback receives however many bytes the first
            // read delivered.
            socket.BeginReceive(receiveBuf, 0, receiveBuf.Length, SocketFlags.Partial, new AsyncCallback(ReceiveCallback), stateObject);
            // Blocks the consumer thread; the callback sets the event in a finally block, so the
            // wait ends on both success and failure.
            receiveDone.WaitOne();

            // A failure in the callback is raised here, where the request's caller reports it.
            if (stateObject.error != null)
            {
                throw stateObject.error;
            }
            return stateObject.receivedSize;
        }

        protected void ReceiveCallback(IAsyncResult ar)
        {
            var state = ar.AsyncState as ApiResultReceiveStateObject;
            var handler = state.socket;
            var buffer = state.receiveBuf;
            var byteCommand = state.byteCommand;
            var receiveDone = state.receiveDone;

            try
            {
                // Read data from the remote device.
                var received = handler.EndReceive(ar);
                // The first word of the reply is the status code.
                var retStatusCode = (StatusCode)NetworkByteOrderBitConverter.ByteToUInt32(buffer, 0);

                while (retStatusCode == StatusCode.Busy)
                {
                    // On Busy, the socket CallApi created is disposed here, and the rest of the
                    // reply is read from a new socket local to this callback.
                    handler.Shutdown(SocketShutdown.Both);
                    handler.Dispose();

                    Thread.Sleep(100);

                    handler = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    handler.Connect(this.Address, this.PortNum);
                    handler.DontFragment = false;
                    handler.Send(byteCommand);
                    // Only the status bytes are read, so received restarts at StatusCodeSize for
                    // the new connection.
                    received = handler.Receive(buffer, 0, MtProxyConstants.StatusCodeSize, SocketFlags.Partial);
                    retStatusCode = (StatusCode)NetworkByteOrderBitConverter.ByteToUInt32(buffer, 0);
                }

                // Continue processing.
                received += handler.Receive(buffer, received, buffer.Length - received, SocketFlags.None);

                state.receivedSize = received;
            }
            catch (Exception ex)
            {
                state.error = ex;
            }
            finally
            {
                receiveDone.Set();
            }
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Carries the socket, buffer, command bytes and event into ReceiveCallback through
    /// BeginReceive's state argument, and carries the byte count or error back to ReceiveApiResult.
    /// </summary>
    public class ApiResultReceiveStateObject
    {
        // Client  socket.
        public Socket socket = null;

        // Receive buffer.
        public byte[] receiveBuf = null;

        // Received data size.
        public int receivedSize = 0;

        /// <summary>
        /// Kept so that a Busy retry can resend exactly the same bytes on a new connection.
        /// </summary>
        public byte[] byteCommand = null;

        public ManualResetEvent receiveDone = null;

        // Failure of the receive, raised again on the waiting thread.
        public Exception error = null;
    }
}
