using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Branoria.RapidScope.Settings
{
  /// <summary>
  /// The INI store behind IniFile: sections of key=value lines, kept in file order.
  /// </summary>
  public class IniAccessor
  {
    private readonly List<IniSection> _sections = new List<IniSection>();
    private bool _lowerCase;

    /// <summary>
    /// Reading an unknown section adds an empty one. Save skips sections without keys, so a lookup
    /// alone never reaches the file.
    /// </summary>
    public IniSection this[string section]
    {
      get
      {
        // Names are folded only after a Load with lowerCase. Before any Load, lookups are
        // case-sensitive.
        var name = _lowerCase ? section.ToLowerInvariant() : section;
        var found = _sections.FirstOrDefault(s => s.Name == name);
        if (found == null)
        {
          found = new IniSection(name, _lowerCase);
          _sections.Add(found);
        }
        return found;
      }
    }

    public void Load(string filePath, bool lowerCase)
    {
      using (var reader = new StreamReader(filePath))
      {
        Load(reader, lowerCase);
      }
    }

    /// <summary>
    /// Lines starting with ';' or '#' are comments; key lines before the first section are ignored.
    /// </summary>
    public void Load(StreamReader reader, bool lowerCase)
    {
      _lowerCase = lowerCase;
      // A second Load replaces everything read before.
      _sections.Clear();
      IniSection current = null;
      string line;
      while ((line = reader.ReadLine()) != null)
      {
        line = line.Trim();
        if (line.Length == 0 || line.StartsWith(";") || line.StartsWith("#"))
        {
          continue;
        }
        if (line.StartsWith("[") && line.EndsWith("]"))
        {
          // A repeated header returns the existing section, so its keys merge into the first one.
          current = this[line.Substring(1, line.Length - 2).Trim()];
          continue;
        }
        var separator = line.IndexOf('=');
        // separator > 0 skips lines without '=' and lines with an empty key. Splitting at the
        // first '=' turns "a=b=c" into key "a" and value "b=c".
        if (current != null && separator > 0)
        {
          current[line.Substring(0, separator).Trim()] = line.Substring(separator + 1).Trim();
        }
      }
    }

    /// <summary>
    /// With FileMode.OpenOrCreate, an existing longer file keeps its old tail after the written
    /// text, while FileMode.Create truncates it.
    /// </summary>
    public void Save(string filePath, FileMode mode)
    {
      using (var stream = new FileStream(filePath, mode, FileAccess.Write))
      using (var writer = new StreamWriter(stream))
      {
        foreach (var section in _sections.Where(s => s.Keys.Any()))
        {
          writer.WriteLine("[{0}]", section.Name);
          foreach (var key in section.Keys)
          {
            // A null value is written as "key=", so it reads back as an empty string rather than
            // null.
            writer.WriteLine("{0}={1}", key, section[key].GetString());
          }
          writer.WriteLine();
        }
      }
    }
  }

  public class IniSection
  {
    private readonly List<string> _keys = new List<string>();
    private readonly Dictionary<string, string> _values = new Dictionary<string, string>();
    private readonly bool _lowerCase;

    public string Name { get; }
    public IEnumerable<string> Keys => _keys;

    public IniSection(string name, bool lowerCase)
    {
      Name = name;
      _lowerCase = lowerCase;
    }

    public IniValue this[string key]
    {
      get
      {
        _values.TryGetValue(_lowerCase ? key.ToLowerInvariant() : key, out var value);
        return new IniValue(value);
      }
      set
      {
        var name = _lowerCase ? key.ToLowerInvariant() : key;
        // A repeated key overwrites the value but keeps its first position in the output.
        if (!_values.ContainsKey(name))
        {
          _keys.Add(name);
        }
        _values[name] = value.GetString();
      }
    }
  }

  /// <summary>
  /// A value read from a section; GetString() is null when the key is absent.
  /// </summary>
  public struct IniValue
  {
    private readonly string _value;

    public IniValue(string value)
    {
      _value = value;
    }

    public string GetString()
    {
      return _value;
    }

    public static implicit operator IniValue(string value)
    {
      return new IniValue(value);
    }
  }
}
