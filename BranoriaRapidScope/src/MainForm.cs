using Branoria.MtProxy.Common;
using Branoria.RapidScope.FpgaCom;
using Branoria.RapidScope.Plugin;
using Branoria.RapidScope.Settings;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;


namespace Branoria.RapidScope
{
    public partial class MainForm : Form
    {
        private readonly IChartForm _chartForm;
        private readonly ILsiForm _lsiForm;
        private readonly ILsiSettings _lsiSettings;
        private Util.LogForm _logForm = null;
        private IDataCommunication _dataCom;
        private readonly BuiltinApiAccessor _builtinApiAccessor;
        private ConcurrentDictionary<BuiltinSpecialApiId, ResponseData?> _specialApiResponseTable;
        private ConcurrentDictionary<BuiltinSingleApiId, ResponseData?> _singleApiResponseTable;
        /// <summary>
        /// Counts clicks on the status label; past _debugClickCountThreshold both sub forms are
        /// forced open.
        /// </summary>
        protected int _debugClickCount = 0;

        protected readonly int _debugClickCountThreshold = 30;
        private static readonly string _manualFilePathPattern = "ctd_document_realtime_debugger*.pdf";
        private static readonly string _explorerPath = "EXPLORER.EXE";




        //---------------------------------------
        // initialize
        //---------------------------------------
        public MainForm(IPAddress mtProxyAddress, int mtProxyPort)
        {
            var appSetting = ApplicationSettings.Instance;

            // Set form position to the saved position
            SetFormPosition(appSetting.FormTop, appSetting.FormLeft);

            // Initialize forms
            InitializeComponent();
            Text = RapidScopeAssemblyInfo.Product;

            // Restore form size
            if (appSetting.Maximized)
            {
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.Width = appSetting.FormWidth;
                this.Height = appSetting.FormHeight;
            }

            // Create a data communication instance (IDataCommunication)
            _dataCom = new MtProxy.Client.MtProxyClient(mtProxyAddress, mtProxyPort);

            // Create an LSI form instance (ILsiForm) by loading LSI form plug-in and Initialize by reflecting settings
            _lsiForm = PluginLoader.LoadLsiForm(PluginPathSettings.Instance.LsiPlugin);
            _lsiForm.SetDataCom(_dataCom);
            var lsiFormControl = _lsiForm.ToControl();
            lsiFormControl.Dock = DockStyle.Fill;
            // The left panel width comes from the LSI plugin. The designer's FixedPanel keeps it
            // when the form resizes, and IsSplitterFixed stops the user from dragging it.
            splitContainer.SplitterDistance = _lsiForm.GetDesirableWidth();
            splitContainer.IsSplitterFixed = true;
            splitContainer.Panel1.Controls.Add(lsiFormControl);

            // Create an LSI settings instance (ILsiSettings) by loading LSI settings plugin and Initialize by reflecting settings
            _lsiSettings = PluginLoader.LoadLsiSettings(PluginPathSettings.Instance.SettingsPlugin);

            // Create a chart instance (IChartForm) by loading the chart plug-in and Initialize
            _chartForm = PluginLoader.LoadChartForm(PluginPathSettings.Instance.ChartPlugin);
            var chartFormControl = _chartForm.ToControl();
            chartFormControl.Dock = DockStyle.Fill;
            splitContainer.Panel2.Controls.Add(chartFormControl);
            _chartForm.SetDataCom(_dataCom);
            _chartForm.SetLsiForm(_lsiForm);
            _chartForm.SetLsiSettings(_lsiSettings);
            // The chart's data connection, LSI form and settings are all set before Initialize.
            _chartForm.Initialize();

            // Register event handler fot the chart
            _chartForm.ChartStatusChanged += new ChartStatusChangedEventHandler(this.OnChartStatusChanged);


            // Initialize other private objects
            _specialApiResponseTable = new ConcurrentDictionary<BuiltinSpecialApiId, ResponseData?>();
            _singleApiResponseTable = new ConcurrentDictionary<BuiltinSingleApiId, ResponseData?>();
            _builtinApiAccessor = new BuiltinApiAccessor();
        }

