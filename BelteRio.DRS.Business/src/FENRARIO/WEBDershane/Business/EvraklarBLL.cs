/*
 * Holds one document type (an id and a name) and converts it between a DataRow and a dictionary
 * keyed by column name for EvraklarDAL. Get loads one row by id, Find lists all rows, and Save and
 * Delete pass the work on to a new DAL instance without a transaction.
 */
using System.Data;
using System.Collections;
using System.Collections.Generic;
using BelteRio.GNL.Business;
using FENRARIO.WEBDershane.Data;

namespace FENRARIO.WEBDershane.Business
{
	public class EvraklarBLL : Entity
	{
        public static EvraklarDAL DAL = new EvraklarDAL();

        /// <summary>
        /// Both fields start as string.Empty, so a new instance saves "" for any property left
        /// unset.
        /// </summary>
        string _EvrakID = string.Empty;
        string _EvrakAdi = string.Empty;
				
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
				
		public string EvrakAdi
		{
			get
			{
				return _EvrakAdi;
			}
			set
			{
				_EvrakAdi = value;
			}
		}
		
		public override void ConvertToEntity(DataRow dataRow)
		{
			if (dataRow == null)
				return;

            EvrakID = dataRow[DAL.FIELD_EVRAKID].ToString();
			EvrakAdi = dataRow[DAL.FIELD_EVRAKADI].ToString();

		}
		
		public override IDictionary ConvertToParameterArray()
		{
			IDictionary dict = new Dictionary<string, object>();

            dict.Add(DAL.FIELD_EVRAKID, EvrakID);
			dict.Add(DAL.FIELD_EVRAKADI, EvrakAdi);

			return dict;
		}

		
		public override Entity GetInstance()
		{
			return new EvraklarBLL();
		}

        /// <summary>
        /// Returns false and leaves both properties unchanged when no row matches.
        /// </summary>
        public bool Get(string evrakID)
        {
            DataRow dr = new EvraklarDAL().GetByID(evrakID);
            if (dr == null)
                return false;

            ConvertToEntity(dr);
            return true;
        }

		public void Delete(string evrakID)
        {
			new EvraklarDAL().Delete(evrakID);
			
		}

        /// <summary>
        /// Any value returned by the DAL's Save is discarded here.
        /// </summary>
        public void Save()
        {
            new EvraklarDAL().Save(ConvertToParameterArray());
            
        }

        public DataSet Find()
        {
            return new EvraklarDAL().Find();
        }
	}
}
