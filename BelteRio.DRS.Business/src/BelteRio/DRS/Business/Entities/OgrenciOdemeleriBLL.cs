/*
 * Holds one student payment record and converts it between a DataRow and a dictionary keyed by
 * column name for OgrenciOdemeleriDAL. Find lists the payment rows for one OgrenciAidatBilgiID,
 * Get loads a single payment by its id, and Save and Delete pass the work on to a new DAL
 * instance. The payment type and the receivable type are kept as enums, and the card type id is
 * kept as a string that can be null.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using BelteRio.GNL.Business;
using BelteRio.DRS.Data;
using FENRARIO.WEBDershane.Enumaration;

namespace BelteRio.DRS.Business.Entities
{
	public class OgrenciOdemeleriBLL : Entity
	{
		public static OgrenciOdemeleriDAL DAL = new OgrenciOdemeleriDAL();
		
		private string _OgrenciOdemeID;
		private string _OgrenciAidatBilgiID;
		private OgrenciOdemeTurleri _OgrenciOdemeTurID;
		private AlacakTurleri _AlacakTurID;
		private string _KrediKartiTurID;
		private int _TahsilatNo;
		private string _FaturaNo;
		private string _MakbuzNo;
		private DateTime _OdemeTarihi;
		private decimal _Tutar;
        private string _Aciklama;
		
		public string OgrenciOdemeID
		{
			get
			{
				return _OgrenciOdemeID;
			}
			set
			{
				_OgrenciOdemeID = value;
			}
		}

		public string OgrenciAidatBilgiID
		{
			get
			{
				return _OgrenciAidatBilgiID;
			}
			set
			{
				_OgrenciAidatBilgiID = value;
			}
		}

		public OgrenciOdemeTurleri OgrenciOdemeTurID
		{
			get
			{
				return _OgrenciOdemeTurID;
			}
			set
			{
				_OgrenciOdemeTurID = value;
			}
		}

		public AlacakTurleri AlacakTurID
		{
			get
			{
				return _AlacakTurID;
			}
			set
			{
				_AlacakTurID = value;
			}
		}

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

		public int TahsilatNo
		{
			get
			{
				return _TahsilatNo;
			}
			set
			{
				_TahsilatNo = value;
			}
		}

		public string FaturaNo
		{
			get
			{
				return _FaturaNo;
			}
			set
			{
				_FaturaNo = value;
			}
		}

		public string MakbuzNo
		{
			get
			{
				return _MakbuzNo;
			}
			set
			{
				_MakbuzNo = value;
			}
		}

		public DateTime OdemeTarihi
		{
			get
			{
				return _OdemeTarihi;
			}
			set
			{
				_OdemeTarihi = value;
			}
		}

		public decimal Tutar
		{
			get
			{
				return _Tutar;
			}
			set
			{
				_Tutar = value;
			}
		}

		public string Aciklama
		{
			get
			{
				return _Aciklama;
			}
			set
			{
				_Aciklama = value;
			}
		}
		
		public override void ConvertToEntity(DataRow dataRow)
		{
			if (dataRow == null)
				return;

			OgrenciOdemeID = dataRow[DAL.FIELD_OGRENCIODEMEID].ToString();
			OgrenciAidatBilgiID = dataRow[DAL.FIELD_OGRENCIAIDATBILGIID].ToString();
			// The value is unboxed straight to int, so the column must hold a boxed int; a short,
			// a long or DBNull throws InvalidCastException.
			OgrenciOdemeTurID = (OgrenciOdemeTurleri)(int)dataRow[DAL.FIELD_OGRENCIODEMETURID];
   			// Unlike the line above, this value is parsed from text, so a boxed short 3 becomes
   			// "3" and then 3. DBNull becomes "" and throws FormatException.
   			AlacakTurID = (AlacakTurleri)Convert.ToInt32(dataRow[DAL.FIELD_ALACAKTURID].ToString());
			// The card type id goes through the inherited helper rather than ToString, which would
			// turn DBNull into an empty string.
			KrediKartiTurID = DbNullToNullString(dataRow[DAL.FIELD_KREDIKARTITURID]);
			TahsilatNo = Convert.ToInt32(dataRow[DAL.FIELD_TAHSILATNO].ToString());
			// DBNull.ToString() returns "", so an empty invoice number, receipt number or
			// description is loaded as "" rather than null.
			FaturaNo = dataRow[DAL.FIELD_FATURANO].ToString();
			MakbuzNo = dataRow[DAL.FIELD_MAKBUZNO].ToString();
			// Both values are unboxed directly, so the date and the amount columns must be
			// non-null DateTime and decimal values.
			OdemeTarihi = (DateTime)dataRow[DAL.FIELD_ODEMETARIHI];
			Tutar = (decimal)dataRow[DAL.FIELD_TUTAR];
			Aciklama = dataRow[DAL.FIELD_ACIKLAMA].ToString();

		}
		
		public override IDictionary ConvertToParameterArray()
		{
			if (this == null)
				return null;

			IDictionary dict = new Dictionary<string, object>();

			dict.Add(DAL.FIELD_OGRENCIODEMEID, OgrenciOdemeID);
			dict.Add(DAL.FIELD_OGRENCIAIDATBILGIID, OgrenciAidatBilgiID);
			// The enums are stored as enum values, not cast to int, and the DAL receives them in
			// that form.
			dict.Add(DAL.FIELD_OGRENCIODEMETURID, OgrenciOdemeTurID);
			dict.Add(DAL.FIELD_ALACAKTURID, AlacakTurID);
			dict.Add(DAL.FIELD_KREDIKARTITURID, KrediKartiTurID);
			dict.Add(DAL.FIELD_TAHSILATNO, TahsilatNo);
			dict.Add(DAL.FIELD_FATURANO, FaturaNo);
			dict.Add(DAL.FIELD_MAKBUZNO, MakbuzNo);
			dict.Add(DAL.FIELD_ODEMETARIHI, OdemeTarihi);
			dict.Add(DAL.FIELD_TUTAR, Tutar);
			dict.Add(DAL.FIELD_ACIKLAMA, Aciklama);

			return dict;
		}
		 public override Entity GetInstance()
        {
            return new OgrenciOdemeleriBLL();
        }

        public DataSet Find(string OgrenciAidatBilgiID)
        {
            return new OgrenciOdemeleriDAL().Find(OgrenciAidatBilgiID);
        }

		/// <summary>
		/// Returns false and leaves the properties unchanged when no payment row matches.
		/// </summary>
		public bool Get(string OgrenciOdemeID)
		{
			DataRow dr = new OgrenciOdemeleriDAL().GetByID(OgrenciOdemeID);
            if (dr == null)
                return false;

            ConvertToEntity(dr);
            return true;
        }

		public string Save()
		{
			return new OgrenciOdemeleriDAL().Save(ConvertToParameterArray());
		}
		public void Delete(string OgrenciOdemeID)
        {
            new OgrenciOdemeleriDAL().Delete(OgrenciOdemeID);
        }

	}
				
}
