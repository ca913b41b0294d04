/*
 * Builds command frames made of uint words for the built-in special APIs and sends them through
 * the IDataCommunication given to SetDataCom. Each frame starts with the API type, the API id, a
 * token word and the sender node; most frames add a receivers word, and some append a string or
 * file packed as big-endian words. The built-in calls go straight to _dataCom, while CallFunction
 * only queues its array. A background task started by the constructor waits until GetApiToken
 * stops returning InvalidApiTokenValue, then takes the queued arrays one by one, writes the token
 * into index 2 and forwards them. SetDataCom and SetApiToken must therefore run before queued
 * calls can go out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Branoria.RapidScope.Plugin;
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Threading;

namespace Branoria.MtProxy.Common
{
    /// <summary>
    /// APIを呼び出すときのキュー
    /// </summary>
    class FunctionQueue : BlockingCollection<uint[]>
    {
    }
    /// <summary>
    /// IApiAccessorの実装
    /// </summary>
    public class ApiAccessorBase : IApiAccessor
    {
        /// <summary>
        /// One generator serves every instance, and each constructor draws four bytes from it for
        /// that instance's key.
        /// </summary>
        private static readonly RandomNumberGenerator _apiKeyGenerator = RandomNumberGenerator.Create();
        private readonly uint _apiKey;
        private readonly FunctionQueue _functionQueue;
        /// <summary>
        /// Starts at the invalid sentinel, which keeps the queue worker waiting until SetApiToken,
        /// or an overriding GetApiToken, supplies a real token.
        /// </summary>
        private uint _apiToken = MtProxyConstants.InvalidApiTokenValue;

        protected IDataCommunication _dataCom;

        /// <summary>
        /// These setters do nothing while _dataCom is null, so handlers assigned before SetDataCom
        /// are not kept; assign them afterwards.
        /// </summary>
        public CommunicationInitCompletedEventHandler InitCompleted { get => _dataCom.InitCompleted; set { if (_dataCom != null) { _dataCom.InitCompleted = value; } } }
        public SpecialApiResponseReceivedEventHandler SpecialApiResponseReceived { get => _dataCom.SpecialApiResponseReceived; set { if (_dataCom != null) { _dataCom.SpecialApiResponseReceived = value; } } }
        public SamplingDataReceivedEventHandler SamplingDataReceived { get => _dataCom.SamplingDataReceived; set { if (_dataCom != null) { _dataCom.SamplingDataReceived = value; } } }
        /// <summary>
        /// Unlike the three properties above, this getter returns null instead of reading through a
        /// missing _dataCom.
        /// </summary>
        public SingleApiResponseReceivedEventHandler SingleApiResponseReceived { get => _dataCom?.SingleApiResponseReceived; set { if (_dataCom != null) { _dataCom.SingleApiResponseReceived = value; } } }

        public ApiAccessorBase()
        {
            var keyBytes = new byte[4];
            _apiKeyGenerator.GetBytes(keyBytes);
            // Clearing the top bit keeps the key in the range 0..0x7FFFFFFF; for example, bytes
            // that read as 0x9A000001 give 0x1A000001.
            _apiKey = BitConverter.ToUInt32(keyBytes, 0) & 0x7FFFFFFF;

            _functionQueue = new FunctionQueue();

            Task.Run(async () =>
            {
                uint apiToken = GetApiToken();

                // Polls roughly once per millisecond. The token is read only in this loop, so a
                // SetApiToken made after the loop ends does not change the token that later calls
                // carry.
                while (apiToken == MtProxyConstants.InvalidApiTokenValue)
                {
                    apiToken = GetApiToken();
                    Thread.Sleep(1);
                }

                while (true)
                {
                    // Take blocks while the queue is empty, and arrays go out one at a time in the
                    // order CallFunction added them.
                    var args = _functionQueue.Take();
                    // Index 2 is the token slot of every frame, so each queued array needs at
                    // least three elements; the caller's own array is overwritten here.
                    args[2] = apiToken;

                    // Runs forever; a call that throws is reported and dropped, and the worker
                    // goes on with the next one.
                    try
                    {
                        // _dataCom is read only at this point, so SetDataCom has to run before the
                        // first queued call is taken.
                        _dataCom.CallFunction(args);
                    }
                    catch (Exception e)
                    {
                        System.Diagnostics.Trace.TraceError(e.ToString());
                    }
                }
            });
        }

        public virtual void SetDataCom(IDataCommunication dataCom)
        {
            _dataCom = dataCom;
        }

        public virtual uint GetApiKey()
        {
            return _apiKey;
        }

        public virtual void Initialize() { }

        public virtual void OnComInitComplete() { }

        public virtual void OnSamplingDataReceived(List<SamplingData> samplingDataList, ref double receivedTime) { }

        public virtual void OnSingleApiResponseReceived(ref ResponseData responseData, ref double receivedTime) { }

        public virtual void SetApiToken(uint apiToken)
        {
            _apiToken = apiToken;
        }

        public virtual uint GetApiToken()
        {
            return _apiToken;
        }

        /// <summary>
        /// Delegates to the local variant, which sends the DLL path; the returned id names the
        /// request that was made.
        /// </summary>
        public virtual BuiltinSpecialApiId RegisterApiPlugin(Node sender, Node receivers)
        {
            return RegisterApiPluginLocal(sender, receivers);
        }

        private BuiltinSpecialApiId RegisterApiPluginLocal(Node sender, Node receivers)
        {
            // Sent directly rather than through CallFunction, so the built-in token in slot 2
            // stays as written; the sixth word is this instance's key.
            var ids = new List<uint>() {
                Convert.ToUInt32 (ApiType.Special),
                Convert.ToUInt32 (BuiltinSpecialApiId.RegisterApiPlugin), 
                Convert.ToUInt32 (MtProxyConstants.BuiltinApiToken),
                Convert.ToUInt32 (sender),
                Convert.ToUInt32 (receivers),
                GetApiKey() };

            // The path of the assembly that holds the concrete accessor type follows as UTF-8
            // bytes, packed big-endian into words and zero-padded.
            ids.AddRange(NetworkByteOrderBitConverter.StringToUInt32(MtProxyUtil.GetPluginDllPath(this)));

            _dataCom.CallFunction(ids.ToArray());
            return BuiltinSpecialApiId.RegisterApiPlugin;
        }

        private BuiltinSpecialApiId RegisterApiPluginRemote(Node sender, Node receivers)
        {
            var cmdSettings = new List<uint>() {
                Convert.ToUInt32 (ApiType.Special),
                Convert.ToUInt32 (BuiltinSpecialApiId.RegisterApiPlugin2),
                Convert.ToUInt32 (MtProxyConstants.BuiltinApiToken),
                Convert.ToUInt32 (sender),
                Convert.ToUInt32 (receivers),
                GetApiKey() };

            // Instead of the path, this variant sends the bytes of the DLL file itself.
            using (FileStream fs = new FileStream(MtProxyUtil.GetPluginDllPath(this), FileMode.Open))
            {
                Byte[] readByte = new Byte[fs.Length];
                fs.Read(readByte, 0, readByte.Length);
                // The byte count comes before the data because the last word may be partly
                // padding. A 5-byte file gives a count of 5 and two data words, the second holding
                // one byte in its top position.
                cmdSettings.Add((uint)readByte.Length);
                cmdSettings.AddRange(NetworkByteOrderBitConverter.ByteToUInt32(readByte, 0, readByte.Length));
                _dataCom.CallFunction(cmdSettings.ToArray());
            }
            return BuiltinSpecialApiId.RegisterApiPlugin2;
        }

        public virtual void UnregisterApiPlugin(Node sender, Node receivers)
        {
            // The sixth word here is GetApiToken(), not the key that registration sends.
            var ids = new List<uint>() {Convert.ToUInt32 (ApiType.Special),
                Convert.ToUInt32 (BuiltinSpecialApiId.UnregisterApiPlugin), 
                Convert.ToUInt32 (MtProxyConstants.BuiltinApiToken),
                Convert.ToUInt32 (sender),
                Convert.ToUInt32 (receivers),
                GetApiToken() };

            _dataCom.CallFunction(ids.ToArray());
        }

        public void GetInterfaceType(Node sender, Node receivers)
        {
            // A five-word frame with no payload, sent at once without going through the queue.
            var ids = new List<uint>() { Convert.ToUInt32 (ApiType.Special),
                Convert.ToUInt32 (BuiltinSpecialApiId.GetInterfaceType), 
                Convert.ToUInt32 (MtProxyConstants.BuiltinApiToken),
                Convert.ToUInt32 (sender),
                Convert.ToUInt32 (receivers)};

            _dataCom.CallFunction(ids.ToArray());
        }

        public void GetCpuType(Node sender, Node receivers)
        {
            var ids = new List<uint>() { Convert.ToUInt32 (ApiType.Special),
                Convert.ToUInt32 (BuiltinSpecialApiId.GetCpuType), 
                Convert.ToUInt32 (MtProxyConstants.BuiltinApiToken),
                Convert.ToUInt32 (sender),
                Convert.ToUInt32 (receivers)};

            _dataCom.CallFunction(ids.ToArray());
        }

        public void WriteLog(Node sender, string log)
        {
            // There is no receivers word: the log text follows the sender directly, as UTF-8 words
            // that end in at least one zero byte.
            var ids = new List<uint>() {Convert.ToUInt32 (ApiType.Special),
                Convert.ToUInt32 (BuiltinSpecialApiId.WriteLog), 
                Convert.ToUInt32 (MtProxyConstants.BuiltinApiToken),
                Convert.ToUInt32 (sender),
                };

            ids.AddRange(NetworkByteOrderBitConverter.StringToUInt32(log));

            _dataCom.CallFunction(ids.ToArray());
        }

        /// <summary>
        /// 常駐型サーバーアプリのバージョンを取得する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="receivers"></param>
        public void GetServerVersion(Node sender, Node receivers)
        {
            var ids = new List<uint>() {
                Convert.ToUInt32 (ApiType.Special),
                Convert.ToUInt32(BuiltinSpecialApiId.GetServerVersion),
                Convert.ToUInt32(MtProxyConstants.BuiltinApiToken),
                Convert.ToUInt32(sender),
                Convert.ToUInt32(receivers)};

            _dataCom.CallFunction(ids.ToArray());
        }

        /// <summary>
        /// プラグインを待機状態(=ResetApi待ち状態)から復帰させる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="receivers"></param>
        public void RescueFromWaitingState(Node sender, Node receivers)
        {
            var ids = new List<uint>() {
                Convert.ToUInt32 (ApiType.Special),
                Convert.ToUInt32(BuiltinSpecialApiId.RescueFromWaitingState),
                Convert.ToUInt32(MtProxyConstants.BuiltinApiToken),
                Convert.ToUInt32(sender),
                Convert.ToUInt32(receivers) };

            _dataCom.CallFunction(ids.ToArray());
        }

        public virtual void CallFunction(params uint[] args)
        {
            // Only queues the array and returns; the worker sends it later, with the token it
            // captured written into index 2.
            _functionQueue.Add(args);
        }
    }
}
