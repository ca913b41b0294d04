namespace Branoria.RapidScope.Chart
{
    /// <summary>
    /// Chartプラグイン専用ユーティリティクラス
    /// </summary>
    public static class ChartUtil
    {
    }
}
