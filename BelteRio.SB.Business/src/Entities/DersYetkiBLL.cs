/*
 * Maps one DersYetki record between a DataRow, a name-to-value dictionary and DersYetkiDAL.
 * ConvertToEntity fills the three properties from a row the DAL returns. ConvertToParameterArray
 * turns them into the dictionary that Save hands to the DAL. The static Find and Get query through
 * a new DAL on each call.
 */
using System.Data;
using System.Collections;
using System.Collections.Generic;

using BelteRio.SB.Data;
using BelteRio.GNL.Enumeration;

using BelteRio.GNL.Business;
using System.Data.Common;

namespace BelteRio.SB.Business.Entities
{
    public class DersYetkiBLL : Entity
    {
        private string dersYetkiID = string.Empty;
        private Seviyeler seviye;
        private string dersID = string.Empty;

        public string DersYetkiID
        {
            get { return dersYetkiID; }
            set { dersYetkiID = value; }
        }

        public Seviyeler Seviye
        {
            get { return seviye; }
            set { seviye = value; }
        }

        public string DersID
        {
            get { return dersID; }
            set { dersID = value; }
        }

        public DersYetkiBLL()
            : base()
        {
        }

        public DersYetkiBLL(string dersYetkiID, Seviyeler seviye, string dersID)
        {
            DersYetkiID = dersYetkiID;
            Seviye = seviye;
            DersID = dersID;
        }

        public override Entity GetInstance()
        {
            return new DersYetkiBLL();
        }

        public override void ConvertToEntity(DataRow dataRow)
        {
            // A null row is ignored, so the properties keep the values they already held.
            if (dataRow == null)
            {
                return;
            }

            DersYetkiID = dataRow["DersYetkiID"].ToString();
            // This is an unboxing cast, so SeviyeID must be boxed as exactly the enum's underlying
            // type; any other type, or DBNull, throws InvalidCastException.
            Seviye = (Seviyeler)dataRow["SeviyeID"];
            DersID = dataRow["DersID"].ToString();

        }

        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameters = new Dictionary<string, object>();

            parameters.Add("DersYetkiID", DersYetkiID);
            // Seviye is added as the enum value itself, so the DAL receives it boxed as Seviyeler
            // rather than as a number.
            parameters.Add("SeviyeID", Seviye);
            parameters.Add("DersID", DersID);

            return parameters;
        }

        public static DataSet Find()
        {
            return new DersYetkiDAL().Find();
        }

        public static DataSet Get(string dersYetkiID)
        {
            return new DersYetkiDAL().Get(dersYetkiID);
        }

        public string Save()
        {
            return new DersYetkiDAL().Save(ConvertToParameterArray());
        }
    }
}
