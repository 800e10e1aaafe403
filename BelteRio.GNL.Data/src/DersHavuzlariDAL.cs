/*
 * Reads and writes GNL_DersHavuzlari records through stored procedures on the MaintainableDAL
 * base. Most Find methods add a school ID, an academic year and a level, then return the DataSet
 * from ExecuteDataSet. Save writes one record from a dictionary and returns its ID.
 * OncekiYildanAktar runs a procedure inside the caller's transaction.
 * DersHavuzuAktarWithOgretimProgrami sends XML and parses the procedure's XML reply. Several
 * parameter names are read from public fields of other DAL classes, so those fields must keep
 * matching these procedures' parameter names.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Data;
using System.Data.Common;
using BelteRio.GNL.Enumeration;

namespace BelteRio.GNL.Data
{
    public class DersHavuzlariDAL : MaintainableDAL
    {
        #region Fields
        private const string TABLE_NAME = "GNL_DersHavuzlari";

        private const string PROCEDURE_DELETE = "PRC_GNL_DersHavuzlari_Delete";
        private const string PROCEDURE_FIND = "PRC_GNL_DersHavuzlari_Find";
        private const string PROCEDURE_FINDNEWOGRETIMPROGRAMLARI = "PRC_GNL_DersHavuzlari_FindNewOgretimProgramlari";
        private const string PROCEDURE_FINDFORKAZANIMILISKILENDIRME = "PRC_GNL_DersHavuzlari_FindForKazanimIliskilendirme";
        private const string PROCEDURE_FINDUSINGOGRETMENDERSYETKILERI = "PRC_GNL_DersHavuzlari_FindUsingOgretmenDersYetkileri";
        private const string PROCEDURE_GET = "PRC_GNL_DersHavuzlari_Get";
        private const string PROCEDURE_SAVE = "PRC_GNL_DersHavuzlari_Save";
        private const string PROCEDURE_FINDBYOKULDERSIDSEVIYEID = "PRC_GNL_DersHavuzlari_FindByOkulDersIDSeviyeID";
        private const string PROCEDURE_FINDFORKOMISYONDERSLERI = "PRC_GNL_DersHavuzlari_FindForKomisyonDersleri";
        private const string PROCEDURE_ONCEKIYILDANAKTAR = "PRC_GNL_DersHavuzlari_OncekiYildanAktar";
        private const string PROCEDURE_SAVEWITHOGRETIMPROGRAMI = "PRC_GNL_DersHavuzlari_SaveWithOgretimProgrami";
        private const string PROCEDURE_FINDFOROGRETIMPROGRAMIAKTARIM = "PRC_GNL_DersHavuzlari_FindForOgretimProgramiAktarim";

        //Fields
        public readonly string FIELD_DERSHAVUZUID = "DersHavuzuID";
        public readonly string FIELD_OKULSEVIYEID = "OkulSeviyeID";
        public readonly string FIELD_OKULDERSID = "OkulDersID";
        public readonly string FIELD_HAFTALIKDERSSAATI = "HaftalikDersSaati";
        public readonly string FIELD_DERSADI = "DersAdi";
        public readonly string FIELD_ISWEBSERVICEVISIBLE = "isWebServiceVisible";
        public readonly string FIELD_ONCEKIYILDERSHAVUZUID = "OncekiYilDersHavuzuID";
        /// <summary>
        /// Private const, unlike the public fields above, so only this class uses it.
        /// FindForKomisyonDersleri sends it as a parameter name.
        /// </summary>
        private const string FIELD_OKULSORUBANKAID = "OkulSoruBankaID";
        
        /// <summary>
        /// Parameter names for the transfer procedures. OncekiYildanAktar uses all three;
        /// DersHavuzuAktarWithOgretimProgrami uses only OkulID.
        /// </summary>
        private const string FIELD_SP_BASLANGICSEVIYEID = "BaslangicSeviyeID";
        private const string FIELD_SP_OKULID = "OkulID";
        private const string FIELD_SP_EGITIMYILIID = "EgitimYiliID";

        public readonly string FIELD_SP_DERSHAVUZUDERSADI = "DersHavuzuDersAdi";
        public readonly string FIELD_SP_DUGUMSAYISI = "DugumSayisi";
        public readonly string FIELD_SP_BILSADUGUMSAYISI = "FenrarioDugumSayisi";

        #endregion

        #region Constructor
        public DersHavuzlariDAL()
        { }
        #endregion
        #region Abstract Methods
        /// <summary>
        /// These four overrides give the MaintainableDAL base this class's delete and get procedure
        /// names, its ID column and its table name.
        /// </summary>
        public override string GetDeleteProcedureName
        {
            get { return PROCEDURE_DELETE; }
        }

        public override string GetGetProcedureName
        {
            get { return PROCEDURE_GET ; }
        }

        public override string GetIDFieldName
        {
            get { return FIELD_DERSHAVUZUID; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }
        #endregion
        #region Methods
         /// <summary>
        /// Method for getting Ogretim Programi data in the form of choosen directions;
        /// Sonraki / Onceki / Seçilecek  
        /// </summary>
        /// <returns></returns>
        public DataSet FindForOgretimProgramiAktarim(string okulID, EgitimYillari oldEgitimYiliID, Seviyeler seviyeID, EgitimYillari newEgitimYiliID)
        {
            // Both years are sent as Int16 under the literal names OldEgitimYiliID and
            // NewEgitimYiliID, so one call gives the procedure two years for the same school and
            // level.
            DbCommand command = GetStoredProcCommand(PROCEDURE_FINDFOROGRETIMPROGRAMIAKTARIM);
            // A new OkulDersleriDAL is created only to read FIELD_OKULID, because that field is an
            // instance readonly member. The same pattern recurs in the methods below.
            AddInParameter(command, new OkulDersleriDAL().FIELD_OKULID, DbType.Guid, GuidIDConverter(okulID));
            // Enum values are cast to short to match DbType.Int16.
            AddInParameter(command, "OldEgitimYiliID", DbType.Int16, (short)oldEgitimYiliID);
            AddInParameter(command, new OkulSeviyeleriDAL().FIELD_SEVIYEID, DbType.Int16, (short)seviyeID);
            AddInParameter(command, "NewEgitimYiliID", DbType.Int16, (short)newEgitimYiliID);
            return ExecuteDataSet(command);
        }

        public DataSet Find(string okulID, EgitimYillari egitimYiliID,Seviyeler seviyeID)
        {
            DbCommand command = GetStoredProcCommand(PROCEDURE_FIND);
            AddInParameter(command, new OkulDersleriDAL().FIELD_OKULID, DbType.Guid, GuidIDConverter(okulID));
            AddInParameter(command, new OkulSeviyeleriDAL().FIELD_EGITIMYILIID, DbType.Int16, (short)egitimYiliID);
            AddInParameter(command, new OkulSeviyeleriDAL().FIELD_SEVIYEID, DbType.Int16, (short)seviyeID);
            return ExecuteDataSet(command);
        }

        /// <summary>
        /// Gets alrinia_ogretimprogrami datatable 
        /// </summary>
        /// <returns></returns>
        public DataSet FindNewOgretimProgramlari(int egitimYiliId, int kurumGrupId, string xmlDoc)
        {
            DbCommand command = GetStoredProcCommand(PROCEDURE_FINDNEWOGRETIMPROGRAMLARI);
            // Here the year goes as Int32 from a plain int, not an enum. xmlDoc is passed as text
            // typed DbType.Xml and is not parsed in this method.
            AddInParameter(command, new OkulSeviyeleriDAL().FIELD_EGITIMYILIID, DbType.Int32, egitimYiliId);
            AddInParameter(command, new KurumTurDAL().FIELD_KURUMGRUP_ID, DbType.Int32, kurumGrupId);
            AddInParameter(command, "XMLData", DbType.Xml, xmlDoc);
            return ExecuteDataSet(command);
        }

        public DataSet FindUsingOgretmenDersYetkileri(string kisiId, string okulId, EgitimYillari egitimYiliId, Seviyeler seviyeId)
        {
            DbCommand command = GetStoredProcCommand(PROCEDURE_FINDUSINGOGRETMENDERSYETKILERI);
            // Adds a person ID, named after KisilerDAL's field, to the usual school, year and
            // level parameters.
            AddInParameter(command, new KisilerDAL().FIELD_KISI_ID, DbType.Guid, GuidIDConverter(kisiId));
            AddInParameter(command, new OkulDersleriDAL().FIELD_OKULID, DbType.Guid, GuidIDConverter(okulId));
            AddInParameter(command, new OkulSeviyeleriDAL().FIELD_EGITIMYILIID, DbType.Int16, (short)egitimYiliId);
            AddInParameter(command, new OkulSeviyeleriDAL().FIELD_SEVIYEID, DbType.Int16, (short)seviyeId);
            return ExecuteDataSet(command);
        }

        public DataSet FindForKazanimIliskilendirme(string okulID, EgitimYillari egitimYiliID, Seviyeler seviyeID)
        {
            DbCommand command = GetStoredProcCommand(PROCEDURE_FINDFORKAZANIMILISKILENDIRME);
            AddInParameter(command, new OkulDersleriDAL().FIELD_OKULID, DbType.Guid, GuidIDConverter(okulID));
            AddInParameter(command, new OkulSeviyeleriDAL().FIELD_EGITIMYILIID, DbType.Int16, (short)egitimYiliID);
            AddInParameter(command, new OkulSeviyeleriDAL().FIELD_SEVIYEID, DbType.Int16, (short)seviyeID);
            return ExecuteDataSet(command);
        }

        public DataSet Find_ByOkulDersIDSeviyeID(string okulDersID, Seviyeler seviye)
        {
            DbCommand command = GetStoredProcCommand(PROCEDURE_FINDBYOKULDERSIDSEVIYEID);
            // Takes an OkulDersID instead of a school ID, paired only with a level; no year is
            // sent.
            AddInParameter(command, new OkulDersleriDAL().FIELD_OKULDERSID , DbType.Guid, GuidIDConverter(okulDersID));
            AddInParameter(command, new OkulSeviyeleriDAL().FIELD_SEVIYEID, DbType.Int16, (short)seviye);
            return ExecuteDataSet(command);
        }

        public DataSet FindForKomisyonDersleri(string okulID, EgitimYillari egitimYiliID, Seviyeler seviyeID, string okulSoruBankaID)
        {
            DbCommand command = GetStoredProcCommand(PROCEDURE_FINDFORKOMISYONDERSLERI);
            AddInParameter(command, new OkulDersleriDAL().FIELD_OKULID, DbType.Guid, GuidIDConverter(okulID));
            AddInParameter(command, new OkulSeviyeleriDAL().FIELD_EGITIMYILIID, DbType.Int16, (short)egitimYiliID);
            AddInParameter(command, new OkulSeviyeleriDAL().FIELD_SEVIYEID, DbType.Int16, (short)seviyeID);
            // The fourth parameter uses this class's private FIELD_OKULSORUBANKAID. It is
            // converted through GuidIDConverter like the school ID.
            AddInParameter(command, FIELD_OKULSORUBANKAID, DbType.Guid, GuidIDConverter(okulSoruBankaID));
            return ExecuteDataSet(command);
        }

        public override string Save(System.Collections.IDictionary parameterArray, System.Data.Common.DbTransaction transaction)
        {
            try
            {
                DbCommand command = GetStoredProcCommand(PROCEDURE_SAVE);
                // DersHavuzuID is InputOutput. The value the procedure leaves in it after
                // execution is what the method returns.
                AddParameter(command, FIELD_DERSHAVUZUID, DbType.Guid, ParameterDirection.InputOutput, FIELD_DERSHAVUZUID, DataRowVersion.Default,
                    GuidIDConverter(parameterArray[FIELD_DERSHAVUZUID].ToString()));

                AddInParameter(command, FIELD_OKULDERSID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_OKULDERSID].ToString()));
                AddInParameter(command, FIELD_OKULSEVIYEID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_OKULSEVIYEID].ToString()));
                // HaftalikDersSaati is passed as the raw dictionary object with DbType.Decimal,
                // with no conversion here, so whatever type the caller stored reaches the
                // provider.
                AddInParameter(command, FIELD_HAFTALIKDERSSAATI, DbType.Decimal, parameterArray[FIELD_HAFTALIKDERSSAATI]);
                AddInParameter(command, FIELD_DERSADI, DbType.String, parameterArray[FIELD_DERSADI].ToString());
                // This is a direct (bool) cast, not a Convert call. A null entry throws
                // NullReferenceException, and a string such as "true" throws InvalidCastException.
                AddInParameter(command, FIELD_ISWEBSERVICEVISIBLE, DbType.Boolean, (bool)parameterArray[FIELD_ISWEBSERVICEVISIBLE]);                

                ExecuteNonQuery(command, transaction);

                // Read after ExecuteNonQuery, since output values are filled only once the command
                // has run.
                return GetParameterValue(command, FIELD_DERSHAVUZUID).ToString();
            }
            catch (Exception e)
            { throw e; }
        }

        /// <summary>
        /// Bu prosedur bir önceki ders setini aktarır ve eğer varsa 2012 müfredatlarının 
        /// ders havuzlarını Okul müfredatına OrtakklasDersBilgi tablosu ile kopyalar 
        /// </summary>
        public void OncekiYildanAktar(string okulID, EgitimYillari egitimYili, Seviyeler baslangicSeviyesi, DbTransaction transaction)
        {
            // Runs inside the caller's transaction and returns nothing, so success is shown only
            // by the absence of an exception.
            DbCommand command = GetStoredProcCommand(PROCEDURE_ONCEKIYILDANAKTAR);
            AddInParameter(command, FIELD_SP_OKULID, DbType.Guid, GuidIDConverter(okulID));
            // Convert.ToInt32 on an enum gives its underlying number. These go as Int32, while the
            // Find methods send years and levels as Int16.
            AddInParameter(command, FIELD_SP_EGITIMYILIID, DbType.Int32, Convert.ToInt32(egitimYili));
            AddInParameter(command, FIELD_SP_BASLANGICSEVIYEID, DbType.Int32, Convert.ToInt32(baslangicSeviyesi));

            ExecuteNonQuery(command, transaction);
        }
        /// <summary>
        /// Saves ders havuzu based on given xml file
        /// </summary>
        /// <param name="okulId">identifier of a school</param>        
        /// <param name="xmlDoc"> Xml document contains course list</param>
        /// <param name="egitimYili"> Academic Year</param>
        /// <param name="sadeceDersHavuzlariniAktar">Is The aktar dersHavuzlariniAktar or tum ogretimProgramiAktar, flag is set depending on that parameter</param>
        /// <returns>XmlDocument in which missing course nodes are returned and the fenrario count  </returns>
        public XmlDocument DersHavuzuAktarWithOgretimProgrami(string okulId, string xmlDoc, EgitimYillari egitimYili, bool sadeceDersHavuzlariniAktar)
        {
            try
            {
                DbCommand command = GetStoredProcCommand(PROCEDURE_SAVEWITHOGRETIMPROGRAMI);
                AddInParameter(command, FIELD_SP_OKULID, DbType.Guid, GuidIDConverter(okulId));
                AddInParameter(command, new OkulSeviyeleriDAL().FIELD_EGITIMYILIID, DbType.Int32, (int)egitimYili);
                AddInParameter(command, "XMLData", DbType.Xml, xmlDoc);
                AddInParameter(command, "SadeceDersHavuzlariniAktar", DbType.Boolean, sadeceDersHavuzlariniAktar);
                // The output is sized Int32.MaxValue so the provider does not cut the returned
                // text to a smaller length.
                AddOutParameter(command, "Sonuc", DbType.String, Int32.MaxValue);

                // Executed directly through DALDatabase with no transaction. This method takes
                // none, so the work is not part of any caller's transaction.
                DALDatabase.ExecuteNonQuery(command);

                string result = GetParameterValue(command, "Sonuc").ToString();
                XmlDocument xmlResultDoc = new XmlDocument();
                // LoadXml throws XmlException if the returned text is not well-formed XML,
                // including an empty result.
                xmlResultDoc.LoadXml(result);

                return xmlResultDoc;
            }
            catch (Exception e)
            { throw e; }


        }
        #endregion        
    }
}
