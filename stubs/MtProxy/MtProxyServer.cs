// Stand-in for MtProxy's TCP server: one connection per request, [ApiType, apiId, token, args...]
// in big-endian words. Single and special requests get a status word and the handler's records,
// then the connection closes; stream requests get Ok and then data until the client goes away.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Branoria.MtProxy.Common;
using Branoria.RapidScope.Plugin;

namespace Branoria.MtProxy.Stub
{
    public class MtProxyServer
    {
        private readonly List<IMtProxySingleApiHandler> _singleHandlers = MtProxyUtil.CreateSingleApiHandlerList(typeof(MtProxyServer));
        private readonly List<IMtProxySpecialApiHandler> _specialHandlers = MtProxyUtil.CreateSpecialApiHandlerList(typeof(MtProxyServer));
        private readonly List<IMtProxyStreamApiHandler> _streamHandlers = MtProxyUtil.CreateStreamApiHandlerList(typeof(MtProxyServer));
        private readonly TcpListener _listener;
        private int _errorReportNumber;

        public SimulatedTarget Target { get; }

        public int Port { get { return ((IPEndPoint)_listener.LocalEndpoint).Port; } }

        public MtProxyServer(int port, SimulatedTarget target)
        {
            Target = target;
            _listener = new TcpListener(IPAddress.Loopback, port);
        }

        public void Start()
        {
            _listener.Start();
            Task.Run(() =>
            {
                while (true)
                {
                    var client = _listener.AcceptTcpClient();
                    Task.Run(() => Serve(client));
                }
            });
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                try
                {
                    var request = ReadRequest(stream);
                    if (request.Length < 12)
                    {
                        return;
                    }
                    var apiType = (ApiType)NetworkByteOrderBitConverter.ByteToUInt32(request, 0);
                    var apiId = NetworkByteOrderBitConverter.ByteToUInt32(request, 4);
                    var token = NetworkByteOrderBitConverter.ByteToUInt32(request, 8);
                    using (var args = new ArgStream(new MemoryStream(request, 12, request.Length - 12), request.Length - 12))
                    {
                        if (apiType == ApiType.StreamApi)
                        {
                            ServeStream(client, stream, apiId, token, args);
                        }
                        else
                        {
                            var records = Handle(apiType, apiId, token, args);
                            var status = records == null ? StatusCode.ApiError : StatusCode.Ok;
                            Write(stream, StatusBytes(status));
                            foreach (var record in records ?? Enumerable.Empty<ResponseData>())
                            {
                                Write(stream, ResponseDataConverter.ToByteArray(record));
                            }
                        }
                    }
                }
                catch (IOException)
                {
                    // The client went away.
                }
            }
        }

        /// <summary>
        /// The records of the handler; null for an API that none handles or invalid arguments,
        /// which also queues an error report.
        /// </summary>
        private IEnumerable<ResponseData> Handle(ApiType apiType, uint apiId, uint token, ArgStream args)
        {
            try
            {
                if (apiType == ApiType.Special)
                {
                    var handler = _specialHandlers.FirstOrDefault(h => h.IsMyApi(Target.InterfaceType, apiType, apiId));
                    if (handler != null)
                    {
                        return handler.HandleSpecialApi(Target, token, args);
                    }
                }
                else if (apiType == ApiType.Single)
                {
                    var handler = _singleHandlers.FirstOrDefault(h => h.IsMyApi(Target.InterfaceType, apiType, apiId));
                    if (handler != null)
                    {
                        return handler.HandleSingleApi(Target, token, args);
                    }
                }
                else
                {
                    ReportError(ErrorCode.InvalidApiType, string.Format("Invalid API type: {0}", (uint)apiType));
                    return null;
                }
                ReportError(ErrorCode.InvalidApiId, string.Format("Invalid API ID: {0} (type {1})", apiId, apiType));
            }
            catch (Exception ex) when (ex is InvalidApiParameterException || ex is ArgumentException)
            {
                ReportError(ErrorCode.InvalidApiParameter, string.Format("Invalid API parameter: {0} (type {1})", apiId, apiType));
            }
            return null;
        }

        private void ServeStream(TcpClient client, NetworkStream stream, uint apiId, uint token, ArgStream args)
        {
            var handler = _streamHandlers.FirstOrDefault(h => h.IsMyApi(Target.InterfaceType, ApiType.StreamApi, apiId));
            if (handler == null)
            {
                ReportError(ErrorCode.InvalidApiId, string.Format("Invalid API ID: {0} (type {1})", apiId, ApiType.StreamApi));
                Write(stream, StatusBytes(StatusCode.ApiError));
                return;
            }
            Write(stream, StatusBytes(StatusCode.Ok));
            var queue = handler.HandleStreamApi(Target, token, args);
            try
            {
                while (true)
                {
                    if (queue.TryTake(out var result, 100))
                    {
                        Write(stream, result.ToByteArray());
                    }
                    else if (client.Client.Poll(0, SelectMode.SelectRead) && client.Available == 0)
                    {
                        return;
                    }
                }
            }
            finally
            {
                queue.CompleteAdding();
            }
        }

        public void ReportError(ErrorCode code, string message)
        {
            Console.WriteLine("MtProxy: {0}: {1}", code, message);
            Target.ErrorReports.Add(new ErrorReportForStreamQueue((uint)code, (uint)Interlocked.Increment(ref _errorReportNumber), message));
        }

        /// <summary>
        /// A request comes in one send; what follows the first read within a moment belongs to it.
        /// </summary>
        private static byte[] ReadRequest(NetworkStream stream)
        {
            var request = new MemoryStream();
            var buffer = new byte[65536];
            var read = stream.Read(buffer, 0, buffer.Length);
            request.Write(buffer, 0, read);
            while (read > 0 && (stream.DataAvailable || request.Length < 12))
            {
                read = stream.Read(buffer, 0, buffer.Length);
                request.Write(buffer, 0, read);
            }
            return request.ToArray();
        }

        private static byte[] StatusBytes(StatusCode status)
        {
            var bytes = new byte[MtProxyConstants.StatusCodeSize];
            NetworkByteOrderBitConverter.UInt32ToByte((uint)status, bytes, 0);
            return bytes;
        }

        private static void Write(NetworkStream stream, byte[] bytes)
        {
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
