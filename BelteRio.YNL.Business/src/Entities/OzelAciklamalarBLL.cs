/*
 * Gives static access to a shared OzelAciklamalarDAL, passing a target school department ID
 * straight through and returning its table.
 */
using System.Data;
using BelteRio.YNL.Data;

namespace BelteRio.YNL.Business.Entities
{
    public class OzelAciklamalarBLL
    {
        #region DAL

        public static OzelAciklamalarDAL DAL = new OzelAciklamalarDAL(); 

        #endregion

        public static DataTable FindByHedefOkulBolumId(int hedefOkulBolumId)
        {
            return DAL.FindByHedefOkulBolumId(hedefOkulBolumId);
        }
    }
}
