/*
 * Holds one credit card type record (id, name, a day count and an optional agreement date) and
 * converts it between a DataRow and a dictionary keyed by column name. Get fills the properties
 * from the row returned by KrediKartiTurleriDAL.GetByID, and Save sends ConvertToParameterArray's
 * output to the DAL. Within this class the static DAL is used only for its FIELD_ column-name
 * constants, and each data operation creates its own KrediKartiTurleriDAL.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using BelteRio.GNL.Business;
using BelteRio.DRS.Data;


namespace BelteRio.DRS.Business.Entities
{
	public class KrediKartiTurleriBLL : Entity
	{
		public static KrediKartiTurleriDAL DAL = new KrediKartiTurleriDAL();

		private string _KrediKartiTurID;
		private string _KrediKartiTuru;
		private int _VadeGunSayisi;
		private DateTime? _BankaAnlasmaTarihi;
		
		public string KrediKartiTurID
		{
			get
			{
				return _KrediKartiTurID;
			}
			set
			{
				_KrediKartiTurID = value;
			}
		}

		public string KrediKartiTuru
		{
			get
			{
				return _KrediKartiTuru;
			}
			set
			{
				_KrediKartiTuru = value;
			}
		}

		public int VadeGunSayisi
		{
			get
			{
				return _VadeGunSayisi;
			}
			set
			{
				_VadeGunSayisi = value;
			}
		}

		public DateTime? BankaAnlasmaTarihi
		{
			get
			{
				return _BankaAnlasmaTarihi;
			}
			set
			{
				_BankaAnlasmaTarihi = value;
			}
		}
		
		public override void ConvertToEntity(DataRow dataRow)
		{
			if (dataRow == null)
				return;

			KrediKartiTurID = dataRow[DAL.FIELD_KREDIKARTITURID].ToString();
			KrediKartiTuru = dataRow[DAL.FIELD_KREDIKARTITURU].ToString();
			// The value is parsed from its text form, so any integer-valued numeric column type
			// works, but DBNull becomes "" and Convert.ToInt32 then throws FormatException.
			VadeGunSayisi = Convert.ToInt32(dataRow[DAL.FIELD_VADEGUNSAYISI].ToString());
            // This is the only nullable column here: DBNull maps to null, and any other value must
            // be a boxed DateTime or the cast throws.
            if (dataRow[DAL.FIELD_BANKAANLASMATARIHI] == DBNull.Value) BankaAnlasmaTarihi = null;
            else BankaAnlasmaTarihi = (DateTime)dataRow[DAL.FIELD_BANKAANLASMATARIHI];

		}
		
		public override IDictionary ConvertToParameterArray()
		{
			if (this == null)
				return null;

			IDictionary dict = new Dictionary<string, object>();

			dict.Add(DAL.FIELD_KREDIKARTITURID, KrediKartiTurID);
			dict.Add(DAL.FIELD_KREDIKARTITURU, KrediKartiTuru);
			dict.Add(DAL.FIELD_VADEGUNSAYISI, VadeGunSayisi);
			dict.Add(DAL.FIELD_BANKAANLASMATARIHI, BankaAnlasmaTarihi);

			return dict;
		}
		 public override Entity GetInstance()
        {
            return new KrediKartiTurleriBLL();
        }

        public DataSet Find()
        {
            return new KrediKartiTurleriDAL().Find();
        }

		/// <summary>
		/// Returns false and leaves every property unchanged when no row matches the id.
		/// </summary>
		public bool Get(string KrediKartiTurID)
		{
			DataRow dr = new KrediKartiTurleriDAL().GetByID(KrediKartiTurID);
            if (dr == null)
                return false;

            ConvertToEntity(dr);
            return true;
        }

		public string Save()
		{
			// The string the DAL returns is passed back to the caller unchanged.
			return new KrediKartiTurleriDAL().Save(ConvertToParameterArray());
		}
		public void Delete(string KrediKartiTurID)
        {
            new KrediKartiTurleriDAL().Delete(KrediKartiTurID);
        }

	}
				
}
