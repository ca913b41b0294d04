// Stand-in for MtProxy's built-in APIs: one handler per API that the program calls, answering
// from the simulated target. The server finds them with MtProxyUtil.Create*ApiHandlerList.
using System;
using System.Threading;
using System.Threading.Tasks;
using Branoria.MtProxy.Common;
using Branoria.RapidScope.Plugin;

namespace Branoria.MtProxy.Stub
{
    public static class ApiHandlers
    {
        public abstract class Handler : IMtProxyApiHandler
        {
            private readonly ApiType _apiType;
            private readonly uint _apiId;

            protected Handler(ApiType apiType, uint apiId)
            {
                _apiType = apiType;
                _apiId = apiId;
            }

            public virtual bool IsMyApi(InterfaceType interfaceType, ApiType apiType, uint apiId)
            {
                return apiType == _apiType && apiId == _apiId;
            }

            public ApiType GetApiType() { return _apiType; }

            public uint GetApiId() { return _apiId; }

            protected ResponseData Record(Node receivers, uint token, ulong data, uint parameterId)
            {
                return new ResponseData { Sender = Node.MtProxy, Receivers = receivers, ParameterId = parameterId, ApiToken = token, Data = data };
            }

            protected ResponseData Record(Node receivers, uint token, ulong data)
            {
                return Record(receivers, token, data, GetApiId() << 16);
            }
        }

        #region special APIs

        /// <summary>
        /// Special APIs answer one record to the receivers named in the request.
        /// </summary>
        public abstract class SpecialHandler : Handler, IMtProxySpecialApiHandler
        {
            protected SpecialHandler(BuiltinSpecialApiId apiId) : base(ApiType.Special, (uint)apiId) { }

            public SpecialResultQueue HandleSpecialApi(IInterfaceController interfaceController, uint apiToken, IArgStream args)
            {
                var receivers = Node.ALL;
                if (GetApiId() != (uint)BuiltinSpecialApiId.QueryInitComplete)
                {
                    args.ReadNode();
                    receivers = args.ReadNode();
                }
                var answer = new SpecialResultQueue();
                answer.Enqueue(Record(receivers, apiToken, Answer((SimulatedTarget)interfaceController)));
                return answer;
            }

            protected virtual ulong Answer(SimulatedTarget target) { return 0; }
        }

        public class QueryInitCompleteHandler : SpecialHandler
        {
            public QueryInitCompleteHandler() : base(BuiltinSpecialApiId.QueryInitComplete) { }
        }

        public class GetInterfaceTypeHandler : SpecialHandler
        {
            public GetInterfaceTypeHandler() : base(BuiltinSpecialApiId.GetInterfaceType) { }
            protected override ulong Answer(SimulatedTarget target) { return (ulong)target.InterfaceType; }
        }

        public class GetServerVersionHandler : SpecialHandler
        {
            public GetServerVersionHandler() : base(BuiltinSpecialApiId.GetServerVersion) { }
            protected override ulong Answer(SimulatedTarget target) { return target.ServerVersion; }
        }

        public class RescueFromWaitingStateHandler : SpecialHandler
        {
            public RescueFromWaitingStateHandler() : base(BuiltinSpecialApiId.RescueFromWaitingState) { }
        }

        public class GetCpuTypeHandler : SpecialHandler
        {
            public GetCpuTypeHandler() : base(BuiltinSpecialApiId.GetCpuType) { }
            protected override ulong Answer(SimulatedTarget target) { return (ulong)target.CpuType; }
        }

        /// <summary>
        /// The plugin registration and log APIs only answer Ok.
        /// </summary>
        public class OtherSpecialHandler : Handler, IMtProxySpecialApiHandler
        {
            public OtherSpecialHandler() : base(ApiType.Special, (uint)BuiltinSpecialApiId.WriteLog) { }

            public override bool IsMyApi(InterfaceType interfaceType, ApiType apiType, uint apiId)
            {
                var id = (BuiltinSpecialApiId)apiId;
                return apiType == ApiType.Special && (id == BuiltinSpecialApiId.RegisterApiPlugin || id == BuiltinSpecialApiId.UnregisterApiPlugin
                    || id == BuiltinSpecialApiId.WriteLog || id == BuiltinSpecialApiId.RegisterApiPlugin2);
            }

