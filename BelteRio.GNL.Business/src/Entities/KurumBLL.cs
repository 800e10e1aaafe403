/*
 * Represents one institution record and moves it between storage and memory through the single
 * static KurumDAL shared by every instance. ConvertToEntity copies a DataRow's columns into the
 * properties. ConvertToParameterArray turns them back into a dictionary keyed by the DAL's column
 * names, and Save hands that dictionary to DAL.Save inside a transaction. FindByAlriniaKodu fills
 * a new instance from a data reader instead of a DataRow. The remaining Find, Get and Remove
 * methods forward straight to DAL.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using BelteRio.GNL.Enumeration;
using BelteRio.GNL.Data;

namespace BelteRio.GNL.Business.Entities
{
  [Serializable]
  public class KurumBLL : Entity
  {
    /// <summary>
    /// Static, so every instance and every static method reads column names and runs queries
    /// through this one object, and replacing it affects all of them.
    /// </summary>
    public static KurumDAL DAL = new KurumDAL();
    private int kurumTurID;
    private int alriniaKurumTurID;
    private YerlesimYeri yerlesimYeri;
    private long alriniaKodu;
    private bool acik;
    private DateTime hizmeteGirisTarihi;
    private byte[] _Logo;
    private int smtpPort;
    private bool smtpEnableSsl;
    private string il;
    private string ilce;
    private string alriniaKurumTuru;
    private bool isYeniOgrenciKayitDisable;
    private byte[] _OnlineSinavLogo;
    private bool _SubKurumSingleUser;
    private byte[] _OnlineSinavAciklamasi;
    private KurumNitelikleri _KurumNitelikID;
    private bool _isOgrenciSifreChange;

    /// <summary>
    /// Stays empty on a new instance until the parameterless Save writes back the ID that DAL.Save
    /// returns.
    /// </summary>
    private string kurumID = string.Empty;
    public string KurumID
    {
      get { return kurumID; }
      set { kurumID = value; }
    }

    private string kurumAdi = string.Empty;
    public string KurumAdi
    {
      get { return kurumAdi; }
      set { kurumAdi = value; }
    }

    public int KurumTurID
    {
      get { return kurumTurID; }
      set { kurumTurID = value; }
    }

    public int AlriniaKurumTurID
    {
      get { return alriniaKurumTurID; }
      set { alriniaKurumTurID = value; }
    }

    public YerlesimYeri YerlesimYeri
    {
      get { return yerlesimYeri; }
      set { yerlesimYeri = value; }
    }

    private string iletisimBilgiID = string.Empty;
    public string IletisimBilgiID
    {
      get { return iletisimBilgiID; }
      set { iletisimBilgiID = value; }
    }

    public long AlriniaKodu
    {
      get { return alriniaKodu; }
      set { alriniaKodu = value; }
    }

    public bool Acik
    {
      get { return acik; }
      set { acik = value; }
    }

    /// <summary>
    /// Keeps default(DateTime), DateTime.MinValue, when never set or when the loaded column is
    /// null. That value is then passed as is by ConvertToParameterArray.
    /// </summary>
    public DateTime HizmeteGirisTarihi
    {
      get { return hizmeteGirisTarihi; }
      set { hizmeteGirisTarihi = value; } 
    }

    private string smsUserName = string.Empty;
    public string SMSUserName
    {
      get { return smsUserName; }
      set { smsUserName = value; }
    }

    private string smsPassword = string.Empty;
    public string SMSPassword
    {
      get { return smsPassword; }
      set { smsPassword = value; }
    }

    public byte[] Logo
    {
      get { return _Logo; }
      set { _Logo = value; }
    }

    private string smtpUserName = string.Empty;
    public string SmtpUserName
    {
      get { return smtpUserName; }
      set { smtpUserName = value; }
    }

    private string smtpPassword = string.Empty;
    public string SmtpPassword
    {
      get { return smtpPassword; }
      set { smtpPassword = value; }
    }

    private string smtpHost = string.Empty;
    public string SmtpHost
    {
      get { return smtpHost; }
      set { smtpHost = value; }
    }

    public int SmtpPort
    {
      get { return smtpPort; }
      set { smtpPort = value; }
    }

    public bool SmtpEnableSsl
    {
      get { return smtpEnableSsl; }
      set { smtpEnableSsl = value; }
    }

    public string Il
    {
      get { return il; }
      set { il = value; }
    }

    public string Ilce
    {
      get { return ilce; }
      set { ilce = value; }
    }

    public string KurumAlriniaKurumTuru
    {
      get { return alriniaKurumTuru; }
      set { alriniaKurumTuru = value; }
    }

    public bool IsYeniOgrenciKayitDisable
    {
      get { return isYeniOgrenciKayitDisable; }
      set { isYeniOgrenciKayitDisable = value; }
    }

    public byte[] OnlineSinavLogo
    {
      get { return _OnlineSinavLogo; }
      set { _OnlineSinavLogo = value; }
    }

    public bool SubKurumSingleUser
    {
      get { return _SubKurumSingleUser; }
      set { _SubKurumSingleUser = value; }
    }

    public byte[] OnlineSinavAciklamasi
    {
      get { return _OnlineSinavAciklamasi; }
      set { _OnlineSinavAciklamasi = value; }
    }

    public KurumNitelikleri KurumNitelikID
    {
      get { return _KurumNitelikID; }
      set { _KurumNitelikID = value; }
    }

    public bool IsOgrenciSifreChange
    {
      get { return _isOgrenciSifreChange; }
      set { _isOgrenciSifreChange = value; }
    }

    public KurumBLL()
    {
    }

    /// <summary>
    /// Sets only the core and SMS fields. SMTP settings, logos, flags and the trait ID keep their
    /// defaults until set or loaded.
    /// </summary>
    public KurumBLL(string kurumID, string kurumAdi, int kurumTurID, int mbKurumTurID,
      YerlesimYeri yerlesimYeri, string iletisimBilgiID, long alriniaKodu, bool acik, DateTime hizmeteGirisTarihi,
      string smsUserName, string smsPassword)
    {
      KurumID = kurumID;
      KurumAdi = kurumAdi;
      KurumTurID = kurumTurID;
      AlriniaKurumTurID = mbKurumTurID;
      YerlesimYeri = yerlesimYeri;
      IletisimBilgiID = iletisimBilgiID;
      AlriniaKodu = alriniaKodu;
      Acik = acik;
      HizmeteGirisTarihi = hizmeteGirisTarihi;
      SMSUserName = smsUserName;
      SMSPassword = smsPassword;
    }

    #region Entity Functions
    public override Entity GetInstance()
    {
      return new KurumBLL();
    }
    /// <summary>
    /// A null row leaves the instance unchanged. Guarded columns keep their previous values when
    /// they hold DBNull, so a reused instance can carry over values from an earlier row. ToString
    /// turns DBNull into an empty string, while the unguarded Convert calls throw
    /// InvalidCastException on DBNull.
    /// </summary>
    public override void ConvertToEntity(DataRow dataRow)
    {
      if (dataRow == null) return;

      KurumID = dataRow[DAL.FIELD_KURUM_ID].ToString();
      KurumAdi = dataRow[DAL.FIELD_KURUMADI].ToString();
      KurumTurID = Convert.ToInt32(dataRow[DAL.FIELD_KURUMTUR_ID]);
      AlriniaKurumTurID = Convert.ToInt32(dataRow[DAL.FIELD_MEBKURUMTURID]);
      // This is a direct unbox, so the column value must be boxed as the enum's underlying type,
      // and any other numeric type throws InvalidCastException.
      YerlesimYeri = (YerlesimYeri)dataRow[DAL.FIELD_YERLESIMYER_ID];
      IletisimBilgiID = dataRow[DAL.FIELD_ILETISIMBILGI_ID].ToString();
      AlriniaKodu = Convert.ToInt64(dataRow[DAL.FIELD_MEBKODU]);
      Acik = Convert.ToBoolean(dataRow[DAL.FIELD_ACIK]);
      if (dataRow[DAL.FIELD_HIZMETEGIRISTARIHI] != DBNull.Value)
        HizmeteGirisTarihi = Convert.ToDateTime(dataRow[DAL.FIELD_HIZMETEGIRISTARIHI]);
      SMSUserName = dataRow[DAL.FIELD_SMSUSERNAME].ToString();
      SMSPassword = dataRow[DAL.FIELD_SMSPASSWORD].ToString();
      if (dataRow[DAL.FIELD_LOGO] != DBNull.Value)
        Logo = (byte[])dataRow[DAL.FIELD_LOGO];
      if (dataRow[DAL.FIELD_SMTPUSERNAME] != DBNull.Value)
        smtpUserName = dataRow[DAL.FIELD_SMTPUSERNAME].ToString();
      if (dataRow[DAL.FIELD_SMTPPASSWORD] != DBNull.Value)
        smtpPassword = dataRow[DAL.FIELD_SMTPPASSWORD].ToString();
      if (dataRow[DAL.FIELD_SMTPHOST] != DBNull.Value)
        smtpHost = dataRow[DAL.FIELD_SMTPHOST].ToString();
      smtpPort = Convert.ToInt32(dataRow[DAL.FIELD_SMTPPORT]);
      smtpEnableSsl = Convert.ToBoolean(dataRow[DAL.FIELD_SMTPENABLESSL]);
      isYeniOgrenciKayitDisable = Convert.ToBoolean(dataRow[DAL.FIELD_ISYENIOGRENCIKAYITDISABLE]);
      if (dataRow[DAL.FIELD_ONLINESINAVLOGO] != DBNull.Value)
        OnlineSinavLogo = (byte[])dataRow[DAL.FIELD_ONLINESINAVLOGO];
      SubKurumSingleUser = Convert.ToBoolean(dataRow[DAL.FIELD_SUBKURUMSINGLEUSER]);
	  if (dataRow[DAL.FIELD_ONLINESINAVACIKLAMASI] != DBNull.Value)
		  OnlineSinavAciklamasi = (byte[])dataRow[DAL.FIELD_ONLINESINAVACIKLAMASI];
	  // A null trait column maps to HicBiri. Otherwise the value is unboxed as int, which again
	  // fails if the column holds another numeric type.
	  if (dataRow[DAL.FIELD_KURUMNITELIKID] == DBNull.Value)
	  {
		  KurumNitelikID = KurumNitelikleri.HicBiri;
	  }
	  else
	  {
		  KurumNitelikID = (KurumNitelikleri)((int)dataRow[DAL.FIELD_KURUMNITELIKID]);
	  }
	  IsOgrenciSifreChange = Convert.ToBoolean(dataRow[DAL.FIELD_ISOGRENCISIFRECHANGE]);
    }

    /// <summary>
    /// Every property goes in under its DAL column name. Dictionary.Add throws ArgumentException on
    /// a repeated key, so the field names must all differ. Null byte arrays, an empty KurumID and
    /// enum values are passed exactly as held, with no conversion.
    /// </summary>
    public override IDictionary ConvertToParameterArray()
    {
      IDictionary Parameters = new Dictionary<string, object>();

      Parameters.Add(DAL.FIELD_KURUM_ID, KurumID);
      Parameters.Add(DAL.FIELD_KURUMADI, KurumAdi);
      Parameters.Add(DAL.FIELD_KURUMTUR_ID, KurumTurID);
      Parameters.Add(DAL.FIELD_MEBKURUMTURID, AlriniaKurumTurID);
      Parameters.Add(DAL.FIELD_YERLESIMYER_ID, YerlesimYeri);
      Parameters.Add(DAL.FIELD_ILETISIMBILGI_ID, IletisimBilgiID);
      Parameters.Add(DAL.FIELD_MEBKODU, AlriniaKodu);
      Parameters.Add(DAL.FIELD_ACIK, Acik);
      Parameters.Add(DAL.FIELD_HIZMETEGIRISTARIHI, HizmeteGirisTarihi);
      Parameters.Add(DAL.FIELD_SMSUSERNAME, SMSUserName);
      Parameters.Add(DAL.FIELD_SMSPASSWORD, SMSPassword);
      Parameters.Add(DAL.FIELD_LOGO, Logo);
      Parameters.Add(DAL.FIELD_SMTPUSERNAME, smtpUserName);
      Parameters.Add(DAL.FIELD_SMTPPASSWORD, smtpPassword);
      Parameters.Add(DAL.FIELD_SMTPHOST, smtpHost);
      Parameters.Add(DAL.FIELD_SMTPPORT, smtpPort);
      Parameters.Add(DAL.FIELD_SMTPENABLESSL, smtpEnableSsl);
      Parameters.Add(DAL.FIELD_ISYENIOGRENCIKAYITDISABLE, isYeniOgrenciKayitDisable);
      Parameters.Add(DAL.FIELD_ONLINESINAVLOGO, OnlineSinavLogo);
      Parameters.Add(DAL.FIELD_SUBKURUMSINGLEUSER, SubKurumSingleUser);
	  Parameters.Add(DAL.FIELD_ONLINESINAVACIKLAMASI, OnlineSinavAciklamasi);
	  Parameters.Add(DAL.FIELD_KURUMNITELIKID, KurumNitelikID);
	  Parameters.Add(DAL.FIELD_ISOGRENCISIFRECHANGE, IsOgrenciSifreChange);

      return Parameters;
    }

    #endregion
    #region Wrapper Functions

    /// <summary>
    /// The instance and static finders below pass their arguments straight to DAL and return its
    /// DataSet or DataRow unchanged.
    /// </summary>
    public DataSet FindLicensedKurum_ByKurumGrubu(OkulGrup kurumGrubu)
    {
      return DAL.FindLicensedKurum_ByKurumGrubu(kurumGrubu);
    }

    public DataSet FindForKurumSelector(string okulID, string userID, KurumNitelikleri kurumNitelikID)
    {
      return DAL.FindForKurumSelector(okulID, userID, kurumNitelikID);
    }

    public DataSet FindKurumAndAltKurum_ByKurumID(string kurumID)
    {
      return DAL.FindKurumAndAltKurum_ByKurumID(kurumID);
    }

    /// <summary>
    /// Builds the entity from a reader rather than a DataRow. If several rows match, the last one
    /// wins; if none match, an empty KurumBLL is returned and KurumID stays "". Only the core and
    /// SMS fields are filled here. The reader is disposed before this method returns.
    /// </summary>
    public static KurumBLL FindByAlriniaKodu(long alriniaKodu)
    {
      KurumBLL kurum = new KurumBLL();
      using (IDataReader dr = DAL.FindByAlriniaKodu(alriniaKodu))
      while (dr.Read())
      {
        kurum.KurumID = dr[DAL.FIELD_KURUM_ID].ToString();
        kurum.KurumAdi = dr[DAL.FIELD_KURUMADI].ToString();
        kurum.KurumTurID = Convert.ToInt32(dr[DAL.FIELD_KURUMTUR_ID]);
        kurum.AlriniaKurumTurID = Convert.ToInt32(dr[DAL.FIELD_MEBKURUMTURID]);
        kurum.YerlesimYeri = (YerlesimYeri)dr[DAL.FIELD_YERLESIMYER_ID];
        kurum.IletisimBilgiID = dr[DAL.FIELD_ILETISIMBILGI_ID].ToString();
        kurum.AlriniaKodu = Convert.ToInt64(dr[DAL.FIELD_MEBKODU]);
        kurum.Acik = Convert.ToBoolean(dr[DAL.FIELD_ACIK]);
        // A null date leaves HizmeteGirisTarihi at DateTime.MinValue. SMTP, logo and flag fields
        // are never read on this path.
        if (dr[DAL.FIELD_HIZMETEGIRISTARIHI] != DBNull.Value)
          kurum.HizmeteGirisTarihi = Convert.ToDateTime(dr[DAL.FIELD_HIZMETEGIRISTARIHI]);
        kurum.SMSUserName = dr[DAL.FIELD_SMSUSERNAME].ToString();
        kurum.SMSPassword = dr[DAL.FIELD_SMSPASSWORD].ToString();
      }
      return kurum;
    }

    public static DataSet FindByIlId(long ilId)
    {
      return DAL.FindByIlId(ilId);
    }

    public static DataSet FindByIlceId(long ilceId)
    {
      return DAL.FindByIlceId(ilceId);
    }

    public static DataSet Find()
    {
      return DAL.Find();
    }

    public static DataSet FindWithIlIlce()
    {
      return DAL.FindWithIlIlce();
    }

    public static DataSet FindWithIlIlceByAlriniaKodu(long alriniaKodu)
    {
      return DAL.FindWithIlIlceByAlriniaKodu(alriniaKodu);
    }

    public static DataRow FindByKurumID(string kurumID)
    {
      return DAL.FindByKurumID(kurumID);
    }

    public static DataSet FindKomisyonUye(string kurumID, string komisyonID)
    {
      return DAL.FindKomisyonUye(kurumID, komisyonID);
    }

    public static DataSet FindOgretmen(string kurumID)
    {
      return DAL.FindOgretmen(kurumID);
    }

    public static DataSet FindKurumOkullari(string kurumID)
    {
      return DAL.FindKurumOkullari(kurumID);
    }

    /// <summary>
    /// The static Get only returns the row. The instance Get below also loads that row into the
    /// current object.
    /// </summary>
    public static DataRow Get(string kurumID)
    {
      return DAL.Get(kurumID);
    }

    /// <summary>
    /// KurumID must be set first. If DAL.Get yields null, ConvertToEntity returns early and the
    /// instance keeps its current values.
    /// </summary>
    public void Get()
    {
      ConvertToEntity(DAL.Get(this.KurumID));
    }

    /// <summary>
    /// The caller owns the transaction and must commit or roll it back. KurumID is not updated
    /// here, so read the returned ID instead.
    /// </summary>
    public string Save(DbTransaction transaction)
    {
      return DAL.Save(ConvertToParameterArray(), transaction);
    }

    public string Save()
    {
      // Opens its own transaction, so this overload must not be called inside another one. The
      // using block disposes the transaction after commit or rollback.
      using (DbTransaction transaction = DAL.GetTransaction())
      {
        try
        {
          // KurumID is assigned before Commit, so if Commit throws, the property already holds the
          // new ID even though the rollback runs.
          this.KurumID = DAL.Save(ConvertToParameterArray(), transaction);
          transaction.Commit();
        }
        catch
        {
          transaction.Rollback();
          // A bare throw rethrows the original exception with its stack trace after the rollback.
          throw;
        }
      }

      return KurumID;
    }

    public void DosyaKurumlariSaveXml(string ustKurumId, int kurumTurId, string xmlDoc)
    {
      DAL.DosyaKurumlariSaveXml(ustKurumId, kurumTurId, xmlDoc);
    }

    public void Remove(string kurumID)
    {
      DAL.Remove(kurumID);
    }


    #endregion
  }
}
