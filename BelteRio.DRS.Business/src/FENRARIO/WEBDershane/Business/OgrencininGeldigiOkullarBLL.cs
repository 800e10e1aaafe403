/*
 * Holds one school that students came from: an id, a name, a group enum and a long code. It
 * converts the school between a DataRow and a dictionary keyed by column name for
 * OgrencininGeldigiOkullarDAL. Find lists every school. UsedFind queries by a school id and an
 * EgitimYillari value. Get, Save and Delete work on a single record without a transaction.
 */
using System.Data;
using System.Collections;
using System.Collections.Generic;
using BelteRio.GNL.Business;
using FENRARIO.WEBDershane.Data;
using BelteRio.GNL.Enumeration;


namespace FENRARIO.WEBDershane.Business
{
    public class OgrencininGeldigiOkullarBLL : Entity
    {
        public static OgrencininGeldigiOkullarDAL DAL = new OgrencininGeldigiOkullarDAL();

        #region Fields

        string _OgrencininGeldigiOkulID = string.Empty;
        string _OkulAdi = string.Empty;
        /// <summary>
        /// A new instance starts with the group OkulGrup.Özel, and that group is saved if the
        /// caller never sets another.
        /// </summary>
        OkulGrup _KurumGrupID = OkulGrup.Özel;
        /// <summary>
        /// The code is read from and written to the column named by FIELD_MEBKODU. Those two
        /// conversion methods must keep using the same constant.
        /// </summary>
        long _ALRINIAKodu;
        #endregion

        #region Properties

        public OkulGrup KurumGrupID
        {
            get
            {
                return _KurumGrupID;
            }
            set
            {
                _KurumGrupID = value;
            }
        }
        public string OgrencininGeldigiOkulID
        {
            get
            {
                return _OgrencininGeldigiOkulID;
            }
            set
            {
                _OgrencininGeldigiOkulID = value;
            }
        }

        public long ALRINIAKodu
        {
            get
            {
                return _ALRINIAKodu;
            }
            set
            {
                _ALRINIAKodu = value;
            }
        }

        public string OkulAdi
        {
            get
            {
                return _OkulAdi;
            }
            set
            {
                _OkulAdi = value;
            }
        }
        #endregion

        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
                return;

            OgrencininGeldigiOkulID = dataRow[DAL.FIELD_OGRENCININGELDIGIOKULID].ToString();
            // ALRINIAKodu is unboxed directly as long, so the column must hold a non-null 64-bit
            // integer; an int column or DBNull throws InvalidCastException.
            ALRINIAKodu = (long)dataRow[DAL.FIELD_MEBKODU];
            OkulAdi = dataRow[DAL.FIELD_OKULADI].ToString();
            // The boxed value is unboxed straight to the enum, so it must match OkulGrup's
            // underlying type exactly; DBNull or another numeric type throws InvalidCastException.
            KurumGrupID = (OkulGrup)dataRow[DAL.FIELD_KURUMGRUPID];
        }

        public override IDictionary ConvertToParameterArray()
        {
            IDictionary dict = new Dictionary<string, object>();

            dict.Add(DAL.FIELD_OGRENCININGELDIGIOKULID, OgrencininGeldigiOkulID);
            dict.Add(DAL.FIELD_MEBKODU, ALRINIAKodu);
            dict.Add(DAL.FIELD_OKULADI, OkulAdi);
            // The group is stored as an enum value, not cast to an integer, and the DAL receives
            // it in that form.
            dict.Add(DAL.FIELD_KURUMGRUPID, KurumGrupID);

            return dict;
        }


        public override Entity GetInstance()
        {
            return new OgrencininGeldigiOkullarBLL();
        }

        public DataSet Find()
        {
            return new OgrencininGeldigiOkullarDAL().Find();
        }


        /// <summary>
        /// Both arguments go unchanged to the DAL, which builds the query from them.
        /// </summary>
        public DataSet UsedFind(string okulID, EgitimYillari egitimYili)
        {
            return new OgrencininGeldigiOkullarDAL().UsedFind(okulID, egitimYili);
        }

        public void Save()
        {
            new OgrencininGeldigiOkullarDAL().Save(ConvertToParameterArray());
        }

        public bool Get(string OgrencininGeldigiOkulID)
        {
            DataRow dr = new OgrencininGeldigiOkullarDAL().GetByID(OgrencininGeldigiOkulID);
            // Fills the properties only when a row is found. Otherwise it returns false and leaves
            // the current values in place.
            if (dr != null){ ConvertToEntity(dr); return true;}
            return false;
        }

        public void Delete(string OgrencininGeldigiOkulID)
        {
            new OgrencininGeldigiOkullarDAL().Delete(OgrencininGeldigiOkulID);
        }
    }
}
