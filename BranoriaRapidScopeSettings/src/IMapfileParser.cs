/*
 * Common contract for all map file format parsers.
 */
namespace Branoria.RapidScope.Settings
{
	public interface IMapfileParser
	{
		ParseResult GetVariableTable(string mapfilePath);
		bool IsParseable(string mapfilePath);
	}
}
