namespace Dial.Ralneren.LuminaireData.LuminaireDataTools
{
  /// <summary>
  /// <para>Specifies the color of a line.</para>
  /// </summary>
  public enum LineType
  {
    /// <summary>
    /// Single colored line.
    /// </summary>
    SINGLE_COLORED = 2,

    /// <summary>
    /// Colored line.
    /// </summary>
    COLORED = 0,

    /// <summary>
    /// Dotted line.
    /// </summary>
    DOTTED = 1,
  }
}
