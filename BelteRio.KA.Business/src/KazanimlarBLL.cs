/*
 * Maps a Kazanimlar record between a DataRow, its properties and a parameter dictionary, and
 * forwards queries and writes to KazanimlarDAL. Column names come from the shared static DAL,
 * while each query or write creates a new KazanimlarDAL. Save sends the dictionary from
 * ConvertToParameterArray, and get loads a row by id back into the same instance through
 * ConvertToEntity, so both directions use the same column mapping.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using BelteRio.GNL.Data;
using BelteRio.KA.Data;
using BelteRio.GNL.Business;
using BelteRio.GNL.Enumeration;

namespace BelteRio.KA.Business
{
	public class KazanimlarBLL : Entity
	{
		#region Private Members
		private string _KazanimID = string.Empty;
		private string _DersID = string.Empty;
		private string _SeviyeID = string.Empty;
		private string _KazanimAciklama = string.Empty;
		private string _KazanilanBeceri = string.Empty;
		private string _KazanimKodu = string.Empty;
		private bool _IsFenrario;
		#endregion

		#region Propeties

		public string KazanimID 
		{
			get { return _KazanimID; } 
			set { _KazanimID = value; }
		}

		public string DersID 
		{
			get { return _DersID; } 
			set { _DersID = value; }
		}

		public string SeviyeID 
		{
			get { return _SeviyeID; } 
			set { _SeviyeID = value; }
		}

		public string KazanimAciklama 
		{
			get { return _KazanimAciklama; } 
			set { _KazanimAciklama = value; }
		}

		public string KazanilanBeceri 
		{
			get { return _KazanilanBeceri; } 
			set { _KazanilanBeceri = value; }
		}

		public string KazanimKodu 
		{
			get { return _KazanimKodu; } 
			set { _KazanimKodu = value; }
		}

		public bool IsFenrario
		{
			get { return this._IsFenrario; }
			set { this._IsFenrario = value; }
		}
		#endregion

		#region Override Methods
		public override void ConvertToEntity(DataRow dataRow)
		{
			if (dataRow == null)
				return;
			// ToString turns a DBNull into "", so empty text columns load as string.Empty rather
			// than null.
			KazanimID = dataRow[DAL.FIELD_KAZANIMID].ToString();
			DersID = dataRow[DAL.FIELD_DERSID].ToString();
			SeviyeID = dataRow[DAL.FIELD_SEVIYEID].ToString();
			KazanimAciklama = dataRow[DAL.FIELD_KAZANIMACIKLAMA].ToString();
			KazanilanBeceri = dataRow[DAL.FIELD_KAZANILANBECERI].ToString();
			// The code reads KazanimKodu from the FIELD_KAZANIMKODU column, the same column
			// used when saving.
			KazanimKodu = dataRow[DAL.FIELD_KAZANIMKODU].ToString();
			// The cast unboxes, so the column must hold a bool; a DBNull or any other type throws
			// InvalidCastException.
			IsFenrario = (bool)dataRow[DAL.FIELD_ISBILSA];
		}

		public override IDictionary ConvertToParameterArray()
		{
			IDictionary parsHT = new Dictionary<string, object>();
			parsHT.Add(DAL.FIELD_KAZANIMID, KazanimID);
			parsHT.Add(DAL.FIELD_DERSID, DersID);
			parsHT.Add(DAL.FIELD_SEVIYEID, SeviyeID);
			parsHT.Add(DAL.FIELD_KAZANIMKODU, KazanimKodu);
			parsHT.Add(DAL.FIELD_KAZANIMACIKLAMA, KazanimAciklama);
			parsHT.Add(DAL.FIELD_KAZANILANBECERI, KazanilanBeceri);
			// IsFenrario goes out under the FIELD_ISBILSA key, the same column ConvertToEntity
			// reads it from.
			parsHT.Add(DAL.FIELD_ISBILSA, IsFenrario);
			return parsHT;
		}

		public override Entity GetInstance()
		{
			return new KazanimlarBLL();
		}
		#endregion

		#region DAL
		/// <summary>
		/// Public static and not readonly; the mapping methods read column names from whatever
		/// instance this field holds.
		/// </summary>
		public static BelteRio.KA.Data.KazanimlarDAL DAL = new BelteRio.KA.Data.KazanimlarDAL();
		#endregion

		#region Static Methods		
		public static DataSet Find(string dersID, Seviyeler seviye)
		{
			return new KazanimlarDAL().Find(dersID, seviye);
		}

		public static DataSet FindByDersIDSeviyeIDKeyword(string dersID, Seviyeler seviye, string keyword) 
		{
			return new KazanimlarDAL().FindByDersIDSeviyeIDKeyword(dersID, seviye, keyword);
		}

		public static DataSet FindForDelete(string KazanimID)
		{
			return new KazanimlarDAL().FindForDelete(KazanimID);
		}

		/// <summary>
		/// All eight arguments go to the data layer unchanged; no filter is checked or combined
		/// here.
		/// </summary>
		public DataSet FindSoruSayilari_WithZorlukDereceleri(string soruYazarlari, DateTime? yillikPlanTarihiBaslangic, DateTime? yillikPlanTarihiBitis, DateTime? soruTarihiBaslangic, DateTime? soruTarihiBitis, string whereClauseForSoru, string dugumlerXML, string sinavDersID)
		{
			return new KazanimlarDAL().FindSoruSayilari_WithZorlukDereceleri(soruYazarlari, yillikPlanTarihiBaslangic, yillikPlanTarihiBitis, soruTarihiBaslangic, soruTarihiBitis, whereClauseForSoru, dugumlerXML, sinavDersID);
		}

		public String Save()
		{
			// Sends the current property values as the dictionary built by ConvertToParameterArray
			// and returns the data layer's string result.
			return new KazanimlarDAL().Save(ConvertToParameterArray());
		}

		public void KazanimKodGuncelle(string ogretimProgramiID)
		{
			new KazanimlarDAL().KazanimKodGuncelle(ogretimProgramiID);
		}

		public void KazanimKodGuncelle()
		{
			new KazanimlarDAL().KazanimKodGuncelle();
		}

		public static void Delete(string kazanimId)
		{
			try
			{
				new KazanimlarDAL().Delete(kazanimId);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Loads the row for kazanimId into this instance; if the data layer gives a null row,
		/// ConvertToEntity returns early and the instance keeps its earlier values.
		/// </summary>
		public void get(string kazanimId)
		{			
			ConvertToEntity(new KazanimlarDAL().GetByID(kazanimId));
		}
		#endregion
	}
}
