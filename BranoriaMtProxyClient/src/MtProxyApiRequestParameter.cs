using System.Collections.Generic;
using System.Linq;
using System.Net;
using Branoria.RapidScope.Plugin;

namespace Branoria.MtProxy.Client
{
    /// <summary>
    /// Immutable request that the send loop turns into one TCP call; Command holds the whole wire
    /// message, with the API type at index 0 and the API id at index 1.
    /// </summary>
    public class MtProxyApiRequestParameter
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="address"> Destination IP address </param>
        /// <param name="portNum"> Destination TCP/IP port number </param>
        /// <param name="apiType"> Plugin API type </param>
        /// <param name="command"> API command </param>
        public MtProxyApiRequestParameter(IPAddress address, int portNum, ApiType apiType, uint[] command)
        {
            Address = address;
            PortNum = portNum;
            ApiType = apiType;
            Command = command;
        }

        /// <summary>
        /// Destination IP address
        /// </summary>
        public IPAddress Address { get; private set; }
        /// <summary>
        /// Destination TCP/IP port number
        /// </summary>
        public int PortNum { get; private set; }
        /// <summary>
        /// Plugin API type
        /// </summary>
        public ApiType ApiType { get; private set; }
        /// <summary>
        /// API command
        /// </summary>
        public uint[] Command { get; private set; }

        /// <summary>
        /// Renders each command word as a decimal string for the SpecialApiCalled and
        /// SingleApiCalled listeners; throws if Command is null.
        /// </summary>
        public List<string> ToList()
        {
            return Command.Select(cmd => cmd.ToString()).ToList();
        } 
    }
}
