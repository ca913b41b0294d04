/*
 * Keeps the main window's position, size and maximized state, whether the parameter and log
 * windows are shown, two file names and server and interface version bounds in one shared, eagerly
 * created instance. Most setters raise a change notification only when the new value differs from
 * the stored one. SaveSettings writes these values into named sections of an INI file, and
 * RestoreSettings reads them back, optionally skipping geometry and version bounds. The version
 * bounds are only loaded from the file; SaveSettings never writes them.
 */
using Branoria.RapidScope.Settings;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Branoria.RapidScope
{
    public class ApplicationSettings : SettingClass
    {
        #region Singleton

        /// <summary>
        /// Created by the static initializer; with the private constructor below, this is the only
        /// instance.
        /// </summary>
        private static ApplicationSettings _singleInstance = new ApplicationSettings();

        public static ApplicationSettings Instance { get { return _singleInstance; } }

        #endregion

        #region field

        protected int _formTop;
        protected int _formLeft;
        protected int _formWidth;
        protected int _formHeight;

        protected bool _showParameterForm;
        protected bool _showLogForm;

        private string _mapFilename;
        private string _screenshotFilename;

        #endregion

        #region property
        /// <summary>
        /// Height floor applied both when saving and when restoring, so a stored height of 250
        /// becomes 400 either way.
        /// </summary>
        public static readonly int MinHeight = 400;
        /// <summary>
        /// Unlike the neighbouring properties, changing this raises no change notification.
        /// </summary>
        public bool Maximized { get; set; }
        public int FormTop { get { return _formTop; } set { if (_formTop != value) { _formTop = value; NotifyPropertyChanged("FormTop"); } } }
        public int FormLeft { get { return _formLeft; } set { if (_formLeft != value) { _formLeft = value; NotifyPropertyChanged("FormLeft"); } } }
        public int FormWidth { get { return _formWidth; } set { if (_formWidth != value) { _formWidth = value; NotifyPropertyChanged("FormWidth"); } } }
        public int FormHeight { get { return _formHeight; } set { if (_formHeight != value) { _formHeight = value; NotifyPropertyChanged("FormHeight"); } } }

        public bool ShowParameterForm { get { return _showParameterForm; } set { if (_showParameterForm != value) { _showParameterForm = value; NotifyPropertyChanged("ShowParameterForm"); } } }
        public bool ShowLogForm { get { return _showLogForm; } set { if (_showLogForm != value) { _showLogForm = value; NotifyPropertyChanged("ShowLogForm"); } } }

        public string MapFilename { get { return _mapFilename; } set { if (_mapFilename != value) { _mapFilename = value; NotifyPropertyChanged("MapFilename"); } } }
        public string ScreenshotFilename { get { return _screenshotFilename; } set { if (_screenshotFilename != value) { _screenshotFilename = value; NotifyPropertyChanged("ScreenshotFilename"); } } }

        /// <summary>
        /// These stay 0 until RestoreSettings runs with fullRestore set, because only that path
        /// assigns them.
        /// </summary>
        public UInt32 MinServerVersion { get; private set; }
        public UInt32 MaxServerVersion { get; private set; }
        public UInt32 MinInterfaceVersion { get; private set; }
        public UInt32 MaxInterfaceVersion { get; private set; }

        #endregion

        #region constructor

        private ApplicationSettings()
        {

        }
        #endregion

        #region I/F Methods

        public override void SaveSettings(string settingFilePath)
        {
            using (IniFile ini = new IniFile(settingFilePath))
            {
                ini.SetValue("MainForm", "Maximized", this.Maximized);
                ini.SetValue("MainForm", "Left", this.FormLeft);
                ini.SetValue("MainForm", "Top", this.FormTop);
                ini.SetValue("MainForm", "Width", this.FormWidth);
                // Clamps before writing, so a window shrunk to 300 pixels tall is saved as 400.
                ini.SetValue("MainForm", "Height", Math.Max( MinHeight, this.FormHeight ));

                ini.SetValue("ParameterForm", "Show", this.ShowParameterForm);
                ini.SetValue("LogForm", "Show", this.ShowLogForm);

                ini.SetValue("MainForm", "MapFilename", this.MapFilename);
                ini.SetValue("MainForm", "ScreenshotFilename", this.ScreenshotFilename);
            }
        }

        public override void RestoreSettings(string settingFilePath, bool fullRestore = true)
        {
            using (IniFile ini = new IniFile(settingFilePath))
            {
                // With fullRestore false, the window geometry, maximized flag and version bounds
                // keep their current values; only visibility and file names are reloaded.
                if(fullRestore)
                {
                    this.Maximized = ini.GetValueBool("MainForm", "Maximized", false);
                    this.FormLeft = ini.GetValueInt("MainForm", "Left");
                    this.FormTop = ini.GetValueInt("MainForm", "Top");
                    this.FormWidth = ini.GetValueInt("MainForm", "Width");
                    this.FormHeight = Math.Max(MinHeight, ini.GetValueInt("MainForm", "Height"));
        
                    // Server bounds are read as decimal integers; when the keys are missing the
                    // defaults allow versions 0 through 99999999.
                    MinServerVersion = (UInt32)ini.GetValueInt("MainForm", "MinServerVersion", 0);
                    MaxServerVersion = (UInt32)ini.GetValueInt("MainForm", "MaxServerVersion", 99999999);
                    // Interface bounds are parsed as hexadecimal text, so "1A2B" gives 6699, and
                    // the defaults span the whole UInt32 range; text that is not valid hexadecimal
                    // makes Convert.ToUInt32 throw FormatException.
                    MinInterfaceVersion = Convert.ToUInt32(ini.GetValueString("MainForm", "MinInterfaceVersion", "00000000"), 16);
                    MaxInterfaceVersion = Convert.ToUInt32(ini.GetValueString("MainForm", "MaxInterfaceVersion", "FFFFFFFF"), 16);
                }

                // Read on every restore, whether or not fullRestore is set.
                this.ShowParameterForm = ini.GetValueBool("ParameterForm", "Show", false);
                this.ShowLogForm = ini.GetValueBool("LogForm", "Show", false);

                // A missing key yields an empty string rather than null.
                this.MapFilename = ini.GetValueString("MainForm", "MapFilename", "");
                this.ScreenshotFilename = ini.GetValueString("MainForm", "ScreenshotFilename", "");
            }
        }

        #endregion
    }
}
