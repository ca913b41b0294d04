namespace Branoria.MtProxy.Common
{
    /// <summary>
    /// エラーコード
    /// </summary>
    public enum ErrorCode
    {
        /// <summary>
        /// 正常終了
        /// </summary>
        NoError = 0,

        /// <summary>
        /// ネットワーク通信失敗
        /// </summary>
        NetworkConnectionError,

        /// <summary>
        /// リファレンスボードエラー
        ///
        /// 基板が接続されていない、認識できないなど。
        /// </summary>
        BoardError,

        /// <summary>
        /// システムエラー
        ///
        /// OSリソース不足など。
        /// </summary>
        SystemError,

        /// <summary>
        /// APIトークン未登録
        ///
        /// APIトークンが設定されていない。
        /// </summary>
        ApiTokenNotRegistered,

        /// <summary>
        /// APIのIdが不正
        /// マネージャとのdll対応不正か本プロセスのバグが考えられる
        /// </summary>
        InvalidApiId,

        /// <summary>
        /// APIのType（応答時、送信時など）が不正
        /// 同上
        /// </summary>
        InvalidApiType,

        /// <summary>
        /// APIの引数が不正
        /// 同上
        /// </summary>
        InvalidApiParameter,

        /// <summary>
        /// 異常終了などで前のプロセスのゴミが終了しないで残っている場合
        /// </summary>
        ServerNotRestartedYet,

        /// <summary>
        /// アクセス権がない
        /// </summary>
        AccessNotAllowed,

        /// <summary>
        /// 通信応答がタイムアウトした
        /// </summary>
        ApiResponseTimeout,

        /// <summary>
        /// デバックアダプタによるIF動作には対応していない
        /// </summary>
        DebugAdabperNotSupported,

        /// <summary>
        /// コマンドのレスポンスがおかしかった
        /// </summary>
        InvalidApiResponse,
    }
}
