using System.ComponentModel;

namespace BelteRio.SNV.Enumeration
{
    /// <summary>
    /// Level of a node in the building tree: a building, a floor of it or a room on the floor.
    /// Each member is its own Category, so a list can be narrowed to one level.
    /// </summary>
    public enum BinaKatMekan
    {
        [Category("Bina"), Description("BinaKatMekan_Bina")]
        Bina = 1,
        [Category("Kat"), Description("BinaKatMekan_Kat")]
        Kat = 2,
        [Category("Mekan"), Description("BinaKatMekan_Mekan")]
        Mekan = 3
    }
}
