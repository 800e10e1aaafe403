/*
 * Forwards three read queries, each to a different data-layer class, creating a new instance per
 * call and returning the DataSet unchanged. The first filters by userID and an int exam type. The
 * other two both take the same sinavID and sinavOgrenciID pair.
 */
using System;
using System.Collections;
using System.Data;

using BelteRio.GNL.Business;
using BelteRio.GNL.Enumeration;
using BelteRio.OD.Data;

namespace BelteRio.IZL.Business
{
    /// <summary>
    /// Passes one user's personal exam queries to data-layer classes in the BelteRio.OD.Data
    /// namespace.
    /// </summary>
    public class KisiselSinavBLL : Entity
    {
        public override void ConvertToEntity(DataRow dataRow)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override IDictionary ConvertToParameterArray()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override Entity GetInstance()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Both arguments go straight through; sinavTurID is a plain int, so no enumeration range
        /// check happens here.
        /// </summary>
        public DataSet KisiselSinav_Find(string userID, int sinavTurID)
        {
            return new OgrenciSonuclariDAL().Izleme_KisiselSinav_Find(userID, sinavTurID);
        }

        /// <summary>
        /// Argument order must stay sinavID, then sinavOgrenciID. Both are strings, so swapping
        /// them would still compile but would query the wrong keys.
        /// </summary>
        public DataSet KisiselSinav_PerformansVeSiralama_Find(string sinavID, string sinavOgrenciID)
        {
            return new SinavPerformansVeSiralariDAL().Izleme_KisiselSinavPerformansVeSiralari_Find(sinavID, sinavOgrenciID);
        }

        public DataSet OgrenciSinav_KatilimDetay_Find(string sinavID, string sinavOgrenciID)
        {
            return new OgrenciPuanSiralariDAL().Izleme_OgrenciSinav_KatilimDetay_Find(sinavID, sinavOgrenciID);
        }
    }
}
