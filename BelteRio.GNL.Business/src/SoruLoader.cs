/*
 * Creates a new SoruLoaderDAL on each call and passes the kurum ID to its LoadSoru.
 */
using BelteRio.GNL.Data;

namespace BelteRio.GNL.Business
{
	public class SoruLoader
	{
		public void LoadSoru(string kurumID)
		{
			SoruLoaderDAL soruLoader = new SoruLoaderDAL();
			soruLoader.LoadSoru(kurumID);
		}

		
	}
}
