/*
 * A user control in the install flow where an operator confirms an institution's code, name and
 * admin password, then exchanges codes to activate a license. Setting KurumGrubu looks up the
 * licensed institution of that group and of the other group and keeps their IDs and code in
 * ViewState, so they survive postbacks. load fills the form from that ID. btnSave_Click checks the
 * input, updates the institution, its first admin user, that user's person record and its first
 * school in one transaction, and then shows a generated request string. BButtonSifre_Click decodes
 * the four reply boxes against today's date and the checksum that createPassString saved, and
 * saveLisans stores the encrypted license and raises kurumSaved.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Services;

using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Business;
using BelteRio.GNL.Data;
using BelteRio.GNL.Enumeration;
using BelteRio.Web.ToolboxControls.Component;

using Microsoft.Practices.EnterpriseLibrary.Data;



namespace BelteRio.WellaRix.INSTALL
{
    public partial class LisansKurumBilgileri : System.Web.UI.UserControl
    {

        /// <summary>
        /// Takes no arguments, so handlers learn only that a save finished.
        /// </summary>
        public delegate void saveDelegate();

        /// <summary>
        /// Raised at the end of saveLisans, and only after the license row is saved.
        /// </summary>
        public event saveDelegate kurumSaved;
        
        
        

        /// <summary>
        /// Kept in ViewState as a string and parsed on every read. The getter throws if nothing was
        /// stored, because it calls ToString on the missing entry.
        /// </summary>
        private int KurulumTipi
        {
        set { this.ViewState["KurulumTipi"] = value.ToString(); }
        get { return Convert.ToInt32(this.ViewState["KurulumTipi"].ToString()); }
        }

        /// <summary>
        /// ID of the licensed institution in the opposite group, or empty when there is none.
        /// saveLisans adjusts that institution's code.
        /// </summary>
        private string otherKurumID
        {
            set { this.ViewState["_otherKurumID"] = value; }
            get { return this.ViewState["_otherKurumID"].ToString(); }
        }


        /// <summary>
        /// ID of the licensed institution in the selected group, or empty when the lookup finds
        /// none. load returns early on empty.
        /// </summary>
        private string _kurumID
        {
            set { this.ViewState["_kurumID"] = value; }
            get { return this.ViewState["_kurumID"].ToString(); }
        }

        /// <summary>
        /// Stored code of the institution. btnSave_Click logs in with it to verify the admin
        /// password, then replaces it with the entered code.
        /// </summary>
        private string alriniaCode
        {
            set { this.ViewState["_alriniaCode"] = value; }
            get { return this.ViewState["_alriniaCode"].ToString(); }
        }

        private String KurumID
        {
            get { return _kurumID; }
        }





        /// <summary>
        /// Set-only. It must be assigned before load or any button handler runs, because it fills
        /// the ViewState fields they read.
        /// </summary>
        public OkulGrup KurumGrubu
        {


            set
            {
                String l_Resource = (value == OkulGrup.IO ? "Install_IO" : "Install_Lise");
                BPanelKurumTipi.Text = ResourceManager.GetString(l_Resource);


                if (value == OkulGrup.IO)
                    BPanelKurumTipi.BackColor = System.Drawing.Color.LightYellow;
                else
                    BPanelKurumTipi.BackColor = System.Drawing.Color.AliceBlue;



                // Only the first row of each lookup is used when several institutions match.
                KurumBLL kurumManager = new KurumBLL();
                DataSet findResult = kurumManager.FindLicensedKurum_ByKurumGrubu(value);
                if (findResult.Tables[0].Rows.Count == 0)
                    _kurumID = String.Empty;
                else
                {
                    _kurumID = findResult.Tables[0].Rows[0][KurumBLL.DAL.FIELD_KURUM_ID].ToString();
                    alriniaCode = findResult.Tables[0].Rows[0][KurumBLL.DAL.FIELD_MEBKODU].ToString();


                }

                
                 // IO selects BASLER as the other group, and every other value selects IO.
                 findResult = kurumManager.FindLicensedKurum_ByKurumGrubu(value==OkulGrup.IO ? OkulGrup.BASLER : OkulGrup.IO);
                 if (findResult.Tables[0].Rows.Count == 0)
                     otherKurumID = String.Empty;
                 else
                     otherKurumID = findResult.Tables[0].Rows[0][KurumBLL.DAL.FIELD_KURUM_ID].ToString();





            }




        }

        public LisansKurumBilgileri()
        {



        }





        protected void Page_Load(object sender, EventArgs e)
        {

        }



        protected void btnSave_Click(object sender, EventArgs e)
        {
            // Each failing check overwrites message, so the last failing check decides the text.
            // For example, "abc" fails to parse and leaves alrinia at 0, which gives the numeric
            // error. An entry of "-12345" gives the defaults error because Math.Abs is applied.
            int alrinia = 0;
            string message = "";
            if (!Int32.TryParse(ALRINIAKodu_Txt.Text.Trim(), out alrinia))
                message = ResourceManager.GetString("Administrative_Works_Error_ALRINIAKoduMustBeNumeric");
            if (alrinia == 0)
                message = ResourceManager.GetString("Administrative_Works_Error_ALRINIAKoduMustBeNumeric");
            if (Math.Abs(alrinia) == 12345 || Math.Abs(alrinia) == 123456)
                message =ResourceManager.GetString( "Administrative_Works_Error_ALRINIAKoduCannotBeDefaults");

            // An empty password reports the same text as a failed login.
            if (AdminPassword_Txt.Text.Trim() == "")
                message = ResourceManager.GetString("Administrative_Works_Error_PasswordsDoNotMatch");
            
            PortalUsersBLL logincheck = new PortalUsersBLL();
            // Verifies the current admin password against the stored code, not the entered one.
            // This runs even when an earlier check has already set a message.
            DataSet checkdata = logincheck.Login(Convert.ToInt32(alriniaCode), "admin", PortalSecurity.Encrypt(AdminPassword_Txt.Text.Trim()));

            if (checkdata == null || checkdata.Tables[0].Rows[0][KisilerBLL.DAL.FIELD_KISI_ID]==DBNull.Value )
            {
                message = ResourceManager.GetString("Administrative_Works_Error_PasswordsDoNotMatch");
            }

            // Any message stops here, before any database write.
            if (message != "")
            {
                bMessageBox mb = new bMessageBox(this);
                mb.showMessage(message);
                return;
            }

            // From here on the stored code follows the entry, so a later save in the same
            // ViewState logs in with the new code.
            alriniaCode = alrinia.ToString();
            // Every save below takes tr, and Commit runs only after all of them. Any exception
            // rolls the transaction back and is rethrown.
            using (System.Data.Common.DbTransaction tr = KurumBLL.DAL.GetTransaction())
            {
                try
                {
                    KurumBLL kurumInfo = new KurumBLL();
                    kurumInfo.KurumID = KurumID;
                    kurumInfo.Get();
                    // Cannot fail at this point, because the same trimmed text already passed
                    // Int32.TryParse.
                    kurumInfo.AlriniaKodu = Convert.ToInt32(ALRINIAKodu_Txt.Text.Trim());
                    kurumInfo.KurumAdi = KurumAdi_Txt.Text.Trim();
                    kurumInfo.Save(tr);

                    // The first Okul_Admin user of the institution. Its row also supplies the
                    // person ID used below.
                    DataRow firstUserRow = PortalUsersBLL.Find_FirstUserCreatedByKurumIDRoleID(kurumInfo.KurumID, Roller.Okul_Admin);
                    DataRow resultUser = PortalUsersBLL.Get(firstUserRow[new PortalUsersDAL().FIELD_USERID].ToString());

                    
                    PortalUsersBLL userInfo = new PortalUsersBLL();
                    userInfo.ConvertToEntity(resultUser);
                    userInfo.Password = PortalSecurity.Encrypt(AdminPassword_Txt.Text.Trim());
                    userInfo.Adi = "admin";
                    userInfo.KayitTarihi = DateTime.Now;
                    userInfo.Soyadi = "admin";
                    userInfo.Soru = "Admin Şifresini Giriniz";
                    // The security answer is set to the same encrypted value as the password.
                    userInfo.Cevap = userInfo.Password;
                    userInfo.Save(tr);


                    #region bllisteledi
                    KisilerBLL kisiInfo = new KisilerBLL();
                    DataRow kisiRow = new KisilerBLL().Get(firstUserRow[new PortalUsersDAL().FIELD_KISIID].ToString());
                    kisiInfo.ConvertToEntity(kisiRow);
                    kisiInfo.EPosta = String.Empty;
                    kisiInfo.Adi = "admin";
                    kisiInfo.Soyadi = String.Empty;
                    kisiInfo.Save(tr);


                    #endregion

                    // Only the first school of the institution is renamed and recoded. With no
                    // school, this step is skipped.
                    DataSet okulFind = OkulBLL.Find_ByKurumID(KurumID);



                    if (okulFind.Tables[0].Rows.Count > 0)
                    {
                        String okulID = okulFind.Tables[0].Rows[0][OkulBLL.DAL.FIELD_OKUL_ID].ToString();
                        OkulBLL okulInfo = new OkulBLL();
                        okulInfo.ConvertToEntity(OkulBLL.Get(okulID));
                        okulInfo.OkulAdi = KurumAdi_Txt.Text.Trim();
                        okulInfo.ALRINIAKodu = Convert.ToInt32(ALRINIAKodu_Txt.Text.Trim());
                        okulInfo.Save(tr);
                    }


                    // After the commit, the activation step opens. createPassString also leaves
                    // _crc and _hddSerial in ViewState, and BButtonSifre_Click and saveLisans need
                    // both.
                    tr.Commit();

                    BButtonSifre.Enabled = true;
                    tdSifre.Visible = true;

                    BTextBoxGonderilenSayilar.Text = createPassString();
                    BLabelTarih.Text = System.DateTime.Now.ToShortDateString();
                }
                catch (Exception ex)
                {
                    tr.Rollback();
                    throw ex;
                }
            }




        }

        protected void BButtonSifre_Click(object sender, EventArgs e)
        {
            int progamKodu = 0;
            long okulKodu = 0;
            int kurumSayisi = 0;
            try
            {
                // The reply needs at least 12 digits: 7 for the school and program part, 4 for the
                // count and check part, and a check digit at index 11.
                string str = BTextBoxGelenSayilar1.Text + BTextBoxGelenSayilar2.Text + BTextBoxGelenSayilar3.Text + BTextBoxGelenSayilar4.Text;

                DateTime dt = DateTime.Now;
                // Both keys depend on the server's current date, so a reply decodes correctly only
                // on the day it is entered.
                Int64 denemecarpan = (dt.Year) * (dt.Month) * (dt.Day);
                Int64 denemetoplam = dt.Year + dt.Month + dt.Day;
                String sifre = str.Substring(0, 7);
                // The first 7 digits are XORed with the date product and padded left to 7
                // characters. The first 5 become okulKodu and the last 2 the program code. For
                // example, a decoded 4567821 gives okulKodu 45678 and program 21.
                Int64 sifreCevrilmis = Convert.ToInt32(sifre) ^ denemecarpan;
                okulKodu = Convert.ToInt32(sifreCevrilmis.ToString().PadLeft(7).Substring(0, 5).Trim());
                progamKodu = Convert.ToInt16(sifreCevrilmis.ToString().PadLeft(7).Substring(5, 2));
                sifre = str.Substring(7, 4);
                // The next 4 digits are XORed with the date sum and shown as 4 digits. For
                // example, 0537 gives kurumSayisi 5, and its last two digits "37" must equal the
                // last two decimal digits of the stored crc.
                Int64 sifreCevrilmis2 = Convert.ToInt32(sifre) ^ denemetoplam;
                String kbUcBasamak = sifreCevrilmis2.ToString("#0000");
                String kbCrc = Convert.ToInt32(ViewState["_crc"].ToString()).ToString("#0000");
                kurumSayisi = Convert.ToInt32(kbUcBasamak.Substring(0, 2));
                //CRC hatası
                if (kbUcBasamak.Substring(2, 2) != kbCrc.Substring(2, 2))
                {
                    License_CrcError.Visible = true;
                    return;
                }
                // The digit at index 11 must equal the sum of every digit except the last
                // character, taken mod 10. With exactly 12 digits, this is the sum of the first
                // 11.
                long siraNu = Convert.ToInt32(str.Substring(11, 1));
                long gercekBir = 0;
                for (int i = 0; i < str.Length - 1; i++)
                {
                    gercekBir += Convert.ToInt16(str[i].ToString());
                }
                gercekBir = gercekBir % 10;
                if (siraNu != gercekBir)
                {
                    License_CrcError.Visible = true;
                    return;
                }
            }
            catch
            {
                // Non-digit input, a reply that is too short, overflow or missing ViewState all
                // end here with the error label.
                License_CrcError.Visible = true;
                return;
            }

            saveLisans(okulKodu, progamKodu, kurumSayisi);

        }




        /// <summary>
        /// Fills the form for the institution chosen by KurumGrubu and reports its license state.
        /// It needs KurumGrubu to have been set first.
        /// </summary>
        public void load()
        {
            if (KurumID == "")
            {
                return;
            }
            BButtonSifre.Enabled = false;
            KurumBLL kurumFind = new KurumBLL();
            kurumFind.KurumID = KurumID;
            kurumFind.Get();
            ALRINIAKodu_Txt.Text = kurumFind.AlriniaKodu.ToString();
            KurumAdi_Txt.Text = kurumFind.KurumAdi.Trim();

            // A fresh GUID gives the password box and its validator a validation group of their
            // own on each load.
            String _validationGrup = System.Guid.NewGuid().ToString();
            AdminPassword_Txt.ValidationGroup =
                bRequiredFieldValidator2.ValidationGroup = _validationGrup;

            // Hidden until a successful save shows the request string.
            tdSifre.Visible = false;

            // Counts institutions linked under this one, for the note at the end of the label.
            DataSet saveData = new BagliKurumBLL().findByAltKurumID(KurumID);
            int kurumSayisi = saveData.Tables[0].Rows.Count;
                FenrarioLisans bils = new FenrarioLisans();
                // This first call uses count 1 and the trial type to fill LisansValues. A school
                // code of 0 means no license was found.
                bils.checkKurumLicense(KurumID, 1, LisansTipleri.DENEME);
                if (bils.LisansValues._fenrarioOkulKodu == 0)
                {
                    bLabel_LisansBilgi.Text = ResourceManager.GetString("Lisans_LisansBulunamadi");
                    return;

                }
                else
                {
                    // Checked again with the stored count and type. The result decides whether a
                    // reason and the invalid text are appended.
                    bool sonuc = bils.checkKurumLicense(KurumID, bils.LisansValues._kurumSayisi,bils.LisansValues._lisanstipi);
                    bLabel_LisansBilgi.Text = String.Format(ResourceManager.GetString("Lisans_LisansBulundu"),
                        bils.LisansValues._kurumSayisi.ToString(),
                        ((int)bils.LisansValues._lisanstipi).ToString());

                    if (!sonuc)
                    {
                        String tmp = String.Empty;
                        // An error not listed here appends the invalid text with an empty reason.
                        switch (bils.lisansError)
                        {
                            case FenrarioLisans.LisansErrors.KurumID:
                                tmp = ResourceManager.GetString("LISANS_KurumID");
                                break;
                            case FenrarioLisans.LisansErrors.HddSerial:
                                tmp = ResourceManager.GetString("LISANS_HDDSerial");
                                break;
                            case FenrarioLisans.LisansErrors.KurumSayisi:
                                tmp = ResourceManager.GetString("LISANS_KurumSayisi");
                                break;
                            case FenrarioLisans.LisansErrors.LisansTipi:
                                tmp = ResourceManager.GetString("LISANS_LisansTipi");
                                break;
                            case FenrarioLisans.LisansErrors.usingAnotherLocation:
                                tmp = ResourceManager.GetString("LISANS_UsingAnotherLocation");
                                break;

                        }
                        bLabel_LisansBilgi.Text += tmp + " " + ResourceManager.GetString("Lisans_Gecersiz");
                    }
                    bLabel_LisansBilgi.Text += " (" + String.Format(ResourceManager.GetString("Lisans_KayitliKurumSayisi"), kurumSayisi.ToString()) + " )";
        }
        }



        /// <summary>
        /// Builds the request string. It takes one character from the drive serial at a random
        /// index from 1 to Length-1, a two-digit length, and the serial itself. Random letters A to
        /// Y (Next(25) gives 0–24) pad it to 21 characters, and the sum of all character codes is
        /// appended in hex. Each character is then written as its decimal code, for example 'A' as
        /// 65 and '1' as 49, and the result is split into dash-separated groups of 5.
        /// </summary>
        private string createPassString()
        {
            String retString = "";
            Random rnd = new Random();
            String hddSerial = FenrarioLisans.getServerHDDSerialNumber("c");
            retString = hddSerial.Substring(new Random().Next(hddSerial.Length - 1) + 1, 1);
            retString += String.Format("{0:00}", hddSerial.Length);
            retString += hddSerial;
            // No padding is added when the serial already makes the string 21 characters or
            // longer.
            for (int i = retString.Length; i < 21; i++)
            {
                int t = rnd.Next(25);
                retString += Convert.ToChar(t + 65).ToString();
            }


            int crc = 0;
            for (int i = 0; i < retString.Length; i++)
            {
                crc += Convert.ToByte(retString[i]);
            }
            // Saved before the hex suffix is added, so the crc covers only the first part.
            // BButtonSifre_Click compares against it.
            ViewState["_crc"] = crc;
            ViewState["_hddSerial"] = hddSerial;
            // Written as uppercase hex, at least 4 digits long.
            retString += String.Format("{0:X4}", crc);

            String tmpString = "";
            for (int i = 0; i < retString.Length; i++)
            {
                tmpString += String.Format("{0:00}", Convert.ToByte(retString[i]));
            }
            retString = tmpString;
            tmpString = "";
            for (int i = 0; i < retString.Length; i += 5)
            {
                tmpString += i == 0 ? "" : "-";
                tmpString += retString.Substring(i, 5);
            }

            return tmpString;
        }


        /// <summary>
        /// Stores the decoded license for the current institution and reports the result. Any
        /// exception shows the save error instead.
        /// </summary>
        private void saveLisans(long okulKodu, int programKodu, int kurumSayisi)
        {
            try
            {

                LisanslarBLL licInfo = new LisanslarBLL();
                licInfo.KurumID = KurumID;
                // Program codes 20–24 map to install types 1–5. Any other code leaves KurulumTipi
                // as earlier ViewState holds it, or makes the read throw.
                switch (programKodu)
                {
                    case 20: KurulumTipi = 1; break;
                    case 21: KurulumTipi = 2; break;
                    case 22: KurulumTipi = 3; break;
                    case 23: KurulumTipi = 4; break;
                    case 24: KurulumTipi = 5; break;
                }
                // Counts above 90 are stored as 9999.
                if (kurumSayisi > 90)
                    kurumSayisi = 9999;
                licInfo.LisansTipi =  (LisansTipleri)KurulumTipi;

                // The fields are joined with "@MA@" and then encrypted into Detay.
                String isim = String.Format("{0:00}", programKodu) + "@MA@"+ String.Format("{0:00000}", okulKodu) + "@MA@"
                    + ViewState["_hddSerial"].ToString() + "@MA@" + KurumID + "@MA@" + kurumSayisi + "@MA@" + Convert.ToString((int)licInfo.LisansTipi);
                licInfo.Detay = PortalSecurity.Encrypt(isim);
                licInfo.Save();
                License_CrcError.Visible = false;

                bMessageBox msg = new bMessageBox(this);
                // The message shows the count minus one.
                msg.showMessage(String.Format(ResourceManager.GetString("Lisans_Save"), (kurumSayisi-1)));
                if(otherKurumID!="")
                {
                    KurumBLL tmpKurum = new KurumBLL();
                    tmpKurum.KurumID = otherKurumID;
                    tmpKurum.Get();
                    // If the other group's institution has a code of ±12345 or ±123456, the code
                    // is forced negative. For example, 12345 becomes -12345, and -123456 stays as
                    // it is.
                    if (Math.Abs(tmpKurum.AlriniaKodu) == 12345 || Math.Abs(tmpKurum.AlriniaKodu) == 123456)
                    {
                        tmpKurum.AlriniaKodu = Math.Abs(tmpKurum.AlriniaKodu)*-1;
                        tmpKurum.Save();
                    }
                }
                // Raised only when at least one handler is attached.
                if (kurumSaved != null)
                    kurumSaved();
            }
            catch
            {
                // Reuses the checksum error label for the save error text.
                License_CrcError.Visible = true;
                License_CrcError.Text = ResourceManager.GetString("License_SaveError");
            }
        }




        protected void BButtonCikis_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/login.aspx");
        }

    }
}
