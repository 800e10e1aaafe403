/*
 * Holds one student-to-person link and converts it between a DataRow and a dictionary keyed by the
 * static DAL's field names. Get loads a link by its ID, and FindByOgrenciId returns the DAL's rows
 * for one student. Save writes the link in the caller's transaction, and Delete removes by the ID
 * it is given.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using BelteRio.GNL.Data;

namespace BelteRio.GNL.Business.Entities
{
	/// <summary>
	/// Ogrenci yakinlari (GNL_OgrenciYakinlari): links a student to a related person. Written from
	/// its callers in 008: only the members they call.
	/// </summary>
	public class OgrenciYakinlariBLL : Entity
	{
		#region Public Properties

		public string OgrenciYakinlariID { get { return _OgrenciYakinlariID; } set { _OgrenciYakinlariID = value; } }
		public string OgrenciID { get { return _OgrenciID; } set { _OgrenciID = value; } }
		public string KisiID { get { return _KisiID; } set { _KisiID = value; } }
		public bool Veli { get { return _Veli; } set { _Veli = value; } }

		private string _OgrenciYakinlariID = string.Empty;
		private string _OgrenciID = string.Empty;
		private string _KisiID = string.Empty;
		private bool _Veli;

		#endregion

		public static OgrenciYakinlariDAL DAL = new OgrenciYakinlariDAL();

		#region Fill OgrenciYakinlari Entity

		public override void ConvertToEntity(DataRow dataRow)
		{
			if (dataRow == null) return;

			OgrenciYakinlariID = dataRow[DAL.FIELD_OGRENCIYAKINLARIID].ToString();
			OgrenciID = dataRow[DAL.FIELD_OGRENCIID].ToString();
			KisiID = dataRow[DAL.FIELD_KISIID].ToString();
			// Convert.ToBoolean accepts a bool or a numeric 0/1 value but throws on DBNull, unlike
			// the three ID fields above, which turn DBNull into empty strings.
			Veli = Convert.ToBoolean(dataRow[DAL.FIELD_VELI]);
		}

		public override IDictionary ConvertToParameterArray()
		{
			IDictionary parameterArray = new Dictionary<string, object>();
			parameterArray.Add(DAL.FIELD_OGRENCIYAKINLARIID, OgrenciYakinlariID);
			parameterArray.Add(DAL.FIELD_OGRENCIID, OgrenciID);
			parameterArray.Add(DAL.FIELD_KISIID, KisiID);
			parameterArray.Add(DAL.FIELD_VELI, Veli);
			return parameterArray;
		}

		public override Entity GetInstance()
		{
			return new OgrenciYakinlariBLL();
		}

		#endregion

		#region Public Methods

		public DataSet FindByOgrenciId(string ogrenciId)
		{
			return DAL.FindByOgrenciId(ogrenciId);
		}

		public void Get(string ogrenciYakinlariID)
		{
			// If the DAL returns no row, ConvertToEntity returns early and the fields keep their
			// previous values.
			ConvertToEntity(DAL.GetByID(ogrenciYakinlariID));
		}

		public string Save(DbTransaction transaction)
		{
			// The caller owns the transaction and must commit or roll it back; the returned value
			// is not stored back into OgrenciYakinlariID, so the caller has to assign it if
			// needed.
			return DAL.Save(ConvertToParameterArray(), transaction);
		}

		/// <summary>
		/// Deletes by the argument, not by this instance's OgrenciYakinlariID.
		/// </summary>
		public void Delete(string id)
		{
			DAL.Delete(id);
		}

		#endregion
	}
}
