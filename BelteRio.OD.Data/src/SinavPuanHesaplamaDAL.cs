/*
 * Starts long-running calculation and cancellation procedures for one SinavID, passed as a string
 * and converted to a Guid. Each of the three methods builds its command, sets CommandTimeout to 0
 * and runs it through ExecuteDataSet, discarding the result. Only SinavHesapla runs on a caller's
 * transaction; SinavAritmetikOrtalamaHesaplama and SinavSonuclariIptal take none.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;

using BelteRio.GNL.Data;
using BelteRio.SNV.Data;

using BelteRio.SNV.Enumeration;

namespace BelteRio.OD.Data
{
    public class SinavPuanHesaplamaDAL : MaintainableDAL
    {
        private const string PROCEDURE_HESAPLA = "PRC_OD_SinavSonuclari_Hesapla";

        private const string PROCEDURE_SINAVSONUCLARIIPTAL = "PRC_OD_SinavSonuclari_Iptal";
        private const string PROCEDURE_OD_SINAVARITEMETIKORTALAMAHESAPLAMA = "PRC_OD_SinavAritemetikOrtalamaHesaplama";

        /// <summary>
        /// SP_FIELD_SINAVID names the parameter only in SinavAritmetikOrtalamaHesaplama; the other
        /// two methods take the name from SinavlarDAL's FIELD_SINAVID.
        /// </summary>
        private const string SP_FIELD_SINAVID = "SinavID";
        private const string SP_FIELD_ISOPTIKFORMDEGERLENDIRMEIPTAL = "isOptikFormDegerlendirmeIptal";
        private const string SP_FIELD_XMLDATA = "XMLData";

        private const string SP_FIELD_HEDEFPUAN = "hedefPuan";

        #region Overridden Methods

        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override string GetDeleteProcedureName
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public override string GetGetProcedureName
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public override string GetIDFieldName
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public override string GetTableName
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        #endregion Overriden Methods

        public void SinavAritmetikOrtalamaHesaplama(string sinavID, string xmlData,decimal hedefPuan)
        {
            DbCommand dbCommand;

            dbCommand = GetStoredProcCommand(PROCEDURE_OD_SINAVARITEMETIKORTALAMAHESAPLAMA);
            // A CommandTimeout of 0 makes ADO.NET wait without limit, so a slow procedure blocks
            // the calling thread until it returns.
            dbCommand.CommandTimeout = 0;

            AddInParameter(dbCommand, SP_FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            // The XML text and the decimal hedefPuan are sent next to the Guid unchanged; nothing
            // here checks them.
            AddInParameter(dbCommand, SP_FIELD_XMLDATA, DbType.Xml, xmlData);
            AddInParameter(dbCommand, SP_FIELD_HEDEFPUAN, DbType.Decimal, hedefPuan);

            // ExecuteDataSet is called, but its DataSet is dropped and the method returns nothing.
            ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Triggers result calculation for one exam, on the caller's transaction.
        /// </summary>
        public void SinavHesapla(string sinavID, DbTransaction transaction)
        {
            DbCommand dbCommand;

            dbCommand = GetStoredProcCommand(PROCEDURE_HESAPLA);
            // The timeout is unlimited, as above. The work commits or rolls back with the caller's
            // transaction, not in this method.
            dbCommand.CommandTimeout = 0;

            AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));

            ExecuteDataSet(dbCommand, transaction);
        }

        public void SinavSonuclariIptal(string sinavId, bool isOptikFormDegerlendirmeIptal)
        {
            DbCommand dbCommand;

            dbCommand = GetStoredProcCommand(PROCEDURE_SINAVSONUCLARIIPTAL);
            dbCommand.CommandTimeout = 0;
            AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavId));
            // The flag goes in as DbType.Boolean under isOptikFormDegerlendirmeIptal. With no
            // transaction argument, this call stands on its own.
            AddInParameter(dbCommand, SP_FIELD_ISOPTIKFORMDEGERLENDIRMEIPTAL, DbType.Boolean, isOptikFormDegerlendirmeIptal);

            ExecuteDataSet(dbCommand);
        }
    }
}
