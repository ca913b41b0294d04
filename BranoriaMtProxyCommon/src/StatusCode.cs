namespace Branoria.MtProxy.Common
{
    /// <summary>
    /// API実行結果のステータス
    /// </summary>
    public enum StatusCode
    {
        /// <summary>
        /// 正常終了
        /// </summary>
        Ok,

        /// <summary>
        /// ビジーエラー
        /// </summary>
        Busy,

        /// <summary>
        /// API実行エラー
        /// </summary>
        ApiError,

        /// <summary>
        /// リファレンスボードとの接続エラー
        /// </summary>
        ConnectionError,

        /// <summary>
        /// システムエラー
        /// </summary>
        SystemError,
    }
}
