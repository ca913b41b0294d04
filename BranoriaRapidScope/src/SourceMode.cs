namespace Branoria.RapidScope
{
    /// <summary>
    /// データ入力方法
    /// </summary>
    public enum SourceMode
    {
        /// <summary>
        /// Zero is the default, so an unset SourceMode means device capture.
        /// </summary>
        FpgaData = 0,   // FPGAからの取り込み
        FileData = 1,   // ファイルからの取り込み
    }
}
