/*
 * Runs stored procedures that read a student's course data for one education year, returning each
 * result as a DataSet from ExecuteDataSet. Every method binds a user Guid converted by
 * GuidIDConverter and the EgitimYillari value as a 16-bit integer. Each then adds the extra keys
 * its procedure needs: a course id, a course id plus a topic id, or a node id. Parameter names for
 * user, course and node come from new PortalUsersDAL, DersDAL and DugumDAL instances, so they
 * follow those classes. No method catches exceptions, so execution failures reach the caller
 * rather than becoming null.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using BelteRio.GNL.Enumeration;
using BelteRio.KA.Data;
using BelteRio.GNL.Data;
using System.Collections;

namespace BelteRio.YNL.Data
{
    public class OgrenciYoneltmeDAL : MaintainableDAL
    {
        #region Procedures
        private const string PROCEDURE_FINDOGRENCIDERSLERI_BYUSERIDEGITIMYILIID = "PRC_YNL_FindOgrenciDersleri_ByUserIDEgitimYiliID";

        private const string PROCEDURE_FINDOGRENCIDERSEGITIMYILLARI_BYUSERIDEGITIMYILIIDDERSID = "PRC_YNL_FindOgrenciDersEgitimYillari_ByUserIDEgitimYiliIDDersID";
        private const string PROCEDURE_FINDOGRENCIDERSEGITIMYILLIKONULARIROOT_BYUSERIDEGITIMYILIIDDERSID = "PRC_YNL_FindOgrenciDersEgitimYilliKonulariRoot_ByUserIDEgitimYiliIDDersID";
        private const string PROCEDURE_FINDOGRENCIDERSEGITIMYILLIKONULARI_BYUSERIDEGITIMYILIIDDERSIDKONUID = "PRC_YNL_FindOgrenciDersEgitimYilliKonulari_ByUserIDEgitimYiliIDDersIDKonuID";
        private const string PROCEDURE_FINDOGRENCIDERSEGITIMYILIKONUKAZANIMLARI_BYUSERIDEGITIMYILIIDDUGUMID = "PRC_YNL_FindOgrenciDersEgitimYiliKonuKazanimlari_ByUserIDEgitimYiliIDDugumID";
        #endregion

        #region Column Names
        public readonly string FIELD_BASARIYUZDE = "BasariYuzde";
        /// <summary>
        /// Serves as the parameter name for the education year in every query method below.
        /// </summary>
        public readonly string FIELD_EGITIMYILIID = "EgitimYiliID";
        public readonly string FIELD_KONUID = "KonuID";
        #endregion

        #region Abstract Methods
        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion

        #region IDAL Members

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

        #endregion


        public DataSet FindOgrenciDersleri_ByUserIDEgitimYiliID(string userID, EgitimYillari egitimYili)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDOGRENCIDERSLERI_BYUSERIDEGITIMYILIID);
            // A new PortalUsersDAL is created only to read its FIELD_USERID instance field for the
            // parameter name. The user string is converted by GuidIDConverter before binding.
            AddInParameter(dbCommand, new PortalUsersDAL().FIELD_USERID, DbType.Guid, GuidIDConverter(userID));
            // The enum value is cast to short to match DbType.Int16; for example, a member whose
            // numeric value is 3 is sent as 3.
            AddInParameter(dbCommand, FIELD_EGITIMYILIID, DbType.Int16, (short)egitimYili);

            return ExecuteDataSet(dbCommand);
        }

        public DataSet FindOgrenciDersEgitimYillari_ByUserIDEgitimYiliIDDersID(string userID, EgitimYillari egitimYili, string dersID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDOGRENCIDERSEGITIMYILLARI_BYUSERIDEGITIMYILIIDDERSID);
            AddInParameter(dbCommand, new PortalUsersDAL().FIELD_USERID, DbType.Guid, GuidIDConverter(userID));
            AddInParameter(dbCommand, FIELD_EGITIMYILIID, DbType.Int16, (short)egitimYili);
            // The course parameter is named by DersDAL's FIELD_DERS_ID, and its value is converted
            // to a Guid in the same way as the user id.
            AddInParameter(dbCommand, new DersDAL().FIELD_DERS_ID, DbType.Guid, GuidIDConverter(dersID));

            return ExecuteDataSet(dbCommand);
        }

        public DataSet FindOgrenciDersEgitimYilliKonulariRoot_ByUserIDEgitimYiliIDDersID(string userID, EgitimYillari egitimYili, string dersID)
        {
            // Takes the same three inputs as the previous method; only the stored procedure
            // differs.
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDOGRENCIDERSEGITIMYILLIKONULARIROOT_BYUSERIDEGITIMYILIIDDERSID);
            AddInParameter(dbCommand, new PortalUsersDAL().FIELD_USERID, DbType.Guid, GuidIDConverter(userID));
            AddInParameter(dbCommand, FIELD_EGITIMYILIID, DbType.Int16, (short)egitimYili);
            AddInParameter(dbCommand, new DersDAL().FIELD_DERS_ID, DbType.Guid, GuidIDConverter(dersID));

            return ExecuteDataSet(dbCommand);
        }

        public DataSet FindOgrenciDersEgitimYilliKonulari_ByUserIDEgitimYiliIDDersIDKonuID(string userID, EgitimYillari egitimYili, string dersID, string konuID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDOGRENCIDERSEGITIMYILLIKONULARI_BYUSERIDEGITIMYILIIDDERSIDKONUID);
            AddInParameter(dbCommand, new PortalUsersDAL().FIELD_USERID, DbType.Guid, GuidIDConverter(userID));
            AddInParameter(dbCommand, FIELD_EGITIMYILIID, DbType.Int16, (short)egitimYili);
            AddInParameter(dbCommand, new DersDAL().FIELD_DERS_ID, DbType.Guid, GuidIDConverter(dersID));
            // KonuID is named by this class's own FIELD_KONUID rather than another DAL's field,
            // and its value is bound as a Guid after conversion.
            AddInParameter(dbCommand, FIELD_KONUID, DbType.Guid, GuidIDConverter(konuID));

            return ExecuteDataSet(dbCommand);
        }

        public DataSet FindOgrenciDersEgitimYiliKonuKazanimlari_ByUserIDEgitimYiliIDDugumID(string userID, EgitimYillari egitimYili, string dugumID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDOGRENCIDERSEGITIMYILIKONUKAZANIMLARI_BYUSERIDEGITIMYILIIDDUGUMID);
            AddInParameter(dbCommand, new PortalUsersDAL().FIELD_USERID, DbType.Guid, GuidIDConverter(userID));
            AddInParameter(dbCommand, FIELD_EGITIMYILIID, DbType.Int16, (short)egitimYili);
            // There is no course id here. The node id, named by DugumDAL's FIELD_DUGUMID and
            // converted to a Guid, takes its place as the third parameter.
            AddInParameter(dbCommand, new DugumDAL().FIELD_DUGUMID, DbType.Guid, GuidIDConverter(dugumID));

            return ExecuteDataSet(dbCommand);
        }
    }
}
