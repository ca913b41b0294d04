/*
 * Defines two enums: NotifyMode with Normal, Always and Never, and ParameterAttribute.
 */
namespace Branoria.RapidScope.Settings
{
  public enum NotifyMode
  {
    Normal,
    Always,
    Never,
  }

  public enum ParameterAttribute
  {
    R,
    RW,
  }

}
