/*
 * Edits a person's home address as an embedded editor that a host page drives: it sets EntityID,
 * calls load to fill the inner address editor, and later calls save inside its own transaction.
 * load finds the existing home-address link for the person and puts its ID in ViewState, so that
 * save, on a later postback, can tell whether to update that link, delete it or create a new one.
 * EntityID is kept in ViewState as well, so both values survive postbacks between the two calls.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Web.UI;
using System.Web.UI.WebControls;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Enumeration;
using System.Web;

public class Component_Kisi_OgrenciAdres : PortalModuleControl
{
    protected Component_Addresser EvAddresser;
    protected HiddenField hdnFieldID;

    protected void Page_Load(object sender, EventArgs e)
    {
        
    }

    /// <summary>
    /// Element'i doldurur.
    /// </summary>
    public void load()
    {
        // Starts with a blank address, so a person with no home address gets an empty editor. The
        // ViewState link ID is also cleared so that a later save creates a new link.
        EvAddresser.Adres = new AdresBLL();
        KisiAdresBLL pKisiAdres = new KisiAdresBLL();

        ViewState["KisiEvAdresID"] = null;

        DataSet ds = pKisiAdres.find(this.EntityID, KisiAdresTurleri.Ev);
        // Only the first matching row is used if the person has several home-address links.
        if (ds.Tables[0].Rows.Count > 0)
        {
            AdresBLL pAdres = new AdresBLL();
            pAdres.ConvertToEntity(AdresBLL.Get(ds.Tables[0].Rows[0][KisiAdresBLL.DAL.FIELD_ADRESID].ToString()));
            EvAddresser.Adres = pAdres;
            ViewState["KisiEvAdresID"] = ds.Tables[0].Rows[0][KisiAdresBLL.DAL.FIELD_KISIADRESID].ToString();
        }
    }

    /// <summary>
    /// Element'i verilen transaction a işleyerek kaydeder.
    /// </summary>
    /// <param name="transaction">İşlem.</param>
    public void save(DbTransaction transaction)
    {
        string pKisiAdresID = "";
        KisiAdresBLL pKisiAdres = null;

        // The address is saved first so that its ID is known before the link row is deleted or
        // written.
        EvAddresser.AdresID = EvAddresser.save(transaction);

        if (ViewState["KisiEvAdresID"] != null)
        {
            pKisiAdresID = ViewState["KisiEvAdresID"].ToString(); 
        }

        // An empty address ID with an existing link removes the link. An empty ID with no link
        // does nothing. Any other ID updates the existing link or creates one.
        if (EvAddresser.AdresID == string.Empty && pKisiAdresID != string.Empty)
        {
            new KisiAdresBLL().Delete(pKisiAdresID, transaction);
        }
        else if (EvAddresser.AdresID == string.Empty)
        {
            return;
        }
        else
        {
            #region Ev Adres
            if (pKisiAdresID == string.Empty)
            {
                // The new link ID is stored in ViewState so a repeated save on a later postback
                // updates this row instead of adding another.
                pKisiAdresID = Guid.NewGuid().ToString();
                ViewState["KisiEvAdresID"] = pKisiAdresID;
            }

            pKisiAdres = new KisiAdresBLL();
            pKisiAdres.KisiAdresID = pKisiAdresID;
            pKisiAdres.KisiAdresTurID = KisiAdresTurleri.Ev;
            pKisiAdres.KisiID = this.EntityID;
            pKisiAdres.AdresID = EvAddresser.AdresID;
            pKisiAdres.Save(transaction);
            #endregion
        }
    }

    /// <summary>
    /// Read as an empty string when never set. Setting it also copies the value into the hidden
    /// field.
    /// </summary>
    public string EntityID
    {
        get
        {
            object pEntityID = ViewState["EntityID"];
            return pEntityID != null ? pEntityID.ToString() : string.Empty;
        }
        set
        {
            ViewState["EntityID"] = value;
            this.hdnFieldID.Value = value;
        }
    }
}
