namespace Dial.Ralneren.LuminaireData.LuminaireDataTools
{
  /// <summary>
  /// <para>Specifies the mode in which the intensity distribution of a luminaire shall be displayed.</para>
  /// </summary>
  public enum PlaneMode
  {
    /// <summary>
    /// The intensity distribution is shown as a complete rotation symmetric revolving body in one cutaway view.
    /// </summary>
    C0C90MAX = 1,

    /// <summary>
    /// The intensity distribution is shown as a C0C90 coordinate cross (Czero/Cninety coordinate system).
    /// </summary>
    C0C90 = 0,

    /// <summary>
    /// The intensity distribution is shown as a revolving body across all C-planes defined by the Plane property. 
    /// </summary>
    CUSTOM = 2,
  }
}
