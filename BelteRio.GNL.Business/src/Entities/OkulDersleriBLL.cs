using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using BelteRio.GNL.Data;

namespace BelteRio.GNL.Business.Entities
{
	/// <summary>
	/// Entity linking a course to a school. Persistence goes through the static DAL, which all
	/// instances share.
	/// </summary>
	public class OkulDersleriBLL : Entity
	{
		#region Public Properties

		public string OkulDersID { get { return _OkulDersID; } set { _OkulDersID = value; } }
		public string OkulID { get { return _OkulID; } set { _OkulID = value; } }
		public string DersID { get { return _DersID; } set { _DersID = value; } }

		/// <summary>
		/// Fields start empty, not null, so an unset entity sends empty strings to the DAL.
		/// </summary>
		private string _OkulDersID = string.Empty;
		private string _OkulID = string.Empty;
		private string _DersID = string.Empty;

		#endregion

		#region Static Member(s)

		/// <summary>
		/// OkulDersleri table okunurken kullandýgý static nesneyi tutar.
		/// </summary>
		public static OkulDersleriDAL DAL = new OkulDersleriDAL();

		#endregion

		#region Constructor Member(s)

		/// <summary>
		/// OkulDersleri Entity Sýnýfýnýn oluþturan metodtur.
		/// </summary>
		public OkulDersleriBLL() { }

		/// <summary>
		/// OkulDersleri Entity Sýnýfýnýn oluþturan metodtur.
		/// </summary>
		/// <param name="okulDersID">OkulDersID</param>
		/// <param name="okulID">OkulID</param>
		/// <param name="dersID">DersID</param>
		public OkulDersleriBLL(string okulDersID, string okulID, string dersID)
		{
			OkulDersID = okulDersID;
			OkulID = okulID;
			DersID = dersID;
		}

		#endregion

		#region Fill OkulDersleri Entity

		/// <summary>
		/// OkulDersleri Entity'sini dolduran metod
		/// </summary>
		/// <param name="dataRow"></param>
		public override void ConvertToEntity(DataRow dataRow)
		{
			// A null row leaves every value unchanged.
			if (dataRow == null) return;

			// DBNull columns become "" through ToString().
			OkulDersID = dataRow[DAL.FIELD_OKULDERSID].ToString();
			OkulID = dataRow[DAL.FIELD_OKULID].ToString();
			DersID = dataRow[DAL.FIELD_DERSID].ToString();
		}


		/// <summary>
		/// OkulDersleri Entity'deki propertylerin hepsini ParameterArraye ekler
		/// </summary>
		/// <returns></returns>
		public override IDictionary ConvertToParameterArray()
		{
			IDictionary parameterArray = new Dictionary<string, object>();
			parameterArray.Add(DAL.FIELD_OKULDERSID, OkulDersID);
			parameterArray.Add(DAL.FIELD_OKULID, OkulID);
			parameterArray.Add(DAL.FIELD_DERSID, DersID);

			return parameterArray;

		}
		#endregion

		#region Public Methods

		/// <summary>
		/// OkulDersleri Entity'sinden yeni instance alir.
		/// </summary>
		/// <returns></returns>
		public override Entity GetInstance()
		{
			return new OkulDersleriBLL();
		}

		/// <summary>
		/// The static finders return raw DataSets and fill no entity.
		/// </summary>
		public static DataSet Find_ByOkulID(string okulID)
		{
			return DAL.Find_ByOkulID(okulID);
		}
		public static DataSet FindByOkulIdKisiId(string okulId, string kisiId)
		{
			return DAL.FindByOkulIdKisiId(okulId, kisiId);
		}

		public static DataSet Find_ByOkulIDNotInOkulDersleri(string okulID)
		{
			return DAL.Find_ByOkulIDNotInOkulDersleri(okulID);
		}

		/// <summary>
		/// OkulDersleri Entitiysini Save eder
		/// </summary>
		/// <returns></returns>
		public string Save()
		{
			// Runs outside any transaction. Use the overload below when this write must commit or
			// roll back with others.
			return DAL.Save(ConvertToParameterArray());
		}

		/// <summary>
		/// OkulDersleri Entitiysini transaction olarak Save eder.
		/// </summary>
		/// <param name="transaction">Transaction objesi</param>
		/// <returns>OkulDersleri ID'si</returns>
		public string Save(DbTransaction transaction)
		{
			// The caller owns the transaction. Nothing here commits or rolls back.
			return DAL.Save(ConvertToParameterArray(), transaction);
		}

		/// <summary>
		/// Remove Method --> OkulDersID bilgileri silinir.
		/// </summary>
		public void Delete(string id)
		{
			// Any DAL exception still reaches the caller, and nothing is swallowed here.
			try
			{
				DAL.Delete(id);
			}

			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Deletes by the argument, not by this instance's OkulDersID.
		/// </summary>
		public void Delete(string id, DbTransaction transaction)
		{
			try
			{
				DAL.Delete(id, transaction);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// OkulDersleri ID'sine göre bir Okul Dersleri'nin bütün bilgisini getirir.
		/// </summary>
		/// <param name="okulDersID">OkulDersleri ID</param>
		public void Get(string okulDersID)
		{
			// Fills this same instance. If the DAL yields null, the previous values stay.
			DataRow dr = DAL.GetByID(okulDersID);
			ConvertToEntity(dr);
		}

        public void Get(string okulDersID, DbTransaction transaction)
        {
            // Reads through the caller's transaction and keeps the previous values when the row is
            // null.
            ConvertToEntity(DAL.GetByID(okulDersID, transaction));
        }

		#endregion

	}
}
