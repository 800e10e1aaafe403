/*
 * Exposes a static Get that returns a new DataSet with no tables for whatever IliskiTipi value is
 * passed.
 */
using System.Data;
using BelteRio.KA.Enumeration;

namespace BelteRio.KA.Business.Entities
{
    public class IliskiTipBLL
    {
        #region StaticMethods
        public static DataSet Get(IliskiTipi iliskiTipi)
        {
            DataSet ds = new DataSet();
            return ds;
        }
        #endregion
    }
}
