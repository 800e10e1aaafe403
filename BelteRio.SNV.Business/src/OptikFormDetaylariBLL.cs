/*
 * Maps one detail row of an optical form layout between database rows and a typed object, and
 * delegates every query, save and delete to the shared static DAL. Rows come in either as a
 * DataRow through ConvertToEntity, or through a data reader in the two list builders, which also
 * read display columns such as AlanAdi and a length value that ConvertToEntity ignores. Saving
 * goes the other way: ConvertToParameterArray turns the properties into a name-to-value dictionary
 * keyed by the DAL's field-name constants, and each Save overload passes it, or an XML string, to
 * the DAL, optionally inside a caller's transaction.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using BelteRio.GNL.Data;
using BelteRio.GNL.Business;
using BelteRio.SNV.Data;

namespace BelteRio.SNV.Business.Entities
{
    public class OptikFormDetaylariBLL : Entity
    {
        /// <summary>
        /// Shared by all instances and by the static methods; it is a public mutable field, so
        /// replacing it redirects every call in the class.
        /// </summary>
        public static OptikFormDetaylariDAL DAL = new OptikFormDetaylariDAL();

        #region variables

        private int _OptikFormDetayID = 0;
        private int _OptikFormID = 0;
        private int _OptikFormAlanTurID = 0;
        /// <summary>
        /// Nullable in its type, but the load paths in this class store 0 rather than null when the
        /// column is empty; only a caller setting it directly leaves null.
        /// </summary>
        private int? _SinavDersSabitID = null;
        private int? _OptikFormAlanDBKarsilikID = null;
        private int _Sira = 0;
        private int _Baslangic = 0;
        private int _Bitis = 0;
        /// <summary>
        /// BaslangicOrg and BitisOrg are read and saved alongside Baslangic and Bitis, but nothing
        /// in this class compares them or derives one pair from the other.
        /// </summary>
        private int _BaslangicOrg = 0;
        private int _BitisOrg = 0;
        /// <summary>
        /// AlanAdi and Uzunluk are filled only by FindByOptikFormIDUseList; ConvertToEntity does
        /// not read them and ConvertToParameterArray does not write them.
        /// </summary>
        private string _AlanAdi;
        private int _Uzunluk = 0;

        #endregion

        #region Properties

        public int OptikFormDetayID
        {
            get { return _OptikFormDetayID; }
            set { _OptikFormDetayID = value; }
        }

        public int OptikFormID
        {
            get { return _OptikFormID; }
            set { _OptikFormID = value; }
        }

        public int OptikFormAlanTurID
        {
            get { return _OptikFormAlanTurID; }
            set { _OptikFormAlanTurID = value; }
        }

        public int? SinavDersSabitID
        {
            get { return _SinavDersSabitID; }
            set { _SinavDersSabitID = value; }
        }

        public int? OptikFormAlanDBKarsilikID
        {
            get { return _OptikFormAlanDBKarsilikID; }
            set { _OptikFormAlanDBKarsilikID = value; }
        }

        public int Sira
        {
            get { return _Sira; }
            set { _Sira = value; }
        }

        public int Baslangic
        {
            get { return _Baslangic; }
            set { _Baslangic = value; }
        }

        public int Bitis
        {
            get { return _Bitis; }
            set { _Bitis = value; }
        }

        public int BaslangicOrg
        {
            get { return _BaslangicOrg; }
            set { _BaslangicOrg = value; }
        }

        public int BitisOrg
        {
            get { return _BitisOrg; }
            set { _BitisOrg = value; }
        }

        public string AlanAdi
        {
            get { return _AlanAdi; }
            set { _AlanAdi = value; }
        }

        public int Uzunluk
        {
            get { return _Uzunluk; }
            set { _Uzunluk = value; }
        }
        #endregion

        #region EntityBase Members

        /// <summary>
        /// A null row returns without touching any property, so Get on a missing ID leaves the
        /// object as it was. AlanAdi and Uzunluk are not read here and keep their earlier values.
        /// </summary>
        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null) return;

            // Convert.ToInt32 accepts any numeric column type but throws on DBNull, so these
            // columns must be non-null.
            OptikFormDetayID = Convert.ToInt32(dataRow[DAL.FIELD_OPTIKFORMDETAYID]);
            OptikFormID = Convert.ToInt32(dataRow[DAL.FIELD_OPTIKFORMID]);
            OptikFormAlanTurID = Convert.ToInt32(dataRow[DAL.FIELD_OPTIKFORMALANTURID]);
            // A DBNull column stringifies to an empty string, so a null becomes 0. The branch that
            // has a value unboxes with a direct cast, which throws InvalidCastException unless the
            // column is exactly Int32.
            if (dataRow[DAL.FIELD_OPTIKFORMALANDBKARSILIKID].ToString() != string.Empty)
                OptikFormAlanDBKarsilikID = (int)dataRow[DAL.FIELD_OPTIKFORMALANDBKARSILIKID];
            else
                OptikFormAlanDBKarsilikID = 0;
            if (dataRow[DAL.FIELD_SINAVDERSSABITID].ToString() != string.Empty)
                SinavDersSabitID = (int)dataRow[DAL.FIELD_SINAVDERSSABITID];
            else
                SinavDersSabitID = 0;
            Sira = Convert.ToInt32(dataRow[DAL.FIELD_SIRA]);
            Baslangic = Convert.ToInt32(dataRow[DAL.FIELD_BASLANGIC]);
            Bitis = Convert.ToInt32(dataRow[DAL.FIELD_BITIS]);
            BaslangicOrg = Convert.ToInt32(dataRow[DAL.FIELD_BASLANGIC_ORG]);
            BitisOrg = Convert.ToInt32(dataRow[DAL.FIELD_BITIS_ORG]);
        }

        /// <summary>
        /// Holds the ten stored columns keyed by the DAL's field names; a null nullable property is
        /// added as a null value. Dictionary.Add throws ArgumentException if two field constants
        /// share a name.
        /// </summary>
        public override IDictionary ConvertToParameterArray()
        {
            IDictionary param = new Dictionary<string, object>();
            param.Add(DAL.FIELD_OPTIKFORMDETAYID, this.OptikFormDetayID);
            param.Add(DAL.FIELD_OPTIKFORMID, this.OptikFormID);
            param.Add(DAL.FIELD_OPTIKFORMALANTURID, this.OptikFormAlanTurID);
            param.Add(DAL.FIELD_SINAVDERSSABITID, this.SinavDersSabitID);
            param.Add(DAL.FIELD_OPTIKFORMALANDBKARSILIKID, this.OptikFormAlanDBKarsilikID);
            param.Add(DAL.FIELD_SIRA, this.Sira);
            param.Add(DAL.FIELD_BASLANGIC, this.Baslangic);
            param.Add(DAL.FIELD_BITIS, this.Bitis);
            param.Add(DAL.FIELD_BASLANGIC_ORG, this.BaslangicOrg);
            param.Add(DAL.FIELD_BITIS_ORG, this.BitisOrg);

            return param;
        }

        public override Entity GetInstance()
        {
            return new OptikFormDetaylariBLL();
        }

        #endregion

        #region Methods
        public static DataSet Find()
        {
            return DAL.Find();
        }

        public static DataSet FindByOptikFormID(int optikFormID)
        {
            return DAL.Find_ByOptikFormID(optikFormID);
        }

        /// <summary>
        /// Builds one SinavOptikFormDetaylariBLL per layout row of the form's OptikFormID, stamping
        /// each with a fresh GUID string as its ID and with the exam form's SinavOptikFormID.
        /// Nothing is written to the database, and an empty reader gives an empty list.
        /// </summary>
        public static List<SinavOptikFormDetaylariBLL> FindByOptikFormIDUseListForSinavOptikFormu(SinavOptikFormlariBLL sinavOptikFormlariBLL)
        {
            List<SinavOptikFormDetaylariBLL> list = new List<SinavOptikFormDetaylariBLL>();
            // The reader is disposed once the loop below completes or throws.
            using (IDataReader reader = DAL.Find_ByOptikFormIDUseReader(sinavOptikFormlariBLL.OptikFormID))
            while (reader.Read())
            {
                SinavOptikFormDetaylariBLL sbll = new SinavOptikFormDetaylariBLL();
                sbll.SinavOptikFormDetayID = Guid.NewGuid().ToString();
                sbll.SinavOptikFormID = sinavOptikFormlariBLL.SinavOptikFormID;
                // Direct casts unbox, so these columns must arrive as non-null Int32 values, or
                // the loop throws and the partial list is lost.
                sbll.OptikFormDetayID = (int)reader[DAL.FIELD_OPTIKFORMDETAYID];
                sbll.Sira = (int)reader[DAL.FIELD_SIRA];
                sbll.BolumAdi = reader[DAL.SP_FIELD_BOLUMADI].ToString();
                sbll.BolumKategoriAdi = reader[DAL.SP_FIELD_BOLUMKATEGORIADI].ToString();
                sbll.AlanAdi = reader[DAL.SP_FIELD_ALANADI].ToString();
                sbll.Baslangic = (int)reader[DAL.FIELD_BASLANGIC];
                sbll.Bitis = (int)reader[DAL.FIELD_BITIS];
                if (reader[DAL.FIELD_SINAVDERSSABITID].ToString() != string.Empty)
                    sbll.SinavDersSabitID = (int)reader[DAL.FIELD_SINAVDERSSABITID];
                else
                    sbll.SinavDersSabitID = 0;
                // A field with both bounds at 0 is taken as having no length, and the reader's
                // length column is not consulted. For example, Baslangic 0 and Bitis 0 give 0,
                // while Baslangic 11 and Bitis 20 take whatever the length column holds.
                if (sbll.Baslangic == 0 && sbll.Bitis == 0)
                    sbll.Uzunluk = 0;
                else
                    sbll.Uzunluk = (int)reader[DAL.SP_FIELD_UZUNLUK];

                list.Add(sbll);
            }
            return list;
        }

        /// <summary>
        /// Uses the same reader as the method above but builds plain OptikFormDetaylariBLL objects,
        /// which also carry the field-type ID, the DB mapping ID, the original bounds and AlanAdi.
        /// OptikFormID comes from the argument, not from the reader.
        /// </summary>
        public static List<OptikFormDetaylariBLL> FindByOptikFormIDUseList(OptikFormlarBLL optikFormlarBLL)
        {
            List<OptikFormDetaylariBLL> list = new List<OptikFormDetaylariBLL>();
            using (IDataReader reader = DAL.Find_ByOptikFormIDUseReader(optikFormlarBLL.OptikFormID))
            while (reader.Read())
            {
                OptikFormDetaylariBLL sbll = new OptikFormDetaylariBLL();
                sbll.OptikFormDetayID = (int)reader[DAL.FIELD_OPTIKFORMDETAYID];
                sbll.OptikFormID = optikFormlarBLL.OptikFormID;
                sbll.OptikFormAlanTurID = (int)reader[DAL.FIELD_OPTIKFORMALANTURID];
                if (reader[DAL.FIELD_SINAVDERSSABITID].ToString() != string.Empty)
                    sbll.SinavDersSabitID = (int)reader[DAL.FIELD_SINAVDERSSABITID];
                else
                    sbll.SinavDersSabitID = 0;
                // As in ConvertToEntity, a null in this column is stored as 0.
                if (reader[DAL.FIELD_OPTIKFORMALANDBKARSILIKID].ToString() != string.Empty)
                    sbll.OptikFormAlanDBKarsilikID = (int)reader[DAL.FIELD_OPTIKFORMALANDBKARSILIKID];
                else
                    sbll.OptikFormAlanDBKarsilikID = 0;
                sbll.AlanAdi = reader[DAL.SP_FIELD_ALANADI].ToString();
                sbll.Sira = (int)reader[DAL.FIELD_SIRA];
                sbll.Baslangic = (int)reader[DAL.FIELD_BASLANGIC];
                sbll.Bitis = (int)reader[DAL.FIELD_BITIS];
                sbll.BaslangicOrg = (int)reader[DAL.FIELD_BASLANGIC_ORG];
                sbll.BitisOrg = (int)reader[DAL.FIELD_BITIS_ORG];
                if (sbll.Baslangic == 0 && sbll.Bitis == 0)
                    sbll.Uzunluk = 0;
                else
                    sbll.Uzunluk = (int)reader[DAL.SP_FIELD_UZUNLUK];

                list.Add(sbll);
            }
            return list;
        }

        /// <summary>
        /// Returns the DAL's string result unchanged; what it contains is decided by the DAL.
        /// </summary>
        public string Save()
        {
            return DAL.Save(ConvertToParameterArray());
        }

        public string Save(DbTransaction transaction)
        {
            return DAL.Save(ConvertToParameterArray(), transaction);
        }

        /// <summary>
        /// These overloads send a whole XML document for one form instead of this object's
        /// properties, so the instance state is not used.
        /// </summary>
        public void Save(int optikFormID, string xmlDoc)
        {
            DAL.Save(optikFormID, xmlDoc);
        }

        public void Save(int optikFormID, string xmlDoc, DbTransaction transaction)
        {
            DAL.Save(optikFormID, xmlDoc, transaction);
        }

        /// <summary>
        /// Also ignores instance state and only forwards the form ID.
        /// </summary>
        public void UpdateWithDefaultValuesByOptikFormId(int optikFormId)
        {
            DAL.UpdateWithDefaultValuesByOptikFormId(optikFormId);
        }

        /// <summary>
        /// Passes the argument to DAL.GetByID as the row key and loads the returned row through
        /// ConvertToEntity.
        /// </summary>
        public void Get(string optikFormID)
        {
            ConvertToEntity(DAL.GetByID(optikFormID));
        }

        /// <summary>
        /// There are two delete forms: a string ID without a transaction, or an int ID inside the
        /// caller's transaction, which the caller must then commit or roll back.
        /// </summary>
        public static void Delete(string id)
        {
            DAL.Delete(id);
        }

        public static void Delete(int optikFormDetayId, DbTransaction transaction)
        {
            DAL.Delete(optikFormDetayId, transaction);
        }

        #endregion
    }
}
