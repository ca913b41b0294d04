/*
 * Wraps an IniAccessor to read typed values by section and key, and to write values back. Every
 * read goes through GetIniFileValue. Each typed getter either throws InvalidParameterException on
 * an empty or unparsable value or, in the overload with a default, returns that default. Writes go
 * through the string SetValue, which marks the instance modified, and Dispose then saves the whole
 * accessor to FilePath. Dispose must run after the last SetValue, or the changes are lost.
 */
using System;
using System.IO;

namespace Branoria.RapidScope.Settings;

public class IniFile : IDisposable
{
  private IniAccessor _ini;
  /// <summary>
  /// Set only by SetValue; decides whether Dispose writes the file.
  /// </summary>
  private bool _isModified;
  private bool _disposed;
  public string FilePath { get; set; }

  public IniFile(StreamReader reader, string filePath = "")
  {
    FilePath = filePath;
    _ini = new IniAccessor();
    _ini.Load(reader, lowerCase:false);
  }

  /// <summary>
  /// A missing file is not an error: the accessor starts empty, and a later save creates the file
  /// at this path.
  /// </summary>
  public IniFile(string filePath)
  {
    FilePath = filePath;
    _ini = new IniAccessor();
    if (File.Exists(filePath))
    {
      _ini.Load(FilePath, false);
    }
  }

  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Saving happens only on an explicit Dispose; the finalizer passes false, so a modified instance
  /// that is never disposed never writes. FileMode.Create overwrites the whole file. Any second
  /// call does nothing.
  /// </summary>
  public void Dispose(bool disposing)
  {
    if (!_disposed)
    {
      if (disposing && _ini != null)
      {
        if (_isModified)
        {
          _ini.Save(FilePath, FileMode.Create);
        }
      }
      _disposed = true;
    }
  }

  ~IniFile()
  {
    Dispose(false);
  }

  /// <summary>
  /// Virtual, so a subclass can supply values from another source; every getter here reads through
  /// it.
  /// </summary>
  protected virtual string GetIniFileValue(string section, string key)
  {
    return _ini[section][key].GetString();
  }

  public string GetValueString(string section, string key)
  {
    var value = GetIniFileValue(section, key);
    if (string.IsNullOrEmpty(value))
    {
      throw new InvalidParameterException($"Invalid Parameter in {FilePath} Key:{section} Section:{key} Value:{value}");
    }

    return value;
  }

  /// <summary>
  /// Unlike GetValueString, an empty string is returned here; only null throws.
  /// </summary>
  public string GetValueStringAcceptEmpty(string section, string key)
  {
    var value = GetIniFileValue(section, key);
    if (value == null)
    {
      throw new InvalidParameterException($"Invalid Parameter in {FilePath} Key:{section} Section:{key} Value:{value}");
    }
    return value;
  }

  public string GetValueString(string section, string key, string defaultValue)
  {
    var value = GetIniFileValue(section, key);
    if (string.IsNullOrEmpty(value))
    {
      return defaultValue;
    }
    return value;
  }

  /// <summary>
  /// Parses base 16, so "FF" gives 255 and "0x1A" gives 26; non-hex digits or a value above the
  /// uint range throw.
  /// </summary>
  public uint GetValueHex(string section, string key)
  {
    var value = GetIniFileValue(section, key);
    if (string.IsNullOrEmpty(value))
    {
      throw new InvalidParameterException($"Invalid Parameter in {FilePath} Key:{section} Section:{key} Value:{value}");
    }

    try
    {
      return Convert.ToUInt32(value, 16);
    }
    catch
    {
      throw new InvalidParameterException($"Invalid Parameter in {FilePath} Key:{section} Section:{key} Value:{value}");
    }
  }

  public uint GetValueHex(string section, string key, uint defaultValue)
  {
    var value = GetIniFileValue(section, key);
    try
    {
      return Convert.ToUInt32(value, 16);
    }
    catch
    {
      return defaultValue;
    }
  }

  public int GetValueInt(string section, string key)
  {
    var value = GetIniFileValue(section, key);
    // TryParse uses the current culture; null or text such as "1.5" fails and throws.
    if (!int.TryParse(value, out int result))
    {
      throw new InvalidParameterException($"Invalid Parameter in {FilePath} Key:{section} Section:{key} Value:{value}");
    }
    return result;
  }

  public int GetValueInt(string section, string key, int defaultValue)
  {
    var value = GetIniFileValue(section, key);
    if (!int.TryParse(value, out int result))
    {
      return defaultValue;
    }
    return result;
  }

  public double GetValueDouble(string section, string key)
  {
    var value = GetIniFileValue(section, key);
    if (!double.TryParse(value, out double result))
    {
      throw new InvalidParameterException($"Invalid Parameter in {FilePath} Key:{section} Section:{key} Value:{value}");
    }
    return result;
  }

  public double GetValueDouble(string section, string key, double defaultValue)
  {
    var value = GetIniFileValue(section, key);
    if (!double.TryParse(value, out double result))
    {
      return defaultValue;
    }
    return result;
  }

  public bool GetValueBool(string section, string key)
  {
    var value = GetIniFileValue(section, key);
    // Accepts "true" or "false" in any letter case; "1" or "yes" throws.
    if (!bool.TryParse(value, out bool result))
    {
      throw new InvalidParameterException($"Invalid Parameter in {FilePath} Key:{section} Section:{key} Value:{value}");
    }
    return result;
  }

  public bool GetValueBool(string section, string key, bool defaultValue)
  {
    var value = GetIniFileValue(section, key);
    if (!bool.TryParse(value, out bool result))
    {
      return defaultValue;
    }
    return result;
  }

  /// <summary>
  /// Numbers and bools are stored as their ToString text, which the matching getter parses back; a
  /// bool becomes "True" or "False".
  /// </summary>
  public void SetValue(string section, string key, int val)
  {
    SetValue(section, key, val.ToString());
  }

  public void SetValue(string section, string key, string val)
  {
    _ini[section][key] = val;
    _isModified = true;
  }

  public void SetValue(string section, string key, double val)
  {
    SetValue(section, key, val.ToString());
  }

  public void SetValue(string section, string key, bool val)
  {
    SetValue(section, key, val.ToString());
  }
}
