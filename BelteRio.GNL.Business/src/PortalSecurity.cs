/*
 * Encrypts and decrypts strings with a Rijndael key and IV derived from fixed class constants, and
 * answers role questions for the current web request. Encrypt and Decrypt derive the key the same
 * way and must stay in step. A value made by Encrypt is Base64 ciphertext behind a '1' marker, and
 * Decrypt accepts only that shape. The role methods read the user and the site settings from
 * HttpContext.Current, so they work only inside a request.
 */
using System;
using System.Web;

namespace BelteRio.GNL.Business
{
	public static class PortalSecurity
	{
		#region Private Members

		private const string passPhrase = "PASS_PHRASE_PLACEHOLDER";
		private const string saltValue = "SALT_VALUE_PLACEHOLDER";
		private const string hashAlgorithm = "SHA1";
		private const int passwordIterations = 2;
		/// <summary>
		/// Its 16 ASCII characters give the 16-byte IV that CBC needs for Rijndael's default
		/// 128-bit block.
		/// </summary>
		private const string initVector = "@1B2c3D4e5F6g7H8";
		/// <summary>
		/// Key size in bits; the derivation asks for keySize / 8 = 32 bytes.
		/// </summary>
		private const int keySize = 256;
		#endregion

		#region Encryption

		public static string Encrypt(string plainText)
		{
			byte[] initVectorBytes = System.Text.Encoding.ASCII.GetBytes(initVector);
			byte[] saltValueBytes = System.Text.Encoding.ASCII.GetBytes(saltValue);
			byte[] plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
			// Decrypt uses the same passphrase, salt, hash name and iteration count and so gets
			// the same key; changing any of them makes existing ciphertexts undecryptable.
			System.Security.Cryptography.PasswordDeriveBytes password = new System.Security.Cryptography.PasswordDeriveBytes(passPhrase, saltValueBytes, hashAlgorithm, passwordIterations);
			byte[] keyBytes = password.GetBytes(keySize / 8);
			System.Security.Cryptography.RijndaelManaged symmetricKey = new System.Security.Cryptography.RijndaelManaged();
			symmetricKey.Mode = System.Security.Cryptography.CipherMode.CBC;
			System.Security.Cryptography.ICryptoTransform encryptor = symmetricKey.CreateEncryptor(keyBytes, initVectorBytes);
			System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
			System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, encryptor, System.Security.Cryptography.CryptoStreamMode.Write);
			cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
			cryptoStream.FlushFinalBlock();
			byte[] cipherTextBytes = memoryStream.ToArray();
			memoryStream.Close();
			cryptoStream.Close();
			string cipherText = Convert.ToBase64String(cipherTextBytes);
			// The leading '1' marks the format, and Decrypt rejects strings without it. For
			// example, a 5-byte text pads to one 16-byte block, which gives 24 Base64 characters,
			// or 25 with the marker.
			return '1'.ToString() + cipherText;
		}

		public static string Decrypt(string cipherText)
		{
			// Null, empty or unmarked input returns an empty string instead of throwing; malformed
			// Base64 after the marker still throws from FromBase64String.
			if(cipherText == null || cipherText == "")
			{
				return "";
			}
			if(cipherText.Substring(0, 1) != '1'.ToString())
			{
				return "";
			}
			cipherText = cipherText.Substring(1);
			byte[] initVectorBytes = System.Text.Encoding.ASCII.GetBytes(initVector);
			byte[] saltValueBytes = System.Text.Encoding.ASCII.GetBytes(saltValue);
			byte[] cipherTextBytes = Convert.FromBase64String(cipherText);
			System.Security.Cryptography.PasswordDeriveBytes password = new System.Security.Cryptography.PasswordDeriveBytes(passPhrase, saltValueBytes, hashAlgorithm, passwordIterations);
			byte[] keyBytes = password.GetBytes(keySize / 8);
			System.Security.Cryptography.RijndaelManaged symmetricKey = new System.Security.Cryptography.RijndaelManaged();
			symmetricKey.Mode = System.Security.Cryptography.CipherMode.CBC;
			System.Security.Cryptography.ICryptoTransform decryptor = symmetricKey.CreateDecryptor(keyBytes, initVectorBytes);
			System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(cipherTextBytes);
			System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, decryptor, System.Security.Cryptography.CryptoStreamMode.Read);
			// Padded ciphertext is never shorter than its plaintext, so a buffer of ciphertext
			// length can hold it; only the first decryptedByteCount bytes are decoded.
			byte[] plainTextBytes = new byte[cipherTextBytes.Length];
			int decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
			memoryStream.Close();
			cryptoStream.Close();
			string plainText = System.Text.Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
			return plainText;
		}

		#endregion

		#region Roles And Module Access Methods

		public static bool IsInRole(string role)
		{
			// Requires HttpContext.Current with a user set.
			return HttpContext.Current.User.IsInRole(role);
		}


		/// <summary>
		/// Checks if the current user is in any of the given roles.
		/// </summary>
		/// <remarks>
		/// The current user automatically has the pseudo-role of "All
		/// Users" (will return true for a call to IsInRoles("All
		/// Users")).
		/// </remarks>
		/// <param name="roles">A semicolon delimited string of the roles.</param>
		/// <returns>True if the current user is in any of the given
		/// roles, otherwise false.</returns>
		public static bool IsInRoles(string roles)
		{
			HttpContext context = HttpContext.Current;
			foreach(string role in roles.Split(';'))
			{
				// Splitting "Admins;;Editors;" yields two empty entries, which are skipped; a null
				// roles string throws on Split.
				if(role == "" || role == null) continue;
				if(role == "All Users" || context.User.IsInRole(role)) return true;
			}
			return false;
		}

		/// <summary>
		/// Checks if the current user has permissions to edit the Module.
		/// </summary>
		public static bool HasEditPermissions(int moduleId)
		{
			string editRoles, tabRoles;
			// Expects the request's Items to hold a SiteConfiguration under "SiteSettings". The
			// user must pass both the module's own edit roles and its tab's access roles.
			SiteConfiguration siteSettings = (SiteConfiguration)HttpContext.Current.Items["SiteSettings"];
			SiteConfiguration.ModuleRow moduleSettings = siteSettings.Module.FindByModuleId(moduleId);
			editRoles = moduleSettings.EditRoles;
			tabRoles = moduleSettings.TabRow.AccessRoles;
			if(!IsInRoles(tabRoles) || !IsInRoles(editRoles)) return false;
			return true;
		}

		#endregion

	}

}
