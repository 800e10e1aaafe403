using System;

using BelteRio.GNL.Data;

namespace BelteRio.GNL.Business.Entities
{
    /// <summary>
    /// Institution types (GNL_KurumTur). Written from its callers (the login pages): only the DAL,
    /// for its field names.
    /// </summary>
    public class KurumTurBLL
    {
        public static KurumTurDAL DAL = new KurumTurDAL();

        public static System.Data.DataSet Find()
        {
            return DAL.Find();
        }
    }
}
