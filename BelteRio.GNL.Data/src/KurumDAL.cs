/*
 * Reads, saves and removes GNL_Kurumlar rows. Each public method builds a stored-procedure
 * DbCommand, adds typed parameters and runs it through the MaintainableDAL helpers. Most finders
 * return a DataSet, but FindByKurumID reduces the result to one DataRow and FindByAlriniaKodu
 * hands back an open IDataReader. Save writes a full row with the caller's transaction and returns
 * the KurumID that the procedure writes back. Remove and DosyaKurumlariSaveXml take no transaction
 * argument. Several parameter names are borrowed from the FIELD_ members of other DAL classes, so
 * those values must match what the procedures expect.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Collections.Generic;
using BelteRio.GNL.Enumeration;

namespace BelteRio.GNL.Data
{
    /// <summary>
    /// Institution data access: finders by province, district, ALRINIA code and parent institution,
    /// plus save and remove.
    /// </summary>
    public class KurumDAL: MaintainableDAL
    {
        #region Constants
        private const string TABLE_NAME = "GNL_Kurumlar";
        private const string PROCEDURE_DELETE = "PRC_GNL_Kurum_Delete";
        private const string PROCEDURE_FIND = "PRC_GNL_Kurum_Find";
        private const string PROCEDURE_FIND_BYMEBKODU = "PRC_GNL_Kurum_FindByAlriniaKodu";
        private const string PROCEDURE_FIND_BYILID = "PRC_GNL_Kurum_FindByIlID";
        private const string PROCEDURE_FIND_BYILCEID = "PRC_GNL_Kurum_FindByIlceID";
        private const string PROCEDURE_FIND_BYKURUMID = "PRC_GNL_Kurumlar_FindByKurumID";
        private const string PROCEDURE_FINDWITHILILCE = "PRC_GNL_Kurum_FindWithIlIlce";
        private const string PROCEDURE_FINDWITHILILCEBYMEBKODU = "PRC_GNL_Kurum_FindWithIlIlceByAlriniaKodu";
        private const string PROCEDURE_GET = "PRC_GNL_Kurum_Get";
        private const string PROCEDURE_SAVE = "PRC_GNL_Kurum_Save";
        private const string PROCEDURE_FINDKOMISYONUYE = "PRC_GNL_Kurum_FindKomisyonUyeByKurumID";
        private const string PROCEDURE_FINDOGRETMEN = "PRC_GNL_Kurum_FindOgretmenByKurumID";
        private const string PROCEDURE_FINDOKULLAR = "PRC_GNL_Kurum_FindOkullar";
        private const string PROCEDURE_FINDKURUMANDALTKURUM_BYKURUMID = "PRC_GNL_FindKurumAndAltKurum_ByKurumID";
        private const string PROCEDURE_FINDLICENSEDKURUMBYKURUMGRUBU = "PRC_GNL_FindLicensedKurum_ByKurumGrubu";
        private const string PROCEDURE_DOSYAKURUMLARI_SAVE_XML = "PRC_GNL_Kurumlar_DosyaKurumlari_Save_Xml";

        /// <summary>
        /// Remove uses this procedure, not PROCEDURE_DELETE, which is only exposed to the base
        /// class through GetDeleteProcedureName.
        /// </summary>
        private const string PROCEDURE_UTIL_REMOVE = "PRC_UTL_Kurum_Remove";
        private const string PROCEDURE_FINDFORKURUMSELECTOR = "PRC_GNL_Kurumlar_FindForKurumSelector";

        #endregion

        #region Fields

        /// <summary>
        /// Each FIELD_ value is both a key that Save reads from parameterArray and the
        /// stored-procedure parameter name, so the caller's dictionary keys must match these
        /// strings exactly.
        /// </summary>
        public readonly String FIELD_KURUM_ID = "KurumID";        
        public readonly String FIELD_KURUMADI = "KurumAdi";
        public readonly String FIELD_KURUMTUR_ID = "KurumTurID";
        public readonly String FIELD_MEBKURUMTURID = "AlriniaKurumTurID";
        public readonly String FIELD_YERLESIMYER_ID = "YerlesimYerID";
        public readonly String FIELD_ILETISIMBILGI_ID = "IletisimBilgiID";
        public readonly String FIELD_MEBKODU = "ALRINIAKodu";
        public readonly String FIELD_ACIK = "Acik";
        public readonly String FIELD_HIZMETEGIRISTARIHI = "HizmeteGirisTarihi";        
        public readonly String FIELD_SMSUSERNAME = "SMSUserName";
        public readonly String FIELD_SMSPASSWORD = "SMSPassword";
        public readonly String FIELD_LOGO = "Logo";
        public readonly String FIELD_SMTPUSERNAME = "SmtpUserName";
        public readonly String FIELD_SMTPPASSWORD = "SmtpPassword";
        public readonly String FIELD_SMTPHOST = "SmtpHost";
        public readonly String FIELD_SMTPPORT = "SmtpPort";
        public readonly String FIELD_SMTPENABLESSL = "SmtpEnableSsl";
        public readonly String FIELD_ISYENIOGRENCIKAYITDISABLE = "isYeniOgrenciKayitDisable";
        public readonly String FIELD_ONLINESINAVLOGO = "OnlineSinavLogo";
        public readonly String FIELD_SUBKURUMSINGLEUSER = "SubKurumSingleUser";
        public readonly String FIELD_ONLINESINAVACIKLAMASI = "OnlineSinavAciklamasi";
        public readonly String FIELD_KURUMNITELIKID = "KurumNitelikID";
        public readonly string FIELD_ISOGRENCISIFRECHANGE = "isOgrenciSifreChange";        
        #endregion

        #region Overridden Properties
        /// <summary>
        /// Supplies MaintainableDAL with this class's delete procedure; Remove below does not use
        /// it.
        /// </summary>
        public override string GetDeleteProcedureName
        {
            get
            {
                return PROCEDURE_DELETE;
            }
        }

        public override string GetGetProcedureName
        {
            get
            {
                return PROCEDURE_GET;
            }
        }

        public override string GetIDFieldName
        {
            get
            {
                return FIELD_KURUM_ID;
            }
        }

        public override string GetTableName
        {
            get
            {
                return TABLE_NAME;
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Three filters go to one procedure: the okulID and userID strings pass through
        /// GuidIDConverter, and the enum is cast to its int value. OkulDAL and PortalUsersDAL are
        /// instantiated only to read their parameter-name fields, which must be instance members
        /// because they are reached through instances.
        /// </summary>
        public DataSet FindForKurumSelector(string okulID, string userID, KurumNitelikleri kurumNitelikID)
        {
            DbCommand command = this.GetStoredProcCommand(PROCEDURE_FINDFORKURUMSELECTOR);
            this.AddInParameter(command, (new OkulDAL()).FIELD_OKUL_ID, DbType.Guid, GuidIDConverter(okulID));
            this.AddInParameter(command, (new PortalUsersDAL()).FIELD_USERID, DbType.Guid, GuidIDConverter(userID));
            this.AddInParameter(command, FIELD_KURUMNITELIKID, DbType.Int32, (int)kurumNitelikID);

            return this.ExecuteDataSet(command);
        }
     

        /// <summary>
        /// The OkulGrup value is cast to int and sent under the literal name KurumGrupID, which no
        /// FIELD_ member of this class supplies.
        /// </summary>
        public DataSet FindLicensedKurum_ByKurumGrubu(OkulGrup kurumGrubu)
        {
            DbCommand command = this.GetStoredProcCommand(PROCEDURE_FINDLICENSEDKURUMBYKURUMGRUBU);
            this.AddInParameter(command, "KurumGrupID", DbType.Int32, (int)kurumGrubu);

            return this.ExecuteDataSet(command);
        }

        

        public DataSet FindKurumAndAltKurum_ByKurumID(string kurumID)
        {
            DbCommand command = this.GetStoredProcCommand(PROCEDURE_FINDKURUMANDALTKURUM_BYKURUMID);
            this.AddInParameter(command, FIELD_KURUM_ID, DbType.Guid, GuidIDConverter(kurumID));            

            return this.ExecuteDataSet(command);
        }
        

        public DataSet Find()
        {
            DbCommand command = this.GetStoredProcCommand(PROCEDURE_FIND);
            return this.ExecuteDataSet(command);
        }

        /// <summary>
        /// The parameter name is taken from IlDAL.FIELD_IL_ID, so it follows that class's field
        /// value rather than a constant here.
        /// </summary>
        public  DataSet FindByIlId(long ilId)
        {
            DbCommand command = this.GetStoredProcCommand(PROCEDURE_FIND_BYILID);
            this.AddInParameter(command, (new IlDAL()).FIELD_IL_ID, DbType.Int32, ilId);                     

            return this.ExecuteDataSet(command);
        }

        /// <summary>
        /// Same shape as FindByIlId, with the parameter name taken from IlceDAL.FIELD_ILCE_ID.
        /// </summary>
        public DataSet FindByIlceId(long ilceId)
        {
            DbCommand command = this.GetStoredProcCommand(PROCEDURE_FIND_BYILCEID);
            this.AddInParameter(command, (new IlceDAL()).FIELD_ILCE_ID, DbType.Int32, ilceId);                     

            return this.ExecuteDataSet(command);
        }

        public DataSet FindWithIlIlce()
        {
            DbCommand command = this.GetStoredProcCommand(PROCEDURE_FINDWITHILILCE);            

            return this.ExecuteDataSet(command);
        }

        /// <summary>
        /// The ALRINIA code is sent as Int64, matching how Save stores it.
        /// </summary>
        public DataSet FindWithIlIlceByAlriniaKodu(long alriniaKodu)
        {
            DbCommand command = this.GetStoredProcCommand(PROCEDURE_FINDWITHILILCEBYMEBKODU);
            this.AddInParameter(command, this.FIELD_MEBKODU, DbType.Int64, alriniaKodu);

            return this.ExecuteDataSet(command);
        }

        /// <summary>
        /// Returns an open forward-only reader instead of a DataSet, so the caller owns it and must
        /// close or dispose it once it has been read.
        /// </summary>
        public IDataReader FindByAlriniaKodu(long alriniaKodu)
        {
            DbCommand command = this.GetStoredProcCommand(PROCEDURE_FIND_BYMEBKODU);
            this.AddInParameter(command, this.FIELD_MEBKODU, DbType.Int64, alriniaKodu);

            return this.ExecuteReader(command);
        }

        /// <summary>
        /// Reads only the first table of the DataSet and returns that table's first row, or null
        /// when the table is empty. The procedure must return at least one result set, or Tables[0]
        /// throws.
        /// </summary>
        public DataRow FindByKurumID(string kurumID)
        {
            DbCommand command = this.GetStoredProcCommand(PROCEDURE_FIND_BYKURUMID);
            this.AddInParameter(command, FIELD_KURUM_ID, DbType.Guid, GuidIDConverter(kurumID));
            DataSet ds = this.ExecuteDataSet(command);
            if (ds.Tables[0].Rows.Count > 0)
                return ds.Tables[0].Rows[0];
            else
                return null;
        }

        /// <summary>
        /// The kurumID and komisyonID strings both go through GuidIDConverter; the second parameter
        /// is named by a literal.
        /// </summary>
        public DataSet FindKomisyonUye(string kurumID, string komisyonID)
        {
            DbCommand command = this.GetStoredProcCommand(PROCEDURE_FINDKOMISYONUYE);
            this.AddInParameter(command, FIELD_KURUM_ID, DbType.Guid, GuidIDConverter(kurumID));
            this.AddInParameter(command, "komisyonID", DbType.Guid, GuidIDConverter(komisyonID));
            return this.ExecuteDataSet(command);
        }

        public DataSet FindOgretmen(string kurumID)
        {
            DbCommand command = this.GetStoredProcCommand(PROCEDURE_FINDOGRETMEN);
            this.AddInParameter(command, FIELD_KURUM_ID, DbType.Guid, GuidIDConverter(kurumID));
            return this.ExecuteDataSet(command);
        }

        public DataSet FindKurumOkullari(string kurumID)
        {
            DbCommand command = this.GetStoredProcCommand(PROCEDURE_FINDOKULLAR);
            this.AddInParameter(command, FIELD_KURUM_ID, DbType.Guid, GuidIDConverter(kurumID));
            return this.ExecuteDataSet(command);
        }


        /// <summary>
        /// Sends the XML text as a single DbType.Xml parameter, together with ustKurumId under
        /// BagliKurumDAL.FIELD_USTKURUMID and an int. The literal KurumTurID equals the value of
        /// FIELD_KURUMTUR_ID. No transaction argument is passed, unlike Save.
        /// </summary>
        public void DosyaKurumlariSaveXml(string ustKurumId, int kurumTurId, string xmlDoc)
        {
            DbCommand command = this.GetStoredProcCommand(PROCEDURE_DOSYAKURUMLARI_SAVE_XML);
            this.AddInParameter(command, (new BagliKurumDAL()).FIELD_USTKURUMID, DbType.Guid, GuidIDConverter(ustKurumId));
            this.AddInParameter(command, "KurumTurID", DbType.Int32, kurumTurId);
            this.AddInParameter(command, "XMLData", DbType.Xml, xmlDoc);
            this.ExecuteNonQuery(command);
        }


        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            try
            {
                DbCommand command = this.GetStoredProcCommand(PROCEDURE_SAVE);
                // KurumID is an InputOutput parameter. The caller's id goes in, and the
                // procedure's value is read back after execution and returned as a string. A null
                // KurumID or IletisimBilgiID entry makes ToString throw before the command runs.
                this.AddParameter(command, FIELD_KURUM_ID, DbType.Guid, ParameterDirection.InputOutput, FIELD_KURUM_ID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_KURUM_ID].ToString()));                
                this.AddInParameter(command, FIELD_KURUMADI, DbType.String, parameterArray[FIELD_KURUMADI]);
                // Convert.ToInt32 and Convert.ToInt64 turn a null entry into 0, so missing
                // KurumTurID, AlriniaKurumTurID, YerlesimYerID or ALRINIAKodu values are sent as 0
                // and do not fail.
                this.AddInParameter(command, FIELD_KURUMTUR_ID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_KURUMTUR_ID]));
                this.AddInParameter(command, FIELD_MEBKURUMTURID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_MEBKURUMTURID]));
                this.AddInParameter(command, FIELD_YERLESIMYER_ID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_YERLESIMYER_ID]));
                this.AddInParameter(command, FIELD_ILETISIMBILGI_ID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_ILETISIMBILGI_ID].ToString()));
                this.AddInParameter(command, FIELD_MEBKODU, DbType.Int64, Convert.ToInt64(parameterArray[FIELD_MEBKODU]));
                // Convert.ToBoolean maps null to false, so a missing Acik entry is saved as false.
                this.AddInParameter(command, FIELD_ACIK, DbType.Boolean, Convert.ToBoolean(parameterArray[FIELD_ACIK]));

                // Convert.ToDateTime maps a null entry to DateTime.MinValue. Both a missing date
                // and an explicit MinValue therefore take the else branch and send null for
                // HizmeteGirisTarihi.
                if (Convert.ToDateTime(parameterArray[FIELD_HIZMETEGIRISTARIHI]) != DateTime.MinValue)
                    this.AddInParameter(command, FIELD_HIZMETEGIRISTARIHI, DbType.DateTime, Convert.ToDateTime(parameterArray[FIELD_HIZMETEGIRISTARIHI]));
                else
                    this.AddInParameter(command, FIELD_HIZMETEGIRISTARIHI, DbType.DateTime, null);
                
                // These two entries must be non-null because of ToString. The SMTP entries and
                // every entry after them are passed as raw objects with no conversion.
                this.AddInParameter(command, FIELD_SMSUSERNAME, DbType.String, parameterArray[FIELD_SMSUSERNAME].ToString());
                this.AddInParameter(command, FIELD_SMSPASSWORD, DbType.String, parameterArray[FIELD_SMSPASSWORD].ToString());
                // Image-type parameters use SqlDbType, mapped to its DbType by the base class.
                this.AddInParameter(command, FIELD_LOGO, SqlDbType.Image, parameterArray[FIELD_LOGO]);

                this.AddInParameter(command, FIELD_SMTPUSERNAME, DbType.String, parameterArray[FIELD_SMTPUSERNAME]);
                this.AddInParameter(command, FIELD_SMTPPASSWORD, DbType.String, parameterArray[FIELD_SMTPPASSWORD]);
                this.AddInParameter(command, FIELD_SMTPHOST, DbType.String, parameterArray[FIELD_SMTPHOST]);
                // SmtpPort and the boolean entries below go in unconverted, so the dictionary must
                // already hold values that the provider can treat as Int32 or Boolean.
                this.AddInParameter(command, FIELD_SMTPPORT, DbType.Int32, parameterArray[FIELD_SMTPPORT]);
                this.AddInParameter(command, FIELD_SMTPENABLESSL, DbType.Boolean, parameterArray[FIELD_SMTPENABLESSL]);

                this.AddInParameter(command, FIELD_ISYENIOGRENCIKAYITDISABLE, DbType.Boolean, parameterArray[FIELD_ISYENIOGRENCIKAYITDISABLE]);
                // OnlineSinavLogo and, further down, OnlineSinavAciklamasi are both added with
                // SqlDbType.Image, the same way as Logo.
                this.AddInParameter(command, FIELD_ONLINESINAVLOGO, SqlDbType.Image, parameterArray[FIELD_ONLINESINAVLOGO]);
                this.AddInParameter(command, FIELD_SUBKURUMSINGLEUSER, DbType.Boolean, parameterArray[FIELD_SUBKURUMSINGLEUSER]);

                this.AddInParameter(command, FIELD_ONLINESINAVACIKLAMASI, SqlDbType.Image, parameterArray[FIELD_ONLINESINAVACIKLAMASI]);
                this.AddInParameter(command, FIELD_KURUMNITELIKID, DbType.Int32, parameterArray[FIELD_KURUMNITELIKID]);
                this.AddInParameter(command, FIELD_ISOGRENCISIFRECHANGE, DbType.Boolean, parameterArray[FIELD_ISOGRENCISIFRECHANGE]);


                // The caller's transaction is passed to the base ExecuteNonQuery. The output
                // KurumID can only be read by GetParameterValue after this call has run.
                base.ExecuteNonQuery(command, transaction);

                return this.GetParameterValue(command, FIELD_KURUM_ID).ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Delegates to the base GetByID with the id string unchanged.
        /// </summary>
        public DataRow Get(string kurumID)
        {
            return this.GetByID(kurumID);
        }

        /// <summary>
        /// Uses PROCEDURE_UTIL_REMOVE instead of the delete procedure exposed to the base class,
        /// and passes no transaction.
        /// </summary>
        public void Remove(String kurumID)
        {
            DbCommand command = this.GetStoredProcCommand(PROCEDURE_UTIL_REMOVE);
            this.AddInParameter(command, FIELD_KURUM_ID, DbType.Guid, GuidIDConverter(kurumID));
            this.ExecuteNonQuery(command);
        }
        #endregion
    }
}
