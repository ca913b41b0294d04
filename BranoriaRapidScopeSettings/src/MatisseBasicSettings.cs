/*
 * Holds one shared settings object for the plugin: two read slots and two write slots, each an
 * address string and a byte size, plus a map file path. These values are saved to and restored
 * from one INI section. Variable names are resolved to addresses and sizes through the parsed map
 * file. Initialize restores from the user settings file, and restoring assigns MapFile through its
 * setter, which reparses the map file and rebuilds the name list, so lookups depend on a map file
 * that existed when it was last assigned. The data-communication interface is stored and handed
 * back here, and the sampling, interrupt and completion handlers have empty bodies.
 */
using System;
using System.Collections.Generic;
using Branoria.RapidScope.Plugin;
using System.IO;

namespace Branoria.RapidScope.Settings
{
    public class MatisseBasicSettings : SettingClass, ILsiSettings
    {
        /// <summary>
        /// シングルトンインスタンス共通処理部分
        /// </summary>
        private static MatisseBasicSettings _singleInstance = new MatisseBasicSettings();
        /// <summary>
        /// シングルトンインスタンス取得処理
        /// </summary>
        public static MatisseBasicSettings Instance
        {
            get
            {
                return _singleInstance;
            }
        }

        // パラメーター保存識別番号
        private readonly string _parameterSection = "MatisseBasic";

        // マップファイル
        private string _mapFile = "";
        public string MapFile
        {
            get
            {
                return _mapFile;
            }
            set
            {
                // Only an existing path is kept. A missing path sets _mapFile to empty but leaves
                // the previous _variableTable and _variableNames in place, so lookups still answer
                // from the last file that was parsed.
                if (File.Exists(value))
                {
                    _mapFile = value;

                    // Every assignment of an existing path parses again, even when the path is
                    // unchanged, so SetMapFile and RestoreSettings each cause a full reparse.
                    _variableTable = MapfileParser.GetVariableTable(_mapFile);
                    List<string> variableNames = new List<string>();
                    // A format that no parser knows gives no table, and so no variable names.
                    foreach (var row in _variableTable ?? new ParseResult())
                    {
                        // Lookups in GetVariableFieldValue match on the same name column.
                        variableNames.Add(row[(int)MapfileParser.VariableField.Name]);
                    }
                    // Names keep the row order of the parsed table, and the array is replaced as a
                    // whole rather than appended to.
                    _variableNames = variableNames.ToArray();
                }
                else
                {
                    _mapFile = string.Empty;
                }
            }
        }

        // プラグイン インターフェイス
        protected IDataCommunication _dataCom;


        // map変数テーブル
        ParseResult _variableTable;
        // map変数名リスト
        string[] _variableNames;

        // Read Address
        private string[] _readAddresses;
        public string[] ReadAddresses
        {
            get
            {
                return _readAddresses;
            }
            set
            {
                _readAddresses = value;
            }
        }

        // Write Address
        private string[] _writeAddresses;
        public string[] WriteAddresses
        {
            get
            {
                return _writeAddresses;
            }
            set
            {
                _writeAddresses = value;
            }
        }

        // Read Size
        private int[] _readSizes;
        public int[] ReadSizes
        {
            get
            {
                return _readSizes;
            }
            set
            {
                _readSizes = value;
            }
        }

        // Write Size
        private int[] _writeSizes;
        public int[] WriteSizes
        {
            get
            {
                return _writeSizes;
            }
            set
            {
                _writeSizes = value;
            }
        }

        // Read/Write data max count
        private const int NumReadWriteUI = 2;

        /// <summary>
        ///  コンストラクタ（Instanceを強制して外部からのインスタンス化防止）
        /// </summary>
        private MatisseBasicSettings()
        {
            // 変数名配列リスト
            _variableNames = new string[0];
            _readAddresses = new string[NumReadWriteUI]{"", ""};
            _writeAddresses = new string[NumReadWriteUI]{"", ""};
            // Each slot starts with size 1, the same value RestoreSettings puts in place of an
            // out-of-range stored size.
            _readSizes = new int[NumReadWriteUI]{1, 1};
            _writeSizes = new int[NumReadWriteUI]{1, 1};
        }

        /// <summary>
        /// プラグイン　インターフェース設定
        /// </summary>
        public void SetDataCom(IDataCommunication dataCom)
        {
            _dataCom = dataCom;
        }

        /// <summary>
        /// プラグイン　インターフェース取得
        /// </summary>
        public IDataCommunication GetDataCom()
        {
            return _dataCom;
        }

        /// <summary>
        /// プラグイン Initialized Handler
        /// </summary>
        public void Initialize()
        {
            // Runs at plugin start and, through RestoreSettings, also reparses the saved map file
            // if that file still exists.
            RestoreSettings(SettingClass.SettingFilePathUser);
        }

        /// <summary>
        /// プラグイン Com Init Complete Handler
        /// </summary>
        public void OnComInitComplete()
        {
        }

        /// <summary>
        /// プラグイン Receive Callback Handler
        /// </summary>
        public void OnSamplingDataReceived(List<SamplingData> samplingDataList, ref double receivedTime)
        {
        }

        /// <summary>
        /// プラグイン Receive Callback Handler
        /// </summary>
        public void OnInterruptDataReceived(ref ResponseData responseData, ref double receivedTime)
        {
        }

