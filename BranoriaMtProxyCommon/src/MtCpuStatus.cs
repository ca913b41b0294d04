namespace Branoria.MtProxy.Common
{
    /// <summary>
    /// CPUの状態を表す値を表す
    /// </summary>
    public enum MtCpuStatus
    {
        /// <summary>
        /// 何もしていない
        /// </summary>
        Idle = 0,

        /// <summary>
        /// 先行取得中
        /// </summary>
        PreFetch = 1,

        /// <summary>
        /// 後続取得中
        /// </summary>
        Fetch = 2,

        /// <summary>
        /// /WAIT=Lowを受取ったときのバスサイクルの待機時
        /// </summary>
        WaitExBus = 3,

        /// <summary>
        /// 内部的に生成するウェイトサイクル
        /// </summary>
        WaitKeep = 4,

        /// <summary>
        /// ホルト中
        /// </summary>
        Halt = 6,

        /// <summary>
        /// ブレーク中
        /// </summary>
        Break = 7,
    }
}
