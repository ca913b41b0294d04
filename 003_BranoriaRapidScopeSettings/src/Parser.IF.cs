namespace Branoria.RapidScope.Settings
{
  /// <summary>
  /// Mapfile parser interface
  /// </summary>
  public interface IMapfileParser
  {
    ParseResult GetVariableTable(string mapfilePath);
    bool IsParseable(string mapfilePath);
  }
}
