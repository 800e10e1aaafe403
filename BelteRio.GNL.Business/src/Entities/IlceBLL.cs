/*
 * Carries one district record (ID, name, province ID) and maps it to and from rows and parameter
 * maps keyed by IlceDAL's field constants. The static Find, Find_ByIlID and Get pass straight to
 * the shared DAL.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;

using BelteRio.GNL.Data;

namespace BelteRio.GNL.Business.Entities
{
    public class IlceBLL : Entity
    {
        #region  Private Members
        private int ilceID;
        private string ilceAdi = string.Empty;
        /// <summary>
        /// Starts at -1 rather than 0, so an instance made by the parameterless constructor reports
        /// -1 until the value is set or loaded.
        /// </summary>
        private int ilID = -1;
        #endregion //  Private Members

        #region Public Properties
        public int IlceID
        {
            get { return ilceID; }
            set { ilceID = value; }
        }

        public string IlceAdi
        {
            get { return ilceAdi; }
            set { ilceAdi = value; }
        }
        public int IlID
        {
            get { return ilID; }
            set { ilID = value; }
        }
        #endregion

        /// <summary>
        /// AdresBLL reads this instance's FIELD_ILCE_ID as its district column name, so changing
        /// that constant changes AdresBLL's keys too.
        /// </summary>
        public static IlceDAL DAL = new IlceDAL();

        // Constructors
        public IlceBLL()
        { }

        public IlceBLL(int ilceid, string ilceadi, int ilid)
        {
            this.IlceID = ilceid;
            this.IlceAdi = ilceadi;
            this.IlID = ilid;
        }

        public static DataSet Find()
        {
            return DAL.Find();
        }

        public static DataSet Find_ByIlID(int IlID)
        {
            return DAL.Find_ByIlID(IlID);
        }

        /// <summary>
        /// The string ID goes through Convert.ToInt32. A null string becomes 0, and text such as
        /// "abc" throws FormatException before the DAL is called.
        /// </summary>
        public static DataRow Get(string ilceID)
        {
            return DAL.Get(Convert.ToInt32(ilceID));
        }

        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
                return;

            // The value goes through ToString first, so a DBNull becomes "" and ToInt32 throws
            // FormatException. The province ID on the next line is converted straight from the
            // object.
            this.IlceID = Convert.ToInt32(dataRow[DAL.FIELD_ILCE_ID].ToString());
            this.IlID = Convert.ToInt32(dataRow[DAL.FIELD_IL_ID]);
            this.IlceAdi = dataRow[DAL.FIELD_ILCEADI].ToString(); 
     
        }

        public override IDictionary ConvertToParameterArray()
        {
            IDictionary paramList = new Dictionary<string, object>();

            paramList.Add(DAL.FIELD_ILCE_ID, this.IlceID);
            paramList.Add(DAL.FIELD_ILCEADI, this.IlceAdi); 
            paramList.Add(DAL.FIELD_IL_ID, this.IlID);
            
            return paramList;
        }

        /// <summary>
        /// GetInstance returns a new Entity instance which can be accessed to perform the method
        /// on quetion.
        /// </summary>
        /// <returns></returns>
        public override Entity GetInstance()
        {
            return new IlceBLL();
        } 
    }
}
