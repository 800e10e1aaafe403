using System.ComponentModel;

namespace BelteRio.GNL.Enumeration
{
    /// <summary>
    /// Teaching year; the value is the year the teaching year starts in, as stored in
    /// EgitimYiliID, so a year minus one is the year before. Zero is no year.
    /// </summary>
    public enum EgitimYillari
    {
        [Description("EgitimYillari_Belirsiz")]
        Belirsiz = 0,
        [Description("EgitimYillari_Belirsiz")]
        Bos = Belirsiz,
        [Description("EgitimYillari_Belirsiz")]
        Hicbiri = Belirsiz,
        [Description("EgitimYillari_Belirsiz")]
        BelirlenmemisYil = Belirsiz,
        [Description("EgitimYillari_Belirsiz")]
        _Secilmedi = Belirsiz,
        [Description("EgitimYillari_Belirsiz")]
        NONE = Belirsiz,
        [Description("2009-2010")]
        _20092010 = 2009,
        [Description("2009-2010")]
        YYYY2009_2010 = _20092010,
        [Description("2010-2011")]
        _20102011 = 2010,
        [Description("2011-2012")]
        _2011 = 2011
    }
}
