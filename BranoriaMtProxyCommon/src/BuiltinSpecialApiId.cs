namespace Branoria.MtProxy.Common
{
    /// <summary>
    /// 標準で定義されるスペシャル要求API
    /// </summary>
    public enum BuiltinSpecialApiId : int
    {
        /// <summary>
        /// すべてのイベント受信プラグインの初期設定完了を要求する
        /// 応答タイプ: NoResponse
        /// 引数: なし
        /// 送信回数: 1回
        /// </summary>
        QueryInitComplete = 0,

        /// <summary>
        /// 公認I/Fであることを問い合わせる
        /// 応答タイプ: Available
        /// 引数: なし
        /// 送信回数: 0回
        /// </summary>
        GetInterfaceType = 1,

        /// <summary>
        /// APIパススルー送信先の設定を行う。
        /// 応答タイプ: NoResponse
        /// 引数: APIパススループラグインノード、受信APIノード（複数指定可）
        /// 送信回数: 複数回
        /// 各ノードの説明は '[API']'/'[Receivers']' を参照。
        /// </summary>
        RegisterApiPlugin = 2,

        /// <summary>
        /// 通知送信先設定の開放を行う。
        /// 応答タイプ: NoResponse
        /// 引数: APIパススループラグインノード、受信APIノード（複数指定可）
        /// 送信回数: 複数回
        /// 各ノードの説明は '[API']'/'[Receivers']' を参照。
        /// </summary>
        UnregisterApiPlugin = 3,

        /// <summary>
        /// ログ出力を行う。
        /// 応答タイプ: Write
        /// 引数: 書き込み文字列(64キャラクタまで)
        /// 送信回数: 0回
        /// </summary>
        WriteLog = 4,

        /// <summary>
        /// サーババージョンを問い合わせる
        /// 応答タイプ: 8bit
        /// 引数: なし
        /// 送信回数: 1回
        /// </summary>
        GetServerVersion = 5,

        /// <summary>
        /// 通信部を通信可能状態に戻す
        /// 応答タイプ: 8bit
        /// 引数: なし
        /// 送信回数: 1回
        /// </summary>
        RescueFromWaitingState = 6,

        /// <summary>
        /// APIパススループラグイン設定。
        /// NetworkBridgeに対して通知ノードを登録する。
        /// 応答タイプ: NoResponse
        /// 引数: 受信ノード、通知ノード (複数指定可)
        /// 送信回数: 複数回
        /// 各ノードの説明は 別途SpecialApiParameterの構造体列挙定義 を参照。
        /// </summary>
        RegisterApiPlugin2 = 7,

        /// <summary>
        /// ターゲットCPUのコア番号を取得する。
        /// 応答タイプ: 8bit
        /// 引数: なし
        /// 送信回数: 1回
        /// </summary>
        GetCpuType = 8,
    }
}
