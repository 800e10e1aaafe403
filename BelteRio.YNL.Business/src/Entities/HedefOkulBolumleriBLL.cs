using System;
using System.Collections;
using System.Data;
using BelteRio.GNL.Business;
using BelteRio.YNL.Data;

namespace BelteRio.YNL.Business.Entities
{
    /// <summary>
    /// Entity for one department of a target school, and a lookup facade over HedefOkulBolumleriDAL.
    /// Departments are not saved through it (the DAL's Save throws).
    /// </summary>
    public class HedefOkulBolumleriBLL : Entity
    {
        #region DAL

        public static HedefOkulBolumleriDAL DAL = new HedefOkulBolumleriDAL();

        #endregion

        #region Properties

        public decimal MinPuan { get; set; }

        #endregion

        #region Methods

        #region ConvertToEntity
        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
            {
                return;
            }
            MinPuan = Convert.ToDecimal(dataRow[DAL.FIELD_MINPUAN]);
        }
        #endregion

        #region ConvertToParameterArray
        public override IDictionary ConvertToParameterArray()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion

        #region GetInstance
        public override Entity GetInstance()
        {
            return new HedefOkulBolumleriBLL();
        }
        #endregion

        #region Get
        public void Get(int hedefOkulBolumID)
        {
            ConvertToEntity(DAL.GetByID(hedefOkulBolumID));
        }
        #endregion

        #region Find

        public DataSet FindHedefOkulBolumleri_ByHedefOkulID(int hedefOkulID)
        {
            return DAL.FindHedefOkulBolumleri_ByHedefOkulID(hedefOkulID);
        }

        public DataSet FindHedefOkulBolumleri_ByHedefOkulIDMeslekIDFakulteID(int hedefOkulID, int meslekID, int fakulteID)
        {
            return DAL.FindHedefOkulBolumleri_ByHedefOkulIDMeslekIDFakulteID(hedefOkulID, meslekID, fakulteID);
        }

        /// <summary>
        /// Both lists are comma-joined id strings, as produced by MakeListForId.
        /// </summary>
        public static DataTable FindByOkulIdMeslekIdList(string listOkulId, string listMeslekId)
        {
            return DAL.FindByOkulIdMeslekIdList(listOkulId, listMeslekId);
        }

        /// <summary>
        /// Finds the departments and saves them for the student in the same call (see the DAL).
        /// </summary>
        public static DataTable FindAndSaveByHedefOkulIdBolumAdiListOgretimSuresiIsNewIsQuotaFullPuanSiraAraliklariOgrenciId(string listHedefOkulId, string listBolumAdi, string listOgretimSuresi, bool? isNew, bool? isQuotaFull, string puanSiraAraliklari, string ogrenciId)
        {
            return DAL.FindAndSaveByHedefOkulIdBolumAdiListOgretimSuresiIsNewIsQuotaFullPuanSiraAraliklariOgrenciId(listHedefOkulId, listBolumAdi, listOgretimSuresi, isNew, isQuotaFull, puanSiraAraliklari, ogrenciId);
        }

        #endregion

        #endregion
    }
}
