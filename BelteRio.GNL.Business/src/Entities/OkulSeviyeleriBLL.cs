/*
 * Business object for one school's level in a given education year. It loads itself from a DataRow
 * and turns itself back into a dictionary keyed by field name for the data layer. Finds, loads and
 * saves are forwarded to one static OkulSeviyeleriDAL shared by every instance. Reads go Get → DAL
 * GetByID → ConvertToEntity, so the column names are defined only by the DAL's FIELD_ constants.
 * The two Save overloads differ in who owns the transaction: either the caller, or a transaction
 * that is opened, committed or rolled back here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using BelteRio.GNL.Data;
using BelteRio.GNL.Enumeration;

namespace BelteRio.GNL.Business.Entities
{
    public class OkulSeviyeleriBLL : Entity
    {
        /// <summary>
        /// Static, so every instance and every static find uses the same DAL object; its FIELD_
        /// constants name the columns read by ConvertToEntity and the keys written by
        /// ConvertToParameterArray.
        /// </summary>
        public static OkulSeviyeleriDAL DAL = new OkulSeviyeleriDAL();

        private string okulSeviyeID = String.Empty;
        private string okulID = String.Empty;
        private Seviyeler seviye;
        private EgitimYillari egitimYili;


        #region Constructors

        public OkulSeviyeleriBLL()
        {
        }

        public OkulSeviyeleriBLL(String okulSeviyeID, String okulID, Seviyeler seviye, EgitimYillari egitimYili)
        {
            this.OkulSeviyeID = okulSeviyeID;
            this.okulID = okulID;
            this.Seviye = seviye;
            this.EgitimYili = egitimYili;
        }

        #endregion

        #region Properties

        public string OkulSeviyeID
        {
            get { return okulSeviyeID; }
            set { okulSeviyeID = value; }
        }

        public string OkulID
        {
            get { return okulID; }
            set { okulID = value; }
        }

        public Seviyeler Seviye
        {
            get { return seviye; }
            set { seviye = value; }
        }

        public EgitimYillari EgitimYili
        {
            get { return egitimYili; }
            set { egitimYili = value; }
        }

        #endregion

        #region Entity Members

        public override void ConvertToEntity(System.Data.DataRow dataRow)
        {
            // A null row returns without touching any field, so a null row reaching here from Get
            // leaves the instance as it was.
            if (dataRow == null)
            {
                return;
            }

            this.OkulSeviyeID = dataRow[DAL.FIELD_OKULSEVIYEID].ToString();
            this.OkulID = dataRow[DAL.FIELD_OKULID].ToString();
            // Enum columns go through string, then int: a stored 3 becomes "3", then 3, then
            // (Seviyeler)3. A DBNull value becomes an empty string, which Convert.ToInt32 rejects
            // with a FormatException. Numbers that are not defined in the enum are still cast
            // without error.
            this.Seviye = (Seviyeler)Convert.ToInt32(dataRow[DAL.FIELD_SEVIYEID].ToString());
            this.EgitimYili = (EgitimYillari)Convert.ToInt32(dataRow[DAL.FIELD_EGITIMYILIID].ToString());
        }

        public override IDictionary ConvertToParameterArray()
        {
            // The keys are the same DAL field names that ConvertToEntity reads, so the two methods
            // must change together; the enums are added as enum values, not converted to int.
            IDictionary parameterArray = new Dictionary<String, object>();

            parameterArray.Add(DAL.FIELD_OKULSEVIYEID, this.OkulSeviyeID);
            parameterArray.Add(DAL.FIELD_OKULID, this.OkulID);
            parameterArray.Add(DAL.FIELD_SEVIYEID, this.Seviye);
            parameterArray.Add(DAL.FIELD_EGITIMYILIID, this.EgitimYili);

            return parameterArray;
        }

        /// <summary>
        /// Returns a new instance with default values, not a copy of this one.
        /// </summary>
        public override Entity GetInstance()
        {
            return new OkulSeviyeleriBLL();
        }

        #endregion

        #region Find Methods

        public static DataSet Find_ByOkulIDSeviyeEgitimYili(string okulID, Seviyeler seviye, EgitimYillari egitimYili)
        {
            return DAL.Find_ByOkulIDSeviyeIDEgitimYiliID(okulID, seviye, egitimYili);
        }

        public static DataSet Find_ByOkulIDEgitimYiliID(String okulID, EgitimYillari egitimYili)
        {
            // Although this calls Find_ByOkulID, the education year is passed along as a second
            // filter.
            return DAL.Find_ByOkulID(okulID, egitimYili);
        }

        #endregion

        #region Get Methods

        public void Get(string okulSeviyeID)
        {
            // The cast reaches GetByID through the MaintainableDAL type; whatever row it returns
            // is copied into this instance's fields.
            ConvertToEntity(((MaintainableDAL)DAL).GetByID(okulSeviyeID));
        }

        #endregion


        #region Save Methods

        /// <summary>
        /// Saves by school and year only; none of this instance's fields are used. The caller's
        /// transaction is neither committed nor rolled back here, so the caller decides the
        /// outcome.
        /// </summary>
        public void Save(String okulId, EgitimYillari egitimYillari, DbTransaction transaction)
        {
            try
            {
                DAL.Save(okulId, egitimYillari, transaction);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        #endregion

        public void Save(String okulId, EgitimYillari egitimYillari)
        {
            // Opens its own transaction from the DAL and commits it after a successful save. On
            // any exception it rolls back and rethrows with the original stack. The using block
            // disposes the transaction either way.
            using (DbTransaction transaction = ((DAL)DAL).GetTransaction())
            {
                try
                {
                    DAL.Save(okulId, egitimYillari, transaction);
                    transaction.Commit();
                }
                catch (Exception)
                {
                    transaction.Rollback();
                    throw;
                }
            }
        }

        #region Mebbis Helper
        public static DataSet FindByOkulIDEgitimYiliIDKurumGrupID(string okulID, EgitimYillari egitimYillari, Int32 KurumGrupID)
        {
            return DAL.FindByOkulIDEgitimYiliIDKurumGrupID(okulID, egitimYillari, KurumGrupID);
        }
        #endregion
    }
}
