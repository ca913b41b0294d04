namespace Branoria.MtProxy.Common
{
    /// <summary>
    /// SWD/JTAGのクロック速度
    /// </summary>
    public enum DebugIfClockSpeed : int
    {
        /// <summary>
        /// デバッグI/Fのクロック 25MHz
        /// </summary>
        CLOCK_25MHz = 0,

        /// <summary>
        /// デバッグI/Fのクロック 12.5MHz
        /// </summary>
        CLOCK_12_5MHz = 1,

        /// <summary>
        /// デバッグI/Fのクロック 8.3MHz
        /// </summary>
        CLOCK_8_3MHz = 2,

        /// <summary>
        /// デバッグI/Fのクロック 5MHz
        /// </summary>
        CLOCK_5MHz = 3,

        /// <summary>
        /// デバッグI/Fのクロック 3MHz
        /// </summary>
        CLOCK_3MHz = 4,

        /// <summary>
        /// デバッグI/Fのクロック 1.5MHz
        /// </summary>
        CLOCK_1_5MHz = 5,

        /// <summary>
        /// デバッグI/Fのクロック 1MHz
        /// </summary>
        CLOCK_1MHz = 6,

        /// <summary>
        /// デバッグI/Fのクロック 500kHz
        /// </summary>
        CLOCK_500KHz = 7,

        /// <summary>
        /// デバッグI/Fのクロック 200kHz
        /// </summary>
        CLOCK_200KHz = 8,

        /// <summary>
        /// デバッグI/Fのクロック 100kHz
        /// </summary>
        CLOCK_100KHz = 9,

        /// <summary>
        /// デバッグI/Fのクロック 50kHz
        /// </summary>
        CLOCK_50KHz = 10,

        /// <summary>
        /// デバッグI/Fのクロック 20kHz
        /// </summary>
        CLOCK_20KHz = 11,

        /// <summary>
        /// デバッグI/Fのクロック 10kHz
        /// </summary>
        CLOCK_10KHz = 12,
    }
}
