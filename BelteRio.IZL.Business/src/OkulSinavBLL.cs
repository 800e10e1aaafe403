/*
 * Forwards three school-scoped read queries, each to its own data-layer class, creating a new
 * instance per call and returning the DataSet as is. OkulSinav_Find filters by school and exam
 * type; the other two take a sinavID and okulID pair.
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
    /// Passes school exam queries for monitoring to data-layer classes in the BelteRio.OD.Data
    /// namespace rather than the IZL ones.
    /// </summary>
    public class OkulSinavBLL : Entity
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
        /// sinavTurID is an int rather than an enumeration, so any value is forwarded without a
        /// range check.
        /// </summary>
        public DataSet OkulSinav_Find(string okulID, int sinavTurID)
        {
            return new OgrenciSonuclariDAL().Izleme_OkulSinav_Find(okulID, sinavTurID);
        }

        /// <summary>
        /// Uses the same DAL class as the personal exam variant, but calls a different method keyed
        /// by okulID instead of sinavOgrenciID.
        /// </summary>
        public DataSet OkulSinav_PerformansVeSiralama_Find(string sinavID, string okulID)
        {
            return new SinavPerformansVeSiralariDAL().Izleme_SinavPerformansVeSiralari_Find(sinavID, okulID);
        }

        public DataSet OkulSinav_KatilimDetay_Find(string sinavID, string okulID)
        {
            return new OgrenciPuanSiralariDAL().Izleme_OkulSinav_KatilimDetay_Find(sinavID, okulID);
        }
    }
}
