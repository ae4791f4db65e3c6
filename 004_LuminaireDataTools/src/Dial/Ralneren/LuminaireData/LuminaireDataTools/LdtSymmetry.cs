namespace Dial.Ralneren.LuminaireData.LuminaireDataTools
{
  /// <summary>
  /// Constants representing the symmetries of a LDT file.
  /// </summary>
  public enum LdtSymmetry
  {
    /// <summary>
    /// No symmetry at all
    /// </summary>
    None = 0,

    /// <summary>
    /// Rotational symmetry
    /// </summary>
    Rotation = 1,

    /// <summary>
    /// Symmetry at C0C180
    /// </summary>
    C0C180 = 2,

    /// <summary>
    /// Symmetry at C90C270
    /// </summary>
    C90C270 = 3,

    /// <summary>
    /// Symmetry at C0C90
    /// </summary>
    C0C90 = 4
  }
}
