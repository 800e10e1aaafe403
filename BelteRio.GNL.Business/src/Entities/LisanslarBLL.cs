using System.Collections;
using System.Collections.Generic;
using System.Data;
using BelteRio.GNL.Data;
using BelteRio.GNL.Enumeration;

namespace BelteRio.GNL.Business.Entities
{
	/// <summary>
	/// Lisanslar (GNL_Lisanslar) business class. Written from its caller FenrarioLisans: only the
	/// members it calls.
	/// </summary>
	public class LisanslarBLL
	{
		#region Static Member(s)

		public static LisansDAL DAL = new LisansDAL();

		#endregion

		#region Properties

		public string KurumID = string.Empty;
		public LisansTipleri LisansTipi;
		public string Detay = string.Empty;

		#endregion

		#region Public Methods

		/// <summary>
		/// Kurumun lisanslarini getirir.
		/// </summary>
		public static DataSet Find(string kurumID)
		{
			return DAL.Find(kurumID);
		}

		/// <summary>
		/// Kurumun lisansini kaydeder; returns the KurumID.
		/// </summary>
		public string Save()
		{
			IDictionary parameterArray = new Dictionary<string, object>();
			parameterArray.Add(DAL.FIELD_KURUMID, KurumID);
			parameterArray.Add(DAL.FIELD_LISANSTIPID, (int)LisansTipi);
			parameterArray.Add(DAL.FIELD_DETAY, Detay);
			return DAL.Save(parameterArray);
		}

		#endregion
	}
}
