namespace Dial.Ralneren.LuminaireData.LuminaireDataTools
{
  /// <summary>
  /// Constants representing the ldt file type.
  /// </summary>
  public enum LdtType
  {
    /// <summary>
    /// PointShapeRotSym
    /// </summary>
    PointShapeRotSym = 1,
    /// <summary>
    /// LineShape
    /// </summary>
    LineShape = 2,
    /// <summary>
    /// PointShapeNoRotSym
    /// </summary>
    PointShapeNoRotSym = 3
  }
}
