using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using BelteRio.GNL.Data;
using BelteRio.GNL.Enumeration;
using BelteRio.GNL.Business;

namespace BelteRio.GNL.Business.Entities
{
	/// <summary>
	/// Entity for one class row. The finders return raw DataSets and do not fill this instance. The
	/// static DAL is shared by all instances.
	/// </summary>
	public class SiniflarBLL : Entity
	{
		#region Private Variable(s)
		/// <summary>
		/// Fields start as null, so an unloaded entity passes nulls to the DAL.
		/// </summary>
		string _SinifID;
		string _OkulSeviyeID;
		string _MekanID;
		string _SinifKodu;
		int? _SinifKapasitesi;
		string _DersProgramiID;
		#endregion

		#region Static  Member(s)

		/// <summary>
		/// Siniflar table okunurken kullandýgý static nesneyi tutar.
		/// </summary>
		public static SiniflarDAL DAL = new SiniflarDAL();

		#endregion

		#region Public Properties
		public string DersProgramiID
		{
			get { return _DersProgramiID; }
			set { _DersProgramiID = value; }
		}

		public string SinifID
		{
			get { return _SinifID; }
			set { _SinifID = value; }
		}

		public string OkulSeviyeID
		{
			get { return _OkulSeviyeID; }
			set { _OkulSeviyeID = value; }
		}

		public string MekanID
		{
			get { return _MekanID; }
			set { _MekanID = value; }
		}

		public string SinifKodu
		{
			get { return _SinifKodu; }
			set { _SinifKodu = value; }
		}

		public int? SinifKapasitesi
		{
			get { return _SinifKapasitesi; }
			set { _SinifKapasitesi = value; }
		}

		#endregion

		#region Constractor(s)

		/// <summary>
		/// Entity Sýnýfýnýn oluþturan metodtur.
		/// </summary>
		public SiniflarBLL() { }

		/// <summary>
		/// Entity Sýnýfýnýn oluþturan metodtur.
		/// </summary>
		public SiniflarBLL(string sinifID, string okulSeviyeID, string mekanID, string sinifKodu, int? sinifKapasitesi, string dersProgramiID)
		{
			SinifID = sinifID;
			OkulSeviyeID = okulSeviyeID;
			MekanID = mekanID;
			SinifKodu = sinifKodu;
			SinifKapasitesi = sinifKapasitesi;
			DersProgramiID = dersProgramiID;
		}
		#endregion

		#region Member(s)

		/// <summary>
		/// Siniflar Entity'sini dolduran metod
		/// </summary>
		/// <param name="dataRow"></param>
		public override void ConvertToEntity(DataRow dataRow)
		{
			// A null row leaves the previous values in place, and so does Get when the DAL yields
			// null.
			if (dataRow == null) return;

			// DBNull.ToString() returns an empty string, so empty columns here become "" rather
			// than null.
			SinifID = dataRow[DAL.FIELD_SINIFID].ToString();
			OkulSeviyeID = dataRow[DAL.FIELD_OKULSEVIYEID].ToString();
			MekanID = dataRow[DAL.FIELD_MEKANID].ToString();
			SinifKodu = dataRow[DAL.FIELD_SINIFKODU].ToString();
			// Unboxing to int? needs a boxed int. A column of any other numeric type throws
			// InvalidCastException, even when the value fits.
			SinifKapasitesi = dataRow[DAL.FIELD_SINIFKAPASITESI] == DBNull.Value ? null : (int?)dataRow[DAL.FIELD_SINIFKAPASITESI];
			// Unlike the ID columns above, DBNull here becomes null, so null marks a class with no
			// program.
			DersProgramiID = dataRow[DAL.FIELD_DERSPROGRAMIID] == DBNull.Value ? null : dataRow[DAL.FIELD_DERSPROGRAMIID].ToString();
		}

		/// <summary>
		/// Siniflar Entity'deki propertylerin hepsini ParameterArray'e ekler
		/// </summary>
		/// <returns></returns>
		public override IDictionary ConvertToParameterArray()
		{
			IDictionary parameterArray = new Dictionary<string, object>();
			parameterArray.Add(DAL.FIELD_SINIFID, SinifID);
			parameterArray.Add(DAL.FIELD_OKULSEVIYEID, OkulSeviyeID);
			parameterArray.Add(DAL.FIELD_MEKANID, MekanID);
			parameterArray.Add(DAL.FIELD_SINIFKODU, SinifKodu);
			// A null capacity goes in as a plain null, not DBNull.Value.
			parameterArray.Add(DAL.FIELD_SINIFKAPASITESI, SinifKapasitesi);
			parameterArray.Add(DAL.FIELD_DERSPROGRAMIID, DersProgramiID);
			return parameterArray;
		}

		/// <summary>
		/// Siniflar Entity'sinden yeni instance alýr.
		/// </summary>
		/// <returns>Siniflar objesi</returns>
		public override Entity GetInstance()
		{
			return new SiniflarBLL();
		}

		/// <summary>
		/// Bagli oldugu okullarin subelerini sinif olarak getirir
		/// </summary>
		/// <param name="okulID"></param>
		/// <param name="egitimYiliID"></param>
		/// <returns></returns>
		public DataSet FindBagliKurumlarOkulSiniflari(string okulID, EgitimYillari egitimYiliID)
		{
			return DAL.FindBagliKurumlarOkulSiniflari(okulID, egitimYiliID);
		}

		/// <summary>
		/// OkulID ve Egitim Yilina gore siniflari getir.
		/// </summary>
		/// <param name="okulID">Okul ID</param>
		/// <param name="egitimYiliID">Egitim Yili ID</param>
		/// <returns></returns>
		public DataSet FindByOkulIDEgitimYiliID(string okulID, EgitimYillari egitimYiliID)
		{
			return DAL.FindByOkulIDEgitimYiliID(okulID, egitimYiliID);
		}

		/// <summary>Satýrlarda Programý ayarlanmamýþ olanlarý getirir.
		/// Sinif programýnýn ayarlanmasý için ayrýlmýþtýr.
		/// </summary>
		/// <returns></returns>
		public DataSet Find()
		{
			return DAL.Find();
		}

		public DataSet FindByOkulSeviyeID(string okulSeviyeID)
		{
			return DAL.FindByOkulSeviyeID(okulSeviyeID);
		}

		public DataSet FindByOkulIDEgitimYiliIDSeviyeID(string okulID, EgitimYillari egitimYiliID, Seviyeler seviyeID)
		{
			return DAL.FindByOkulIDEgitimYiliIDSeviyeID(okulID, egitimYiliID, seviyeID);
		}

		public DataSet FindByDersProgramiIDXML(string xml)
		{
			return DAL.FindByDersProgramiIDXML(xml);
		}

		/// <summary>
		/// SinifID'ye gore bir siniflar bilgisi getir.
		/// </summary>
		/// <param name="sinifID"></param>
		public void Get(string sinifID)
		{
			// Fills this same instance, overwriting whatever it held.
			ConvertToEntity(DAL.Get(sinifID));
		}

		/// <summary>
		/// Sýnýflar Entitiysini Save eder.
		/// </summary>
		/// <returns>Sýnýflar ID'si</returns>
		public string Save()
		{
			return DAL.Save(ConvertToParameterArray());
		}

		/// <summary>
		/// SinifID'ye gore silme islemini gerceklestir.
		/// </summary>
		/// <param name="sinifID">SinifID</param>
		public void Delete(string sinifID)
		{
			// Deletes by the argument, not by this instance's SinifID.
			DAL.Delete(sinifID);
		}

		#endregion

	}
}