            public SpecialResultQueue HandleSpecialApi(IInterfaceController interfaceController, uint apiToken, IArgStream args)
            {
                var answer = new SpecialResultQueue();
                answer.Enqueue(Record(Node.None, apiToken, 0));
                return answer;
            }
        }

        #endregion

        #region single APIs

        public abstract class SingleHandler : Handler, IMtProxySingleApiHandler
        {
            protected SingleHandler(BuiltinSingleApiId apiId) : base(ApiType.Single, (uint)apiId) { }

            public abstract SingleResultQueue HandleSingleApi(IInterfaceController interfaceController, uint apiToken, IArgStream args);
        }

        /// <summary>
        /// [sender, receivers, address, value]: handed back to the receivers, address as ParameterId.
        /// </summary>
        public class NotifyToOtherNodeHandler : SingleHandler
        {
            public NotifyToOtherNodeHandler() : base(BuiltinSingleApiId.NotifyToOtherNode) { }

            public override SingleResultQueue HandleSingleApi(IInterfaceController interfaceController, uint apiToken, IArgStream args)
            {
                args.ReadNode();
                var receivers = args.ReadNode();
                var address = args.ReadUInt();
                var value = args.ReadUInt();
                args.ReadFinished();
                var answer = new SingleResultQueue();
                answer.Enqueue(Record(receivers, apiToken, value, address));
                return answer;
            }
        }

        /// <summary>
        /// [sender, interface, address, value, size]
        /// </summary>
        public class WriteParameterHandler : SingleHandler
        {
            public WriteParameterHandler() : base(BuiltinSingleApiId.WriteParameter) { }

            public override SingleResultQueue HandleSingleApi(IInterfaceController interfaceController, uint apiToken, IArgStream args)
            {
                args.ReadNode();
                args.ReadUInt();
                var address = args.ReadUInt();
                var value = args.ReadUInt();
                var size = args.ReadUInt();
                args.ReadFinished();
                ((SimulatedTarget)interfaceController).Write(address, value, size);
                return new SingleResultQueue();
            }
        }

        /// <summary>
        /// [sender, receivers, interface, address, size]: the value read.
        /// </summary>
        public class ReadParameterHandler : SingleHandler
        {
            public ReadParameterHandler() : base(BuiltinSingleApiId.ReadParameter) { }

            public override SingleResultQueue HandleSingleApi(IInterfaceController interfaceController, uint apiToken, IArgStream args)
            {
                args.ReadNode();
                var receivers = args.ReadNode();
                args.ReadUInt();
                var address = args.ReadUInt();
                var size = args.ReadUInt();
                args.ReadFinished();
                var answer = new SingleResultQueue();
                answer.Enqueue(Record(receivers, apiToken, ((SimulatedTarget)interfaceController).Read(address, size)));
                return answer;
            }
        }

        /// <summary>
        /// [sender, receivers, version type]: the RTL version; other types answer error data.
        /// </summary>
        public class GetInterfaceVersionHandler : SingleHandler
        {
            public GetInterfaceVersionHandler() : base(BuiltinSingleApiId.GetInterfaceVersion) { }

            public override SingleResultQueue HandleSingleApi(IInterfaceController interfaceController, uint apiToken, IArgStream args)
            {
                args.ReadNode();
                var receivers = args.ReadNode();
                var versionType = args.ReadUInt();
                args.ReadFinished();
                var record = Record(receivers, apiToken, ((SimulatedTarget)interfaceController).RtlVersion);
                if (versionType != (uint)RapidScopeInterfaceVersionType.RtlVersion)
                {
                    record.Sender |= Node.ErrorReporter;
                    record.Data = 0;
                }
                var answer = new SingleResultQueue();
                answer.Enqueue(record);
                return answer;
            }
        }

        /// <summary>
        /// [sender]: resets the target.
        /// </summary>
        public class ResetInterfacesHandler : SingleHandler
        {
            public ResetInterfacesHandler() : base(BuiltinSingleApiId.ResetInterfaces) { }

            public override SingleResultQueue HandleSingleApi(IInterfaceController interfaceController, uint apiToken, IArgStream args)
            {
                args.ReadNode();
                args.ReadFinished();
                ((SimulatedTarget)interfaceController).Reset();
                return new SingleResultQueue();
            }
        }

        /// <summary>
        /// [sender, command]: the Reset command resets the target.
        /// </summary>
        public class WriteControlCommandHandler : SingleHandler
        {
            public WriteControlCommandHandler() : base(BuiltinSingleApiId.WriteControlCommand) { }

