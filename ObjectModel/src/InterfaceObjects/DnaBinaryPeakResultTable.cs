namespace Welrevia.ObjectModel.Models.InterfaceObjects
{
    /// <summary>
    /// The table that the binary peak calling of a DNA result yields.
    /// </summary>
    public class DnaBinaryPeakResultTable
    {
    }
}