        /// <summary>
        /// Set form posiont according to _settings
        /// </summary>
        private void SetFormPosition(int top, int left)
        {
            // Check all screens
            foreach (var screen in Screen.AllScreens)
            {
                // check if left is within horizontal range
                if (screen.WorkingArea.X <= left && left <= screen.WorkingArea.X + screen.WorkingArea.Width)
                {
                    // check if top is within vertical range
                    if (screen.WorkingArea.Y <= top && top <= screen.WorkingArea.Y + screen.WorkingArea.Height)
                    {
                        // set position
                        this.Top = top;
                        this.Left = left;
                        return;
                    }
                }
            }

            // if no screen matches, set position to top-left
            this.Top = 0;
            this.Left = 0;
        }


        /// <summary>
        /// Wait for a response data from the server.
        /// </summary>
        /// <param name="timeout">Timeout in miliseconds. 1000ms by default.</param>
        /// <returns>Response data</returns>
        public async Task<ResponseData?> WaitForSpecialApiResponse(BuiltinSpecialApiId apiId, uint timeout = 1000)
        {
            // Response data to be returned.
            ResponseData? response = new ResponseData();

            // Watit for API response.
            await Task.Run(() =>
            {
                // The timeout counts polling rounds of Thread.Sleep(1), so it is a lower bound in
                // milliseconds, not an exact limit.
                uint count = 0;
                while (!_specialApiResponseTable.ContainsKey(apiId) && count < timeout)
                {
                    // Wait for a while.
                    Thread.Sleep(1);
                    count++;
                }

                // Success is judged by the counter, not by the table, so a timeout of 0 always
                // returns null even when the response is already stored. A found entry is removed,
                // so each response is handed out once.
                if (count < timeout)
                {
                    // API response is received.
                    response = _specialApiResponseTable[apiId].Value;
                    _specialApiResponseTable.TryRemove(apiId, out _);
                }
                else
                {
                    // API response is not received.
                    response = null;
                }
            }).ConfigureAwait(false);

            return response;
        }

        /// <summary>
        /// Called when the debug adapter sent back a special API response.
        /// </summary>
        /// <param name="responseData">Received response</param>
        /// <param name="receivedTime">Received time in microsecond</param>
        public void OnSpecialApiResponseReceived(ref ResponseData responseData, ref double receivedTime)
        {
            if ((responseData.Receivers & Node.RapidScope) != 0)
            {
                // The API id is carried in the upper 16 bits of ParameterId. For example,
                // 0x00050002 shifted right by 16 gives 5. Only responses flagged for the main
                // application are stored, and a newer response for the same id replaces one that
                // has not been taken yet.
                BuiltinSpecialApiId apiId = (BuiltinSpecialApiId)(responseData.ParameterId >> 16);
                _specialApiResponseTable[apiId] = responseData;
            }
        }

        /// <summary>
        /// Wait for a response data from the server.
        /// </summary>
        /// <param name="timeout">Timeout in miliseconds. 1000ms by default.</param>
        /// <returns>Response data</returns>
        public async Task<ResponseData?> WaitForSingleApiResponse(BuiltinSingleApiId apiId, uint timeout = 1000)
        {
            // Response data to be returned.
            ResponseData? response = new ResponseData();

            // Watit for API response.
            await Task.Run(() =>
            {
                uint count = 0;
                while (!_singleApiResponseTable.ContainsKey(apiId) && count < timeout)
                {
                    // Wait for a while.
                    Thread.Sleep(1);
                    count++;
                }

                // Same rule as the special wait: the counter decides the result, and a taken entry
                // is removed from the table.
                if (count < timeout)
                {
                    // API response is received.
                    response = _singleApiResponseTable[apiId].Value;
                    _singleApiResponseTable.TryRemove(apiId, out _);
                }
                else
                {
                    // API response is not received.
                    response = null;
                }
            }).ConfigureAwait(false);

            return response;
        }

