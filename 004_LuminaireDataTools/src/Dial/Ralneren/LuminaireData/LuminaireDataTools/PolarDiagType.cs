namespace Dial.Ralneren.LuminaireData.LuminaireDataTools
{
  /// <summary>
  /// <para>Specifies the type of intensity diagram displayed by the <c>PhotometricDiagram</c>.</para>
  /// </summary>
  public enum PolarDiagType
  {
    /// <summary>
    /// Automatic selection of the diagram type.
    /// </summary>
    AUTO,

    /// <summary>
    /// Only the direct portion of a diagram will be displayed.
    /// </summary>
    DIRECT,

    /// <summary>
    /// Only the direct and indirect portion of a diagram will be displayed.
    /// </summary>
    DIRECT_INDIRECT,

    /// <summary>
    /// Only the indirect portion of a diagram will be displayed.
    /// </summary> 
    INDIRECT
  }
}
