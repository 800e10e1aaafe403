/*
 * Holds a question ID and its true-or-false answer flag. It converts them between a DataRow, a
 * parameter dictionary keyed by column name, and DogruYanlisIfadeliSoruDAL. Find, Get and Save
 * each call the DAL through a new instance.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;

using BelteRio.SB.Data;

using BelteRio.GNL.Business;

namespace BelteRio.SB.Business.Entities
{
    public class DogruYanlisIfadeliSoruBLL : Entity
    {
        private string soruID = string.Empty;
        private bool dogru;

        public string SoruID
        {
            get { return soruID; }
            set { soruID = value; }
        }

        public bool Dogru
        {
            get { return dogru; }
            set { dogru = value; }
        }
        public DogruYanlisIfadeliSoruBLL()
            : base()
        {
        }
        public DogruYanlisIfadeliSoruBLL(string soruID, bool dogru)
        {
            SoruID = soruID;
            Dogru = dogru;
        }
        public override Entity GetInstance()
        {
            return new DogruYanlisIfadeliSoruBLL();
        }

        public override void ConvertToEntity(DataRow dataRow)
        {
            // A null row leaves both properties as they were.
            if (dataRow == null)
            {
                return;
            }

            SoruID = dataRow["SoruID"].ToString();
            // Convert.ToBoolean accepts a bool, a number (non-zero gives true) or the strings
            // "True"/"False"; a DBNull value throws InvalidCastException.
            Dogru = Convert.ToBoolean(dataRow["Dogru"]);
        }

       
        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameters = new Dictionary<string, object>();

            // The keys are the same column names that ConvertToEntity reads, so the row and the
            // dictionary stay in step.
            parameters.Add("SoruID", SoruID);
            parameters.Add("Dogru", Dogru);
          
            return parameters;
        }

        public static DataSet Find()
        {
            return new DogruYanlisIfadeliSoruDAL().Find();
        }

        public static DataSet Get(string soruID)
        {
            return new DogruYanlisIfadeliSoruDAL().Get(soruID);
        }

        public string Save()
        {
            return new DogruYanlisIfadeliSoruDAL().Save(ConvertToParameterArray());
        }
    }
}
