/*
 * Extends TelefonBLL with a school ID and a phone type, so loading and saving first run the base
 * conversion and then add the two school columns. The class hides the inherited DAL and Get with
 * new static members tied to OkulTelefonlariDAL. Because of that hiding, calls made through a
 * TelefonBLL reference reach the base members, not these.
 */
using System;
using System.Collections;
using System.Data;

using BelteRio.GNL.Data;

namespace BelteRio.GNL.Business.Entities
{
	/// <summary>
	/// Okul telefonlari (GNL_OkulTelefonlari): a phone (TelefonBLL) of a school with its type.
	/// Written from its callers in 008: only the members they call.
	/// </summary>
	public class OkulTelefonlariBLL : TelefonBLL
	{
		/// <summary>
		/// The new modifier hides the inherited DAL, so within this class every FIELD_ name and
		/// call resolves to OkulTelefonlariDAL.
		/// </summary>
		public static new OkulTelefonlariDAL DAL = new OkulTelefonlariDAL();

		#region Public Properties

		public string OkulID { get { return _OkulID; } set { _OkulID = value; } }
		public int OkulTelefonTurID { get { return _OkulTelefonTurID; } set { _OkulTelefonTurID = value; } }

		private string _OkulID = string.Empty;
		private int _OkulTelefonTurID;

		#endregion

		#region Constructor Member(s)

		public OkulTelefonlariBLL() { }

		public OkulTelefonlariBLL(string telefonID, string okulID, int okulTelefonTurID, string alanKodu, string telefon, string ulkeKodu, bool irtibat)
			: base(telefonID, alanKodu, telefon, ulkeKodu, irtibat)
		{
			OkulID = okulID;
			OkulTelefonTurID = okulTelefonTurID;
		}

		#endregion

		#region Fill OkulTelefonlari Entity

		public override void ConvertToEntity(DataRow dataRow)
		{
			if (dataRow == null) return;

			// The null check runs before base.ConvertToEntity, so a null row leaves both the phone
			// fields and the school fields untouched.
			base.ConvertToEntity(dataRow);
			OkulID = dataRow[DAL.FIELD_OKULID].ToString();
			OkulTelefonTurID = Convert.ToInt32(dataRow[DAL.FIELD_OKULTELEFONTURID]);
		}

		public override IDictionary ConvertToParameterArray()
		{
			// The base dictionary is extended in place, so if the base had already added either of
			// these keys, Dictionary.Add would throw.
			IDictionary parameterArray = base.ConvertToParameterArray();
			parameterArray.Add(DAL.FIELD_OKULID, OkulID);
			parameterArray.Add(DAL.FIELD_OKULTELEFONTURID, OkulTelefonTurID);
			return parameterArray;
		}

		public override Entity GetInstance()
		{
			return new OkulTelefonlariBLL();
		}

		#endregion

		#region Public Methods

		public static DataSet Find_ByOkulID(string okulID)
		{
			return DAL.FindByOkulID(okulID);
		}

		public static new DataRow Get(string telefonID)
		{
			// The raw row is returned rather than a filled instance; pass it to ConvertToEntity to
			// get an object.
			return DAL.GetByID(telefonID);
		}

		public string Save()
		{
			return DAL.Save(ConvertToParameterArray());
		}

		public static void Delete(string telefonID)
		{
			DAL.Delete(telefonID);
		}

		#endregion
	}
}
