using System;

namespace Branoria.MtProxy.Common
{
    /// <summary>
    /// デバッグモジュールの制御コマンドを表す
    /// </summary>
    [Flags]
    public enum MtControlCommand
    {
        /// <summary>
        /// リセット
        /// </summary>
        Reset = 1,

        /// <summary>
        /// ブレーク
        /// </summary>
        Break = 2,

        /// <summary>
        /// コンティニュー
        /// </summary>
        Resume = 4,

        /// <summary>
        /// シングルステップ
        /// </summary>
        SingleStep = 8,

        /// <summary>
        /// シングルラン
        /// </summary>
        SingleRun = 16,
    }
}
