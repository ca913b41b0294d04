/*
 * Sets up and starts the desktop application. Command-line options may replace the default debug
 * proxy address and port. Logging is configured next, and then settings are restored in a fixed
 * order: shared names, plugin paths, the settings plugin, FPGA settings, application settings and
 * the chart plugin. The main form opens with the proxy endpoint only if every restore step
 * succeeds.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Branoria.RapidScope.Settings;
using Branoria.RapidScope.Plugin;
using Branoria.RapidScope.FpgaCom;

namespace Branoria.RapidScope
{
	static class Program
	{
		static readonly string VendorName = "BRANORIA";		// ベンダー名を独立定義。
		static readonly string ApplicationName = "RapidScope";	// アプリケーション名を独立定義。
		static readonly string TargetProductName = "Basic";	// ターゲット製品名を定義。
		/// <summary>
		/// These are the defaults when no option is given: the loopback address and the client's
		/// default port. ParseArgs can replace either one before MainForm receives them.
		/// </summary>
		static System.Net.IPAddress _mtProxyAddress = System.Net.IPAddress.Loopback;
		static int _mtProxyPort = MtProxy.Client.MtProxyClient.DefaultMtProxyPort;

		/// <summary>
		/// アプリケーションのメイン エントリポイントです。
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			// The result of parsing is not checked here, so a bad option leaves the defaults, or
			// any values already set, in place.
			ParseArgs(args);
			log4net.Config.XmlConfigurator.Configure();

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// When any settings step fails, RestoreSettings has already shown the error, and Main
			// returns without creating MainForm.
			if (RestoreSettings())
			{
				Application.Run(new MainForm(_mtProxyAddress, _mtProxyPort));
			}
		}
		//------------------------------------------------------------------------------------------
		//	アプリケーション初期起動時の設定読込処理
		//------------------------------------------------------------------------------------------
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		static bool RestoreSettings()
		{
			// アプリケーションの設定ファイル読込み

			try
			{
					// ベンダー名、アプリケーション名、対象プロダクト名を設定(設定情報のパス取得にて使用する)
				SettingClass.VendorName			= VendorName;
				// These names must be assigned before SettingFilePathUser is read, because the
				// user settings path is built from them.
				SettingClass.ApplicationName	= ApplicationName;
				SettingClass.TargetProductName	= TargetProductName;

					// ユーザー設定情報のパスを取得する。
				string	filePath = SettingClass.SettingFilePathUser;

					// 設定を全て読み込む
				bool	fullRestore = true;

					// ユーザー設定情報のファイルを準備
				SettingClass.PrepareUserSettingFile(filePath);

					// プラグイン設定情報を読み込む
				SettingClass	settings = PluginPathSettings.Instance;
				// Plugin paths have to be restored first, because both plugins below are loaded
				// from the paths this call provides.
				settings.RestoreSettings(filePath, fullRestore);

					// 設定プラグインを読み込む
				ILsiSettings	plugin = PluginLoader.LoadLsiSettings(PluginPathSettings.Instance.SettingsPlugin);
				plugin.RestoreSettings(filePath, fullRestore);

					// FPGA設定情報を読み込む
				FpgaSettings.Instance.RestoreSettings(filePath, fullRestore);

					// アプリケーション設定情報を読込む
				ApplicationSettings.Instance.RestoreSettings(filePath, fullRestore);

					// 波形表示プラグインを読み込む
				IChartForm	chart = PluginLoader.LoadChartForm(PluginPathSettings.Instance.ChartPlugin);
				chart.RestoreSettings(filePath, fullRestore);
			}
			catch (Exception e)
			{
					// 該当する例外が直接の例外の場合は処理しない。
				while (e.InnerException != null)
				{
						// 下位の例外となっている場合は、下位に移動する。
					e = e.InnerException;
				}
					// 例外メッセージを表示
				MessageBox.Show(e.Message, ApplicationName + " Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

					// 設定でエラーが発生した場合は終了
				return	false;
			}
			//----------------------------------------------------------
			return true;
		}
		//---------------------------------------------------------
		//	自身の引数の解析を行う
		//---------------------------------------------------------
		static bool ParseArgs(string[] args)
		{
			Mono.Options.OptionSet oSet = new Mono.Options.OptionSet();
			try
			{
				oSet
					.Add(
						"mtproxy-address=",
						"Debug proxy server ip address",
						v =>
						{
							if (!string.IsNullOrEmpty(v))
							{
								// The callback runs inside Parse, so a failed host lookup is
								// caught by ParseArgs' catch block.
								_mtProxyAddress = GetHostAddress(v);
							}
						}
					)
					.Add(
						"mtproxy-port=",
						"Debug proxy server port number",
						p => { if (!string.IsNullOrEmpty(p)) { _mtProxyPort = Convert.ToInt32(p); } }
					);
				// Parse calls the callbacks above. A non-numeric port makes Convert.ToInt32 throw,
				// and that exception is handled below.
				oSet.Parse(args);

			}
			catch (Exception e)
			{
				System.Console.WriteLine(e.Message);
				Usage(oSet);
				return false;
			}
			return true;
		}
		//---------------------------------------------------------
		//	ホストネームから IP アドレスの取得
		//---------------------------------------------------------
		static System.Net.IPAddress GetHostAddress(string hostNameOrAddress)
		{
			try
			{
				// Only the first IPv4 address is kept. If the host has none, First throws, and the
				// message is rethrown with the host name added, for example "...: scope-host".
				return
					System.Net.Dns
						.GetHostAddresses(hostNameOrAddress)
						.First(addr=>(addr.AddressFamily==System.Net.Sockets.AddressFamily.InterNetwork));
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message+": "+hostNameOrAddress, ex);
			}
		}
		//---------------------------------------------------------
		//	使い方を表示
		//---------------------------------------------------------
		static void Usage(Mono.Options.OptionSet oSet)
		{
			oSet.WriteOptionDescriptions(System.Console.Out);
			return;
		}
	}
}
