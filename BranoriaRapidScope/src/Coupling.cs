namespace Branoria.RapidScope
{
    /// <summary>
    /// ACDC設定
    /// </summary>
    public enum Coupling
    {
        /// <summary>
        /// Zero is the default, so an unset Coupling means AC.
        /// </summary>
        AC = 0,
        DC = 1,
    }
}
