/*
 * Supplies a single shared chart form: the static constructor builds one BasicChartForm the first
 * time the provider type is used, and every Load call hands back that same object.
 */
using Branoria.RapidScope.Plugin;

namespace Branoria.RapidScope.Chart
{
    /// <summary>
    /// チャートフォームの提供処理
    /// </summary>
    public class BasicChartFormProvider : IChartFormProvider
    {
        /// <summary>
        /// プラグインのインスタンス
        /// </summary>
        protected static readonly IChartForm _pluginInstance;

        #region Static Constructor

        /// <summary>
        /// 静的初期化
        /// </summary>
        static BasicChartFormProvider()
        {
            // An exception thrown here makes the whole provider type unusable for the rest of the
            // process.
            _pluginInstance = new BasicChartForm();
        }

        #endregion Static Constructor

        #region IChartFormProvider Members

        /// <summary>
        /// チャートフォームの提供
        /// </summary>
        /// <returns>チャートフォーム</returns>
        public IChartForm Load()
        {
            // Returns the same object on every call, so state set by one caller is seen by all.
            return _pluginInstance;
        }

        #endregion IChartFormProvider Members
    }
}
