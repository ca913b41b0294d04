using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;

namespace Branoria.RapidScope.Plugin
{
    #region delegates

    public delegate void ChartStatusChangedEventHandler(string statusString);
    public delegate void CommunicationInitCompletedEventHandler();
    public delegate void ErrorReportReceivedEventHandler(ErrorReport errorReport, ref double receivedTime);

    #endregion

    #region enums

    public enum ApiType
    {
        Single = 0,
        Special = 1,
        StreamApi = 2,
    }

    public enum DataInterface
    {
        TargetMemory = 0,
    }

    public enum CpuType
    {
        U16 = 0,
        Arm = 1,
    }

    #endregion

    #region data

    /// <summary>
    /// APIの応答 (32バイト、ResponseDataConverterのレイアウト)
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ResponseData
    {
        /// <summary>
        /// Fixed at 32 and not computed from the fields. ParameterId, ApiToken, Data and Data2 take
        /// 24 bytes and the two Node fields take the rest, so changing a field means updating this
        /// too.
        /// </summary>
        public static readonly int StructSize = 32;

        public Node Sender;
        public Node Receivers;
        public uint ParameterId;
        public uint ApiToken;
        public ulong Data;
        public ulong Data2;

        public bool IsErrorData()
        {
            // True whenever the ErrorReporter bit is set in Sender, whatever other bits are set
            // with it.
            return (Sender & Node.ErrorReporter) != 0;
        }
    }

    /// <summary>
    /// サンプリングデータ (Time: クロックカウント、Ch: ChFlagのビット)
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SamplingData
    {
        /// <summary>
        /// Three uint fields of 4 bytes each: 3 × 4 = 12.
        /// </summary>
        public static readonly int StructSize = 12;

        public uint Time;
        public uint Ch;
        public uint Data;
    }

    /// <summary>
    /// エラーレポート (ヘッダ: コード、番号、メッセージ長、続いてUTF-8のメッセージ)
    /// </summary>
    public class ErrorReport
    {
        /// <summary>
        /// The three uint header fields (code, number, message length) at 4 bytes each: 3 × 4 = 12.
        /// The message bytes follow.
        /// </summary>
        public const int HeaderSize = 12;

        public uint ErrorCode { get; set; }
        public uint Number { get; set; }
        public uint MessageLength { get; set; }
        public string Message { get; set; }

        public ErrorReport(uint errorCode, uint number, string message)
        {
            ErrorCode = errorCode;
            Number = number;
            Message = message;
            // Counts UTF-8 bytes, not characters: "Ä" counts 2, and null gives 0. Only the
            // constructor sets it, so assigning Message later leaves it unchanged.
            MessageLength = message == null ? 0u : (uint)Encoding.UTF8.GetByteCount(message);
        }
    }

    #endregion

    #region plugin interfaces

    public interface IDataCommunication : IRapidScopePlugin, IDisposable
    {
        /// <summary>
        /// These are settable delegate properties, not events, so assigning with = replaces any
        /// handler already there.
        /// </summary>
        CommunicationInitCompletedEventHandler InitCompleted { get; set; }
        SpecialApiResponseReceivedEventHandler SpecialApiResponseReceived { get; set; }
        SamplingDataReceivedEventHandler SamplingDataReceived { get; set; }
        ErrorReportReceivedEventHandler ErrorReportReceived { get; set; }
        SingleApiResponseReceivedEventHandler SingleApiResponseReceived { get; set; }
        bool IsLocalAccess { get; }

        void CallFunction(params uint[] args);
        void NotifyValueToOtherNode(Node sender, Node receivers, uint address, uint value);
        void QueryInitCompleted();
        void SetMainLoopMonitoringSetting(params uint[] args);
        void SetMainLoopReceivingState(params uint[] args);
        void StartReceivingSamplingData();
        void StartReceivingErrorReport();
    }

    public interface IDataCommunicationHandler
    {
        void SetDataCom(IDataCommunication dataCom);
        void OnComInitComplete();
        void OnSamplingDataReceived(List<SamplingData> samplingDataList, ref double receivedTime);
        void OnSpecialApiResponseReceived(ref ResponseData responseData, ref double receivedTime);
        void OnSingleApiResponseReceived(ref ResponseData responseData, ref double receivedTime);
    }

    public interface ILsiFormHandler
    {
        void SetLsiForm(ILsiForm lsiForm);
        ILsiForm GetLsiForm();
    }

    public interface ILsiSettingsHandler
    {
        void SetLsiSettings(ILsiSettings lsiSettings);
        ILsiSettings GetLsiSettings();
    }

    public interface ILsiSettings : IRapidScopePlugin
    {
        string[] GetVariableNames();
        uint GetVariableAddress(string variableName);
        uint GetVariableSize(string variableName);
        void SetMapFile(string mapfile);
        void SaveSettings(string settingFilePath);
        void RestoreSettings(string settingFilePath, bool fullRestore = true);
        void SetDataCom(IDataCommunication dataCom);
    }

    public interface ILsiForm : IRapidScopeForm, IDataCommunicationHandler
    {
        int GetDesirableWidth();
        void ShowParameterForm(Icon icon);
        void HideParameterForm();
    }

    public interface IChartForm : IRapidScopeForm, ILsiFormHandler, ILsiSettingsHandler, IDataCommunicationHandler
    {
        event ChartStatusChangedEventHandler ChartStatusChanged;

        int GetNumChannels();
        void ChartClosing(object sender, System.Windows.Forms.FormClosingEventArgs e);
        void ChartClosed(object sender, System.Windows.Forms.FormClosedEventArgs e);
        void SaveSettings(string settingFilePath);
        void RestoreSettings(string settingFilePath, bool fullRestore = true);
        void SaveChartAsCsv(int chIndex, string product, string version);
        void SetMapFile(string mapFilePath);
    }

    public interface IDataCommunicationProvider : IPluginProvider<IDataCommunication> { }
    public interface ILsiSettingsProvider : IPluginProvider<ILsiSettings> { }
    public interface ILsiFormProvider : IPluginProvider<ILsiForm> { }
    public interface IChartFormProvider : IPluginProvider<IChartForm> { }

    #endregion

    #region server side

    /// <summary>
    /// Arguments come out in the order they were written, so each one must be read, even if unused,
    /// to reach the next.
    /// </summary>
    public interface IArgStream
    {
        void Rewind();
        byte[] ReadBytes(int byteSize);
        uint ReadUInt();
        string ReadString();
        Node ReadNode();
        void ReadFinished();
    }

    /// <summary>
    /// デバッグインターフェースの制御 (サーバー側でAPIハンドラに渡される)
    /// </summary>
    public interface IInterfaceController
    {
    }

    /// <summary>
    /// サーバーに登録されるAPIプラグイン
    /// </summary>
    public interface IMtProxyApi
    {
    }

    /// <summary>
    /// Queue is not thread-safe and is meant to be filled and then handed over. The stream queue is
    /// a BlockingCollection, so one thread can keep adding while another takes, until adding is
    /// completed.
    /// </summary>
    public class SingleResultQueue : Queue<ResponseData> { }
    public class SpecialResultQueue : Queue<ResponseData> { }
    public class StreamResultQueue : BlockingCollection<IStreamResult> { }

    #endregion
}
