/*
 * Checks stored licences for institutions against the current machine. getServerHDDSerialNumber
 * builds a short machine identifier from WMI, and findNonLicensedKurum walks every institution and
 * its parent links. checkKurumLicense decrypts each licence row and compares its fields with that
 * identifier, the institution ID, the required institution count and the licence type. The
 * instance caches the identifier in hddSerial and keeps the last parsed licence in LisansValues
 * and the last outcome in lisansError.
 */
using System;
using System.Management;
using System.Data;
using System.Xml.XPath;
using BelteRio.GNL.Enumeration;
using BelteRio.GNL.Business.Entities;

namespace BelteRio.GNL.Business
{
  public class FenrarioLisans
  {
    public LisansValuesStruct LisansValues = new LisansValuesStruct();
    public enum LisansErrors
    {
      None,
      LisansTipi,
      HddSerial,
      KurumID,
      KurumSayisi,
      usingAnotherLocation
    }

    public LisansErrors lisansError;
    private string hddSerial;

    public FenrarioLisans()
    {
      LisansValues._fenrarioOkulKodu = 0;
    }

    /// <summary>
    /// The first character tells the source: 1 for a physical media serial, 2 for the first
    /// IP-enabled adapter's MAC without colons, 3 for the volume serial. The first two WMI blocks
    /// swallow their own exceptions.
    /// </summary>
    public static string getServerHDDSerialNumber(string drive)
    {
      string srInfo = string.Empty;
      try 
      {
        ManagementObjectSearcher s = null;
        s = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia");
        ManagementObjectCollection i = s.Get();
        foreach (ManagementObject o in i)
        {
          if (o["SerialNumber"] != null)
          {
            srInfo = "1" + o["SerialNumber"].ToString();
            break;
          }
        }
      }
      catch 
      { 
      }

      try
      {
        ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
        ManagementObjectCollection moc = mc.GetInstances();
        string MACAddress = string.Empty;
        foreach (ManagementObject mo in moc) 
        {
          if (MACAddress == string.Empty && (bool)mo["IPEnabled"] == true) 
            MACAddress = mo["MacAddress"].ToString();
          mo.Dispose();
        }
        // This block runs after the media block, so when it completes its value replaces any "1"
        // result. With no IP-enabled adapter it yields just "2".
        srInfo = "2" + MACAddress.Replace(":", "");
      }
      catch 
      { 
      }

      // The volume serial is read only when neither block above produced a value. A null or empty
      // drive becomes C, and errors here are not caught.
      if (srInfo == string.Empty)
      {
        if (drive == "" || drive == null) 
          drive = "C";
        ManagementObject dsk = new ManagementObject(@"win32_logicaldisk.deviceid=""" + drive + @":""");
        dsk.Get();
        srInfo = "3" + dsk["VolumeSerialNumber"].ToString().Trim().ToUpper();
      }
      // A prefix plus a 12-digit MAC is 13 characters and stays whole, while a prefix plus a
      // 20-character serial is cut to 17.
      if (srInfo.Length > 17)
        srInfo = srInfo.Substring(0, 17);
      return srInfo;
    }


    /// <summary>
    /// Returns false if any institution still has one of these ALRINIAKodu values, or if the lookup
    /// throws.
    /// </summary>
    public static bool isSetupCompleted()
    {
      try
      {
        DataSet dsKurumlar = KurumBLL.Find();

        // Convert.ToInt32 throws OverflowException for a code outside int range, and the catch
        // turns that into false.
        foreach (DataRow dr in dsKurumlar.Tables[0].Rows)
          if (Convert.ToInt32(dr[KurumBLL.DAL.FIELD_MEBKODU]) == 12345 || Convert.ToInt32(dr[KurumBLL.DAL.FIELD_MEBKODU]) == 123456)
            return false;
        return true;

      }
      catch 
      { 
        return false; 
      }

    }

