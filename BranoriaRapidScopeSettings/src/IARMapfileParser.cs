/*
 * Extracts global symbols from an IAR ELF Linker map file's entry table. The table starts after
 * the "Entry Address Size Type Object" header and ends at the first line containing "[n] = ". An
 * entry is either a single line, or a name-only line followed by a detail line. Linker-created
 * lines are skipped, and only entries with scope "Gb" are kept. Each kept entry is stored as a
 * five-string array ordered as SymbolTableField. GetVariableTable then keeps those whose Type is
 * "Data".
 */
using System;
using System.IO;
using System.Text.RegularExpressions;

namespace Branoria.RapidScope.Settings
{
	public class IARMapfileParser : IMapfileParser
	{
		public struct ImageSymbolTypes
		{
			public static readonly string None = "--";
			public static readonly string Code = "Code";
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
			return new ParseResult(GetSymbolTable(mapfilePath).FindAll(delegate (string[] item)
			{
				return item[(int)SymbolTableField.Type].Equals(ImageSymbolTypes.Data);                                  // Match Data type only
			}));
		}

		protected ParseResult GetSymbolTable(string mapfilePath)
		{
			ParseResult result = new ParseResult();

			Regex startRegex = new Regex(@"^Entry\s+Address\s+Size\s+Type\s+Object");
			Regex endRegex = new Regex(@"\[\d+\] = ");

			Regex firstLineRegex = new Regex(@"^([.a-z0-9:_$]+)$",RegexOptions.IgnoreCase);
			Regex shortSecondLineRegex = new Regex(@"^\s+(0x['0-9a-f]+)\s+(0x[0-9a-f]+)\s+(\S+)\s+(\S+)\s+(\S+)\s+.+$",RegexOptions.IgnoreCase);
			Regex longSecondLineRegex = new Regex(@"^([.a-z0-9:_$]+)\s+(0x['0-9a-f]+)\s+(0x[0-9a-f]+)\s+(\S+)\s+(\S+)\s+(\S+)\s+.+$",RegexOptions.IgnoreCase);

			Regex removeRegex = new Regex(@"- Linker created -$");

			using (StreamReader file = new StreamReader(mapfilePath))
			{
				string line;

				while (!startRegex.IsMatch(line = file.ReadLine())) ;
				// The line right after the header is discarded without being checked.
				file.ReadLine();

				while (!endRegex.IsMatch(line = file.ReadLine()))
				{
					if (removeRegex.IsMatch(line))
					{
						continue;
					}

					// A name-only line consumes the next line as its details. If that line does
					// not match, or is linker-created, the name is dropped and that line is not
					// examined again.
					if (firstLineRegex.IsMatch(line))
					{
						string symbol = firstLineRegex.Match(line).Groups[1].Value;
						string secondLine = file.ReadLine();

						if (!removeRegex.IsMatch(secondLine) && shortSecondLineRegex.IsMatch(secondLine))
						{
							Match m = shortSecondLineRegex.Match(secondLine);
							// Apostrophes in the address are removed; for example, 0x2000'0100
							// becomes 0x20000100.
							string addr = m.Groups[1].Value.Replace("'", "");
							string size = m.Groups[2].Value;
							string type = m.Groups[3].Value;
							string scope = m.Groups[4].Value;
							string obj = m.Groups[5].Value;

							if (scope == "Gb")
							{
								// The regex captures address, size, type, then object. The array
								// puts type before size so that it matches SymbolTableField.
								result.Add(new string[] { symbol, addr, type, size, obj });                         // i.e. Symbol name, Addr, Data type, Size, Object file
							}
						}
					}
					else if (longSecondLineRegex.IsMatch(line))
					{
						Match m = longSecondLineRegex.Match(line);
						string symbol = m.Groups[1].Value;
						string addr = m.Groups[2].Value.Replace("'", "");
						string size = m.Groups[3].Value;
						string type = m.Groups[4].Value;
						string scope = m.Groups[5].Value;
						string obj = m.Groups[6].Value;

						if (scope == "Gb")
						{
							result.Add(new string[] { symbol, addr, type, size, obj });                         // i.e. Symbol name, Addr, Data type, Size, Object file
						}
					}

				}
			}

			return result;
		}

		/// <summary>
		/// The marker must appear within the first five lines.
		/// </summary>
		public bool IsParseable(string mapfilePath)
		{
			Regex regex = new Regex("IAR ELF Linker");

			using (StreamReader file = new StreamReader(mapfilePath))
			{
				// Files shorter than five lines are handled, because a null line is skipped rather
				// than matched.
				for (int i = 0; i < 5; i++)
				{
					string line = file.ReadLine();

					if (line != null && regex.IsMatch(line))
					{
						return true;
					}
				}

				return false;
			}
		}
	}
}
