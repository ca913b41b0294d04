namespace Branoria.MtProxy.Common
{
    /// <summary>
    /// 標準で定義されるストリームAPI
    /// </summary>
    public enum BuiltinStreamApiId : int
    {
        /// <summary>
        /// ストリームデータの受信
        /// </summary>
        ReceiveStreamData = 0,

        /// <summary>
        /// エラー報告の受信
        /// </summary>
        ReceiveErrorReport = 1,
    }
}
