/*
 * Owns the process-wide set of channel settings: one instance, created when the type loads, with
 * one ChannelSetting for each of the MaxChannels channels in ChIndex order. Saving and restoring
 * pass the same file path to every channel. Restoring first reads the active channel count, so
 * each channel can disable itself when its index lies beyond that count.
 */
using System.Collections.Generic;

using Branoria.RapidScope.FpgaCom;
using Branoria.RapidScope.Settings;

namespace Branoria.RapidScope
{
    public class ChannelSettings : SettingClass
    {
        #region Singleton

        private static ChannelSettings _singleInstance = new ChannelSettings();

        public static ChannelSettings Instance
        {
            get
            {
                return ChannelSettings._singleInstance;
            }
        }

        #endregion

        #region Operators

        /// <summary>
        /// The index is the channel number 0 to 7; any other value makes the list throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public ChannelSetting this[int i]
        {
            get { return _chSettings[i]; }
        }

        #endregion

        #region Variables

        private readonly List<ChannelSetting> _chSettings;

        #endregion

        #region Constructor

        /// <summary>
        /// All eight channels are created even when fewer are active, so channel indexes stay fixed
        /// when NumChannels changes.
        /// </summary>
        private ChannelSettings()
        {
            _chSettings = new List<ChannelSetting>();
            for (var i = 0; i < ChannelSetting.MaxChannels; ++i)
            {
                _chSettings.Add(new ChannelSetting(ChannelSetting.ChannelFlagList[i], ChannelSetting.ChannelIndexList[i]));
            }
        }

        #endregion

        #region Methods

        public override void SaveSettings(string settingFilePath)
        {
            foreach (var ch in _chSettings)
            {
                ch.SaveSettings(settingFilePath);
            }
        }
        public override void RestoreSettings(string settingFilePath, bool fullRestore = true)
        {
            using (var ini = new IniFile(settingFilePath))
            {
                // A missing NumChannels key returns -1 and keeps the current static count.
                // Otherwise the value is clamped to 4..8, so 12 gives 8 and 2 gives 4. This must
                // happen before the loop, because each channel compares its index with NumChannels
                // while it restores.
                var numChannels = ini.GetValueInt("Channel", "NumChannels", -1);
                if (-1 != numChannels)
                {
                    numChannels = System.Math.Min(numChannels, ChannelSetting.MaxChannels);
                    numChannels = System.Math.Max(numChannels, ChannelSetting.MinChannels);

                    ChannelSetting.NumChannels = numChannels;
                }

                foreach (var ch in _chSettings)
                {
                    ch.RestoreSettings(settingFilePath, fullRestore);
                }
            }
        }

        /// <summary>
        /// Returns the internal list itself, so changes made through it affect this singleton.
        /// </summary>
        public List<ChannelSetting> ToList()
        {
            return _chSettings;
        }

        #endregion
    }
}
