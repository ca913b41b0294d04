/*
 * Loads SPI and I2C probe settings from an INI-style config into one shared instance, then answers
 * lookups of a sensor value by value index or by variable name. RestoreSettings clears all state,
 * reads the SPIProbe section, then the I2CProbe section. Each probe reads its keys and then its
 * values, and every value takes its index from one counter shared across both buses, plus an entry
 * in that bus's index table. Any exception thrown while parsing clears everything again and leaves
 * its message in ErrorMessage, so callers see either a complete configuration or none.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;

namespace Branoria.RapidScope.Settings
{
  public class SensorSettings
  {
    /// <summary>
    /// Created eagerly and the constructor is private, so every caller shares this one instance and
    /// its mutable state.
    /// </summary>
    private static SensorSettings _singleInstance = new SensorSettings();
    public static SensorSettings Instance { get { return _singleInstance; } }

    private string SPISettingSection = "SPIProbe";
    private string I2CSettingSection = "I2CProbe";

    /// <summary>
    /// Running counter shared by SPI and I2C values, reset to 1 by ClearSettings and
    /// post-incremented once per parsed value, so numbering continues from the last SPI value into
    /// the I2C values.
    /// </summary>
    private byte _totalValueIndex = 0x01;
    private readonly int NumBufferSections = 4;
    /// <summary>
    /// Maps a value type name to its width in bytes; keys are upper case because the type read from
    /// the file is upper-cased before lookup.
    /// </summary>
    private readonly Dictionary<string, int> _typeSizeTable;
    /// <summary>
    /// Lets FindSPISensorAndValueSettings(uint) return both the owning sensor and the value in one
    /// lookup; filled while values are parsed and emptied by ClearSettings.
    /// </summary>
    private readonly Dictionary<uint, Tuple<SPISensorSetting, SPISensorValueSetting>> _spiValueIndexTable;
    private readonly Dictionary<uint, Tuple<I2CSensorSetting, I2CSensorValueSetting>> _i2cValueIndexTable;

    /// <summary>
    /// Property to store the error message produced in file parsing
    /// </summary>
    public string ErrorMessage { get; private set; }

    /// <summary>
    /// The number of SPI probes
    /// </summary>
    public int NumSPISensors { get; private set; }

    /// <summary>
    /// The number of I2C probes
    /// </summary>
    public int NumI2CSensors { get; private set; }

    /// <summary>
    /// SPI Interface settings
    /// </summary>
    public SPISetting SPISetting { get; private set; }

    /// <summary>
    /// SPI Sensors 
    /// </summary>
    public List<SPISensorSetting> SPISensors { get; private set; }

    /// <summary>
    /// I2C Sensors
    /// </summary>
    public List<I2CSensorSetting> I2CSensors { get; private set; }

    /// <summary>
    /// SPI buffer section for values to be sent back to the PC
    /// </summary>
    public BufferSections SPIBufferSections { get; private set; }

    /// <summary>
    /// I2C buffer section for values to be sent back to the PC
    /// </summary>
    public BufferSections I2CBufferSections { get; private set; }

    private SensorSettings()
    {
      SPISetting = new SPISetting();
      SPISensors = new List<SPISensorSetting>();
      I2CSensors = new List<I2CSensorSetting>();
      SPIBufferSections = new BufferSections(NumBufferSections);
      I2CBufferSections = new BufferSections(NumBufferSections);

      _typeSizeTable = new Dictionary<string, int>()
      {
        { "INT8", 1 },
        { "UINT8", 1 },
        { "INT16", 2 },
        { "UINT16", 2 },
        { "INT32", 4},
        { "UINT32", 4 },
        { "BFLOAT16", 2 },
        { "FLOAT32", 4}
      };

      _spiValueIndexTable = new Dictionary<uint, Tuple<SPISensorSetting, SPISensorValueSetting>>();
      _i2cValueIndexTable = new Dictionary<uint, Tuple<I2CSensorSetting, I2CSensorValueSetting>>();
    }

    /// <summary>
    /// Restore the settings from config file
    /// </summary>
    /// <param name="reader">The reader for the read stream of the config file</param>
    /// <param name="settingFilePath">optional. The path to the config file. Used for error message</param>
    public bool RestoreSettings(StreamReader reader, string settingFilePath = "")
    {
      // Clearing first makes a restore replace the previous configuration instead of appending to
      // it and continuing its index numbering.
      ClearSettings();
      try
      {
        using (var iniFile = new IniFile(reader, settingFilePath))
        {
          // SPI is read before I2C, and this order decides which counter values each bus receives.
          RestoreSPISettings(iniFile, settingFilePath);
          RestoreI2CSettings(iniFile, settingFilePath);
        }
        return true;
      }
      catch (Exception e)
      {
        // Clearing again drops whatever was read before the failure; the error message is set
        // after the clear because ClearSettings resets ErrorMessage to null.
        ClearSettings();
        ErrorMessage = e.Message;

        return false;
      }
    }

    /// <summary>
    /// Restore the settings from config file
    /// </summary>
    /// <param name="settingFilePath">The path to the config file</param>
    public bool RestoreSettings(string settingFilePath)
    {
      // The reader is created outside the other overload's try block, so a missing or unreadable
      // file throws here instead of returning false.
      using (var reader = new StreamReader(settingFilePath))
      {
        return RestoreSettings(reader, settingFilePath);
      }
    }

    /// <summary>
    /// Resets the index counter, both buffer sections, the sensor lists, both lookup tables and the
    /// error message; RestoreSettings calls it before parsing and again on failure.
    /// </summary>
    public void ClearSettings()
    {
      _totalValueIndex = 0x01;
      SPIBufferSections.Initialize();
      I2CBufferSections.Initialize();

      foreach(var spi in SPISensors)
      {
        spi.SensorValueSettings.Clear();
      }
      SPISensors.Clear();
      SPISetting.Clear();

      foreach(var i2c in I2CSensors)
      {
        i2c.SensorValueSettings.Clear();
      }
      I2CSensors.Clear();

      _spiValueIndexTable.Clear();
      _i2cValueIndexTable.Clear();

      ErrorMessage = null;
    }

    private void RestoreSPISettings(IniFile iniFile, string settingFilePath = "")
    {

      // The sensor count is validated only after CPOL and CPHA are read; the error text uses
      // settingFilePath, which is empty when the caller passed none.
      NumSPISensors = iniFile.GetValueInt(SPISettingSection, "NumSensors");
      SPISetting = new SPISetting
      {
        CPOL = iniFile.GetValueInt(SPISettingSection, "CPOL"),
        CPHA = iniFile.GetValueInt(SPISettingSection, "CPHA")
      };

      // Accepts 1 to 8 sensors inclusive; for example NumSensors=0 or 9 throws, which
      // RestoreSettings turns into a false result.
      if ((NumSPISensors > 0 && NumSPISensors <= 8))
      {
        for (int i = 0; i < NumSPISensors; i++)
        {
          SPISensors.Add(RestoreSPISensorSetting(iniFile, i));
        }
      }
      else
      {
        throw new InvalidParameterException("Invalid Parameter in " + settingFilePath + " Key: " + SPISettingSection + " Section: NumSensors Value should be 1-8");
      }
    }

    private SPISensorSetting RestoreSPISensorSetting(IniFile iniFile, int sensorIndex)
    {
      var spiSensor = new SPISensorSetting();
      // Every key of this sensor is prefixed with its position, for example sensor 2's chip select
      // comes from "Sensor2.CS" in the SPIProbe section.
      var spiSensorKey = string.Format("Sensor{0}", sensorIndex);

      spiSensor.SensorName = iniFile.GetValueString(SPISettingSection, spiSensorKey + ".SensorName");
      spiSensor.CS = iniFile.GetValueInt(SPISettingSection, spiSensorKey + ".CS");
      spiSensor.NumValues = iniFile.GetValueInt(SPISettingSection, spiSensorKey + ".NumValues");
      spiSensor.RALen = iniFile.GetValueInt(SPISettingSection, spiSensorKey + ".RALen");
      spiSensor.IsMSB = iniFile.GetValueBool(SPISettingSection, spiSensorKey + ".IsMSB");
      spiSensor.IsHighByteFirst = iniFile.GetValueBool(SPISettingSection, spiSensorKey + ".IsHighByteFirst");

      spiSensor.SensorValueSettings = new List<SPISensorValueSetting>();

      // A count of zero or less is rejected before any value keys are read.
      if (spiSensor.NumValues <= 0)
      {
        throw new InvalidParameterException("Invalid Parameter in " + iniFile.FilePath + " Key: " + SPISettingSection + " Section: " + spiSensorKey + ".NumValues should be greater than 0.");
      }

      for (int i = 0; i < spiSensor.NumValues; i++)
      {
        var spiValue = RestoreSPISensorValueSetting(iniFile, spiSensor.SensorName, sensorIndex, i);
        spiSensor.SensorValueSettings.Add(spiValue);

        // Keyed by the index just assigned, so the entry points at the same sensor and value
        // objects that end up in SPISensors.
        _spiValueIndexTable[spiValue.ValueIndex] = new Tuple<SPISensorSetting, SPISensorValueSetting>(spiSensor, spiValue);
      }
      return spiSensor;
    }

    private SPISensorValueSetting RestoreSPISensorValueSetting(IniFile iniFile, string sensorName, int sensorIndex, int spiValueIndex)
    {
      var key = string.Format("Sensor{0}.Value{1}", sensorIndex, spiValueIndex);
      var spiSensorValue = new SPISensorValueSetting();

      spiSensorValue.Name = iniFile.GetValueString(SPISettingSection, key + ".Name");
      // Upper-casing lets "uint16" and "UINT16" both match the size table; a name not in the table
      // throws.
      spiSensorValue.Type = iniFile.GetValueString(SPISettingSection, key + ".Type").ToUpper();
      if (_typeSizeTable.ContainsKey(spiSensorValue.Type))
      {
        spiSensorValue.TypeSize = _typeSizeTable[spiSensorValue.Type];
      }
      else
      {
        throw new InvalidParameterException("Invalid Parameter in " + iniFile.FilePath + " Key: " + SPISettingSection + " Section: Invalid Type: " + spiSensorValue.Type);
      }

      spiSensorValue.RegisterAddress = iniFile.GetValueHex(SPISettingSection, key + ".RegisterAddress");
      // The low part comes from the shared counter and 0x100 marks SPI; for example the first
      // value after a clear gets 0x101 and the counter becomes 2.
      spiSensorValue.ValueIndex = (uint)(0x100 | _totalValueIndex++);
      // For a sensor named Acc with a value named X this gives "S:Acc-X", the string that the
      // name-based SPI lookup compares against.
      spiSensorValue.VariableName = "S:" + sensorName + "-" + spiSensorValue.Name;

      return spiSensorValue;
    }

    private void RestoreI2CSettings(IniFile iniFile, string settingFilePath = "")
    {
      // Unlike the SPI section, no bus-level keys are read here, only the sensor count.
      NumI2CSensors = iniFile.GetValueInt(I2CSettingSection, "NumSensors");
      if ((NumI2CSensors > 0 && NumI2CSensors <= 8))
      {
        for (int i = 0; i < NumI2CSensors; i++)
        {
          I2CSensors.Add(RestoreI2CSensorSetting(iniFile, i));
        }
      }
      else
      {
        throw new InvalidParameterException("Invalid Parameter in " + settingFilePath + " Key: " + I2CSettingSection + " Section: NumSensors Value should be 1-8");
      }
    }
    private I2CSensorSetting RestoreI2CSensorSetting(IniFile iniFile, int sensorIndex)
    {
      var i2cSensor = new I2CSensorSetting();
      var i2cSensorKey = string.Format("Sensor{0}", sensorIndex);

      i2cSensor.SensorName = iniFile.GetValueString(I2CSettingSection, i2cSensorKey + ".SensorName");
      // The address is read as hex, where an SPI sensor instead reads an integer CS.
      i2cSensor.TargetAddress = iniFile.GetValueHex(I2CSettingSection, i2cSensorKey + ".TargetAddress");
      i2cSensor.NumValues = iniFile.GetValueInt(I2CSettingSection, i2cSensorKey + ".NumValues");
      i2cSensor.RALen = iniFile.GetValueInt(I2CSettingSection, i2cSensorKey + ".RALen");
      i2cSensor.IsMSB = iniFile.GetValueBool(I2CSettingSection, i2cSensorKey + ".IsMSB");
      i2cSensor.IsHighByteFirst = iniFile.GetValueBool(I2CSettingSection, i2cSensorKey + ".IsHighByteFirst");

      i2cSensor.SensorValueSettings = new List<I2CSensorValueSetting>();

      if (i2cSensor.NumValues <= 0)
      {
        throw new InvalidParameterException("Invalid Parameter in " + iniFile.FilePath + " Key: " + I2CSettingSection + " Section: " + i2cSensorKey + ".NumValues should be greater than 0.");
      }

      for (int i = 0; i < i2cSensor.NumValues; i++)
      {
        var i2cValue = RestoreI2CSensorValueSetting(iniFile, i2cSensor.SensorName, sensorIndex, i);
        i2cSensor.SensorValueSettings.Add(i2cValue);

        _i2cValueIndexTable[i2cValue.ValueIndex] = new Tuple<I2CSensorSetting, I2CSensorValueSetting>(i2cSensor, i2cValue);
      }
      return i2cSensor;
    }

    private I2CSensorValueSetting RestoreI2CSensorValueSetting(IniFile iniFile, string sensorName, int sensorIndex, int i2cValueIndex)
    {
      var key = string.Format("Sensor{0}.Value{1}", sensorIndex, i2cValueIndex);
      var i2cSensorValue = new I2CSensorValueSetting();

      i2cSensorValue.Name = iniFile.GetValueString(I2CSettingSection, key + ".Name");
      i2cSensorValue.Type = iniFile.GetValueString(I2CSettingSection, key + ".Type").ToUpper();
      if (_typeSizeTable.ContainsKey(i2cSensorValue.Type))
      {
        i2cSensorValue.TypeSize = _typeSizeTable[i2cSensorValue.Type];
      }
      else
      {
        throw new InvalidParameterException("Invalid Parameter in " + iniFile.FilePath + " Key: " + I2CSettingSection + " Section: Invalid Type: " + i2cSensorValue.Type);
      }

      i2cSensorValue.RegisterAddress = iniFile.GetValueHex(I2CSettingSection, key + ".RegisterAddress");
      // Continues the counter left by the SPI values with 0x200 in place of 0x100; after three SPI
      // values (0x101 to 0x103), the first I2C value gets 0x204.
      i2cSensorValue.ValueIndex = (uint)(0x200 | _totalValueIndex++);
      // The "I:" prefix keeps I2C variable names distinct from SPI ones that share a sensor and
      // value name.
      i2cSensorValue.VariableName = "I:" + sensorName + "-" + i2cSensorValue.Name;

      return i2cSensorValue;
    }

    /// <summary>
    /// Index 0 holds the SPI link modes and index 1 the I2C link modes.
    /// </summary>
    public uint[][] GetBufferLinkMode()
    {
      return new uint[][] { SPIBufferSections.GetLinkMode(), I2CBufferSections.GetLinkMode() };
    }

    public Tuple<SPISensorSetting, SPISensorValueSetting> FindSPISensorAndValueSettings(uint valueIndex)
    {
      // Returns null rather than throwing for an unknown index, including an index from the other
      // bus, such as 0x204 here.
      if (_spiValueIndexTable.ContainsKey(valueIndex))
      {
        return _spiValueIndexTable[valueIndex];
      }
      else
        return null;
    }

    public Tuple<SPISensorSetting, SPISensorValueSetting> FindSPISensorAndValueSettings(string variableName)
    {
      // Linear scan over every value of every SPI sensor; if names repeat, the first match in
      // sensor order wins, and the result comes from the index table so it is the same tuple
      // stored while parsing.
      var valueSetting = SPISensors
        .SelectMany(spi => spi.SensorValueSettings)
        .Where(spiValue => spiValue.VariableName == variableName);

      if (valueSetting.Any())
      {
        var valueIndex = valueSetting.First().ValueIndex;
        return FindSPISensorAndValueSettings(valueIndex);
      }
      else
        return null;
    }

    public Tuple<I2CSensorSetting, I2CSensorValueSetting> FindI2CSensorAndValueSettings(uint valueIndex)
    {
      if (_i2cValueIndexTable.ContainsKey(valueIndex))
      {
        return _i2cValueIndexTable[valueIndex];
      }
      else
        return null;
    }

    public Tuple<I2CSensorSetting, I2CSensorValueSetting> FindI2CSensorAndValueSettings(string variableName)
    {
      // Same scan as the SPI version, over I2C values, returning null when no variable name
      // matches.
      var valueSetting = I2CSensors
        .SelectMany(i2c => i2c.SensorValueSettings)
        .Where(i2cValue => i2cValue.VariableName == variableName);

      if (valueSetting.Any())
      {
        var valueIndex = valueSetting.First().ValueIndex;
        return FindI2CSensorAndValueSettings(valueIndex);
      }
      else
        return null;
    }
  }
}