    public string findNonLicensedKurum()
    {
      DataSet dsKurumlar = KurumBLL.Find();
      hddSerial = FenrarioLisans.getServerHDDSerialNumber("c");

      DataRow[] drAnaKurumlar = dsKurumlar.Tables[0].Select("ALRINIAKodu <> -12345 AND ALRINIAKodu <> -123456");

      foreach (DataRow anaKurum in drAnaKurumlar)
      {
        string anaKurumID = anaKurum[KurumBLL.DAL.FIELD_KURUM_ID].ToString();

        DataSet dsBagliKurumlar = (new Entities.BagliKurumBLL()).findByAltKurumID(anaKurumID);
        // An institution with no parent link is checked for one institution with any non-Diger
        // licence. Both branches return, so the first such institution decides the result.
        if (dsBagliKurumlar.Tables[0].Rows.Count == 0)//bu bir ana okul
        {
          if (!checkKurumLicense(anaKurumID, 1, LisansTipleri.Bilinmiyor))
            return anaKurumID;
          else
            return string.Empty;
        }
        else//bu alt okullardan geliyor.
        {
          // Each parent-link row counts toward the required licence count, and the parent is read
          // from the first row. For example, 3 rows require a licence allowing at least 3.
          int kurumSayisi = dsBagliKurumlar.Tables[0].Rows.Count;
          string ustkurumId = dsBagliKurumlar.Tables[0].Rows[0][BagliKurumBLL.DAL.FIELD_USTKURUMID].ToString();
          if (!checkKurumLicense(ustkurumId, kurumSayisi, LisansTipleri.Bilinmiyor))
            return ustkurumId;
        }
      }
      return string.Empty;
    }

    public bool checkKurumLicense(string kurumID, int kurumSayisi, LisansTipleri checkedProgram)
    {
      if (string.IsNullOrEmpty(hddSerial))
        hddSerial = FenrarioLisans.getServerHDDSerialNumber("c");

      DataSet dsLisanslar = LisanslarBLL.Find(kurumID);
      DataRow[] drLisanslar;
      // Bilinmiyor selects every licence type except Diger, and any other value selects only that
      // type. If no row matches, the institution is treated as unlicensed.
      if (checkedProgram == LisansTipleri.Bilinmiyor)
        drLisanslar = dsLisanslar.Tables[0].Select("LisansTipID<>" + ((int)LisansTipleri.Diger).ToString());
      else
        drLisanslar = dsLisanslar.Tables[0].Select("LisansTipID=" + ((int)checkedProgram).ToString());
      if (drLisanslar.Length <= 0) return false;

      foreach (DataRow drLisans in drLisanslar)
      {
        try
        {
          LisansTipleri lisansTipi = (LisansTipleri)Convert.ToInt16(drLisans[LisanslarBLL.DAL.FIELD_LISANSTIPID]);
          string lisansDetay = drLisans[LisanslarBLL.DAL.FIELD_DETAY].ToString();

          lisansDetay = PortalSecurity.Decrypt(lisansDetay);
          if (lisansDetay == "") return false;

          // The decrypted detail holds six @MA@-separated fields: program code, school code,
          // machine identifier, institution ID, count and type. Fewer fields or non-numeric values
          // throw, and the method returns false.
          string[] lisans = lisansDetay.Split(new string[] { "@MA@" }, StringSplitOptions.None);

          LisansValues._programKodu = Int32.Parse(lisans[0]);
          LisansValues._fenrarioOkulKodu = Int32.Parse(lisans[1]);
          LisansValues._hddSerial = lisans[2];
          LisansValues._kurumID = lisans[3];
          LisansValues._kurumSayisi = Int32.Parse(lisans[4]);
          // Counts above 90 become 9999, so such a licence passes any count check, while a count
          // of 5 fails when 7 are required.
          if (LisansValues._kurumSayisi > 90)
            LisansValues._kurumSayisi = 9999;
          LisansValues._lisanstipi = (LisansTipleri)Int32.Parse(lisans[5]);

          lisansError = LisansErrors.None;

          // Later checks overwrite earlier ones, so an institution ID mismatch is reported over
          // any other failure. The method returns true only if every matching row passes.
          if (LisansValues._lisanstipi != lisansTipi)
            lisansError = LisansErrors.LisansTipi;
          if (LisansValues._hddSerial != this.hddSerial)
            lisansError = LisansErrors.HddSerial;
          if (LisansValues._kurumSayisi < kurumSayisi)
            lisansError = LisansErrors.KurumSayisi;

          if (LisansValues._kurumID != kurumID)
            lisansError = LisansErrors.KurumID;

        }
        catch { return false; }
        if (lisansError != LisansErrors.None)
          return false;

      }
      return true;
    }
  }
}
