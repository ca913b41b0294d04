/*
 * Each settings load returns the one shared settings instance, never a fresh object.
 */
using Branoria.RapidScope.Plugin;

namespace Branoria.RapidScope.Settings
{
    public class BldcFocSettingsProvider : ILsiSettingsProvider
    {
        public ILsiSettings Load()
        {
            return MatisseBasicSettings.Instance;
        }
    }
}
