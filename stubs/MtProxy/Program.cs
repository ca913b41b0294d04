// Stand-in for MtProxy.exe: starts the TCP server with the simulated target and runs until killed.
// Options choose the port and what the target reports, so the program's refusal paths can be tried.
using System;
using System.Threading;
using Branoria.RapidScope.Plugin;
using Mono.Options;

namespace Branoria.MtProxy.Stub
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var port = 22222;
            var target = new SimulatedTarget();
            var help = false;
            var options = new OptionSet
            {
                { "port=", "TCP port on 127.0.0.1 (default 22222)", (int v) => port = v },
                { "server-version=", "server version, 8 decimal digits as 01.02.03.00 (default 1020300)", (uint v) => target.ServerVersion = v },
                { "interface-type=", "interface type name: " + string.Join(", ", Enum.GetNames(typeof(InterfaceType))) + " (default Dic_I2C)", v => target.InterfaceType = (InterfaceType)Enum.Parse(typeof(InterfaceType), v) },
                { "cpu-type=", "CPU type name: " + string.Join(", ", Enum.GetNames(typeof(CpuType))) + " (default Arm)", v => target.CpuType = (CpuType)Enum.Parse(typeof(CpuType), v) },
                { "usb-description=", "accepted and ignored", v => { } },
                { "h|help", "show this help", v => help = v != null },
            };
            try
            {
                options.Parse(args);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("MtProxy: " + ex.Message);
                help = true;
            }
            if (help)
            {
                options.WriteOptionDescriptions(Console.Out);
                return 1;
            }

            var server = new MtProxyServer(port, target);
            server.Start();
            Console.WriteLine("MtProxy stand-in listening on 127.0.0.1:{0} (server version {1}, {2}, {3})", server.Port, target.ServerVersion, target.InterfaceType, target.CpuType);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
