namespace Branoria.RapidScope
{
    /// <summary>
    /// 波形のスクロール表示の種類
    /// </summary>
    public enum RollMode
    {
        /// <summary>
        /// Zero is the default, so an unset RollMode means scrolling stopped.
        /// </summary>
        Off = 0,        // スクロール停止
        Auto = 1,       // 自動スクロール
        Normal = 2,     // 常時スクロール
        Single = 3,     // シングルショット
    }
}
