using System.Data;

using BelteRio.GNL.Data;

namespace BelteRio.GNL.Business.Entities
{
	/// <summary>
	/// Yerlesim yerleri (lookup). Written from its callers in 008: only the members they call.
	/// </summary>
	public class YerlesimYeriBLL
	{
		public static YerlesimYeriDAL DAL = new YerlesimYeriDAL();

		public static DataSet Find()
		{
			return DAL.Find();
		}
	}
}
