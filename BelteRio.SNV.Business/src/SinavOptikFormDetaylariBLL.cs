/*
 * Describes one detail row of a SinavOptikForm: its Sira, Baslangic and Bitis integers plus the
 * BolumSabitID, BolumKategoriID, OptikFormAlanTurID and SinavDersSabitID values it carries. The
 * plain entity path (ConvertToEntity, ConvertToParameterArray, Save, Get) covers only six columns.
 * FindBySinavOptikFormIDUseList reads a wider reader result through the DAL's SP_FIELD_ constants
 * and fills the extra properties, substituting defaults for missing values. The bulk save and the
 * deletes are static and take a DbTransaction, so they can run in one caller-owned transaction.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using BelteRio.GNL.Business;
using BelteRio.GNL.Data;
using BelteRio.SNV.Data;

namespace BelteRio.SNV.Business.Entities
{
    [Serializable]
    public class SinavOptikFormDetaylariBLL : Entity
    {
        #region Fields
        /// <summary>
        /// Static and shared by all instances and by the static members below.
        /// </summary>
        public static SinavOptikFormDetaylariDAL DAL = new SinavOptikFormDetaylariDAL();

        private string _SinavOptikFormDetayID;
        private string _SinavOptikFormID;
        private int _OptikFormDetayID;
        private int _Sira;
        private int _Baslangic;
        private int _Bitis;
        private string _AlanAdi;
        private int _Uzunluk;
        private int _BolumSabitID;
        private string _BolumAdi;
        private int _BolumKategoriID;
        private string _BolumKategoriAdi;
        private int _OptikFormAlanDBKarsilikID;
        private int _OptikFormAlanTurID;
        private int _SinavDersSabitID;
        #endregion

        #region Constructor
        /// <summary>
        /// The only constructor, so callers set each property one by one.
        /// </summary>
        public SinavOptikFormDetaylariBLL() { }
        #endregion

        #region Members
        public string SinavOptikFormDetayID
        {
            get { return this._SinavOptikFormDetayID; }
            set { _SinavOptikFormDetayID = value; }
        }

        public string SinavOptikFormID
        {
            get { return this._SinavOptikFormID; }
            set { _SinavOptikFormID = value; }
        }

        public int OptikFormDetayID
        {
            get { return this._OptikFormDetayID; }
            set { _OptikFormDetayID = value; }
        }

        public int Sira
        {
            get { return this._Sira; }
            set { _Sira = value; }
        }

        public int Baslangic
        {
            get { return this._Baslangic; }
            set { _Baslangic = value; }
        }

        public int Bitis
        {
            get { return this._Bitis; }
            set { _Bitis = value; }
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

        public int BolumSabitID
        {
            get { return _BolumSabitID; }
            set { _BolumSabitID = value; }
        }

        public int BolumKategoriID
        {
            get { return _BolumKategoriID; }
            set { _BolumKategoriID = value; }
        }
        
        public string BolumAdi
        {
            get { return _BolumAdi; }
            set { _BolumAdi = value; }
        }

        public string BolumKategoriAdi
        {
            get { return _BolumKategoriAdi; }
            set { _BolumKategoriAdi = value; }
        }

        public int OptikFormAlanDBKarsilikID
        {
            get { return _OptikFormAlanDBKarsilikID; }
            set { _OptikFormAlanDBKarsilikID = value; }
        }

        public int OptikFormAlanTurID
        {
            get { return _OptikFormAlanTurID; }
            set { _OptikFormAlanTurID = value; }
        }

        public int SinavDersSabitID
        {
            get { return _SinavDersSabitID; }
            set { _SinavDersSabitID = value; }
        }
        #endregion

        #region Entity Members
        /// <summary>
        /// Reads only six columns. AlanAdi, Uzunluk, the Bolum values and the other reader-only
        /// properties keep their current values, which are 0 or null on a new object.
        /// Convert.ToInt32 on a DBNull column throws InvalidCastException.
        /// </summary>
        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
                return;

            SinavOptikFormDetayID = dataRow[DAL.FIELD_SINAVOPTIKFORMDETAYID].ToString();
            SinavOptikFormID = dataRow[DAL.FIELD_SINAVOPTIKFORMID].ToString();
            OptikFormDetayID = Convert.ToInt32(dataRow[DAL.FIELD_OPTIKFORMDETAYID]);
            Sira = Convert.ToInt32(dataRow[DAL.FIELD_SIRA]);
            Baslangic = Convert.ToInt32(dataRow[DAL.FIELD_BASLANGIC]);
            Bitis = Convert.ToInt32(dataRow[DAL.FIELD_BITIS]);
        }

        /// <summary>
        /// Sends the same six columns that ConvertToEntity reads. The reader-only properties are
        /// never written back through Save.
        /// </summary>
        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameters = new Dictionary<string, object>();
            parameters.Add(DAL.FIELD_SINAVOPTIKFORMDETAYID, SinavOptikFormDetayID);
            parameters.Add(DAL.FIELD_SINAVOPTIKFORMID, SinavOptikFormID);
            parameters.Add(DAL.FIELD_OPTIKFORMDETAYID, OptikFormDetayID);
            parameters.Add(DAL.FIELD_SIRA, Sira);
            parameters.Add(DAL.FIELD_BASLANGIC, Baslangic);
            parameters.Add(DAL.FIELD_BITIS, Bitis);

            return parameters;
        }

        public override Entity GetInstance()
        {
            return new SinavOptikFormDetaylariBLL();
        }
        #endregion

        #region Find
        public static DataSet Find()
        {
            return DAL.Find();
        }
        public static DataSet FindBySinavOptikFormID(string sinavOptikFormID)
        {
            return DAL.FindBySinavOptikFormID(sinavOptikFormID);
        }
        /// <summary>
        /// Builds one object per reader row, so an empty result gives an empty list.
        /// </summary>
        public List<SinavOptikFormDetaylariBLL> FindBySinavOptikFormIDUseList(string sinavOptikFormID)
        {
            List<SinavOptikFormDetaylariBLL> ret = new List<SinavOptikFormDetaylariBLL>();
            using (IDataReader dr = DAL.FindBySinavOptikFormIDUseReader(sinavOptikFormID))
            {
            while (dr.Read())
            {
                SinavOptikFormDetaylariBLL p = new SinavOptikFormDetaylariBLL();

                p.SinavOptikFormDetayID = dr[DAL.FIELD_SINAVOPTIKFORMDETAYID].ToString();
                p.SinavOptikFormID = dr[DAL.FIELD_SINAVOPTIKFORMID].ToString();
                // A direct (int) cast unboxes only an Int32 column. A DBNull or a differently
                // typed value throws InvalidCastException.
                p.OptikFormDetayID = (int) dr[DAL.FIELD_OPTIKFORMDETAYID];
                
                // DBNull.ToString is empty, so this test turns a NULL BolumSabitID into 0 instead
                // of letting the cast throw. The same test guards each optional integer column
                // below.
                if (dr[DAL.SP_FIELD_BOLUMSABITID].ToString() != string.Empty)
                {
                    p.BolumSabitID = (int)dr[DAL.SP_FIELD_BOLUMSABITID];
                }
                else
                {
                    p.BolumSabitID = 0;
                }
                p.BolumAdi = dr[DAL.SP_FIELD_BOLUMADI].ToString();
                if (dr[DAL.SP_FIELD_BOLUMKATEGORIID].ToString() != string.Empty)
                {
                    p.BolumKategoriID = (int)dr[DAL.SP_FIELD_BOLUMKATEGORIID];
                }
                else
                {
                    p.BolumKategoriID = 0;
                }
                p.BolumKategoriAdi = dr[DAL.SP_FIELD_BOLUMKATEGORIADI].ToString();
                p.AlanAdi = dr[DAL.SP_FIELD_ALANADI].ToString();
                p.Sira = (int)dr[DAL.FIELD_SIRA];
                p.Baslangic = (int)dr[DAL.FIELD_BASLANGIC];
                p.Bitis = (int)dr[DAL.FIELD_BITIS];
                // When Baslangic and Bitis are both 0, the length column is not read and Uzunluk
                // becomes 0. Otherwise the column is unboxed: Baslangic 5 and Bitis 12 take
                // whatever value the column holds, and a NULL there throws.
                if (p.Baslangic == 0 && p.Bitis == 0)
                {
                    p.Uzunluk = 0;
                }
                else
                {
                    p.Uzunluk = (int)dr[DAL.SP_FIELD_UZUNLUK];
                }
                if (dr[DAL.SP_FIELD_OPTIKFORMALANDBKARSILIKID].ToString() != string.Empty)
                {
                    p.OptikFormAlanDBKarsilikID = (int) dr[DAL.SP_FIELD_OPTIKFORMALANDBKARSILIKID];
                }
                else
                {
                    p.OptikFormAlanDBKarsilikID = 0;
                }
                if (dr[DAL.SP_FIELD_OPTIKFORMALANTURID].ToString() != string.Empty)
                {
                    p.OptikFormAlanTurID = (int)dr[DAL.SP_FIELD_OPTIKFORMALANTURID];
                }
                else
                {
                    // Unlike the other optional columns, a missing OptikFormAlanTurID defaults to
                    // 1, not 0.
                    p.OptikFormAlanTurID = 1;
                }
                if (dr[DAL.SP_FIELD_SINAVDERSSABITID].ToString() != string.Empty)
                {
                    p.SinavDersSabitID = (int)dr[DAL.SP_FIELD_SINAVDERSSABITID];
                }
                else
                {
                    p.SinavDersSabitID = 0;
                }

                // The reader is closed once the rows are read or a read fails.
                ret.Add(p);
            }
            }
            return ret;
        }
        #endregion

        #region Save
        public string Save()
        {
            return DAL.Save(ConvertToParameterArray());
        }
        /// <summary>
        /// Static overload that hands an XML document to the DAL together with the caller's
        /// transaction. It uses no instance state.
        /// </summary>
        public static void Save(String xmlDoc,DbTransaction transaction)
        {
            DAL.Save(xmlDoc, transaction);
        }
        #endregion

        #region Get
        /// <summary>
        /// Loads into this object through ConvertToEntity, so only the six mapped columns are
        /// filled, and a null row leaves everything unchanged.
        /// </summary>
        public void Get(string sinavOptikFormDetayId)
        {
            ConvertToEntity(DAL.GetByID(sinavOptikFormDetayId));
        }
        #endregion

        #region Delete
        /// <summary>
        /// Deletes by SinavOptikFormID within the given transaction, rather than by detail key as
        /// Delete below does.
        /// </summary>
        public static void DeleteBySinavOptikFormID(string sinavOptikFormID, DbTransaction transaction)
        {
            DAL.DeleteBySinavOptikFormID(sinavOptikFormID, transaction);
        }
        public static void Delete(string id, DbTransaction transaction)
        {
            DAL.Delete(id, transaction);
        }
        #endregion
    }
}
