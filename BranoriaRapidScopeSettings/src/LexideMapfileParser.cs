using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace Branoria.RapidScope.Settings
{
	/// <summary>
	/// Reads the .data and .bss sections of a map whose first line is a
	/// VMA/LMA/Size/Align/Out/In/Symbol header.
	/// </summary>
	public class LexideMapfileParser : IMapfileParser
	{
		public struct ImageSymbolTypes
		{
			public static readonly string Section = "Section";
			public static readonly string Number = "Number";
			public static readonly string Data = "Data";
		}

		public enum SymbolTableField
		{
			SymbolName,
			Value,
			Type,
			Size,
			Object,
		}


		public ParseResult GetVariableTable(string mapfilePath)
		{
			ParseResult symbolTableDataSection = GetSymbolTable(mapfilePath, ".data");   // Initialized Data
			ParseResult symbolTableBssSection  = GetSymbolTable(mapfilePath, ".bss");    // Uninitialized Data

			return new ParseResult(symbolTableDataSection.Concat(symbolTableBssSection).ToList().FindAll(delegate (string[] item)
			{
				return item[(int)SymbolTableField.Type].Equals(ImageSymbolTypes.Data);
			}));
		}

		protected ParseResult GetSymbolTable(string mapfilePath, string section)
		{
			ParseResult result = new ParseResult();

			// The header has three hex columns and a decimal alignment, and the section name must
			// end the line.
			Regex sectionStartRegex = new Regex(string.Format(@"^\s*[0-9a-f]+\s+[0-9a-f]+\s+[0-9a-f]+\s+\d+\s{0}$", section), RegexOptions.IgnoreCase);

			// The section ends at the next line of the same shape whose last column starts with
			// '.', which is the next section header.
			Regex sectionEndRegex = new Regex(@"^\s*[0-9a-f]+\s+[0-9a-f]+\s+[0-9a-f]+\s+\d+\s\.", RegexOptions.IgnoreCase);

			// The format of begining of file section is
			// <PartialFilaname>:(<EntireFilename>) ex. crt0_iar.o:(.near.bss)
			// prepare for mapfile is IAR EWARM c linker "lnksh.xcl" e.g. -Ointel-standard
			Regex fileRegEx = new Regex(@"^\s*[0-9a-f]+\s+[0-9a-f]+\s+[0-9a-f]+\s+\d+\s+(\S+\:\(\S+)$", RegexOptions.IgnoreCase);

			// The format of symbol section is
			// Address   Size   Align Out    In      Symbol
			// ffffff    00123  00000 .near.bss
			//                        crt0_iar.o FreeMemory::
			// with $g which is a Unoffical debbugging symbol
			Regex symbolRegEx = new Regex(@"^\s*([0-9a-f]+)\s+([0-9a-f]+)\s+([0-9a-f]+)\s+(\d+)\s+([a-z_][a-z0-9._]+)$", RegexOptions.IgnoreCase);

			using (StreamReader file = new StreamReader(mapfilePath))
			{
				string line = null;

				// skip to section
				string fileName = null;
				Match match = null;

				// A file without the section header gives no symbols of it.
				do
				{
					line = file.ReadLine();
				} while (line != null && !sectionStartRegex.IsMatch(line));
				if (line == null)
				{
					return result;
				}

				match = sectionStartRegex.Match(line);

				while (!file.EndOfStream)
				{
					line = file.ReadLine();

					Match fileMatch = fileRegEx.Match(line);
					if (fileMatch.Success)
					{
						fileName = fileMatch.Groups[1].Value;
					}

					Match symbolMatch = symbolRegEx.Match(line);
					if (symbolMatch.Success)
					{
						uint symAddr = Convert.ToUInt32(symbolMatch.Groups[1].Value, 16);
						uint symLoad = Convert.ToUInt32(symbolMatch.Groups[2].Value, 16);
						uint symSize = Convert.ToUInt32(symbolMatch.Groups[3].Value, 16);
						uint symAlig = Convert.ToUInt32(symbolMatch.Groups[4].Value);
						string symName = symbolMatch.Groups[5].Value;

						// Only address and size are emitted. Size is written in decimal: "00123"
						// becomes "291", and address "ffffff" becomes "0x00FFFFFF".
						result.Add(new string[] { symName, String.Format("0x{0:X08}", symAddr), ImageSymbolTypes.Data, symSize.ToString(), fileName });   // i.e. Symbol name, Addr, Data type, Size, Object file
					}
					else if (sectionEndRegex.IsMatch(line))
					{
						break;
					}
				}
			}

			return result;
		}

		public bool IsParseable(string mapfilePath)
		{
            // Only an exact match on the first line counts.
            Regex regex = new Regex(@"^\s+VMA\s+LMA\s+Size\s+Align\s+Out\s+In\s+Symbol$");

			using (StreamReader file = new StreamReader(mapfilePath))
			{
				string line = file.ReadLine();

				return line != null && regex.IsMatch(line);
			}
		}
	}
}
