using System;
using System.Collections.Generic;
using BelteRio.GNL.Enumeration;

namespace BelteRio.GNL.Business
{
	/// <summary>
	/// The signed-in user held by CurrentUser (serialized with it into the session and the cookie).
	/// Written from its callers (CurrentUser, the login pages that fill it, the pages that read
	/// it): only the members they use.
	/// </summary>
	[Serializable]
	public class Kullanici
	{
		public string UserID = string.Empty;
		public string UserName = string.Empty;
		public string Password = string.Empty;
		public string KisiID = string.Empty;
		public string OkulOgretmenID;
		public string Adi = string.Empty;
		public string Soyadi = string.Empty;
		public string EPosta = string.Empty;
		public long TCKimlikNo;

		/// <summary>
		/// The user's portal roles, as the login reads them from Portal_Roles.
		/// </summary>
		public List<Roller> Roller = new List<Roller>();

		public Kullanici()
		{
		}

		public bool isInRole(Roller rol)
		{
			return Roller.Contains(rol);
		}
	}
}