        /// <summary>
        /// MAPファイル内の変数テーブルから対象変数の値を取得する（Address）
        /// </summary>
        /// <param name="variableName">変数名</param>
        public uint GetVariableAddress(string variableName)
        {
            string value = GetVariableFieldValue(variableName, MapfileParser.VariableField.Addr);
            // Only a lowercase "0x" prefix selects base 16; for example "0x20001000" gives
            // 536875008. Any other text is read as decimal, so "0X10" or "1A" makes Convert throw
            // a FormatException. An unknown variable comes back as "0" and gives 0.
            if (value.StartsWith("0x"))
            {
                return Convert.ToUInt32(value, 16);
            }
            else
            {
                return Convert.ToUInt32(value, 10);
            }
        }

        /// <summary>
        /// MAPファイル内の変数テーブルから対象変数の値を取得する（Size）
        /// </summary>
        /// <param name="variableName">変数名</param>
        public uint GetVariableSize(string variableName)
        {
            // Parsed the same way as the address, so "0x4" gives 4 and "16" gives 16.
            string value = GetVariableFieldValue(variableName, MapfileParser.VariableField.Size);
            if (value.StartsWith("0x"))
            {
                return Convert.ToUInt32(value, 16);
            }
            else
            {
                return Convert.ToUInt32(value, 10);
            }
        }

        /// <summary>
        /// MAPファイル内の変数テーブルから対象変数のフィールドを取得する
        /// </summary>
        protected string GetVariableFieldValue(string variableName, MapfileParser.VariableField field)
        {
            // With no table, because no map file has been parsed or its format gave no result, "0"
            // is returned so the address and size getters give 0 instead of throwing.
            if (_variableTable == null)
            {
                return "0";
            }
            // Compares the name column with ordinary string equality, which is ordinal and
            // case-sensitive.
            var variable = _variableTable.Find(x => x[(int)MapfileParser.VariableField.Name] == variableName);
            if (variable != null)
            {
                // Returns the raw text of the requested column, and the caller chooses the number
                // base.
                return variable[(int)field];
            }
            else
            {
                return "0";
            }
        }


        /// <summary>
        /// ロードームビ固有パラメーター保存処理
        /// </summary>
        /// <param name="settingFilePath">設定ファイル名（フルパス）</param>
        public override void SaveSettings(string settingFilePath)
        {
            using (IniFile ini = new IniFile(settingFilePath))
            {
                // Keys carry the slot index, giving ReadAddress0, ReadSize0, ReadAddress1 and
                // ReadSize1. The index runs to NumReadWriteUI minus one, so arrays assigned
                // through the public setters must hold at least two entries.
                for (int idx = 0; idx < NumReadWriteUI; idx++)
                {
                    ini.SetValue(_parameterSection, string.Format("ReadAddress{0}", idx), _readAddresses[idx]);
                    ini.SetValue(_parameterSection, string.Format("ReadSize{0}", idx), _readSizes[idx]);
                }
                for (int idx = 0; idx < NumReadWriteUI; idx++)
                {
                    ini.SetValue(_parameterSection, string.Format("WriteAddress{0}", idx), _writeAddresses[idx]);
                    ini.SetValue(_parameterSection, string.Format("WriteSize{0}", idx), _writeSizes[idx]);
                }
                // Saves the property value, which is empty if the last assigned path did not
                // exist.
                ini.SetValue(_parameterSection, "MapFile", this.MapFile);
            }
        }

        /// <summary>
        /// ロードームビ固有パラメーター読み込み処理
        /// </summary>
        public override void RestoreSettings(string settingFilePath, bool fullRestore = true)
        {
            using (IniFile ini = new IniFile(settingFilePath))
            {
                for (int idx = 0; idx < NumReadWriteUI; idx++)
                {
                    // Stored values are written into the current arrays element by element, so an
                    // array handed in through a setter is filled in place.
                    _readAddresses[idx] = ini.GetValueStringAcceptEmpty(_parameterSection, string.Format("ReadAddress{0}", idx));
                    _readSizes[idx] = ini.GetValueInt(_parameterSection, string.Format("ReadSize{0}", idx));
                    // A stored size below 1 or above 4 is replaced with 1; for example a saved 0
                    // or 8 becomes 1.
                    if (_readSizes[idx] < 1 || 4 < _readSizes[idx])
                    {
                        _readSizes[idx] = 1;
                    }
                }
                for (int idx = 0; idx < NumReadWriteUI; idx++)
                {
                    _writeAddresses[idx] = ini.GetValueStringAcceptEmpty(_parameterSection, string.Format("WriteAddress{0}", idx));
                    _writeSizes[idx] = ini.GetValueInt(_parameterSection, string.Format("WriteSize{0}", idx));
                    if (_writeSizes[idx] < 1 || 4 < _writeSizes[idx])
                    {
                        _writeSizes[idx] = 1;
                    }
                }
                // Assigned last and through the property, so a saved path that still exists is
                // reparsed, and one that no longer exists leaves MapFile empty.
                MapFile = ini.GetValueStringAcceptEmpty(_parameterSection, "MapFile");
            }
        }

        /// <summary>
        /// Mapファイルから割り当てられる変数一覧を取得
        /// </summary>
        public string[] GetVariableNames()
        {
            // Returns the internal array reference, which stays empty until a map file has been
            // parsed.
            return _variableNames;
        }

        /// <summary>
        /// マップファイルをセットする
        /// </summary>
        public void SetMapFile(string mapfile)
        {
            // Goes through the property, so the same existence check and reparse apply as when
            // restoring.
            MapFile = mapfile;
        }

        /// <summary>
        /// 設定ファイルを個別指定する（Sensor Settings Window　制御用）
        /// </summary>
        public void SetSensorSettingFile(string sensorSettingFilePath)
        {
        }

    }
}
