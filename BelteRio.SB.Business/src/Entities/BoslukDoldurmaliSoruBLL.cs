/*
 * Holds one record that links a question to a blank expression as three string IDs, and converts
 * it between a DataRow and a parameter dictionary. ConvertToEntity reads three named columns and
 * ConvertToParameterArray writes the same three names as keys, so the column names and parameter
 * keys must stay in step. Find and Get are static and return DataSets from a new
 * BoslukDoldurmaliSoruDAL; Save sends this instance's parameters to a new DAL and returns its
 * string result.
 */
using System;
using System.Web;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using BelteRio.GNL.Business;
using BelteRio.SB.Data;

namespace BelteRio.SB.Business.Entities
{
    public class BoslukDoldurmaliSoruBLL : Entity
    {
        public String BoslukDoldurmaliSoruID { get { return boslukDoldurmaliSoruID; } set { boslukDoldurmaliSoruID = value; } }
        public String SoruID { get { return soruID; } set { soruID = value; } }
        public String BoslukIfadeID { get { return boslukIfadeID; } set { boslukIfadeID = value; } }

        /// <summary>
        /// The fields start as String.Empty, so an instance built with the default constructor
        /// yields empty strings in its parameter dictionary, not nulls.
        /// </summary>
        private String boslukDoldurmaliSoruID = String.Empty;
        private String soruID = String.Empty;
        private String boslukIfadeID = String.Empty;

        public BoslukDoldurmaliSoruBLL()
        {

        }

        public BoslukDoldurmaliSoruBLL(String boslukDoldurmaliSoruID, String soruID, String boslukIfadeID)
        {
            this.BoslukDoldurmaliSoruID = boslukDoldurmaliSoruID;
            this.SoruID = soruID;
            this.BoslukIfadeID = boslukIfadeID;
        }

        /// <summary>
        /// Returns a new, empty object of this concrete type; none of the current instance's values
        /// carry over.
        /// </summary>
        public override Entity GetInstance()
        {
            return new BoslukDoldurmaliSoruBLL();
        }

        /// <summary>
        /// A null row leaves the current values unchanged. Each column is read by name and passed
        /// through ToString, so a DBNull value becomes an empty string, and a missing column name
        /// throws.
        /// </summary>
        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null) return;

            BoslukDoldurmaliSoruID = dataRow["BoslukDoldurmaliSoruID"].ToString();
            SoruID = dataRow["SoruID"].ToString();
            BoslukIfadeID = dataRow["BoslukIfadeID"].ToString();
        }

        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parametreler = new Dictionary<string, object>();

            parametreler.Add("BoslukDoldurmaliSoruID", BoslukDoldurmaliSoruID);
            parametreler.Add("SoruID", SoruID);
            parametreler.Add("BoslukIfadeID", BoslukIfadeID);

            return parametreler;
        }

        public static DataSet Find()
        {
            return new BoslukDoldurmaliSoruDAL().Find();
        }

        public static DataSet Get(string soruID)
        {
            return new BoslukDoldurmaliSoruDAL().Get(soruID);
        }

        /// <summary>
        /// A new DAL is created on each call, and no transaction is passed, unlike
        /// SoruKullanimYerleriBLL.Save which takes one from the caller.
        /// </summary>
        public string Save()
        {
            return new BoslukDoldurmaliSoruDAL().Save(ConvertToParameterArray());
        }

    }
}