        /// <summary>
        /// Called when the debug adapter sent back a single API response.
        /// </summary>
        /// <param name="responseData">Received response</param>
        /// <param name="receivedTime">Received time in microsecond</param>
        public void OnSingleApiResponseReceived(ref ResponseData responseData, ref double receivedTime)
        {
            if ((responseData.Receivers & Node.RapidScope) != 0)
            {
                // Same layout as the special table: the upper 16 bits of ParameterId select the
                // entry, and a response not yet taken for that id is overwritten.
                BuiltinSingleApiId apiId = (BuiltinSingleApiId)(responseData.ParameterId >> 16);
                _singleApiResponseTable[apiId] = responseData;
            }
        }

        /// <summary>
        /// Check the version of the communication firmware on debug board.
        /// </summary>
        /// <returns>result of version check</returns>
        private bool IsServerVersionOk(out uint currentServerVersion)
        {
            currentServerVersion = GetServerVersion();

            // Both bounds are inclusive and are read from ApplicationSettings on each call.
            if (ApplicationSettings.Instance.MinServerVersion <= currentServerVersion
                && currentServerVersion <= ApplicationSettings.Instance.MaxServerVersion)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Get server version.
        /// </summary>
        /// <returns>server version</returns>
        /// <exception cref="ApplicationException"></exception>
        private uint GetServerVersion()
        {
            _builtinApiAccessor.GetServerVersion(Node.RapidScope, Node.RapidScope);
            ResponseData? response = WaitForSpecialApiResponse(BuiltinSpecialApiId.GetServerVersion).Result;

            // On timeout the accessor's waiting state is cleared and the RescueFromWaitingState
            // response is awaited only to take it out of the table. Its value is replaced by the
            // retry below, and a second timeout throws.
            if (response == null)
            {
                // Clear waiting API state.
                _builtinApiAccessor.RescueFromWaitingState(Node.RapidScope, Node.RapidScope);

                // Send an error report query.
                response = WaitForSpecialApiResponse(BuiltinSpecialApiId.RescueFromWaitingState).Result;

                // Retry to send an API command.
                _builtinApiAccessor.GetServerVersion(Node.RapidScope, Node.RapidScope);
                response = WaitForSpecialApiResponse(BuiltinSpecialApiId.GetServerVersion).Result;
            }

            uint serverVersion = 0;
            if (response != null)
            {
                serverVersion = (uint)response.Value.Data;
            }
            else
            {
                throw new ApplicationException("Connection time out. Couldn't get the server version.");
            }

            return serverVersion;
        }

        /// <summary>
        /// Check if interface type is acceptable
        /// </summary>
        /// <param name="currentInterfaceType">interface type</param>
        /// <returns>result of inteface type check</returns>
        private bool IsInterfaceTypeOk(out InterfaceType currentInterfaceType)
        {

            currentInterfaceType = GetInterfaceType();

            // Only the I2C and SPI interface types are accepted; any other value fails the check.
            if (currentInterfaceType == InterfaceType.Dic_I2C
                || currentInterfaceType == InterfaceType.Dic_SPI)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Get connected tool interface type
        /// </summary>
        /// <returns>interface type</returns>
        /// <exception cref="ApplicationException"></exception>
        private InterfaceType GetInterfaceType()
        {
            _builtinApiAccessor.GetInterfaceType(Node.RapidScope, Node.RapidScope);
            ResponseData? response = WaitForSpecialApiResponse(BuiltinSpecialApiId.GetInterfaceType).Result;

            // Same recovery as GetServerVersion: clear the waiting state, consume the error
            // report, retry once, then throw.
            if (response == null)
            {
                // Clear waiting API state.
                _builtinApiAccessor.RescueFromWaitingState(Node.RapidScope, Node.RapidScope);

                // Send an error report query.
                response = WaitForSpecialApiResponse(BuiltinSpecialApiId.RescueFromWaitingState).Result;

                // Retry to send an API command.
                _builtinApiAccessor.GetInterfaceType(Node.RapidScope, Node.RapidScope);
                response = WaitForSpecialApiResponse(BuiltinSpecialApiId.GetInterfaceType).Result;
            }

            InterfaceType interfaceType = 0;
            if (response != null)
            {
                interfaceType = (InterfaceType)response.Value.Data;
            }
            else
            {
                throw new ApplicationException("Connection time out. Couldn't get the interface type of the debug adapter.");
            }

            return interfaceType;
        }


        /// <summary>
        /// Check if the connected debug board's version of communication software is supported.
        /// </summary>
        /// <returns>result of version check</returns> 
        private bool IsInterfaceVersionOk(out uint currentInterfaceVersion)
        {
            currentInterfaceVersion = GetInterfaceVersion();

            if (ApplicationSettings.Instance.MinInterfaceVersion <= currentInterfaceVersion
                && currentInterfaceVersion <= ApplicationSettings.Instance.MaxInterfaceVersion)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Get connected tool interface version
        /// </summary>
        /// <returns>interface version</returns>
        /// <exception cref="ApplicationException"></exception>
        private uint GetInterfaceVersion()
        {
            _builtinApiAccessor.GetInterfaceVersion(Node.RapidScope, Node.RapidScope, (uint)RapidScopeInterfaceVersionType.RtlVersion);
            ResponseData? response = WaitForSingleApiResponse(BuiltinSingleApiId.GetInterfaceVersion, 1000).Result;

            // The retry path waits for the error report on the special table, although this
            // command itself answers on the single table.
            if (response == null)
            {
                // Clear waiting API state.
                _builtinApiAccessor.RescueFromWaitingState(Node.RapidScope, Node.RapidScope);

                // Send an error report query.
                response = WaitForSpecialApiResponse(BuiltinSpecialApiId.RescueFromWaitingState).Result;

                // Retry to send an API command.
                _builtinApiAccessor.GetInterfaceVersion(Node.RapidScope, Node.RapidScope, (uint)RapidScopeInterfaceVersionType.RtlVersion);
                response = WaitForSingleApiResponse(BuiltinSingleApiId.GetInterfaceVersion).Result;
            }

            uint interfaceVersion = 0;
            if (response != null)
            {
                // Sucess to receive a response and the contents is valid.
                if (!response.Value.IsErrorData())
                {
                    interfaceVersion = (uint)response.Value.Data;
                }
            }
            else
            {
                throw new ApplicationException("Connection time out. Couldn't get the interface version of the debug adapter.");
            }

            return interfaceVersion;
        }

        /// <summary>
        /// Convert server version into a string.
        /// </summary>
        /// <returns>Server version in a string</returns>
        private string ToServerVersionStr(uint serverVersion)
        {
            string versionDigits = serverVersion.ToString("D8");
            string majorVersion = versionDigits.Substring(0, 2);
            string minorVersion = versionDigits.Substring(2, 2);
            string releaseVersion = versionDigits.Substring(4, 2);
            string revision = versionDigits.Substring(6, 2);

            return majorVersion + "." + minorVersion + "." + releaseVersion + "." + revision;
        }

        private void ExitApplication()
        {
            Application.Exit();
            Close();
        }

        #region event handling methods
        //------------------------------
        // Callback methods
        //------------------------------
        /// <summary>
        /// Called when initialization of data communication is done.
        /// </summary>
        private void OnComInitComplete()
        {
        }

        /// <summary>
        /// Called when the error report is received from the debug board.
        /// </summary>
        /// <param name="errorReport">received error report</param>
        /// <param name="receivedTime">time the data received</param>
        private void OnErrorReportReceived(ErrorReport errorReport, ref double receivedTime)
        {
            var errorCode = (ErrorCode)errorReport.ErrorCode;
            StringBuilder message = new StringBuilder();
            bool terminate = false;

            // failed to connect to MtProxy server
            if (errorCode == ErrorCode.NetworkConnectionError)
            {
                message.AppendLine("Unable to connect to MtProxy server.");
                message.AppendLine("Please restart MtProxy server.");
                terminate = true;
            }
            else if (errorCode == ErrorCode.BoardError)
            {
                // failed to communicate with the board
                message.AppendLine("Unable to connect to the debug board.");
                message.AppendLine("Please check the connection to the debug board and restart MtProxy");
                terminate = true;
            }
            else if (errorCode == ErrorCode.ServerNotRestartedYet)
            {
                // MtProxy has not recovered from a serious error
                message.AppendLine("MtProxy has not recovered from the last error. Please restart MtProxy.");
                terminate = true;
            }
            else if (errorCode == ErrorCode.SystemError)
            {
                // internal error, better to shut down MtProxy
                message.AppendLine("System error occurred on MtProxy. Please restart MtProxy.");
                message.AppendLine("If you see this error again and again, please contuct support.");
                message.AppendLine(errorReport.Message);
                terminate = true;
            }
            else if (errorCode == ErrorCode.InvalidApiId
                || errorCode == ErrorCode.InvalidApiType
                || errorCode == ErrorCode.InvalidApiParameter)
            {
                // MtProxy expects to recover from these error
                message.AppendLine(errorReport.Message);
            }

            // BeginInvoke queues the dialog on the UI thread and returns at once. For a
            // terminating error the application exits only after the user closes the box.
            this.BeginInvoke((MethodInvoker)delegate ()
            {
                MessageBox.Show(this, message.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (terminate)
                {
                    Application.Exit();
                }
            });
        }

        /// <summary>
        /// Update status bar for chart status
        /// </summary>
        /// <param name="statusString">Status message</param>
        private void OnChartStatusChanged(string statusString)
        {
            // Call the delegate on the main thread (UI thread)
            this.BeginInvoke((MethodInvoker)delegate ()
            {
                this.statusToolStripLabel.Text = statusString;
            });
        }

        // Load completed
        private void MainForm_Shown(object sender, EventArgs e)
        {
        }

        #endregion

        #region application initialization after the main form was loaded
        //------------------------------
        // application init method
        //------------------------------
        // Main form loaded
        private void MainForm_Load(object sender, EventArgs e)
        {
            InitApplication();
        }



        /// <summary>
        /// Initialize application and connect to the debug board.
        /// </summary>
        private void InitApplication()
        {
            try
            {
                // Initialize data communication.
                bool result = InitCommunication();
                if (!result)
                {
                    ExitApplication();
                    return;
                }

                // The following instances should be initializes after data communication object is initialized.
                // These form initialization requires repeated trial and error communication.
                InitializeUi();
                _lsiForm.Initialize();
                _lsiSettings.Initialize();
                ReflectSettingsToUi(true);

                // Sent last, after the UI and both plugins are initialized and the settings are
                // reflected.
                _dataCom.QueryInitCompleted();

            }
            catch (Exception e)
            {
                // Any exception from the steps above ends the application after this message.
                MessageBox.Show("Initialization failed.\n\n" + e.Message +
                    "\n\nPlease check the connection to the debug board and restart MtProxy",
                    "RapidScope Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
                return;
            }
        }


        /// <summary>
        /// Join the plugins to the data communication, then check the server and the debug board.
        /// </summary>
        /// <returns>false when the server or the board is not supported</returns>
        private bool InitCommunication()
        {
            // Join the parts before the first request.
            _builtinApiAccessor.SetDataCom(_dataCom);
            _lsiSettings.SetDataCom(_dataCom);

            _dataCom.SamplingDataReceived += _chartForm.OnSamplingDataReceived;
            _dataCom.SamplingDataReceived += _lsiForm.OnSamplingDataReceived;
            _dataCom.SingleApiResponseReceived += OnSingleApiResponseReceived;
            _dataCom.SingleApiResponseReceived += _chartForm.OnSingleApiResponseReceived;
            _dataCom.SingleApiResponseReceived += _lsiForm.OnSingleApiResponseReceived;
            _dataCom.SpecialApiResponseReceived += OnSpecialApiResponseReceived;
            _dataCom.SpecialApiResponseReceived += _chartForm.OnSpecialApiResponseReceived;
            _dataCom.SpecialApiResponseReceived += _lsiForm.OnSpecialApiResponseReceived;
            _dataCom.InitCompleted += OnComInitComplete;
            _dataCom.InitCompleted += _chartForm.OnComInitComplete;
            _dataCom.InitCompleted += _lsiForm.OnComInitComplete;
            _dataCom.ErrorReportReceived += OnErrorReportReceived;

            _builtinApiAccessor.StartReceivingErrorReport();

            // Check the server, the interface type and the interface version.
            string message = null;
            if (!IsServerVersionOk(out uint serverVersion))
            {
                message = string.Format("MtProxy version {0} is not supported.\nPlease use MtProxy version {1} to {2}.",
                    ToServerVersionStr(serverVersion), ToServerVersionStr(ApplicationSettings.Instance.MinServerVersion), ToServerVersionStr(ApplicationSettings.Instance.MaxServerVersion));
            }
            else if (!IsInterfaceTypeOk(out InterfaceType interfaceType))
            {
                message = string.Format("The debug adapter ({0}) is not supported.\nPlease connect a debug adapter of {1} or {2}.",
                    interfaceType, InterfaceType.Dic_I2C, InterfaceType.Dic_SPI);
            }
            else if (!IsInterfaceVersionOk(out uint interfaceVersion))
            {
                message = string.Format("The interface version {0:X8} of the debug board is not supported.\nSupported versions are {1:X8} to {2:X8}.",
                    interfaceVersion, ApplicationSettings.Instance.MinInterfaceVersion, ApplicationSettings.Instance.MaxInterfaceVersion);
            }

            if (message != null)
            {
                MessageBox.Show(message, "RapidScope Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private void InitializeUi()
        {
            // Initialize toolbars
            InitializeToolbar();

            // Initialize Statusbar
            InitializeStatusbar();
        }

        private void InitializeToolbar()
        {
            // Create channel selection menu items.
            for (int i = 0; i < _chartForm.GetNumChannels(); i++)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(((TargetCh)i).ToString());
                csvFileToolStripMenuItem.DropDownItems.Add(item);
                item.Click += new EventHandler(this.saveCsvToolStripMenuItem_Click);
            }
            ToolStripMenuItem allChItem = new ToolStripMenuItem("All channels");
            csvFileToolStripMenuItem.DropDownItems.Add(allChItem);
            allChItem.Click += new EventHandler(this.saveAllChCsvToolStripMenuItem_Click);
        }

        private void InitializeStatusbar()
        {
            // Initialize status text
            statusToolStripLabel.Text = "Running";
        }




        #endregion

        #region settings relating _methods

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stop event handler of data communication
            _dataCom.SamplingDataReceived = null;
            _dataCom.SingleApiResponseReceived = null;
            _dataCom.SpecialApiResponseReceived = null;
            _dataCom.InitCompleted = null;
            _dataCom.Dispose();

            //Save settings
            SaveSettings(SettingClass.SettingFilePathUser);

            //Chart termination
            _chartForm.ChartClosing(sender, e);
            // Pumps pending messages, including any BeginInvoke calls already queued, before the
            // form goes on closing.
            Application.DoEvents();
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            _chartForm.ChartClosed(sender, e);
        }

        private void SaveSettings(string settingFilePath)
        {
            // All three parts write to the same file path, in this order.
            ApplicationSettings.Instance.SaveSettings(settingFilePath);
            _chartForm.SaveSettings(settingFilePath);
            _lsiSettings.SaveSettings(settingFilePath);
        }

        private bool RestoreSettings(string settingFilePath, bool fullRestore = true)
        {
            try
            {
                // The three parts read the same file in turn. If a later one throws, the earlier
                // ones stay restored and only the message is shown. The LSI settings hold the map
                // file, which the chart's channel sources are checked against, so they come first.
                ApplicationSettings.Instance.RestoreSettings(settingFilePath, fullRestore);
                _lsiSettings.RestoreSettings(settingFilePath, fullRestore);
                _chartForm.RestoreSettings(settingFilePath, fullRestore);
            }
            catch (Exception)
            {
                MessageBox.Show("Invalid Setting File", "Error", MessageBoxButtons.OK);
                return false;
            }
            return true;
        }


        private void ReflectSettingsToUi(bool fullReflect)
        {
            var appSettings = ApplicationSettings.Instance;

            // Enable sub forms per settings
            EnableSubForms(appSettings.ShowParameterForm, appSettings.ShowLogForm);

            _lsiForm.ReflectSettingsToUi(fullReflect);
            _chartForm.ReflectSettingsToUi(fullReflect);
        }

        private void EnableSubForms(bool showParameterForm, bool showLogForm)
        {
            // Open or close parameter form
            if (showParameterForm)
            {
                _lsiForm.ShowParameterForm(Icon);
            }
            else
            {
                _lsiForm.HideParameterForm();
            }

            // Open or close log form
            if (showLogForm && _logForm == null)
            {
                _logForm = new Util.LogForm();
                _logForm.Icon = Icon;
                _logForm.Show();
            }
            else if (!showLogForm && _logForm != null)
            {
                _logForm.Close();
                _logForm.Dispose();
                _logForm = null;
            }
        }

        #endregion

        #region toolbar menus
        //---------------------------------------
        // Toolbar menus
        //---------------------------------------
        /// <summary>
        /// Process TOOL>Setting>Import File.
        /// </summary>
        private void importToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "Setting Files|*.ini;*.config";
                openFileDialog.FilterIndex = 0;
                openFileDialog.Multiselect = false;
                openFileDialog.Title = "Import Setting File";

                if (DialogResult.OK == openFileDialog.ShowDialog())
                {
                    // Import passes false for a partial restore and reflect, while startup
                    // reflects with true.
                    RestoreSettings(openFileDialog.FileName, false);
                    ReflectSettingsToUi(false);
                }
            }
        }

        /// <summary>
        /// Process TOOL>Setting>Export File.
        /// </summary>
        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = "Setting Files|*.ini";
                saveFileDialog.FilterIndex = 0;
                saveFileDialog.OverwritePrompt = true;
                saveFileDialog.Title = "Export Setting File";

                if (DialogResult.OK == saveFileDialog.ShowDialog())
                {
                    // Save file
                    SaveSettings(saveFileDialog.FileName);
                }
            }
        }

        /// <summary>
        /// Process FILE>Exit.
        /// </summary>
        private void exitEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void aboutAToolStripMenuItem_Click_1(object sender, System.EventArgs e)
        {
            using (AboutBox aboutDialog = new AboutBox())
            {
                aboutDialog.ShowDialog();
            }
        }

        private void mapfileToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "Mapfile|*.map";
                openFileDialog.FilterIndex = 0;
                openFileDialog.Multiselect = false;
                openFileDialog.Title = "Select Mapfile";
                // The previously chosen map file is preselected, and a new name is stored only
                // when the user confirms.
                if (!string.IsNullOrEmpty(ApplicationSettings.Instance.MapFilename))
                {
                    openFileDialog.InitialDirectory = Path.GetDirectoryName(ApplicationSettings.Instance.MapFilename);
                    openFileDialog.FileName = Path.GetFileName(ApplicationSettings.Instance.MapFilename);
                }

                if (DialogResult.OK == openFileDialog.ShowDialog())
                {
                    _chartForm.SetMapFile(openFileDialog.FileName);
                    ApplicationSettings.Instance.MapFilename = openFileDialog.FileName;
                }
            }
        }

