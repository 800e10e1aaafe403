using System;

using BelteRio.GNL.Data;

namespace BelteRio.GNL.Business.Entities
{
    /// <summary>
    /// Grade levels (GNL_Seviye). Written from its callers (Main.Master): only the DAL, for its
    /// field names.
    /// </summary>
    public class SeviyeBLL
    {
        public static SeviyeDAL DAL = new SeviyeDAL();

        public static System.Data.DataSet Find()
        {
            return DAL.Find();
        }

        public static System.Data.DataSet Find_ByOkulID(string okulID)
        {
            return DAL.Find_byOkulID(okulID);
        }
    }
}
