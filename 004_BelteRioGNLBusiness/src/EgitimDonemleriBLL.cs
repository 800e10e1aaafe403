using System;
using System.Data;

using BelteRio.GNL.Data;
using BelteRio.GNL.Enumeration;

namespace BelteRio.GNL.Business
{
    /// <summary>
    /// A school's teaching years and terms (GNL_EgitimDonemleri). Written from its callers (the
    /// login pages, Main.Master, DesktopPortalBanner): only the members they use.
    /// </summary>
    public class EgitimDonemleriBLL
    {
        public static EgitimDonemleriDAL DAL = new EgitimDonemleriDAL();

        public DataSet Find_ByOkulIDEgitimYiliAktif(string okulID, EgitimYillari egitimYili, bool aktif)
        {
            return DAL.Find_ByOkulIDEgitimYiliIDAktif(okulID, egitimYili, aktif);
        }

        public DataSet Find_EgitimYillariByOkulID(string okulID)
        {
            return DAL.Find_EgitimYillariByOkulID(okulID);
        }

        /// <summary>
        /// The school's last term row, or null.
        /// </summary>
        public DataRow GetLastYear(string okulID)
        {
            return DAL.GetLastYear(okulID);
        }
    }
}