        private void manualToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Only the first file matching the pattern in the application folder is opened;
            // nothing happens when none matches.
            string[] filepath = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, _manualFilePathPattern);

            if (filepath != null && filepath.Count() != 0)
            {
                Process.Start(filepath.First());
            }

        }

        private void SaveScreenshot()
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = "Image Files|*.png";
                saveFileDialog.FilterIndex = 0;
                saveFileDialog.Title = "Save Screenshot";

                if (!string.IsNullOrEmpty(ApplicationSettings.Instance.ScreenshotFilename))
                {
                    saveFileDialog.InitialDirectory = Path.GetDirectoryName(ApplicationSettings.Instance.ScreenshotFilename);
                    saveFileDialog.FileName = Path.GetFileName(ApplicationSettings.Instance.ScreenshotFilename);
                }

                if (DialogResult.OK == saveFileDialog.ShowDialog())
                {
                    // Capture screen and save as image file.
                    using (Bitmap bmp = new Bitmap(this.Width, this.Height))
                    {
                        // The whole form, including border and menu, is drawn at its outer size.
                        // The last file name is remembered only after Save returns.
                        Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
                        this.DrawToBitmap(bmp, rect);
                        bmp.Save(saveFileDialog.FileName, ImageFormat.Png);
                        ApplicationSettings.Instance.ScreenshotFilename = saveFileDialog.FileName;
                    }
                }
            }
        }

        private Rectangle GetRelativeRectangle(Control control)
        {
            return control.FindForm().RectangleToClient(control.RectangleToScreen(control.ClientRectangle));
        }

        private void screenshotToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveScreenshot();
        }

        private void saveCsvToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem selectedChItem = (ToolStripMenuItem)sender;
            // The index serves as the channel number because InitializeToolbar adds one item per
            // channel first, starting at 0.
            int selectedChNum = csvFileToolStripMenuItem.DropDownItems.IndexOf(selectedChItem);
            _chartForm.SaveChartAsCsv(selectedChNum, RapidScopeAssemblyInfo.Product, RapidScopeAssemblyInfo.Version);
        }

        private void saveAllChCsvToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // -1 is passed for the "All channels" item in place of a channel index.
            _chartForm.SaveChartAsCsv(-1, RapidScopeAssemblyInfo.Product, RapidScopeAssemblyInfo.Version);
        }

        private void openSettingFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The folder is quoted so a path containing spaces reaches Explorer as one argument.
            Process.Start(_explorerPath, "\"" + Path.GetDirectoryName(SettingClass.SettingFilePathUser) + "\"");
        }


        #endregion

        private void statusToolStripLabel_Click(object sender, EventArgs e)
        {
            _debugClickCount++;
            // From the 31st click on, every click opens both sub forms. The counter is never
            // reset, and the saved settings are not changed.
            if (_debugClickCount > _debugClickCountThreshold)
            {
                EnableSubForms(true, true);
            }
        }

        private void MainForm_Move(object sender, EventArgs e)
        {
            // The position is saved on every move. At startup SetFormPosition falls back to 0,0 if
            // it lies on no screen.
            ApplicationSettings.Instance.FormTop = Top;
            ApplicationSettings.Instance.FormLeft = Left;
        }

        private void Mainform_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
                ApplicationSettings.Instance.Maximized = true;
            else
                ApplicationSettings.Instance.Maximized = false;
        }


        private void MainForm_ResizeEnd(object sender, EventArgs e)
        {
            // ResizeEnd fires only when the user finishes dragging, so maximizing does not
            // overwrite the saved normal size.
            ApplicationSettings.Instance.FormWidth = Width;
            ApplicationSettings.Instance.FormHeight = Height;
        }
    }
}
