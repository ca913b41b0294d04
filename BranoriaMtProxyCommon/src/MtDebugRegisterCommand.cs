namespace Branoria.MtProxy.Common
{
    /// <summary>
    /// デバッグレジスタアクセスコマンドを表す
    /// </summary>
    public enum MtDebugRegisterCommand
    {
        /// <summary>
        /// HBP (ハードウェアブレイクポイント) 許可設定
        /// </summary>
        HbpEnable = 0,

        /// <summary>
        /// HBPブレークアドレスの下位部分
        /// </summary>
        HbpLow = 2,

        /// <summary>
        /// HBPブレークアドレスの上位部分
        /// </summary>
        HbpHigh = 3,

        /// <summary>
        /// CPUの設定レジスタの下位部分
        /// </summary>
        CpuSettingLow = 4,

        /// <summary>
        /// CPUの設定レジスタの上位部分
        /// </summary>
        CpuSettingHigh = 5,

        /// <summary>
        /// SPREG（スペシャルレジスタ)を設定する初期値の下位部分
        /// </summary>
        SpregInitialLow = 6,

        /// <summary>
        /// SPREG（スペシャルレジスタ)を設定する初期値の上位部分
        /// </summary>
        SpregInitialHigh = 7,
    }
}
