namespace Branoria.MtProxy.Common
{
    /// <summary>
    /// デバッグモジュールのコマンドを表す
    /// </summary>
    public enum MtDebugCommand
    {
        /// <summary>
        /// デバッグモジュールのID
        /// </summary>
        Id = 0,

        /// <summary>
        /// 状態
        /// </summary>
        Status = 1,

        /// <summary>
        /// コマンド
        ///
        /// 値的に状態と同じなのでデフォルトは状態とする
        /// </summary>
        Control = Status,

        /// <summary>
        /// アドレスの下位部分
        /// </summary>
        AcadrLow = 2,

        /// <summary>
        /// アドレスの上位部分
        /// </summary>
        AcadrHigh = 3,

        /// <summary>
        /// デバッグレジスタのコマンド
        /// </summary>
        DebugRegister = 4,

        /// <summary>
        /// CPU設定レジスタ
        /// </summary>
        CpuRegister = 5,

        /// <summary>
        /// メモリ関連
        /// </summary>
        Memory = 6,

        /// <summary>
        /// Reserved
        /// </summary>
        Reserved = 7,
    }
}
