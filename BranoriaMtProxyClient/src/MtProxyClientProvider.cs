/*
 * Returns one shared MtProxyClient, built once by the static constructor with default loopback
 * settings, which may launch the local server process.
 */
using Branoria.RapidScope.Plugin;

namespace Branoria.MtProxy.Client
{
    public class MtProxyClientProvider : IDataCommunicationProvider
    {
        protected static readonly IDataCommunication _pluginInstance;

        static MtProxyClientProvider()
        {
            _pluginInstance = new MtProxyClient();
        }

        public IDataCommunication Load()
        {
            return _pluginInstance;
        }
    }
}
