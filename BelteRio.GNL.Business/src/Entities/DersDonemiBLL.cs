/*
 * Holds one DersDonemi record (DersDonemiID, KullaniciID, EgitimYiliID, DonemID, BaslangicTarihi,
 * BitisTarihi, HaftaSayisi) and moves it between a DataRow read from the data layer and a
 * dictionary of named parameters sent back to it. Lookups and saves are passed to the static
 * DersDonemiDAL in DAL, which all instances share. ConvertToDersDonemObjectList builds one entity
 * per term from parallel string arrays. Its ArrayList result is the input that
 * XMLConverter.MakeXmlForDersDonem expects.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Data.Common;

using BelteRio.GNL.Data;
using BelteRio.GNL.Business;
using BelteRio.GNL.Enumeration;

namespace BelteRio.GNL.Business.Entities
{
    public class DersDonemiBLL : Entity
    {
        public DersDonemiBLL()
        { }

        /// <summary>
        /// Assigns every field through its property with no checks, so an end date before the start
        /// date or a negative week count is stored as given.
        /// </summary>
        public DersDonemiBLL(string dersDonemiID,string kullaniciID,int egitimYiliID,int donemID,DateTime baslangicTarihi,DateTime bitisTarihi,int haftaSayisi)
        {
            this.DersDonemiID = dersDonemiID;
            this.KullaniciID = kullaniciID;
            this.EgitimYiliID = egitimYiliID;
            this.DonemID = donemID;
            this.BaslangicTarihi = baslangicTarihi;
            this.BitisTarihi = bitisTarihi;
            this.HaftaSayisi = haftaSayisi;
        }

        public string DersDonemiID
        {
            get { return dersDonemiID; }
            set { dersDonemiID = value; }
        }

        public string KullaniciID
        {
            get { return kullaniciID; }
            set { kullaniciID = value; }
        }

        public int EgitimYiliID
        {
            get { return egitimYiliID; }
            set { egitimYiliID = value; }
        }

        public int DonemID
        {
            get { return donemID; }
            set { donemID = value; }
        }

        public DateTime BaslangicTarihi
        {
            get { return baslangicTarihi; }
            set { baslangicTarihi = value; }
        }

        public DateTime BitisTarihi
        {
            get { return bitisTarihi; }
            set { bitisTarihi = value; }
        }

        public int HaftaSayisi
        {
            get { return haftaSayisi; }
            set { haftaSayisi = value; }
        }

        /// <summary>
        /// Created once when the type is first used and shared by every instance and by the static
        /// finders.
        /// </summary>
        public static DersDonemiDAL DAL = new DersDonemiDAL();

        /// <summary>
        /// String IDs start as empty strings rather than null, so a blank entity passed to
        /// ConvertToParameterArray sends empty strings. The int fields start at 0 and the dates at
        /// DateTime.MinValue.
        /// </summary>
        private string dersDonemiID = string.Empty;
        private string kullaniciID = string.Empty;
        private int egitimYiliID;
        private int donemID;
        private DateTime baslangicTarihi;
        private DateTime bitisTarihi;
        private int haftaSayisi;

        /// <summary>
        /// GetInstance()
        /// </summary>
        public override Entity GetInstance()
        {
            // Returns a blank object of this subtype, so code holding only an Entity can create
            // one and then fill it with ConvertToEntity.
            return new DersDonemiBLL();
        }

        /// <summary>
        /// Fills the entity object using the given DataRow.
        /// </summary>
        public override void ConvertToEntity(System.Data.DataRow dataRow)
        {
            // A null row leaves the entity unchanged instead of throwing.
            if (dataRow == null)
            {
                return;
            }

            // Column names must match exactly, or DataRow throws ArgumentException. A DBNull ID
            // becomes an empty string through ToString, but DBNull in an int or date column makes
            // Convert throw InvalidCastException.
            this.DersDonemiID = dataRow["DersDonemiID"].ToString();
            this.KullaniciID = dataRow["KullaniciID"].ToString();
            this.EgitimYiliID = Convert.ToInt32(dataRow["EgitimYiliID"]);
            this.DonemID = Convert.ToInt32(dataRow["DonemID"]);
            this.BaslangicTarihi = Convert.ToDateTime(dataRow["BaslangicTarihi"]);
            this.BitisTarihi = Convert.ToDateTime(dataRow["BitisTarihi"]);
            this.HaftaSayisi = Convert.ToInt32(dataRow["HaftaSayisi"]);

        }

        public override System.Collections.IDictionary ConvertToParameterArray()
        {
            // Keys repeat the column names read in ConvertToEntity. Values keep their property
            // types (string, int, DateTime) boxed as object.
            System.Collections.IDictionary parametreler = new System.Collections.Generic.Dictionary<string, object>();
            parametreler.Add("DersDonemiID", DersDonemiID);
            parametreler.Add("KullaniciID", KullaniciID);
            parametreler.Add("EgitimYiliID", EgitimYiliID);
            parametreler.Add("DonemID", DonemID);
            parametreler.Add("BaslangicTarihi", BaslangicTarihi);
            parametreler.Add("BitisTarihi", BitisTarihi);
            parametreler.Add("HaftaSayisi", HaftaSayisi);
            return parametreler;
        }

        public static DataSet FindEgitimYili(string kullaniciID, string sorguTarihi)
        {
            return DAL.FindEgitimYili(kullaniciID, sorguTarihi);
        }
        /// <summary>
        /// egitimYiliID is the EgitimYillari enum here, unlike the int property of the same name.
        /// </summary>
        public static DataSet FindDonemTarihleri(string kullaniciID, EgitimYillari egitimYiliID)
        {
            return DAL.FindDonemTarihleri(kullaniciID, egitimYiliID);
        }


        /// <summary>
        /// Runs inside the caller's transaction and returns the string the DAL produces unchanged.
        /// </summary>
        public string Save(DbTransaction transaction)
        {
            return DAL.Save(ConvertToParameterArray(), transaction);
        }
        /// <summary>
        /// Persists a prepared XML batch in the caller's transaction instead of this entity's own
        /// fields.
        /// </summary>
        public bool Save
            (string xmlDoc, DbTransaction transaction)
        {
            return DAL.Save(xmlDoc, transaction);
        }

        /// <summary>
        /// donemTarih holds two dates per term, flattened: entry i*2 is the start and i*2+1 the end
        /// of term donem[i]. It therefore needs at least 2 × donem.Length items, or the indexer
        /// throws IndexOutOfRangeException. For example, donem {"1","2"} with donemTarih {a,b,c,d}
        /// gives term 1 from a to b and term 2 from c to d. All other arguments are copied into
        /// every entity, and dates are parsed in the current culture.
        /// </summary>
        public static ArrayList ConvertToDersDonemObjectList(string dersDonemiID, string kullaniciID, string egitimYiliID, string[] donem, string[] donemTarih, string haftaSayisi)
        {

            ArrayList myReturnObject = new ArrayList();

            // An empty donem array skips the loop and returns an empty list.
            for (int i = 0, j = donem.Length; i < j; i++)
            {
                int donemTarih1 = i * 2;
                int donemTarih2 = donemTarih1 + 1;

                // An empty week count becomes "0" so Convert.ToInt32 does not throw
                // FormatException. The reassignment carries over to later iterations. A null
                // haftaSayisi throws NullReferenceException here.
                if (haftaSayisi.Equals(""))
                {
                    haftaSayisi = "0";
                }
                DersDonemiBLL dersDonem = new DersDonemiBLL(dersDonemiID, kullaniciID, Convert.ToInt32(egitimYiliID), Convert.ToInt32(donem[i]),
                    Convert.ToDateTime(donemTarih[donemTarih1]), Convert.ToDateTime(donemTarih[donemTarih2]), Convert.ToInt32(haftaSayisi));
                
                myReturnObject.Add(dersDonem);
         }

            return myReturnObject;
        }
    }
}
