/*
 * Maps one GNL_Branslar row onto three properties and back through the Entity overrides, using the
 * static BransDAL's field names both as column names and as parameter keys. Get loads an instance
 * by ID, and Find returns the DAL's DataSet unchanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using BelteRio.GNL.Data;

namespace BelteRio.GNL.Business.Entities
{
	/// <summary>
	/// Brans (GNL_Branslar) entity, read only. Written from its callers in 008: only the members
	/// they call.
	/// </summary>
	public class BransBLL : Entity
	{
		#region Public Properties

		public int BransID { get { return _BransID; } set { _BransID = value; } }
		public string BransAdi { get { return _BransAdi; } set { _BransAdi = value; } }
		public string BransKodu { get { return _BransKodu; } set { _BransKodu = value; } }

		private int _BransID;
		private string _BransAdi = string.Empty;
		private string _BransKodu = string.Empty;

		#endregion

		public static BransDAL DAL = new BransDAL();

		#region Fill Brans Entity

		public override void ConvertToEntity(DataRow dataRow)
		{
			if (dataRow == null) return;

			// Convert.ToInt32 throws when the ID column is DBNull, while the two text columns turn
			// DBNull into an empty string.
			BransID = Convert.ToInt32(dataRow[DAL.FIELD_BRANSID]);
			BransAdi = dataRow[DAL.FIELD_BRANSADI].ToString();
			BransKodu = dataRow[DAL.FIELD_BRANSKODU].ToString();
		}

		public override IDictionary ConvertToParameterArray()
		{
			IDictionary parameterArray = new Dictionary<string, object>();
			parameterArray.Add(DAL.FIELD_BRANSID, BransID);
			parameterArray.Add(DAL.FIELD_BRANSADI, BransAdi);
			parameterArray.Add(DAL.FIELD_BRANSKODU, BransKodu);
			return parameterArray;
		}

		public override Entity GetInstance()
		{
			return new BransBLL();
		}

		#endregion

		#region Public Methods

		public static DataSet Find()
		{
			return DAL.Find();
		}

		public void Get(int bransID)
		{
			// If GetByID returns null, ConvertToEntity returns early, and this instance keeps
			// whatever values it already had.
			ConvertToEntity(DAL.GetByID(bransID));
		}

		#endregion
	}
}
