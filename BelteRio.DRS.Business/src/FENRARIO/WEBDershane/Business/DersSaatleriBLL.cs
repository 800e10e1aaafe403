/*
 * Holds one lesson-hour slot for a DersYiliID: a day number, an order number (Sira), and nullable
 * start and end hours kept as decimals. It converts the slot between a DataRow and a dictionary
 * keyed by column name for DersSaatleriDAL. Find lists the slots for one year id. Save writes
 * through a DbTransaction that the caller supplies. No method here loads or deletes a single slot
 * by id.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using BelteRio.GNL.Business;
using BelteRio.GNL.Data;
using FENRARIO.WEBDershane.Data;

namespace FENRARIO.WEBDershane.Business
{
    public class DersSaatleriBLL : Entity
    {
        public static DersSaatleriDAL DAL = new DersSaatleriDAL();

        #region fields
        /// <summary>
        /// Both ids start as string.Empty, so a new, unfilled instance sends "" rather than null.
        /// </summary>
        string _DersSaatleriID = string.Empty;
        string _DersYiliID = string.Empty;
        int _Gun;
        int _Sira;
        /// <summary>
        /// Null means no hour is set. These two fields are the only nullable values in the slot.
        /// </summary>
        decimal? _BaslangicSaati = null;
        decimal? _BitisSaati = null;

        #endregion

        #region properties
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

        public string DersYiliID
        {
            get
            {
                return _DersYiliID;
            }
            set
            {
                _DersYiliID = value;
            }
        }

        public int Gun
        {
            get
            {
                return _Gun;
            }
            set
            {
                _Gun = value;
            }
        }

        public int Sira
        {
            get
            {
                return _Sira;
            }
            set
            {
                _Sira = value;
            }
        }

        public decimal? BaslangicSaati
        {
            get
            {
                return _BaslangicSaati;
            }
            set
            {
                _BaslangicSaati = value;
            }
        }

        public decimal? BitisSaati
        {
            get
            {
                return _BitisSaati;
            }
            set
            {
                _BitisSaati = value;
            }
        }

        #endregion

        /// <summary>
        /// Gun and Sira are unboxed directly as int, so a DBNull in either of these columns throws
        /// InvalidCastException; a DBNull hour is loaded as null.
        /// </summary>
        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
                return;

            DersSaatleriID = dataRow[DAL.FIELD_DERSSAATLERIID].ToString();
            DersYiliID = dataRow[DAL.FIELD_DERSYILIID].ToString();
            Gun = (int)dataRow[DAL.FIELD_GUN];
            Sira = (int)dataRow[DAL.FIELD_SIRA];
            // The IsNull check comes before the cast. Otherwise a non-null value must already be a
            // boxed decimal, and a double or int column throws InvalidCastException.
            BaslangicSaati = dataRow.IsNull(DAL.FIELD_BASLANGICSAATI) ? (decimal?)null : (decimal)dataRow[DAL.FIELD_BASLANGICSAATI];
            BitisSaati = dataRow.IsNull(DAL.FIELD_BITISSAATI) ? (decimal?)null : (decimal)dataRow[DAL.FIELD_BITISSAATI];
        }

        public override IDictionary ConvertToParameterArray()
        {
            // Unlike several sibling entities, this method has no this == null check. Hours that
            // are not set go into the dictionary as null values.
            IDictionary dict = new Dictionary<string, object>();

            dict.Add(DAL.FIELD_DERSSAATLERIID, DersSaatleriID);
            dict.Add(DAL.FIELD_DERSYILIID, DersYiliID);
            dict.Add(DAL.FIELD_GUN, Gun);
            dict.Add(DAL.FIELD_SIRA, Sira);
            dict.Add(DAL.FIELD_BASLANGICSAATI, BaslangicSaati);
            dict.Add(DAL.FIELD_BITISSAATI, BitisSaati);

            return dict;
        }

        public override Entity GetInstance()
        {
            return new DersSaatleriBLL();
        }

        /// <summary>
        /// Takes only the year id, so the result holds every slot row the DAL returns for that
        /// year.
        /// </summary>
        public DataSet Find(string dersYiliID)
        {
            return new DersSaatleriDAL().Find(dersYiliID);
        }


        /// <summary>
        /// Passes the caller's transaction through to the DAL. This method neither begins nor ends
        /// it.
        /// </summary>
        public void Save(DbTransaction dbtransaction)
        {
            new DersSaatleriDAL().Save(ConvertToParameterArray(), dbtransaction);
        }
    }
}
