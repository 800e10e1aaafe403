/*
 * Represents one teacher's assignment to a school, including whether that teacher is a commission
 * member. ConvertToEntity reads a DataRow and ConvertToParameterArray writes a dictionary, both
 * keyed by the shared static DAL's field names, so loading and saving use the same columns. The
 * finders, Save and Delete pass straight through to that DAL.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using BelteRio.GNL.Data;

namespace BelteRio.GNL.Business.Entities
{
	public class OkulOgretmenBLL : Entity
	{
		#region Public Properties

		public string OkulOgretmenID { get { return okulOgretmenID; } set { okulOgretmenID = value; } }
		public string OkulID { get { return okulID; } set { okulID = value; } }
		public string OgretmenID { get { return ogretmenID; } set { ogretmenID = value; } }
		public bool IsKomisyonUyesi { get { return isKomisyonUyesi; } set { isKomisyonUyesi = value; } }

		private string okulOgretmenID = string.Empty;
		private string okulID = string.Empty;
		private string ogretmenID = string.Empty;

		#endregion

		/// <summary>
		/// Stays false until a row or a caller sets it.
		/// </summary>
		private bool isKomisyonUyesi;

		#region Static Member(s)

		/// <summary>
		/// OkulOgretmen table okunurken kullandýgý static nesneyi tutar.
		/// </summary>
		public static OkulOgretmenDAL DAL = new OkulOgretmenDAL();

		#endregion

		#region Constructor Member(s)

		/// <summary>
		/// OkulOgretmen Sýnýfýnýn oluþturan metodtur.
		/// </summary>
		public OkulOgretmenBLL() { }

		/// <summary>
		/// OkulOgretmen Sýnýfýnýn oluþturan metodtur.
		/// </summary>
		/// <param name="okulOgretmenID">OkulOgretmenId</param>
		/// <param name="okulID">OkulID</param>
		/// <param name="ogretmenID">OgretmenID</param>
		public OkulOgretmenBLL(string okulOgretmenID, string okulID, string ogretmenID)
		{
			OkulOgretmenID = okulOgretmenID;
			OkulID = okulID;
			OgretmenID = ogretmenID;
		}
		#endregion

		#region Fill OkulOgretmen Entitye

		/// <summary>
		/// Returns a blank instance with empty-string IDs and the flag false.
		/// </summary>
		public override Entity GetInstance()
		{
			return new OkulOgretmenBLL();
		}

		/// <summary>
		/// OkulOgretmen bilgileri gelen datarow parametresine göre doldurulur.
		/// </summary>
		/// <param name="dataRow">Veri satiri</param>
		public override void ConvertToEntity(DataRow dataRow)
		{
			// A null row leaves every property as it was.
			if (dataRow == null) return;

			OkulOgretmenID = dataRow[DAL.FIELD_OKULOGRETMENID].ToString();
			OkulID = dataRow[DAL.FIELD_OKULID].ToString();
			OgretmenID = dataRow[DAL.FIELD_OGRETMENID].ToString();
			// The cast is an unboxing cast, so the column must hold a boolean; a DBNull value
			// throws InvalidCastException.
			IsKomisyonUyesi = (bool)dataRow[DAL.FIELD_ISKOMISYONUYESI];
		}

		public override IDictionary ConvertToParameterArray()
		{
			// Uses the same four DAL field names as keys that ConvertToEntity reads, so a loaded
			// entity saves back to the same columns. Dictionary.Add throws on a repeated key, so
			// these names must be distinct.
			IDictionary parameterArray = new Dictionary<string, object>();
			parameterArray.Add(DAL.FIELD_OKULOGRETMENID, OkulOgretmenID);
			parameterArray.Add(DAL.FIELD_OKULID, OkulID);
			parameterArray.Add(DAL.FIELD_OGRETMENID, OgretmenID);
			parameterArray.Add(DAL.FIELD_ISKOMISYONUYESI, IsKomisyonUyesi);

			return parameterArray;

		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Tum OkulOgretmen bilgilerini verir.
		/// </summary>
		public static DataSet Find()
		{
			return DAL.Find();
		}

		/// <summary>
		/// OkulID'ye göre OkulOgretmen bilgilerini verir.
		/// </summary>
		/// <param name="okulID">Okul ID'si</param>
		/// <returns>Sonuc cumlesi</returns>
		public static DataSet Find(string okulID)
		{
			return DAL.Find(okulID);
		}

		/// <summary>
		/// Takes a commission ID alongside the school ID and hands both to the DAL unchanged.
		/// </summary>
		public DataSet FindForKomisyonUyeleri(string okulID, string komisyonID)
		{
			return DAL.FindForKomisyonUyeleri(okulID, komisyonID);
		}

		/// <summary>
		/// Calls the two-argument DAL.Find overload, passing the teacher ID as its second argument.
		/// </summary>
		public DataSet FindByOkulID_OgretmenID(string okulID, string ogretmenID)
		{
			return DAL.Find(okulID, ogretmenID);
		}

		/// <summary>
		/// Returns the DAL's DataSet directly and does not fill any instance.
		/// </summary>
		public static DataSet Get(string okulID)
		{
			return DAL.Get(okulID);
		}

		/// <summary>
		/// Saves only inside the caller's transaction and returns the string the DAL gives back.
		/// </summary>
		public string Save(DbTransaction transaction)
		{
			return DAL.Save(ConvertToParameterArray(), transaction);
		}

		public void Delete(string okulOgretmenId, DbTransaction transaction)
		{
			DAL.Delete(okulOgretmenId, transaction);
		}
		#endregion

	}
}
