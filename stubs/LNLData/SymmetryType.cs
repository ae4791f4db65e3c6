// Stand-in for the LNLData library: the symmetry types, numbered as the LDT symmetry indicator.
namespace LNLData
{
    public enum SymmetryType
    {
        NoSymmetry = 0,
        C0C180 = 2,
        C90C270 = 3,
        C0C180AndC90C270 = 4
    }
}
