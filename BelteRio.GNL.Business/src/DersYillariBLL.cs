using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using BelteRio.GNL.Data;
using BelteRio.GNL.Enumeration;

namespace BelteRio.GNL.Business
{
	/// <summary>
	/// Entity for one academic-year row of a school. All reads and writes go through the static
	/// DAL, which every instance shares.
	/// </summary>
	public class DersYillariBLL:Entity
	{
		#region Public Properties

		public string DersYiliID { get { return dersYiliID; } set { dersYiliID = value; } }
		public string OkulID { get { return okulID; } set { okulID = value; } }
		public EgitimYillari EgitimYili { get { return egitimYili; } set { egitimYili = value; } }

		#endregion

		#region Private Variable(s)

		/// <summary>
		/// Defaults to the enum's zero value until it is set or loaded.
		/// </summary>
		EgitimYillari egitimYili;
		/// <summary>
		/// IDs start empty, not null, so an unsaved entity sends empty strings to the DAL.
		/// </summary>
		string dersYiliID = string.Empty;
		string okulID = string.Empty;

		#endregion

		#region Static Member(s)

		/// <summary>
		/// DersYillari table okunurken kullandýgý static nesneyi tutar.
		/// </summary>
		public static DersYillariDAL DAL = new DersYillariDAL();

		#endregion

		#region Constractor(s)

		/// <summary>
		/// Entity Sýnýfýnýn oluþturan metodtur.
		/// </summary>
		public DersYillariBLL() { }

		/// <summary>
		/// Entity Sýnýfýnýn oluþturan metodtur.
		/// </summary>
		public DersYillariBLL(string dersYiliId, string okulId, EgitimYillari egitimYili)
		{
			DersYiliID = dersYiliId;
			OkulID = okulId;
			EgitimYili = egitimYili;
		}

		#endregion

		#region Member(s)

		/// <summary>
		/// Ders Yýllarý Entity'sini dolduran metod
		/// </summary>
		/// <param name="dataRow"></param>
		public override void ConvertToEntity(DataRow dataRow)
		{
			// A null row leaves every value unchanged instead of throwing.
			if (dataRow == null) return;

			DersYiliID = dataRow[DAL.FIELD_DERSYILIID].ToString();
			OkulID = dataRow[DAL.FIELD_OKULID].ToString();
			// The year is read as text and then parsed. DBNull becomes "" and throws
			// FormatException. Any integer is cast, even one that matches no enum member.
			egitimYili = (EgitimYillari)Convert.ToInt32(dataRow[DAL.FIELD_EGITIMYILIID].ToString());
		}

		/// <summary>
		/// Ders Yýllarý Entity'deki propertylerin hepsini ParameterArray'e ekler
		/// </summary>
		/// <returns></returns>
		public override IDictionary ConvertToParameterArray()
		{
			IDictionary parameterArray = new Dictionary<string, object>();
			parameterArray.Add(DAL.FIELD_DERSYILIID, DersYiliID);
			parameterArray.Add(DAL.FIELD_OKULID, OkulID);
			// Stored boxed as the enum itself, not as an int.
			parameterArray.Add(DAL.FIELD_EGITIMYILIID, EgitimYili);

			return parameterArray;
		}

		/// <summary>
		/// Ders Yýllarý Entity'sinden yeni instance alýr.
		/// </summary>
		/// <returns>Ders Yýllarý Objesi</returns>
		public override Entity GetInstance()
		{
			return new DersYillariBLL();
		}

		/// <summary>
		/// Ders Yýllarý Entitiysini Save eder
		/// Transaction olarak kaydeder.
		/// </summary>
		/// <param name="transaction">Transaction objesi</param>
		/// <returns>Ders Yýllarý ID'si</returns>
		public string Save(DbTransaction transaction)
		{
			return DAL.Save(ConvertToParameterArray(), transaction);
		}

		/// <summary>
		/// Ders Yýllarý Entitiysini Save eder.
		/// </summary>
		/// <returns>Ders Yýllarý ID'si</returns>
		public string Save()
		{
			return DAL.Save(ConvertToParameterArray());
		}

		/// <summary>
		/// Okul ID'si ve Egitim Yilina gore Ders Yillarini getiren metod
		/// </summary>
		/// <param name="OkulID">OkulID</param>
		/// <param name="EgitimYili">Egitim Yili</param>
		/// <returns>Find sonuc cumlesi</returns>
		public DataSet Find(string OkulID, EgitimYillari EgitimYili)
		{
			// The parameters share the property names and hide them, so this instance's own OkulID
			// and EgitimYili are not used.
			return DAL.Find(OkulID, EgitimYili);
		}

		#endregion
	}

}
