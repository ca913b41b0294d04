/*
 * Holds the protocol and tuning values that the proxy library shares.
 */
namespace Branoria.MtProxy.Common
{
    /// <summary>
    /// Every member is a static readonly field rather than const, so other assemblies read the
    /// values at run time instead of inlining them.
    /// </summary>
    public static class MtProxyConstants
    {
        /// <summary>
        /// Goes into the token slot (index 2) of each built-in special API frame that
        /// ApiAccessorBase builds.
        /// </summary>
        public static readonly uint BuiltinApiToken = 0;

        // UdpMonitorで使うSamplingDataの先頭マーク
        public static readonly byte MainLoopDataStartMark = 0x55;

        // ストリームデータのキューサイズ
        public static readonly int StreamQueueSize = 50000;

        // バックグランドで処理するストリームデータの最小処理数
        public static readonly int MinStreamDataReceiveCount = 30;
        
        // バックグランドで処理するストリームデータの最大処理数
        public static readonly int MaxStreamDataReceiveCount = 800;
        
        // エラーレポートの最大エラーサイズ
        public static readonly int MaxErrorReportSize = 1000;

        // ReportNoError発行間隔 msec
        public static readonly int ReportNoErrorInterval = 50;

        // プラグイン通信確認間隔 msec
        public static readonly int CheckConnectivityInterval = 1000;

        // 溜まっているエラーレポートのしきいれ値
        public static readonly int UnusedErrorReportQueueThreshold = 100;

        // 存在しないAPIトークン値
        public static readonly uint InvalidApiTokenValue = 0xFFFFFFFF;

        /// <summary>
        /// Size in bytes of a status code field.
        /// </summary>
        public static readonly int StatusCodeSize = 4;

        // 拡張メモリアドレスの開始位置
        public static readonly int ExtmemStartAddress = 0x10000;

        // SPI acc_fifoに載っているセンサー値名の接頭語
        public static readonly string SPISensorValueNamePrefix = "S:";

        // I2C acc_fifoに載っているセンサー値名の接頭語
        public static readonly string I2CSensorValueNamePrefix = "I:";

        // マップファイルが変更された時にANT/プラグイン向けAPIに格納される値
        public static readonly uint MapFileChangedNotification = 0xffffffff;

        // センサー設定ファイルが変更された時にANT/プラグイン向けAPIに格納される値
        public static readonly uint SensorSettingFileChangedNotification = 0xfffffffe;
    }
}
