/*
 * Reflection and process helpers for plugins: finding and instantiating API handler types, reading
 * a plugin assembly's GUID and file path, starting processes, and detecting the Mono runtime. The
 * three Create...HandlerList methods share one generic scan and differ only in the handler
 * interface they look for.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Branoria.RapidScope.Plugin;

namespace Branoria.MtProxy.Common
{
    public static class MtProxyUtil
    {

        /// <summary>
        /// Lazy runs the Mono.Runtime type lookup once, on the first IsRunningInMono call, and
        /// caches the result.
        /// </summary>
        private static readonly Lazy<bool> IsRunningInMonoValue = new Lazy<bool>(() => Type.GetType("Mono.Runtime") != null);

        public static List<IMtProxySingleApiHandler> CreateSingleApiHandlerList(Type myType)
        {
            return CreateApiHandlerList<IMtProxySingleApiHandler>(myType);
        }

        public static List<IMtProxySpecialApiHandler> CreateSpecialApiHandlerList(Type myType)
        {
            return CreateApiHandlerList<IMtProxySpecialApiHandler>(myType);
        }

        public static List<IMtProxyStreamApiHandler> CreateStreamApiHandlerList(Type myType)
        {
            return CreateApiHandlerList<IMtProxyStreamApiHandler>(myType);
        }

        private static List<T> CreateApiHandlerList<T>(Type myType) where T : class, IMtProxyApiHandler
        {
            // このAPIで使える全てのAPIのハンドラを登録する 
            var apiHandlerList = new List<T>();
            
            // Scans every type in the assembly that defines myType, not just types nested in
            // myType. Any nested, non-abstract type whose interfaces, inherited ones included,
            // contain T qualifies, in the order GetTypes returns them.
            var apiHandlerInfos = Assembly.GetAssembly(myType).GetTypes()
                    .Where(type => type.IsNested).Where(type => type.GetInterfaces().Contains(typeof(T)))
                    .Where(type => !type.IsAbstract);

            foreach (var apiHandlerType in apiHandlerInfos)
            { 
                T handler;

                try
                {
                    // Each handler needs a public parameterless constructor; a constructor that
                    // throws is treated like a type that is not a T.
                    handler = Activator.CreateInstance(apiHandlerType) as T;
                }
                catch (Exception)
                {
                    handler = null;
                }

                if (handler == null)
                {
                    // One handler that cannot be created aborts the whole scan, and no partial
                    // list is returned.
                    throw new TypeLoadException(string.Format("Couldn't instanciate api handler: {0}", apiHandlerType));
                }

                apiHandlerList.Add(handler);
            }

            return apiHandlerList;

        }

        public static string GetPluginGuid(IMtProxyApi api)
        {
            // Reads the assembly-level GuidAttribute of the assembly that defines the API's
            // concrete type; without that attribute the cast yields null and reading Value throws.
            return ((GuidAttribute)Attribute.GetCustomAttribute(Assembly.GetAssembly(api.GetType()), typeof(GuidAttribute))).Value;
        }

        public static string GetPluginDllPath(IApiAccessor accessor)
        {
            // GetType() returns the runtime type, so for a derived accessor this is the plugin's
            // own DLL, not this library's.
            return Assembly.GetAssembly(accessor.GetType()).Location;
        }

        /// <summary>
        /// 新規のプロセスを開始する
        /// </summary>
        /// <param name="exePath">プロセス起動する実行ファイル</param>
        /// <param name="arg">パラメータが格納された文字列</param>
        /// <returns>実行したプロセスのプロセスID</returns>
        public static int StartNewProcess(string exePath, string arg)
        {
            System.Diagnostics.ProcessStartInfo procInfo = new System.Diagnostics.ProcessStartInfo(exePath);
            procInfo.CreateNoWindow = true; // コンソール・ウィンドウを開かない
            procInfo.ErrorDialog = true; // 指定された実行ファイルあるいはオブジェクトが見つからなかった場合にエラーダイアログを表示する
            procInfo.RedirectStandardError = false;
            procInfo.RedirectStandardOutput = false;
            procInfo.UseShellExecute = false;
            procInfo.Arguments = arg;
            procInfo.WorkingDirectory = Directory.GetCurrentDirectory();
            // Disposing the Process object releases only the local handle; the started process
            // keeps running.
            using (System.Diagnostics.Process proc = new Process())
            {
                proc.StartInfo = procInfo;
                proc.Start();

                return proc.Id;
            }
        }

        /// <summary>
        /// 現在動作しているアセンブリから新規にプロセスを開始する
        /// </summary>
        /// <param name="arg">パラメータが格納された文字列</param>
        /// <returns>実行したプロセスのプロセスID</returns>
        public static int StartNewProcess(string arg)
        {
            // Relaunches the executable of the entry assembly, so a program can start another copy
            // of itself with other arguments.
            return StartNewProcess(Assembly.GetEntryAssembly().Location, arg);
        }

        /// <summary>
        /// 現在のアセンブリがMono上で動作しているか
        /// </summary>
        /// <returns></returns>
        public static bool IsRunningInMono()
        {
            return IsRunningInMonoValue.Value;
        }
    }
}
