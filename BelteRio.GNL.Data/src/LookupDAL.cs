using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BelteRio.GNL.Data
{
    /// <summary>
    ///	LookupDAL DataAccessLayer namespace'i..
    /// </summary>	
    public abstract class LookupDAL : DAL
    {

        #region Fields

        public abstract string CacheItemKey { get; }

        public abstract string GetFindProcedureName { get; }

        public abstract string GetTextFieldName { get; }

        public abstract string GetValueFieldName { get; }

        public abstract string GetGetProcedureName { get; }

        /// <summary>
        /// VERİ TABANINA ÇM'den 1 ISTEK ATAR...Gelen sonuç elemanın kayıt objesinin text fieldidir...
        /// </summary>
        /// <param name="ID">Gelen sonuç elemanının kayıt objesinin value fieldi</param>
        /// <returns> Gelen sonuç elemanının kayıt objesinin text fieldi</returns>
        public virtual string GetText(string ID)
        {
            try
            {
                // GetText builds its command on DALDatabase directly but adds parameters and
                // executes through this class's helpers.
                DbCommand dbCommand = DALDatabase.GetStoredProcCommand(GetGetProcedureName);
                
                //EGER GuidIDConverter Metodu null DONDURURSE PARAMETREYI integer Olarak ALIYORUZ
                if (this.GuidIDConverter(ID) != null)
                {
                    this.AddInParameter(dbCommand, GetValueFieldName, DbType.Guid, this.GuidIDConverter(ID));
                }
                else
                {
                    // A non-numeric, non-Guid ID makes Convert.ToInt32 throw, which the catch
                    // below turns into a null result.
                    this.AddInParameter(dbCommand, GetValueFieldName, DbType.Int32, Convert.ToInt32(ID));                
                }
                
                DataSet ds = this.ExecuteDataSet(dbCommand);

                if (ds.Tables[0].Rows.Count > 0)
                {  
                    // Only the first row's text field is returned; further matching rows are
                    // ignored.
                    return ds.Tables[0].Rows[0][GetTextFieldName].ToString();
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                // Every failure, including a missing table or column, is reported as null, the
                // same as "not found".
                return null;
            }           
        }
        //--------------------------------------------------------------------------------
        /// <summary>
        /// Liste elemanların tafından Atama yapılacaksa; LookupManager'daki ilgili classın
        /// Find metoduna set edilir...
        /// </summary>
        public virtual DataSet Find()
        {
            DbCommand dbCommand = DALDatabase.GetStoredProcCommand(GetFindProcedureName);
            return DALDatabase.ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Returns null when the procedure yields no rows; the ID is always sent as an integer,
        /// unlike GetText.
        /// </summary>
        public virtual DataRow Get(int ID)
        {
            DbCommand dbCommand = this.GetStoredProcCommand(GetGetProcedureName);

            this.AddInParameter(dbCommand, GetValueFieldName, DbType.Int32, ID);

            DataSet ds = this.ExecuteDataSet(dbCommand);

            if (ds.Tables[0].Rows.Count > 0)
                return ds.Tables[0].Rows[0];
            else
                return null;
        }

        #endregion

    }
}
