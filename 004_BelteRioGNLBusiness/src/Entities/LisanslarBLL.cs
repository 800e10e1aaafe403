using System.Data;
using BelteRio.GNL.Data;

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

		#region Public Methods

		/// <summary>
		/// Kurumun lisanslarini getirir.
		/// </summary>
		public static DataSet Find(string kurumID)
		{
			return DAL.Find(kurumID);
		}

		#endregion
	}
}
