using System.Data;
using System.Data.Common;

using BelteRio.GNL.Data;

namespace BelteRio.GNL.Business.Entities
{
	/// <summary>
	/// Donem Entity Sýnýfý.
	/// </summary>
	public class DonemBLL
	{
		#region Static Member(s)

		/// <summary>
		/// Donem table okunurken kullandýgý static nesneyi tutar.
		/// </summary>
		public static DonemDAL DAL = new DonemDAL();

		#endregion

		#region Public Methods

		/// <summary>
		/// Butun donemlerin bilgisini verir.
		/// </summary>
		/// <returns>Sonuc cumlesi</returns>
		public static DataSet Find()
		{
			// The class holds no entity state and does not derive from Entity. Reads go only
			// through the static DAL.
			return DAL.Find();
		}
	
		#endregion

	}
}
