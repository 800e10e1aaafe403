/*
 * Holds a question usage-place record of two strings and converts it to and from a DataRow and a
 * parameter dictionary. Every column and parameter name comes from the FIELD_ constants of one
 * shared SoruKullanimYerleriDAL, so both conversion directions use the same names. Save works
 * inside a transaction supplied by the caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Data;
using System.Data.Common;
using BelteRio.GNL.Business;
using BelteRio.SB.Data;
namespace BelteRio.SB.Business.Entities
{
    public class SoruKullanimYerleriBLL : Entity
    {
        /// <summary>
        /// This single static instance is shared by every object of the class and by other code
        /// that reads SoruKullanimYerleriBLL.DAL. It is public and not readonly, so assigning a new
        /// one changes the field names and the save target for all of them.
        /// </summary>
        public static SoruKullanimYerleriDAL DAL = new SoruKullanimYerleriDAL();
        #region Properties
        private String _SoruKullanimYeriID = String.Empty;

        public String SoruKullanimYeriID
        {
            get { return _SoruKullanimYeriID; }
            set { _SoruKullanimYeriID = value; }
        }
        private String _SoruKullanimYeri = String.Empty;

        public String SoruKullanimYeri
        {
            get { return _SoruKullanimYeri; }
            set { _SoruKullanimYeri = value; }
        }

        #endregion
        /// <summary>
        /// A null row leaves the properties unchanged, and a DBNull column becomes an empty string
        /// through ToString.
        /// </summary>
        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null) return;

            SoruKullanimYeriID = dataRow[DAL.FIELD_SORUKULLANIMYERIID].ToString();
            SoruKullanimYeri = dataRow[DAL.FIELD_SORUKULLANIMYERI].ToString();
        }
        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parametreler = new Dictionary<String, Object>();

            parametreler.Add(DAL.FIELD_SORUKULLANIMYERIID, SoruKullanimYeriID);
            parametreler.Add(DAL.FIELD_SORUKULLANIMYERI, SoruKullanimYeri);
            return parametreler;
        }

        public override Entity GetInstance()
        {
            return new SoruKullanimYerleriBLL();
        }

        /// <summary>
        /// The transaction is only passed along with the parameters, so this save becomes part of
        /// whatever unit of work the caller opened, and the caller decides when that work is
        /// committed or rolled back.
        /// </summary>
        public string Save(DbTransaction dbTransaction)
        {
            return DAL.Save(ConvertToParameterArray(), dbTransaction);
        }
    }
}
