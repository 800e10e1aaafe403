/*
 * Loads and saves the two addresses linked to one person: one through EvAddresser and one through
 * IsAddresser, each tied to the person by a KisiAdres link row. load finds the link row of each
 * address type for the person whose id is in the hidden field, fills the matching addresser, and
 * keeps the link row's id in ViewState. save runs inside the caller's transaction. It saves each
 * addresser, then deletes the link row or saves it with a known or newly made id, so it depends on
 * the ViewState ids kept by load.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Enumeration;

public partial class Component_Kisi_KisiAdres : PortalModuleControl
{
    #region EVENTS
    protected void Page_Load(object sender, EventArgs e)
    {

    }

    #endregion
    #region METHODS
    public void load()
    {
        //Kişinin ev ve iş adreslerini KisiAdres tablosundan bulup ilgili kontrollerin içini dolduruyorum.
        KisiAdresBLL kisiAdres = new KisiAdresBLL();
        //Ev adresini bulduruyorum
        EvAddresser.Adres = new AdresBLL();
        // Both addressers get a fresh empty AdresBLL first, so a person with no row of a type
        // shows a blank address rather than one left from before.
        IsAddresser.Adres = new AdresBLL();

        // Cleared before the lookup, so save does not reuse another person's link id when no row
        // is found.
        ViewState["KisiEvAdresID"] = null;

        //Ev adresi için
        DataSet dsKisiADresi = kisiAdres.find(this.EntityID, KisiAdresTurleri.EvAdresi);
        // Only the first matching row is used; any further rows of the same type are ignored.
        if (dsKisiADresi.Tables[0].Rows.Count > 0)
        {
            AdresBLL evAdres = new AdresBLL();
            evAdres.ConvertToEntity(AdresBLL.Get(dsKisiADresi.Tables[0].Rows[0][KisiAdresBLL.DAL.FIELD_ADRESID].ToString()));
            EvAddresser.Adres = evAdres;
            ViewState["KisiEvAdresID"] = dsKisiADresi.Tables[0].Rows[0][KisiAdresBLL.DAL.FIELD_KISIADRESID].ToString();
        }
        //İş adresi için

        ViewState["KisiIsAdresID"] = null;
        dsKisiADresi = kisiAdres.find(this.EntityID, KisiAdresTurleri.IsAdresi);
        if (dsKisiADresi.Tables[0].Rows.Count > 0)
        {
            AdresBLL isAdres = new AdresBLL();
            isAdres.ConvertToEntity(AdresBLL.Get(dsKisiADresi.Tables[0].Rows[0][KisiAdresBLL.DAL.FIELD_ADRESID].ToString()));
            IsAddresser.Adres = isAdres;
            ViewState["KisiIsAdresID"] = dsKisiADresi.Tables[0].Rows[0][KisiAdresBLL.DAL.FIELD_KISIADRESID].ToString();
        }
    }
    public void save(DbTransaction transaction)
    {
        //Kkonfrol içindekileri alıp kaydediyor.
        string kisiAdresID = "";

        KisiAdresBLL kisiAdres = null;

        // The addresser's save returns the address id, which is empty when nothing was entered. It
        // is written back so the control holds the saved id.
        EvAddresser.AdresID = EvAddresser.save(transaction);

        if (ViewState["KisiEvAdresID"] != null)
            kisiAdresID = ViewState["KisiEvAdresID"].ToString();

        // hiçbir bilgi girilmemiş sonuç boş ise adresi bulunmuyor demektir.
        if (EvAddresser.AdresID == string.Empty && kisiAdresID != string.Empty)
        {
            // The address was cleared but a link row is known, so the link row is removed. When
            // both ids are empty, nothing is done for this address.
            new KisiAdresBLL().Delete(kisiAdresID, transaction);
        }
        else if (EvAddresser.AdresID != string.Empty)
        {
            //Kisi adres tablosu insert edilecek
            if (kisiAdresID == string.Empty)
            {
                Guid kisiAdresGuid = Guid.NewGuid();
                kisiAdresID = kisiAdresGuid.ToString();
                // Kept in ViewState so a later save on the same page state reuses this id instead
                // of making another link row.
                ViewState["KisiEvAdresID"] = kisiAdresID;
            }
            kisiAdres = new KisiAdresBLL();
            kisiAdres.KisiAdresID = kisiAdresID;
            kisiAdres.KisiAdresTurID = KisiAdresTurleri.EvAdresi;
            kisiAdres.KisiID = this.EntityID;
            kisiAdres.AdresID = EvAddresser.AdresID;

            kisiAdres.Save(transaction);
        }

        //İş adresi için



        kisiAdresID = "";

        // kisiAdresID was reset to empty just above, so the first address's link id cannot carry
        // over into this second pass.
        IsAddresser.AdresID = IsAddresser.save(transaction);

        if (ViewState["KisiIsAdresID"] != null)
            kisiAdresID = ViewState["KisiIsAdresID"].ToString();

        // hiçbir bilgi girilmemiş sonuç boş ise adresi bulunmuyor demektir.
        if (IsAddresser.AdresID == string.Empty && kisiAdresID != String.Empty)
        {
            new KisiAdresBLL().Delete(kisiAdresID, transaction);
        }
        else if (IsAddresser.AdresID != string.Empty)
        {
            //Kisi adres tablosu insert edilecek
            if (kisiAdresID == string.Empty)
            {
                kisiAdresID = Guid.NewGuid().ToString();
                ViewState["KisiIsAdresID"] = kisiAdresID;
            }
            kisiAdres = new KisiAdresBLL();
            kisiAdres.KisiAdresID = kisiAdresID;
            kisiAdres.KisiAdresTurID = KisiAdresTurleri.IsAdresi;
            kisiAdres.KisiID = this.EntityID;
            kisiAdres.AdresID = IsAddresser.AdresID;

            kisiAdres.Save(transaction);
        }
    }

    #endregion
    #region PROPERTIES

    //Hidden den alıyor değerlerini
    public string EntityID
    {
        // Backed by a hidden field so the person id survives postbacks. It must be set before load
        // or save, because both key on it.
        get { return hdnFieldID.Value; }
        set { hdnFieldID.Value = value; }
    }

    #endregion
}
