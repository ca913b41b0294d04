using System;
using System.Collections.Generic;

namespace Branoria.RapidScope.Settings
{
	/// <summary>
	/// Each entry is one variable as five strings, indexed by MapfileParser.VariableField.
	/// </summary>
	public class ParseResult : List<string[]>
	{
		public ParseResult()
		{
		}

		public ParseResult(List<string[]> result)
		{
			AddRange(result);
		}
	}

	public class MapfileParser
	{
		/// <summary>
		/// Every parser emits its columns in this order, so these values index every row.
		/// </summary>
		public enum VariableField
		{
			Name,
			Addr,
			Type,
			Size,
			Object,
		}

		private static List<IMapfileParser> _parserList;

		/// <summary>
		/// Order matters. GetVariableTable uses the first parser whose IsParseable returns true, so
		/// this list decides which format wins when more than one detector matches.
		/// </summary>
		static MapfileParser()
		{
			_parserList = new List<IMapfileParser>();
			_parserList.Add(new ArmMapfileParser());
			_parserList.Add(new MatisseMapfileParser());
			_parserList.Add(new LexideMapfileParser());
			_parserList.Add(new IARMapfileParser());
		}

		/// <summary>
		/// Get Variable Information
		/// </summary>
		/// <returns>
		/// [0]: Variable Name
		/// [1]: Variable Address
		/// [2]: Variable Type
		/// [3]: Variable Size
		/// [4]: Variable Object
		/// </returns>
		/// <example>
		/// var variables = MapfileParser.GetVariableTable(mapfilePath);
		/// 
		/// foreach (string[] variable in variables)
		/// {
		///     string symbol = variable[(int)MapfileParser.VariableField.Name];
		///     string address = variable[(int)MapfileParser.VariableField.Addr];
		/// 
		///     Console.WriteLine(symbol + ":" + address);
		/// }
		/// </example>
		public static ParseResult GetVariableTable(string mapfilePath)
		{
			foreach (IMapfileParser parser in _parserList)
			{
				if (parser.IsParseable(mapfilePath))
				{
					return parser.GetVariableTable(mapfilePath);
				}
			}

			// Null when no parser recognises the file, so callers must check before enumerating.
			return null;
		}
	}
}
