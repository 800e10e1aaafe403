using System;

namespace BelteRio.GNL.Business
{
	/// <summary>
	/// The signed-in user held by CurrentUser (serialized with it into the session and the cookie).
	/// Written from its caller in this part, CurrentUser, which only creates it.
	/// </summary>
	[Serializable]
	public class Kullanici
	{
		public Kullanici()
		{
		}
	}
}
