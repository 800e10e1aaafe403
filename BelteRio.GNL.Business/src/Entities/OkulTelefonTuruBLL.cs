using System.Data;

using BelteRio.GNL.Data;

namespace BelteRio.GNL.Business.Entities
{
	/// <summary>
	/// Okul telefon turleri (lookup). Written from its callers in 008: only the members they call.
	/// </summary>
	public class OkulTelefonTuruBLL
	{
		public static OkulTelefonTuruDAL DAL = new OkulTelefonTuruDAL();

		public static DataSet Find()
		{
			return DAL.Find();
		}
	}
}
