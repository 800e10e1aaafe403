/*
 * Links one student (OgrenciID) to one document (EvrakID) through its own record id. It converts
 * the link between a DataRow and a dictionary keyed by column name for OgrenciEvraklariDAL. Find
 * lists the links for one student. Save and Delete both need a caller-supplied DbTransaction,
 * while Find and Get run without one.
 */
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using BelteRio.GNL.Business;
using FENRARIO.WEBDershane.Data;


namespace FENRARIO.WEBDershane.Business
{
	public class OgrenciEvraklariBLL : Entity
	{
		public static OgrenciEvraklariDAL DAL = new OgrenciEvraklariDAL();

		/// <summary>
		/// These fields have no initializer, so an unset id is null. The siblings that start with
		/// string.Empty differ here.
		/// </summary>
		private string _OgrenciEvrakID;
		private string _OgrenciID;
		private string _EvrakID;
		
		public string OgrenciEvrakID
		{
			get
			{
				return _OgrenciEvrakID;
			}
			set
			{
				_OgrenciEvrakID = value;
			}
		}
		
		public string OgrenciID
		{
			get
			{
				return _OgrenciID;
			}
			set
			{
				_OgrenciID = value;
			}
		}
		
		public string EvrakID
		{
			get
			{
				return _EvrakID;
			}
			set
			{
				_EvrakID = value;
			}
		}
		
		public override void ConvertToEntity(DataRow dataRow)
		{
			if (dataRow == null)
				return;

			OgrenciEvrakID = dataRow[DAL.FIELD_OGRENCIEVRAKID].ToString();
			OgrenciID = dataRow[DAL.FIELD_OGRENCIID].ToString();
			EvrakID = dataRow[DAL.FIELD_EVRAKID].ToString();

		}
		
		public override IDictionary ConvertToParameterArray()
		{
			if (this == null)
				return null;

			IDictionary dict = new Dictionary<string, object>();

			dict.Add(DAL.FIELD_OGRENCIEVRAKID, OgrenciEvrakID);
			dict.Add(DAL.FIELD_OGRENCIID, OgrenciID);
			dict.Add(DAL.FIELD_EVRAKID, EvrakID);

			return dict;
		}
        public override Entity GetInstance()
        {
            return new OgrenciEvraklariBLL();
        }

        public DataSet Find(string ogrenciID)
        {
            return new OgrenciEvraklariDAL().Find(ogrenciID);
        }

        /// <summary>
        /// The GetByID result goes straight into ConvertToEntity, which returns early on null. A
        /// missing id therefore leaves the properties unchanged, and the caller gets no signal,
        /// unlike the bool-returning Get in sibling classes.
        /// </summary>
        public void Get(string OgrenciEvrakID)
        {
            ConvertToEntity(new OgrenciEvraklariDAL().GetByID(OgrenciEvrakID));
        }

        /// <summary>
        /// The DAL's string result is returned unchanged, and the transaction is passed through
        /// without being committed here.
        /// </summary>
        public string Save(DbTransaction transaction)
        {
            return new OgrenciEvraklariDAL().Save(ConvertToParameterArray(), transaction);
        }
        public void Delete(string OgrenciEvrakID, DbTransaction transaction)
        {
            new OgrenciEvraklariDAL().Delete(OgrenciEvrakID, transaction);
        }
    }
}
