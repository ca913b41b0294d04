namespace Branoria.MtProxy.Common
{
    /// <summary>
    /// 指定可能なversion情報の取得タイプ
    /// 数値は転送される情報のバイトオフセット
    /// </summary>
    public enum RapidScopeInterfaceVersionType
    {
        /// <summary>
        /// リファレンスボードのRTLバージョン
        /// </summary>
        RtlVersion = 0,

        /// <summary>
        /// リファレンスボードが接続するCPUの型名
        /// 文字列 null終端
        /// </summary>
        TargetModelName = 16,

        /// <summary>
        /// CPUのプロジェクトバージョン
        /// 文字列 null終端
        /// </summary>
        ProjectVersion = 32,

        /// <summary>
        /// ユーザヘッダ情報バッファ1
        /// 文字列 null終端
        /// </summary>
        UserText1 = 64,

        /// <summary>
        /// ユーザヘッダ情報バッファ2
        /// 文字列 null終端
        /// </summary>
        UserText2 = 80,

        /// <summary>
        /// ユーザヘッダ情報バッファ3
        /// 文字列 null終端
        /// </summary>
        UserText3 = 96,

        /// <summary>
        /// ユーザヘッダ情報バッファ4
        /// 文字列 null終端
        /// </summary>
        UserText4 = 112,

        /// <summary>
        ///　最大FIFO段数
        /// </summary>
        NumFifo = 2,

        /// <summary>
        /// 現在有効なFIFOの段数（サンプリングするトリガの数、プローブの数)
        /// </summary>
        ChannelInfo = 18,

        /// <summary>
        /// FIFOのデータビット幅
        /// </summary>
        ChannelInfo2 = 34,

        /// <summary>
        /// RAM容量
        /// </summary>
        SramCapa = 4,
    }
}
