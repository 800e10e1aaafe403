/*
 * Represents one course as four string properties. ConvertToEntity fills them from a DataRow, and
 * ConvertToParameterArray turns them back into a dictionary keyed by the DAL's field names, which
 * Save hands to the static DersDAL. The two get overloads load by ID, one of them inside a
 * caller's transaction, while Find and Delete go straight to the DAL.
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
	/// Ders (GNL_Dersler) entity. Written from its callers in 008: only the members they call.
	/// </summary>
	[Serializable]
	public class DersBLL : Entity
	{
		#region Public Properties

		public string DersID { get { return _DersID; } set { _DersID = value; } }
		public string DersAdi { get { return _DersAdi; } set { _DersAdi = value; } }
		public string DersAciklama { get { return _DersAciklama; } set { _DersAciklama = value; } }
		public string DersKodu { get { return _DersKodu; } set { _DersKodu = value; } }

		private string _DersID = string.Empty;
		private string _DersAdi = string.Empty;
		private string _DersAciklama = string.Empty;
		private string _DersKodu = string.Empty;

		#endregion

		#region Static Member(s)

		/// <summary>
		/// This instance is shared by all DersBLL objects; its FIELD_ constants are the column
		/// names and parameter keys on both the read and save paths.
		/// </summary>
		public static DersDAL DAL = new DersDAL();

		#endregion

		#region Constructor Member(s)

		public DersBLL() { }

		public DersBLL(string dersID, string dersAdi, string dersAciklama, string dersKodu)
		{
			DersID = dersID;
			DersAdi = dersAdi;
			DersAciklama = dersAciklama;
			DersKodu = dersKodu;
		}

		#endregion

		#region Fill Ders Entity

		public override void ConvertToEntity(DataRow dataRow)
		{
			if (dataRow == null) return;

			// ToString keeps every field a string, so a DBNull column loads as an empty string
			// rather than null.
			DersID = dataRow[DAL.FIELD_DERS_ID].ToString();
			DersAdi = dataRow[DAL.FIELD_DERSADI].ToString();
			DersAciklama = dataRow[DAL.FIELD_DERSACIKLAMA].ToString();
			DersKodu = dataRow[DAL.FIELD_DERSKODU].ToString();
		}

		public override IDictionary ConvertToParameterArray()
		{
			IDictionary parameterArray = new Dictionary<string, object>();
			parameterArray.Add(DAL.FIELD_DERS_ID, DersID);
			parameterArray.Add(DAL.FIELD_DERSADI, DersAdi);
			parameterArray.Add(DAL.FIELD_DERSACIKLAMA, DersAciklama);
			parameterArray.Add(DAL.FIELD_DERSKODU, DersKodu);
			return parameterArray;
		}

		public override Entity GetInstance()
		{
			return new DersBLL();
		}

		#endregion

		#region Public Methods

		public static DataSet Find()
		{
			return DAL.Find();
		}

		/// <summary>
		/// The method returns what DAL.Save returns, but that value is not copied back into DersID,
		/// so a caller that needs the saved ID must assign it.
		/// </summary>
		public string Save()
		{
			return DAL.Save(ConvertToParameterArray());
		}

		/// <summary>
		/// Deletes by the argument, not by this instance's DersID.
		/// </summary>
		public void Delete(string id)
		{
			DAL.Delete(id);
		}

		public void get(string dersID)
		{
			ConvertToEntity(DAL.GetByID(dersID));
		}

		/// <summary>
		/// The caller's transaction is passed through to GetByID so the read runs as part of it; a
		/// null row leaves the fields as they were.
		/// </summary>
		public void get(string dersID, DbTransaction transaction)
		{
			ConvertToEntity(DAL.GetByID(dersID, transaction));
		}

		#endregion
	}
}
