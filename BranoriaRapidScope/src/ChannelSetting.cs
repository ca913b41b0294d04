/*
 * Holds and persists the settings of one scope channel: enable flag, color, vertical offsets, data
 * source, coupling, sample type and display unit. Each setter stores a new value and raises
 * NotifyPropertyChanged only when the value differs, and the Source setter also rejects values
 * that do not fit the current SourceMode. SaveSettings and RestoreSettings read and write one
 * IniFile under the "Channel" section, with keys built from the ChIndex name such as "CH3.Color".
 * Address turns the stored source into a numeric address, either by parsing a hex string or by
 * asking the settings plugin for a named variable. Static members hold the channel lists and the
 * active channel count shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Branoria.RapidScope.Chart;
using Branoria.RapidScope.FpgaCom;
using Branoria.RapidScope.Plugin;
using Branoria.RapidScope.Settings;

namespace Branoria.RapidScope
{
    /// <summary>
    /// Settings for one chart channel, stored under the "Channel" INI section with keys prefixed by
    /// the ChIndex name, for example "CH3.Color". Each setter raises a change notification only
    /// when the value actually changes.
    /// </summary>
    public class ChannelSetting : SettingClass
    {
        #region Constants

        /// <summary>
        /// Parallel to ChannelIndexList: entry i of each list belongs to the same channel, and
        /// ChannelSettings builds its channels by walking both lists with the same index.
        /// </summary>
        public static readonly ChFlag[] ChannelFlagList = {ChFlag.CH0, ChFlag.CH1, ChFlag.CH2, ChFlag.CH3, ChFlag.CH4, ChFlag.CH5, ChFlag.CH6, ChFlag.CH7};
        public static readonly ChIndex[] ChannelIndexList = { ChIndex.CH0, ChIndex.CH1, ChIndex.CH2, ChIndex.CH3, ChIndex.CH4, ChIndex.CH5, ChIndex.CH6, ChIndex.CH7 };
        /// <summary>
        /// ChannelSettings clamps the restored NumChannels to this range, so between 4 and 8
        /// channels can be active.
        /// </summary>
        public static readonly int MinChannels = 4;
        public static readonly int MaxChannels = 8;
        
        #endregion

        #region Operators

        public ChFlag ChFlagValue { get; private set; }
        public ChIndex ChIndexValue { get; private set; }

        public bool Enabled
        {
            get { return this._enabled; }
            set
            {
                if (this._enabled != value)
                {
                    this._enabled = value;
                    this.NotifyPropertyChanged("Enabled");
                }
            }
        }
        public Color Color
        {
            get { return this._color; }
            set
            {
                if (this._color != value)
                {
                    this._color = value;
                    this.NotifyPropertyChanged("Color");
                }
            }
        }
        /// <summary>
        /// The combined offset is the sum of both parts, so 10 and -2.5 give 7.5. It has no setter,
        /// so changes go through YOffset1 or YOffset2.
        /// </summary>
        public double YOffset
        {
            get { return this._yOffset1 + this._yOffset2; }
        }
        /// <summary>
        /// Raises the "YOffset" notification, the name of the combined property, rather than
        /// "YOffset1".
        /// </summary>
        public double YOffset1
        {
            get { return this._yOffset1; }
            set
            {
                if (this._yOffset1 != value)
                {
                    this._yOffset1 = value;
                    this.NotifyPropertyChanged("YOffset");
                }
            }
        }
        public double YOffset2
        {
            get { return this._yOffset2; }
            set
            {
                if (this._yOffset2 != value)
                {
                    this._yOffset2 = value;
                    this.NotifyPropertyChanged("YOffset2");
                }
            }
        }
        public double YOffsetPointerValue
        {
            get { return this._yOffsetPointerValue; }
            set
            {
                if (this._yOffsetPointerValue != value)
                {
                    this._yOffsetPointerValue = value;
                    this.NotifyPropertyChanged("YOffsetPointerValue");
                }
            }
        }
        public SourceMode SourceMode
        {
            get { return this._sourceMode; }
            set
            {
                if (this._sourceMode != value)
                {
                    this._sourceMode = value;
                    this.NotifyPropertyChanged("SourceMode");
                }
            }
        }
        /// <summary>
        /// Validation uses SourceMode as it stands at the moment of assignment, so SourceMode must
        /// be set first; RestoreSettings keeps that order.
        /// </summary>
        public string Source
        {
            get { return this._source; }
            set
            {
                if (this._source != value)
                {
                    // In FpgaData mode a source is accepted if it is a known variable name or
                    // is a "0x" hex string. In any other mode it must name an existing
                    // file. A rejected value is dropped silently and the old source is kept.
                    if (SourceMode.FpgaData == this.SourceMode)
                    {
                        // The regex is anchored, so only a whole "0x" hex string passes this check.
                        if (!_pluginSettings.GetVariableNames().Contains(value) && !this._hexRegex.IsMatch(value))
                        {
                            return;
                        }
                    }
                    else
                    {
                        if (!File.Exists(value))
                        {
                            return;
                        }
                    }

                    this._source = value;
                    this.NotifyPropertyChanged("Source");
                }
            }
        }
        public Coupling Coupling
        {
            get { return this._coupling; }
            set
            {
                if (this._coupling != value)
                {
                    this._coupling = value;
                    this.NotifyPropertyChanged("Coupling");
                }
            }
        }
        public SourceType Type
        {
            get { return this._type; }
            set
            {
                if (this._type != value)
                {
                    this._type = value;
                    this.NotifyPropertyChanged("Type");
                }
            }
        }
        public string UnitName
        {
            get { return this._unitName; }
            set
            {
                if (this._unitName != value)
                {
                    this._unitName = value;
                    this.NotifyPropertyChanged("UnitName");
                }
            }
        }
        public double UnitRatio
        {
            get { return this._unitRatio; }
            set
            {
                if (this._unitRatio != value)
                {
                    this._unitRatio = value;
                    this.NotifyPropertyChanged("UnitRatio");
                }
            }
        }

        #endregion

        #region Variables

        /// <summary>
        /// Loaded once for the type from the settings plugin named in PluginPathSettings; Source
        /// uses it to check variable names, and Address uses it to look up their addresses.
        /// </summary>
        protected static readonly ILsiSettings _pluginSettings = PluginLoader.LoadLsiSettings(PluginPathSettings.Instance.SettingsPlugin);
        protected bool _enabled;
        protected Color _color;
        protected double _yOffset1;
        protected double _yOffset2;
        protected double _yOffsetPointerValue;
        protected SourceMode _sourceMode;
        /// <summary>
        /// The initial source is a hex string, so Address yields 0 until another source is
        /// accepted.
        /// </summary>
        protected string _source = "0x00000000";
        protected Coupling _coupling;
        protected SourceType _type;
        protected string _unitName;
        protected double _unitRatio;
        /// <summary>
        /// Matches only a whole string made of "0x" and one or more hex digits; "0x" alone or
        /// "0x1G" fail.
        /// </summary>
        private readonly Regex _hexRegex = new Regex("^0x([a-fA-F0-9]+)$");

        #endregion

        #region Constructor

        /// <summary>
        /// Each construction refills the shared static ChIndexTable with the same eight entries.
        /// Each entry maps a single-bit channel flag byte to its channel number, so 0x08 maps to 3.
        /// </summary>
        public ChannelSetting(ChFlag flagValue, ChIndex indexValue)
        {
            this.ChFlagValue = flagValue;
            this.ChIndexValue = indexValue;

            ChIndexTable[0x01] = 0;
            ChIndexTable[0x02] = 1;
            ChIndexTable[0x04] = 2;
            ChIndexTable[0x08] = 3;
            ChIndexTable[0x10] = 4;
            ChIndexTable[0x20] = 5;
            ChIndexTable[0x40] = 6;
            ChIndexTable[0x80] = 7;
        }
        /// <summary>
        /// Count of active channels shared by all instances. It starts at 4, and
        /// ChannelSettings.RestoreSettings replaces it before any channel restores. RestoreSettings
        /// then forces off every channel whose index is not below it.
        /// </summary>
        public static int NumChannels = 4;
        public static readonly Dictionary<byte, int> ChIndexTable = new Dictionary<byte, int>();

        #endregion

        #region Methods
        /// <summary>
        /// In FpgaData mode a source starting with "0x" is parsed as hex; Convert.ToUInt32 with
        /// base 16 accepts the prefix, so "0x1A" gives 26. Any other source is looked up as a
        /// plugin variable. Every other mode yields 0.
        /// </summary>
        public uint Address
        {
            get
            {
                if (this._sourceMode == SourceMode.FpgaData)
                {
                    if (this._source.StartsWith("0x"))
                    {
                        return Convert.ToUInt32(this._source, 16);
                    }
                    else
                    {
                        return _pluginSettings.GetVariableAddress(this._source);
                    }
                }
                return 0;
            }
        }


        /// <summary>
        /// Writes ten keys per channel. Only YOffset1 is stored, under the YOffset key; YOffset2 is
        /// not written. Color is saved as its 32-bit ARGB integer and enums are saved by name.
        /// </summary>
        public override void SaveSettings(string settingFilePath)
        {
            using (var ini = new IniFile(settingFilePath))
            {
                ini.SetValue("Channel", string.Format("{0}.Enabled", Enum.GetName(typeof(ChIndex), this.ChIndexValue)), this.Enabled.ToString());
                ini.SetValue("Channel", string.Format("{0}.Color", Enum.GetName(typeof(ChIndex), this.ChIndexValue)), this.Color.ToArgb());
                ini.SetValue("Channel", string.Format("{0}.YOffset", Enum.GetName(typeof(ChIndex), this.ChIndexValue)), this.YOffset1);
                ini.SetValue("Channel", string.Format("{0}.YOffsetPointerValue", Enum.GetName(typeof(ChIndex), this.ChIndexValue)), this.YOffsetPointerValue);
                ini.SetValue("Channel", string.Format("{0}.SourceMode", Enum.GetName(typeof(ChIndex), this.ChIndexValue)), this.SourceMode.ToString());
                ini.SetValue("Channel", string.Format("{0}.Source", Enum.GetName(typeof(ChIndex), this.ChIndexValue)), this.Source);
                ini.SetValue("Channel", string.Format("{0}.Coupling", Enum.GetName(typeof(ChIndex), this.ChIndexValue)), this.Coupling.ToString());
                ini.SetValue("Channel", string.Format("{0}.Type", Enum.GetName(typeof(ChIndex), this.ChIndexValue)), this.Type.ToString());
                ini.SetValue("Channel", string.Format("{0}.UnitRatio", Enum.GetName(typeof(ChIndex), this.ChIndexValue)), this.UnitRatio);
                ini.SetValue("Channel", string.Format("{0}.UnitName", Enum.GetName(typeof(ChIndex), this.ChIndexValue)), this.UnitName);
            }
        }
        public override void RestoreSettings(string settingFilePath, bool fullRestore = true)
        {
            using (var ini = new IniFile(settingFilePath))
            {
                // Saved values are bool.ToString() text, so only "True" enables the channel. The
                // default "false" or any other text leaves it off.
                this.Enabled = (ini.GetValueString("Channel", string.Format("{0}.Enabled", Enum.GetName(typeof(ChIndex), this.ChIndexValue)), "false") == true.ToString());
                // A channel whose index is not below NumChannels stays disabled whatever the file
                // says; for example CH5 stays off when NumChannels is 4.
                if (ChannelSetting.NumChannels <= (int)this.ChIndexValue)
                {
                    this.Enabled = false;
                }
                this.Color = Color.FromArgb(ini.GetValueInt("Channel", string.Format("{0}.Color", Enum.GetName(typeof(ChIndex), this.ChIndexValue)), 0));
                this.YOffset1 = ini.GetValueDouble("Channel", string.Format("{0}.YOffset", Enum.GetName(typeof(ChIndex), this.ChIndexValue)), 0);
                this.YOffsetPointerValue = ini.GetValueDouble("Channel", string.Format("{0}.YOffsetPointerValue", Enum.GetName(typeof(ChIndex), this.ChIndexValue)), 0);
                // SourceMode is restored before Source because the Source setter validates against
                // it. Enum.Parse throws if the stored name is not a SourceMode member.
                this.SourceMode = (SourceMode)Enum.Parse(typeof(SourceMode), ini.GetValueString("Channel", string.Format("{0}.SourceMode", Enum.GetName(typeof(ChIndex), this.ChIndexValue)), "FpgaData"));
                // If the setter rejects the value, for example a file path that no longer exists,
                // the previous source stays in place.
                this.Source = ini.GetValueString("Channel", string.Format("{0}.Source", Enum.GetName(typeof(ChIndex), this.ChIndexValue)), "0x0000");

                var couplingStr = ini.GetValueString("Channel", string.Format("{0}.Coupling", Enum.GetName(typeof(ChIndex), this.ChIndexValue)), "DC");
                // An unknown name makes Enum.Parse throw, and the properties after this one are
                // then not restored.
                this.Coupling = (Coupling)Enum.Parse(typeof(Coupling), couplingStr);

                var typeStr = ini.GetValueString("Channel", string.Format("{0}.Type", Enum.GetName(typeof(ChIndex), this.ChIndexValue)), "UINT8");
                this.Type = (SourceType)Enum.Parse(typeof(SourceType), typeStr);

                // A missing ratio defaults to 1 and a missing unit name to an empty string.
                this.UnitRatio = ini.GetValueDouble("Channel", string.Format("{0}.UnitRatio", Enum.GetName(typeof(ChIndex), this.ChIndexValue)), 1);
                this.UnitName = ini.GetValueString("Channel", string.Format("{0}.UnitName", Enum.GetName(typeof(ChIndex), this.ChIndexValue)), "");
            }
        }
        #endregion
    }
}