            public override SingleResultQueue HandleSingleApi(IInterfaceController interfaceController, uint apiToken, IArgStream args)
            {
                args.ReadNode();
                var command = (MtControlCommand)args.ReadUInt();
                args.ReadFinished();
                if (command.HasFlag(MtControlCommand.Reset))
                {
                    ((SimulatedTarget)interfaceController).Reset();
                }
                return new SingleResultQueue();
            }
        }

        /// <summary>
        /// [sender, mode]
        /// </summary>
        public class SetMemoryAccessMode8ChHandler : SingleHandler
        {
            public SetMemoryAccessMode8ChHandler() : base(BuiltinSingleApiId.SetMemoryAccessMode8Ch) { }

            public override SingleResultQueue HandleSingleApi(IInterfaceController interfaceController, uint apiToken, IArgStream args)
            {
                args.ReadNode();
                args.ReadUInt();
                args.ReadFinished();
                return new SingleResultQueue();
            }
        }

        /// <summary>
        /// [sender, receivers, 8 addresses, 8 sizes, rate]
        /// </summary>
        public class SetMainLoopReceivingState8ChHandler : SingleHandler
        {
            public SetMainLoopReceivingState8ChHandler() : base(BuiltinSingleApiId.SetMainLoopReceivingState8Ch) { }

            public override SingleResultQueue HandleSingleApi(IInterfaceController interfaceController, uint apiToken, IArgStream args)
            {
                args.ReadNode();
                args.ReadNode();
                var addresses = new uint[8];
                var sizes = new uint[8];
                for (var ch = 0; ch < 8; ch++)
                {
                    addresses[ch] = args.ReadUInt();
                }
                for (var ch = 0; ch < 8; ch++)
                {
                    sizes[ch] = args.ReadUInt();
                }
                var rate = args.ReadUInt();
                args.ReadFinished();
                ((SimulatedTarget)interfaceController).SetReceivingState(addresses, sizes, rate);
                return new SingleResultQueue();
            }
        }

        #endregion

        #region stream APIs

        /// <summary>
        /// Sampling data of the enabled channels, in batches, until the client goes away.
        /// </summary>
        public class ReceiveStreamDataHandler : Handler, IMtProxyStreamApiHandler
        {
            // As the board answers: every WaitTimeMs of the settings the program ships.
            public static int BatchIntervalMs = 10;

            public ReceiveStreamDataHandler() : base(ApiType.StreamApi, (uint)BuiltinStreamApiId.ReceiveStreamData) { }

            public StreamResultQueue HandleStreamApi(IInterfaceController interfaceController, uint apiToken, IArgStream args)
            {
                var target = (SimulatedTarget)interfaceController;
                var queue = new StreamResultQueue();
                Task.Run(() =>
                {
                    var due = Environment.TickCount;
                    while (!queue.IsAddingCompleted)
                    {
                        due += BatchIntervalMs;
                        Thread.Sleep(Math.Max(0, due - Environment.TickCount));
                        var samples = target.TakeSamples();
                        if (samples.Count != 0 && !queue.IsAddingCompleted)
                        {
                            queue.Add(samples);
                        }
                    }
                });
                return queue;
            }
        }

        /// <summary>
        /// Queued error reports, and a report with code 0 at every interval with none.
        /// </summary>
        public class ReceiveErrorReportHandler : Handler, IMtProxyStreamApiHandler
        {
            public ReceiveErrorReportHandler() : base(ApiType.StreamApi, (uint)BuiltinStreamApiId.ReceiveErrorReport) { }

            public StreamResultQueue HandleStreamApi(IInterfaceController interfaceController, uint apiToken, IArgStream args)
            {
                var queue = new StreamResultQueue();
                Task.Run(() =>
                {
                    while (!queue.IsAddingCompleted)
                    {
                        IStreamResult report;
                        if (!((SimulatedTarget)interfaceController).ErrorReports.TryTake(out report, MtProxyConstants.ReportNoErrorInterval))
                        {
                            report = new ErrorReportForStreamQueue((uint)ErrorCode.NoError, 0, null);
                        }
                        if (!queue.IsAddingCompleted)
                        {
                            queue.Add(report);
                        }
                    }
                });
                return queue;
            }
        }

        #endregion
    }
}
