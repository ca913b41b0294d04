using Branoria.RapidScope.Plugin;

namespace Branoria.MtProxy.Common
{
    /// <summary>
    /// APIアクセサインターフェイス
    /// </summary>
    public interface IApiAccessor
    {
        /// <summary>
        /// 通信の初期化完了時に呼び出されるハンドラ
        /// </summary>
        CommunicationInitCompletedEventHandler InitCompleted { get; set; }

        /// <summary>
        /// スペシャルAPIの応答受信時に呼び出されるハンドラ
        /// </summary>
        SpecialApiResponseReceivedEventHandler SpecialApiResponseReceived { get; set; }

        /// <summary>
        /// サンプリングデータ受信時に呼び出されるハンドラ
        /// </summary>
        SamplingDataReceivedEventHandler SamplingDataReceived { get; set; }

        /// <summary>
        /// シングルAPIの応答受信時に呼び出されるハンドラ
        /// </summary>
        SingleApiResponseReceivedEventHandler SingleApiResponseReceived { get; set; }

        /// <summary>
        /// データ通信部を設定する
        /// </summary>
        /// <param name="dataCom">データ通信部</param>
        void SetDataCom(IDataCommunication dataCom);

        /// <summary>
        /// APIキーを取得する
        /// </summary>
        /// <returns>APIキー</returns>
        uint GetApiKey();

        /// <summary>
        /// APIパススループラグインを登録する
        /// </summary>
        /// <param name="sender">APIパススループラグインノード</param>
        /// <param name="receivers">受信APIノード</param>
        /// <returns>スペシャル要求API</returns>
        BuiltinSpecialApiId RegisterApiPlugin(Node sender, Node receivers);

        /// <summary>
        /// APIパススループラグインの登録を解除する
        /// </summary>
        /// <param name="sender">APIパススループラグインノード</param>
        /// <param name="receivers">受信APIノード</param>
        void UnregisterApiPlugin(Node sender, Node receivers);

        /// <summary>
        /// APIトークンを設定する
        /// </summary>
        /// <param name="apiToken">APIトークン</param>
        void SetApiToken(uint apiToken);

        /// <summary>
        /// APIトークンを取得する
        /// </summary>
        /// <returns>APIトークン</returns>
        uint GetApiToken();

        /// <summary>
        /// 関数の呼び出しを行う。
        /// </summary>
        /// <param name="args">呼び出す関数のパラメータ列</param>
        void CallFunction(params uint[] args);
    }
}
