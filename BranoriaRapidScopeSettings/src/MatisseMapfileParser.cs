using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace Branoria.RapidScope.Settings
{
	/// <summary>
	/// Reads the .data and .bss sections of a map that lists object contributions followed by
	/// indented symbol lines.
	/// </summary>
	public class MatisseMapfileParser : IMapfileParser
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
			ParseResult symbolTableBssSection = GetSymbolTable(mapfilePath, ".bss");     // Uninitialized Data

			return new ParseResult(symbolTableDataSection.Concat(symbolTableBssSection).ToList().FindAll(delegate (string[] item)
			{
				return item[(int)SymbolTableField.Type].Equals(ImageSymbolTypes.Data);
			}));
		}

		protected ParseResult GetSymbolTable(string mapfilePath, string section)
		{
			ParseResult result = new ParseResult();

			// A section header has the section name at column 0, followed by a hex address and a
			// hex size.
			Regex sectionStartRegex = new Regex(string.Format(@"^{0}\s+(0x[0-9a-f]+)\s+(0x[0-9a-f]+)", section), RegexOptions.IgnoreCase);

			// The section ends at the first line that starts with a non-whitespace character.
			Regex sectionEndRegex = new Regex(@"^\S");

			//                              .         0x00000008     0x9780 /LARGE/libds961_0_0/pgs/BREQ/fail.o
			//                    .text          0x60020100     0x93f5 /LARGE/libds961_0_0/pgs/BREQ/fail.o
			Regex objectLineRegex = new Regex(@"^ \S+\s+(0x[0-9a-f]+)\s+(0x[0-9a-f]+)\s(.+)$", RegexOptions.IgnoreCase);

			//                           0x00000008                   fail_221fail
			//                           0x6d47ff22                   writeln_222hold_outend = .
			Regex symbolRegEx = new Regex(@"^\s+(0x[0-9a-f]+)\s+([^_.]\S+)$", RegexOptions.IgnoreCase);

			// Symbol names starting with '_' or '.' do not match this pattern.
			using (StreamReader file = new StreamReader(mapfilePath))
			{
				string line;

				// skip to section
				do
				{
					line = file.ReadLine();
				} while (line != null && !sectionStartRegex.IsMatch(line));
				// A file without the section header gives no symbols of it.
				if (line == null)
				{
					return result;
				}

				Match sectionMatch = sectionStartRegex.Match(line);

				uint sectionAddress = Convert.ToUInt32(sectionMatch.Groups[1].Value, 16);     // addr field of start section
				uint sectionSize    = Convert.ToUInt32(sectionMatch.Groups[2].Value, 16);     // size field of start section

				uint objectSize = 0;
				string objectFile = null;

				// pendingSymbolAddress holds the address of the symbol not yet written. A symbol's
				// size is only known once the next address is seen.
				uint objectEndAddress = 0;
				uint pendingSymbolAddress = 0;
				string symbolName = null;

				while (!file.EndOfStream)
				{
					line = file.ReadLine();

					Match objectMatch = objectLineRegex.Match(line);
					Match symbolMatch = symbolRegEx.Match(line);

					if (objectMatch.Success)
					{
						uint objectAddress = Convert.ToUInt32(objectMatch.Groups[1].Value, 16);   // addr field of this section (for data-object like formatter etc.)

						// save previous symbol data: it ends where the previous object's
						// contribution ends, and belongs to that object's file
						if (pendingSymbolAddress != 0)
						{
							uint previousSymbolSize = objectEndAddress - pendingSymbolAddress;

							result.Add(new string[] { symbolName, String.Format("0x{0:X08}", pendingSymbolAddress), ImageSymbolTypes.Data, previousSymbolSize.ToString(), objectFile });   // 5items: Symbol name, Addr, Data type, Size, Object file
							pendingSymbolAddress = 0;
						}

						objectSize    = Convert.ToUInt32(objectMatch.Groups[2].Value, 16);        // size field of this section (for data-object like formatter etc.)
						objectFile    = objectMatch.Groups[3].Value;							  // *.o name

						// End address of this object's contribution. The next object line and the
						// section-end branch use it to size the last pending symbol.
						objectEndAddress = objectAddress + objectSize;
					}

					// This is not an else-if, so a symbol line is handled even after the object
					// check on the same line.
					if (symbolMatch.Success)
					{
						uint symAddr = Convert.ToUInt32(symbolMatch.Groups[1].Value, 16);         // symaddr field of symbolname ex. _221fail, _222hold_out
						string symName = symbolMatch.Groups[2].Value;                             // symbolname ex. _221fail, _222hold_out

						// The pending symbol ends where this one starts. For example, a symbol at
						// 0x00001000 followed by one at 0x00001008 is written with address
						// "0x00001000" and size "8".
						if (pendingSymbolAddress != 0)
						{
							uint pendingSymbolSize = symAddr - pendingSymbolAddress;
							result.Add(new string[] { symbolName, String.Format("0x{0:X08}", pendingSymbolAddress), ImageSymbolTypes.Data, pendingSymbolSize.ToString(), objectFile });   // 5items: Symbol name, Addr, Data type, Size, Object file
						}

						pendingSymbolAddress = symAddr;
						symbolName = symName;
					}
					else if (sectionEndRegex.IsMatch(line))
					{
						if (symbolName != null && pendingSymbolAddress != 0)
						{
							uint pendingSymbolSize = objectEndAddress - pendingSymbolAddress;
							result.Add(new string[] { symbolName, String.Format("0x{0:X08}", pendingSymbolAddress), ImageSymbolTypes.Data, pendingSymbolSize.ToString(), objectFile });   // 5items: Symbol name, Addr, Data type, Size, Object file
						}
						break;
					}
				}
			}

			return result;
		}

		public bool IsParseable(string mapfilePath)
		{
			Regex regex = new Regex("Archive member included to satisfy reference by file");

			using (StreamReader file = new StreamReader(mapfilePath))
			{
				string line = file.ReadLine();

				return line != null && regex.IsMatch(line);
			}
		}
	}
}
