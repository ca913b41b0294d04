/*
 * Reads symbol rows from an ARM linker map file and keeps the ones that look like initialized data
 * variables. GetVariableTable reads the file twice: once for the "Image Symbol Table" block and
 * once for the "Global Symbols" block. Both reads go through GetSymbolTable, which skips to a
 * start marker and collects lines until an end marker. Each matching line becomes a five-string
 * array ordered as SymbolTableField. The two tables are joined, then filtered to Data entries
 * whose object ends in "(.data)".
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace Branoria.RapidScope.Settings
{
	public class ArmMapfileParser : IMapfileParser
	{
		public struct ImageSymbolTypes
		{
			public static readonly string Section = "Section";
			public static readonly string Number = "Number";
			public static readonly string ThumbCode = "Thumb Code";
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

		protected static ParseResult GetImageSymbolTable(string mapfilePath)
		{
			Regex startRegex = new Regex(@"Image Symbol Table");
			Regex   endRegex = new Regex(@"Global Symbols");
			// The groups are: name, hex value, type between runs of two or more spaces, decimal
			// size, and object. For example, "  foo  0x20000100  Data  4  main.o(.data)" gives
			// foo, 0x20000100, Data, 4 and main.o(.data).
			Regex  lineRegex = new Regex(@"^\s+(.+?)\s+(0x[0-9a-fA-F]+)\s{2,}(.+?)\s{2,}(\d+)\s+(.+)$");

			return GetSymbolTable(mapfilePath, startRegex, endRegex, lineRegex);
		}

		protected static ParseResult GetGlobalSymbolTable(string mapfilePath)
		{
			Regex startRegex = new Regex(@"Global Symbols");
			Regex   endRegex = new Regex(@"Memory Map of the image");
			Regex  lineRegex = new Regex(@"^\s+(.+?)\s+(0x[0-9a-fA-F]+)\s{2,}(.+?)\s{2,}(\d+)\s+(.+)$");

			return GetSymbolTable(mapfilePath, startRegex, endRegex, lineRegex);
		}

		private static ParseResult GetSymbolTable(string mapfilePath, Regex symbolTableStartRegex, Regex symbolTableEndRegex, Regex symbolTableParseRegex)
		{
			ParseResult result = new ParseResult();

			using (StreamReader file = new StreamReader(mapfilePath))
			{
				string line;

				// If the start marker never appears, this loop reaches the end of the stream, the
				// second loop does nothing, and the result is empty.
				while (!file.EndOfStream)
				{
					line = file.ReadLine();

					if (symbolTableStartRegex.IsMatch(line))
					{
						break;
					}
				}

				while (!file.EndOfStream)
				{
					line = file.ReadLine();

					if (symbolTableEndRegex.IsMatch(line))
					{
						break;
					}
					else if (symbolTableParseRegex.IsMatch(line))
					{
						Match match = symbolTableParseRegex.Match(line);

						List<string> fields = new List<string>();

						// Group 0 is the whole match, so it is skipped. Each row gets exactly the
						// five capture groups.
						for (int i = 0; i < match.Groups.Count - 1; i++)
						{
							fields.Add(match.Groups[i + 1].ToString());
						}

						result.Add(fields.ToArray());
					}
				}

				file.Close();
			}

			return result;
		}

		public ParseResult GetVariableTable(string mapfilePath)
		{
			ParseResult imageSymbolTable = GetImageSymbolTable(mapfilePath);
			ParseResult globalSymbolTable = GetGlobalSymbolTable(mapfilePath);

			// Type must equal "Data" exactly, and Object must end with "(.data)". Rows from both
			// tables pass the same test.
			return new ParseResult(imageSymbolTable.Concat(globalSymbolTable).ToList().FindAll(delegate (string[] item)
			{
				return item[(int)SymbolTableField.Type].Equals(ImageSymbolTypes.Data) && item[(int)SymbolTableField.Object].EndsWith("(.data)");
			}));
		}

		/// <summary>
		/// Only the first line is checked, case-insensitively, for "arm". An empty file is not
		/// parseable.
		/// </summary>
		public bool IsParseable(string mapfilePath)
		{
			Regex regex = new Regex("arm", RegexOptions.IgnoreCase);

			using (StreamReader file = new StreamReader(mapfilePath))
			{
				string line = file.ReadLine();

				return line != null && regex.IsMatch(line);
			}
		}
	}
}
