/*
 * Declares the contracts that RapidScope plugins implement, along with the enums and delegates
 * they share; none of it holds behavior. API handlers come in single, special and stream kinds,
 * and each kind returns its own result queue. Every handler also identifies itself through the
 * base interface so a caller can ask it whether a call belongs to it. Plugins are created through
 * a generic provider and then set up by a single Initialize call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Branoria.RapidScope.Plugin
{
    /// <summary>
    /// Base of all three handler kinds; IsMyApi takes the interface type, API type and API id
    /// together, so a handler can claim a call on any combination of them.
    /// </summary>
    public interface IMtProxyApiHandler
    {
        bool IsMyApi(InterfaceType interfaceType, ApiType apiType, uint apiId);
        ApiType GetApiType();
        uint GetApiId();
    }


    /// <summary>
    /// MtProxy接続時、シングルAPIが呼ばれたときに改造可能
    /// </summary>
    public interface IMtProxySingleApiHandler : IMtProxyApiHandler
    {
        /// <summary>
        /// API実行と引数をストリームで受け取る
        /// </summary>
        SingleResultQueue HandleSingleApi(IInterfaceController interfaceController, uint apiToken, IArgStream args);
    }

    /// <summary>
    /// MtProxy接続時、スペシャルAPIが呼ばれたときに改造可能
    /// </summary>
    public interface IMtProxySpecialApiHandler : IMtProxyApiHandler
    {
        /// <summary>
        /// API実行と引数をストリームで受け取る
        /// </summary>
        SpecialResultQueue HandleSpecialApi(IInterfaceController interfaceController, uint apiToken, IArgStream args);
    }

    /// <summary>
    /// MtProxy接続時、ストリームAPIが呼ばれたときに改造可能
    /// </summary>
    public interface IMtProxyStreamApiHandler : IMtProxyApiHandler
    {
        /// <summary>
        /// API実行と引数をストリームで受け取る
        /// </summary>
        StreamResultQueue HandleStreamApi(IInterfaceController interfaceController, uint apiToken, IArgStream args);
    }
    /// <summary>
    /// The type constraint means every object a provider loads exposes Initialize.
    /// </summary>
    public interface IPluginProvider<T> where T : IRapidScopePlugin
    {
        T Load();
    }
    /// <summary>
    /// Extends IRapidScopePlugin, so a form plugin also carries Initialize besides its UI members.
    /// </summary>
    public interface IRapidScopeForm : IRapidScopePlugin
    {
        /// <summary>
        ///     起動したプラグインからRapidScopeのウィンドウを取得する
        /// </summary>
        /// <returns></returns>
        Control ToControl();

        /// <summary>
        ///     WorkPlaceの値をUIに反映させる
        /// </summary>
        /// <param name="fullReflect">true WorkPlaceの値を全てUIに反映させる　false 値が変更されているupdateページの値のみ反映</param>
        void ReflectSettingsToUi(bool fullReflect);
    }
    public interface IRapidScopePlugin
    {
        /// <summary>
        ///     RapidScopeプラグインの初期化
        /// </summary>
        void Initialize();
    }
    /// <summary>
    /// Stream results reach their consumers as raw bytes through ToByteArray.
    /// </summary>
    public interface IStreamResult
    {
        byte[] ToByteArray();
    }
    public enum InterfaceType
    {
        Invalid = 0,
        RapidScopeIF = 1,
        UsbDebugIF = 2,
        ML63Q25xxSpiIF = 3,
        VirtualDebugAdapterIF = 4,
        SolistAiProbeIF = 5,
        SolistAiProbeIfAndML63Q25xxSpiIf = 6,
        Dic_I2C = 7,
        Dic_SPI = 8,
    }
    /// <summary>
    /// Passing ResponseData by ref lets the callback change or replace the caller's variable.
    /// </summary>
    public delegate void InterruptResponseCallback(ref ResponseData responseData);
    public enum MainLoopControl
    {
        Stop = 0,
        Start = 1,
    }
    /// <summary>
    /// NBDのモードを指定する値を入れます
    /// </summary>
    [Flags]
    public enum NbdMode
    {
        /// <summary>
        /// Bit1 and Normal are both zero, so a mode is built by OR-ing one width flag with one
        /// speed flag, for example Fast | Bit4 gives 0b11, which is 3.
        /// </summary>
        Bit1 = 0b0000_0000,//!< 1ビットモード
        Bit4 = 0b0000_0001,//!< 4ビットモード
        Normal = 0b0000_0000,//!< ノーマルモード
        Fast = 0b000_0010//!< ファーストモード
    }

    /// <summary>
    /// The implicit values 0 to 3 match the NbdMode combinations: Normal|Bit1 is 0, Normal|Bit4 is
    /// 1, Fast|Bit1 is 2 and Fast|Bit4 is 3.
    /// </summary>
    public enum NbdModeType
    {
        Normal1Bit,
        Normal4Bit,
        Fast1Bit,
        Fast4Bit
    }

    /// <summary>
    /// NBDの通信チャンネルを指定する値を入れます
    /// </summary>
    public enum NbdNum
    {
        Nbd0 = 0,//!< チャンネル0
        Nbd1 = 1,//!< チャンネル1
        Nbd2 = 2,//!< チャンネル2
        Nbd3 = 3,//!< チャンネル3
        Nbd4 = 4,//!< チャンネル4
        Nbd5 = 5,//!< チャンネル5
        Nbd6 = 6,//!< チャンネル6
        Nbd7 = 7,//!< チャンネル7
        /// <summary>
        /// Max takes the value 8, one past Nbd7, which equals the number of channels.
        /// </summary>
        Max
    };

    /// <summary>
    /// NBDのDATA-A,DATA-B制御ピンのON/OFFわ指定する値を入れます
    /// </summary>
    public enum NbdOnOff
    {
        /// <summary>
        /// On is 0 and Off is 1, the reverse of the usual boolean order.
        /// </summary>
        On = 0,     //!<< DATA-A,DATA-B制御ピンのON
        Off = 1,    //!<< DATA-A,DATA-B制御ピンのOFF
    }

    [Flags]
    public enum Node
    {
        None = 0x0,
        RapidScope = 0x0000_0001,
        ChartPlugin = 0x0000_0002,
        LsiPlugin = 0x0000_0004,
        ParameterForm = 0x0000_0008,
        MtChecker = 0x0000_0010,
        FPGA = 0x0000_0020,
        Debugger = 0x0000_0040,
        Downloader = 0x0000_0080,
        MtProxy = 0x0000_0100,
        ErrorReporter = 0x0000_0200,
        /// <summary>
        /// ALL sets the whole low 16 bits, which covers every flag above and the unassigned bits
        /// beyond ErrorReporter.
        /// </summary>
        ALL = 0x0000_FFFF
    }
    public enum ProgramUpdate
    {
        NotUpdate = 0,
        Update = 1,
    }
    public enum RemoteServerType
    {
        Invalid = 0,
        /// <summary>
        /// MtProxy and MrProxy share the value 1, so the two compare equal.
        /// </summary>
        MtProxy = 1,
        MrProxy = 1,
        OpenOCD = 2,
    }
    /// <summary>
    /// Like the response handlers below, it takes receivedTime by ref, so a handler can adjust the
    /// timestamp its caller sees.
    /// </summary>
    public delegate void SamplingDataReceivedEventHandler(List<SamplingData> dataList, ref double receivedTime);
    public delegate void SingleApiCalledEventHandler(List<string> apiArgs);
    public delegate void SingleApiResponseReceivedEventHandler(ref ResponseData response, ref double receivedTime);
    public delegate void SpecialApiCalledEventHandler(List<string> apiArgs);
    public delegate void SpecialApiResponseReceivedEventHandler(ref ResponseData response, ref double receivedTime);
}
