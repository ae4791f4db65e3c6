namespace Dial.Ralneren.LuminaireData.LuminaireDataTools
{
  /// <summary>
  /// <para>Specifies the UGR standard values as Shr025 or Shr100.</para>
  /// </summary>
  public enum UgrShrType
  {
    /// <summary>
    /// UGR standard value Shr025.
    /// </summary>
    Shr025 = 0,

    /// <summary>
    /// UGR standard value Shr100.
    /// </summary>
    Shr100 = 1
  }
}
