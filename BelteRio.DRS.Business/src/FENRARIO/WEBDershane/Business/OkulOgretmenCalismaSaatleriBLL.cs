/*
 * Records whether one teacher (OkulOgretmenID) works in one lesson-hour slot (DersSaatleriID), as
 * a bool flag. It converts that record between a DataRow and a dictionary keyed by column name for
 * OkulOgretmenCalismaSaatleriDAL. Find lists the records for a teacher and a year id. Save and the
 * lowercase get both take a caller-supplied DbTransaction and pass it to the DAL.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using BelteRio.GNL.Business;
using FENRARIO.WEBDershane.Data;
using System.Data.Common;

namespace FENRARIO.WEBDershane.Business
{
    public class OkulOgretmenCalismaSaatleriBLL : Entity
    {
        public static OkulOgretmenCalismaSaatleriDAL DAL = new OkulOgretmenCalismaSaatleriDAL();

        #region fields

        /// <summary>
        /// All three ids start as string.Empty rather than null.
        /// </summary>
        string _OkulOgretmenCalismaSaatleriID = string.Empty;
        string _OkulOgretmenID = string.Empty;
        string _DersSaatleriID = string.Empty;
        
        /// <summary>
        /// A new instance starts as working (true), so a record saved without setting IsWork is
        /// stored as working.
        /// </summary>
        bool _isWork = true;

        #endregion

        #region properties

        public string OkulOgretmenCalismaSaatleriID
        {
            get
            {
                return _OkulOgretmenCalismaSaatleriID;
            }
            set
            {
                _OkulOgretmenCalismaSaatleriID = value;
            }
        }

        public string OkulOgretmenID
        {
            get
            {
                return _OkulOgretmenID;
            }
            set
            {
                _OkulOgretmenID = value;
            }
        }

        public string DersSaatleriID
        {
            get
            {
                return _DersSaatleriID;
            }
            set
            {
                _DersSaatleriID = value;
            }
        }

        public bool IsWork
        {
            get
            {
                return _isWork;
            }
            set
            {
                _isWork = value;
            }
        }
        #endregion

        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
                return;

            OkulOgretmenCalismaSaatleriID = dataRow[DAL.FIELD_OKULOGRETMENCALISMASAATLERIID].ToString();
            OkulOgretmenID = dataRow[DAL.FIELD_OKULOGRETMENID].ToString();
            DersSaatleriID = dataRow[DAL.FIELD_DERSSAATLERIID].ToString();
            // The value is unboxed straight to bool, so the column must hold a non-null boolean,
            // or InvalidCastException is thrown.
            IsWork = (bool)dataRow[DAL.FIELD_ISWORK];
        }

        public override IDictionary ConvertToParameterArray()
        {
            IDictionary dict = new Dictionary<string, object>();

            dict.Add(DAL.FIELD_OKULOGRETMENCALISMASAATLERIID, OkulOgretmenCalismaSaatleriID);
            dict.Add(DAL.FIELD_OKULOGRETMENID, OkulOgretmenID);
            dict.Add(DAL.FIELD_DERSSAATLERIID, DersSaatleriID);
            dict.Add(DAL.FIELD_ISWORK, IsWork);

            return dict;
        }

        public override Entity GetInstance()
        {
            return new OkulOgretmenCalismaSaatleriBLL();
        }

        /// <summary>
        /// The teacher id and the year id go to the DAL in that order.
        /// </summary>
        public DataSet Find(string OkulOgretmenID, string DersYiliID)
        {
            return new OkulOgretmenCalismaSaatleriDAL().Find(OkulOgretmenID, DersYiliID);
        }

        public void Save(DbTransaction dbtransaction)
        {
            new OkulOgretmenCalismaSaatleriDAL().Save(ConvertToParameterArray(), dbtransaction);
        }
        /// <summary>
        /// Looks up the record through the given transaction. It returns false and leaves the
        /// properties unchanged when no row comes back.
        /// </summary>
        public bool get(string id, DbTransaction dbtransaction)
        {
            DataRow dr = new OkulOgretmenCalismaSaatleriDAL().GetByID(id, dbtransaction);
            if (dr == null)
                return false;

            ConvertToEntity(dr);
            return true;
        }
    }
}
