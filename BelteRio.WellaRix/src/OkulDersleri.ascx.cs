/*
 * Lets the current user's school manage its list of courses. One list box shows courses the school
 * does not have yet, and the other shows the school's own courses. Adding a course saves a
 * school-course record inside a transaction. In the same transaction it creates an exam course
 * constant and a matching optical form detail for the category given by the school group, if none
 * exists yet; under the STS license it also creates a Lise constant. Removing a course deletes its
 * record and deletes those constants once no school has that course left. A separate link creates
 * the constant for a course the school already has. New constant IDs are the current maximum plus
 * one, but never below the start value kept in the data layer. Both lists are rebound after each
 * successful change.
 */
using System;
using System.Web.UI.WebControls;
using Telerik.WebControls;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.SNV.Business.Entities;
using BelteRio.Web.ToolboxControls.Component;

/// <summary>
/// currentUser and redirect are not declared in this class, so they come from the
/// PortalModuleControl base class.
/// </summary>
public class DesktopModules_Sabitler_OkulDersleri : PortalModuleControl
{
    protected bLegendLabel lblDersBilgileri;
    protected bLoadingPanel loadingPanelDersler;
    protected Panel pnlDersler;
    protected bListBox lbDersler;
    protected bLabel lblOkulBilgileri;
    protected bLoadingPanel loadingPanelOkulDersleri;
    protected Panel pnlOkulDersleri;
    protected bListBox lbOkulDersleri;
    protected bButton BButton1;
    protected bButton btnCikar;
    protected bActionBar bActionBar;
    protected bLinkButton lnkBtnStsSinavinaEkle;
    protected RadAjaxManager RAM;

    #region Events

    protected void Page_Load(object sender, EventArgs e)
    {
        // Data binding and the Back button are set up only on the first request. On postbacks the
        // lists keep their state, and the handlers rebind them after each change.
        if (Page.IsPostBack) return;
        BindDersler();
        BindOkulDersleri();

        bActionBar.ButtonList.Add(ActionBarButtonType.Back);
    }

    protected void lnkBtnStsSinavinaEkleOnClick(object sender, EventArgs e)
    {
        // With no school course selected, the click does nothing and no transaction is opened.
        if (lbOkulDersleri.SelectedItem == null) return;

        using (System.Data.Common.DbTransaction trans = OkulDersleriBLL.DAL.GetTransaction())
        {
            try
            {
                BelteRio.SNV.Business.Entities.SinavDersSabitleriBLL sinavDersSabitleri = new BelteRio.SNV.Business.Entities.SinavDersSabitleriBLL();
                BelteRio.SNV.Business.Entities.OptikFormDetaylariBLL optikFormDetaylari = new BelteRio.SNV.Business.Entities.OptikFormDetaylariBLL(); 
                OkulDersleriBLL okulDersleri = new OkulDersleriBLL();
                // The selected item's value is the school-course key set by BindOkulDersleri.
                // Loading that record provides the DersID used for everything below.
                okulDersleri.Get(lbOkulDersleri.SelectedItem.Value,trans);

                DersBLL ders = new DersBLL();
                ders.get(okulDersleri.DersID,trans);               
  
                sinavDersSabitleri.DersID = okulDersleri.DersID;
                sinavDersSabitleri.DersKodu = ders.DersKodu;
                sinavDersSabitleri.SoruSayisi = 0;                

                // İlkogretim and GARTEDORPortalAdmin map to category 30 with form 10, and
                // Ortaogretim maps to 40 with form 11. Any other group leaves both values unset
                // here.
                switch (currentUser.OkulGrubu)
                {
                    case BelteRio.GNL.Enumeration.OkulGrup.İlkogretim:
                        sinavDersSabitleri.BolumKategoriID = 30;
                        optikFormDetaylari.OptikFormID = 10;
                        break;
                    case BelteRio.GNL.Enumeration.OkulGrup.Ortaogretim:
                        sinavDersSabitleri.BolumKategoriID = 40;
                        optikFormDetaylari.OptikFormID = 11;
                        break;
                    case BelteRio.GNL.Enumeration.OkulGrup.GARTEDORPortalAdmin:
                        sinavDersSabitleri.BolumKategoriID = 30;
                        optikFormDetaylari.OptikFormID = 10;
                        break;
                }
                

                BelteRio.SNV.Business.Entities.SinavDersSabitleriBLL sinavDersSabitleriTransaction = new BelteRio.SNV.Business.Entities.SinavDersSabitleriBLL();
                // The lookup leaves SinavDersSabitID at 0 when the category has no constant for
                // this course, and the check below relies on that.
                sinavDersSabitleriTransaction.FindByBolumKategoriIdDersId(
                    (BelteRio.SNV.Enumeration.BolumKategorileri)sinavDersSabitleri.BolumKategoriID,
                    okulDersleri.DersID,trans);

                // The returned table is read at Rows[0], so it must contain a row holding the
                // maximum ID and maximum Sira for the category.
                System.Data.DataTable dataSinavDersSabitleriTransaction = new BelteRio.SNV.Business.Entities.SinavDersSabitleriBLL().GetMaxSinavDersSabitIDSira(
                    sinavDersSabitleri.BolumKategoriID);                    

                // A nonzero ID means a constant already exists for this category and course, and
                // it is reused; nothing new is saved.
                if (sinavDersSabitleriTransaction.SinavDersSabitID != 0)
                {                    
                    sinavDersSabitleri.SinavDersSabitID = sinavDersSabitleriTransaction.SinavDersSabitID;
                    // The transaction is committed even though nothing was written, which ends it
                    // before the early return, and then the same success message is shown.
                    trans.Commit();
                    RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(BelteRio.GNL.Business.ResourceManager.GetString("OkulBilgisi_StsEkleBasariliMsg")));
                    return;
                }
                else
                {
                    // With start value B, a maximum ID of B−2 gives the new constant the ID B, and
                    // a maximum of B+4 gives B+5. This keeps new IDs at or above B.
                    if (Convert.ToInt32(dataSinavDersSabitleriTransaction.Rows[0][BelteRio.SNV.Business.Entities.SinavDersSabitleriBLL.DAL.FIELD_SINAVDERSSABITID])
                        < BelteRio.SNV.Business.Entities.SinavDersSabitleriBLL.DAL.STS_SINAVDERSSABITID_BASLANGIC_DEGERI)
                    {
                        sinavDersSabitleri.SinavDersSabitID = BelteRio.SNV.Business.Entities.SinavDersSabitleriBLL.DAL.STS_SINAVDERSSABITID_BASLANGIC_DEGERI;
                    }
                    else
                    {
                        sinavDersSabitleri.SinavDersSabitID = Convert.ToInt32(dataSinavDersSabitleriTransaction.Rows[0][BelteRio.SNV.Business.Entities.SinavDersSabitleriBLL.DAL.FIELD_SINAVDERSSABITID]) + 1;
                    }
                }
                               
                // Sira moves on from the category's maximum whatever the ID floor was. For
                // example, a maximum Sira of 7 gives 8.
                sinavDersSabitleri.Sira = Convert.ToInt32(dataSinavDersSabitleriTransaction.Rows[0][BelteRio.SNV.Business.Entities.SinavDersSabitleriBLL.DAL.FIELD_SIRA]) + 1;
                sinavDersSabitleri.Save(trans);

                // The optical form detail takes the new constant's ID as its own ID, its link and
                // its Sira. Its OptikFormID comes from the group switch above.
                optikFormDetaylari.OptikFormDetayID = sinavDersSabitleri.SinavDersSabitID;
                optikFormDetaylari.OptikFormAlanTurID = 1;
                optikFormDetaylari.OptikFormAlanDBKarsilikID = null;
                optikFormDetaylari.SinavDersSabitID = sinavDersSabitleri.SinavDersSabitID;
                optikFormDetaylari.Sira = sinavDersSabitleri.SinavDersSabitID;
                optikFormDetaylari.Baslangic = 0;
                optikFormDetaylari.Bitis = 0;
                optikFormDetaylari.Save(trans);


                trans.Commit();
                RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(BelteRio.GNL.Business.ResourceManager.GetString("OkulBilgisi_StsEkleBasariliMsg")));
            }
            catch (Exception x)
            {
                // Rolling back undoes both saves, so neither the constant nor the form detail is
                // left half-written. The exception's message is shown to the user.
                trans.Rollback();
                RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new ExceptionManager(x).Message));
            }
        }
    }

    protected void btnEkle_Click(object sender, EventArgs e)
    {
        // The handler needs both a non-empty list and a selection. Without them it returns before
        // any database work.
        if (lbDersler.Items.Count <= 0 || lbDersler.SelectedItem == null) return;

        ListItem item = lbDersler.SelectedItem;
        item.Selected = false;

        OkulDersleriBLL okulDerslerInstance = new OkulDersleriBLL();
        // The new school-course record is tied to the user's RealOkulID and to the course key held
        // in the selected item.
        okulDerslerInstance.OkulID = currentUser.RealOkulID;
        okulDerslerInstance.DersID = item.Value;

        DersBLL dersInstance = new DersBLL();
        // The course is read here to supply DersKodu for the exam constant.
        dersInstance.get(okulDerslerInstance.DersID);

        using (System.Data.Common.DbTransaction trans = OkulDersleriBLL.DAL.GetTransaction())
        {
            try
            {
                // The result of Save becomes the item's Value, and both lists are rebound from the
                // database after commit.
                item.Value = okulDerslerInstance.Save(trans);

                BelteRio.SNV.Business.Entities.OptikFormDetaylariBLL optikFormDetaylari = new BelteRio.SNV.Business.Entities.OptikFormDetaylariBLL(); 
                BelteRio.SNV.Business.Entities.SinavDersSabitleriBLL sinavDersSabitleri = new BelteRio.SNV.Business.Entities.SinavDersSabitleriBLL();
                sinavDersSabitleri.DersID = okulDerslerInstance.DersID;
                sinavDersSabitleri.DersKodu = dersInstance.DersKodu;
                sinavDersSabitleri.SoruSayisi = 0;                
                

                switch (currentUser.OkulGrubu)
                {
                    case BelteRio.GNL.Enumeration.OkulGrup.İlkogretim:
                        sinavDersSabitleri.BolumKategoriID = 30;
                        optikFormDetaylari.OptikFormID = 10;
                        break;
                    case BelteRio.GNL.Enumeration.OkulGrup.Ortaogretim:
                        sinavDersSabitleri.BolumKategoriID = 40;
                        optikFormDetaylari.OptikFormID = 11;
                        break;
                    // For GARTEDORPortalAdmin the mapping is the same as for İlkogretim.
                    case BelteRio.GNL.Enumeration.OkulGrup.GARTEDORPortalAdmin:
                        sinavDersSabitleri.BolumKategoriID = 30;
                        optikFormDetaylari.OptikFormID = 10;
                        break;
                }

                BelteRio.SNV.Business.Entities.SinavDersSabitleriBLL sinavDersSabitleriTransaction = new BelteRio.SNV.Business.Entities.SinavDersSabitleriBLL();
                sinavDersSabitleriTransaction.FindByBolumKategoriIdDersId(
                    (BelteRio.SNV.Enumeration.BolumKategorileri)sinavDersSabitleri.BolumKategoriID,
                    okulDerslerInstance.DersID,trans);


                // These stay empty unless the license is STS. The later STS block reads them only
                // under that same condition.
                BelteRio.SNV.Business.Entities.SinavDersSabitleriBLL sinavDersSabitleriTransactionHighSchool = new BelteRio.SNV.Business.Entities.SinavDersSabitleriBLL();
                System.Data.DataTable dataSinavDersSabitleriTransactionHighSchool = null;

                if (currentUser.LisansTipi == BelteRio.GNL.Enumeration.LisansTipleri.STS)
                {
                    sinavDersSabitleriTransactionHighSchool.FindByBolumKategoriIdDersId(
                   BelteRio.SNV.Enumeration.BolumKategorileri.Lise,
                   okulDerslerInstance.DersID, trans);

                    // The Lise maximums are read before the first insert below. The second insert
                    // is skipped whenever the school's own category is Lise, so that insert cannot
                    // affect them.
                    dataSinavDersSabitleriTransactionHighSchool = new BelteRio.SNV.Business.Entities.SinavDersSabitleriBLL().GetMaxSinavDersSabitIDSira(
                    (int)BelteRio.SNV.Enumeration.BolumKategorileri.Lise);
                }

                

                // When a constant for this category and course already exists, only the
                // school-course record is saved. The existing constant is shared.
                if (sinavDersSabitleriTransaction.SinavDersSabitID == 0)
                {
                    System.Data.DataTable dataSinavDersSabitleriTransaction = new BelteRio.SNV.Business.Entities.SinavDersSabitleriBLL().GetMaxSinavDersSabitIDSira(
                        sinavDersSabitleri.BolumKategoriID);

                    if (Convert.ToInt32(dataSinavDersSabitleriTransaction.Rows[0][BelteRio.SNV.Business.Entities.SinavDersSabitleriBLL.DAL.FIELD_SINAVDERSSABITID])
                                    < BelteRio.SNV.Business.Entities.SinavDersSabitleriBLL.DAL.STS_SINAVDERSSABITID_BASLANGIC_DEGERI)
                    {
                        sinavDersSabitleri.SinavDersSabitID = BelteRio.SNV.Business.Entities.SinavDersSabitleriBLL.DAL.STS_SINAVDERSSABITID_BASLANGIC_DEGERI;
                    }
                    else
                    {
                        sinavDersSabitleri.SinavDersSabitID = Convert.ToInt32(dataSinavDersSabitleriTransaction.Rows[0][BelteRio.SNV.Business.Entities.SinavDersSabitleriBLL.DAL.FIELD_SINAVDERSSABITID]) + 1;
                    }                    

                    sinavDersSabitleri.Sira = Convert.ToInt32(dataSinavDersSabitleriTransaction.Rows[0][BelteRio.SNV.Business.Entities.SinavDersSabitleriBLL.DAL.FIELD_SIRA]) + 1;
                    sinavDersSabitleri.Save(trans);

                    optikFormDetaylari.OptikFormDetayID = sinavDersSabitleri.SinavDersSabitID;
                    optikFormDetaylari.OptikFormAlanTurID = 1;
                    optikFormDetaylari.OptikFormAlanDBKarsilikID = null;
                    optikFormDetaylari.SinavDersSabitID = sinavDersSabitleri.SinavDersSabitID;
                    optikFormDetaylari.Sira = sinavDersSabitleri.SinavDersSabitID;
                    optikFormDetaylari.Baslangic = 0;
                    optikFormDetaylari.Bitis = 0;
                    optikFormDetaylari.Save(trans);
                }


                // For STS this is a second insert that reuses the same entity objects with new
                // IDs. It is skipped when the school's own category is also Lise, since the first
                // insert already covers that category.
                if (currentUser.LisansTipi == BelteRio.GNL.Enumeration.LisansTipleri.STS)
                {
                    if (sinavDersSabitleriTransactionHighSchool.SinavDersSabitID == 0
                        && (BelteRio.SNV.Enumeration.BolumKategorileri)sinavDersSabitleri.BolumKategoriID != BelteRio.SNV.Enumeration.BolumKategorileri.Lise)
                    {
                        // The second insert uses the same numbering rule with the Lise maximums:
                        // an ID no lower than the start value and the next Sira.
                        if (Convert.ToInt32(dataSinavDersSabitleriTransactionHighSchool.Rows[0][BelteRio.SNV.Business.Entities.SinavDersSabitleriBLL.DAL.FIELD_SINAVDERSSABITID])
                                        < BelteRio.SNV.Business.Entities.SinavDersSabitleriBLL.DAL.STS_SINAVDERSSABITID_BASLANGIC_DEGERI)
                        {
                            sinavDersSabitleri.SinavDersSabitID = BelteRio.SNV.Business.Entities.SinavDersSabitleriBLL.DAL.STS_SINAVDERSSABITID_BASLANGIC_DEGERI;
                        }
                        else
                        {
                            sinavDersSabitleri.SinavDersSabitID = Convert.ToInt32(dataSinavDersSabitleriTransactionHighSchool.Rows[0][BelteRio.SNV.Business.Entities.SinavDersSabitleriBLL.DAL.FIELD_SINAVDERSSABITID]) + 1;
                        }

                        sinavDersSabitleri.Sira = Convert.ToInt32(dataSinavDersSabitleriTransactionHighSchool.Rows[0][BelteRio.SNV.Business.Entities.SinavDersSabitleriBLL.DAL.FIELD_SIRA]) + 1;
                        sinavDersSabitleri.Save(trans);

                        optikFormDetaylari.OptikFormDetayID = sinavDersSabitleri.SinavDersSabitID;
                        optikFormDetaylari.OptikFormAlanTurID = 1;
                        optikFormDetaylari.OptikFormAlanDBKarsilikID = null;
                        optikFormDetaylari.SinavDersSabitID = sinavDersSabitleri.SinavDersSabitID;
                        optikFormDetaylari.Sira = sinavDersSabitleri.SinavDersSabitID;
                        optikFormDetaylari.Baslangic = 0;
                        optikFormDetaylari.Bitis = 0;
                        optikFormDetaylari.Save(trans);
                    }
                }

                
                // Both lists are rebound so the added course moves from the available list to the
                // school's list.
                trans.Commit();
                BindDersler();
                BindOkulDersleri();
            }
            catch (Exception x)
            {
                trans.Rollback();
                RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new ExceptionManager(x).Message));
            }
        }
        // This runs after the using block, so the available list is refreshed even after a
        // rollback. On success it is bound a second time.
        BindDersler();
    }

    /// <summary>
    /// Removes the school course; its exam constant and optical form detail go with the course's last
    /// school.
    /// </summary>
    protected void btnCikar_Click(object sender, EventArgs e)
    {
        if (lbOkulDersleri.SelectedItem == null) return;

        ListItem item = lbOkulDersleri.SelectedItem;
        item.Selected = false;

        using (System.Data.Common.DbTransaction trans = OkulDersleriBLL.DAL.GetTransaction())
        {
            try
            {
                OkulDersleriBLL okulDerslerInstance = new OkulDersleriBLL();
                // The record is read before it is deleted so that its DersID is still available
                // afterwards.
                okulDerslerInstance.Get(item.Value,trans);

                // The delete runs before the count below, so that count leaves this school out. A
                // result of 0 means no school still has the course.
                new OkulDersleriBLL().Delete(item.Value,trans);

                // Every group except Ortaogretim keeps Ilkogretim as the category, and that
                // includes GARTEDORPortalAdmin.
                BelteRio.SNV.Enumeration.BolumKategorileri enumBolumKategorileri = BelteRio.SNV.Enumeration.BolumKategorileri.Ilkogretim;
                switch (currentUser.OkulGrubu)
                {
                    case BelteRio.GNL.Enumeration.OkulGrup.İlkogretim:
                        enumBolumKategorileri = BelteRio.SNV.Enumeration.BolumKategorileri.Ilkogretim; ;
                        break;
                    case BelteRio.GNL.Enumeration.OkulGrup.Ortaogretim:
                        enumBolumKategorileri = BelteRio.SNV.Enumeration.BolumKategorileri.Lise; ;
                        break;
                }

                // The constants are shared by every school that has the course, so they go only
                // with its last school.
                if (Convert.ToInt32(OkulDersleriBLL.DAL.DALDatabase.ExecuteScalar(trans, "PRC_GNL_OkulDersleri_CountByDersID", okulDerslerInstance.DersID)) == 0)
                {
                    BelteRio.SNV.Business.Entities.SinavDersSabitleriBLL sinavDersSabitleri = new BelteRio.SNV.Business.Entities.SinavDersSabitleriBLL();
                    sinavDersSabitleri.FindByBolumKategoriIdDersId(enumBolumKategorileri,
                        okulDerslerInstance.DersID,trans);
                    // The optical form detail is deleted by the constant ID found above, and only
                    // then are the constant rows removed by category and course.
                    BelteRio.SNV.Business.Entities.OptikFormDetaylariBLL.Delete(sinavDersSabitleri.SinavDersSabitID,trans);
                    new BelteRio.SNV.Business.Entities.SinavDersSabitleriBLL().DeleteByBolumKategoriIdDersId(enumBolumKategorileri, okulDerslerInstance.DersID,trans);

                    // Under STS, btnEkle_Click also made the course's Lise constant; it goes the same way.
                    if (currentUser.LisansTipi == BelteRio.GNL.Enumeration.LisansTipleri.STS
                        && enumBolumKategorileri != BelteRio.SNV.Enumeration.BolumKategorileri.Lise)
                    {
                        BelteRio.SNV.Business.Entities.SinavDersSabitleriBLL sinavDersSabitleriHighSchool = new BelteRio.SNV.Business.Entities.SinavDersSabitleriBLL();
                        sinavDersSabitleriHighSchool.FindByBolumKategoriIdDersId(BelteRio.SNV.Enumeration.BolumKategorileri.Lise, okulDerslerInstance.DersID, trans);
                        BelteRio.SNV.Business.Entities.OptikFormDetaylariBLL.Delete(sinavDersSabitleriHighSchool.SinavDersSabitID, trans);
                        new BelteRio.SNV.Business.Entities.SinavDersSabitleriBLL().DeleteByBolumKategoriIdDersId(BelteRio.SNV.Enumeration.BolumKategorileri.Lise, okulDerslerInstance.DersID, trans);
                    }
                }

                // The rows are rebound after commit, so the removed course appears again in the
                // available list.
                trans.Commit();
                BindDersler();
                BindOkulDersleri();
            }
            catch (Exception x)
            {
                trans.Rollback();
                RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new ExceptionManager(x).Message));
            }
        }
    }


    #endregion

    #region Methods

    /// <summary>
    /// Lists the courses the school does not have yet. Each item's value is a DersID, which
    /// btnEkle_Click reads.
    /// </summary>
    private void BindDersler()
    {
        lbDersler.DataValueField = OkulDersleriBLL.DAL.FIELD_DERSID;
        lbDersler.DataTextField = DersBLL.DAL.FIELD_DERSADI;
        lbDersler.DataSource = OkulDersleriBLL.Find_ByOkulIDNotInOkulDersleri(currentUser.RealOkulID);
        lbDersler.DataBind();
    }
    /// <summary>
    /// Lists the school's own courses. Each item's value is the school-course key that the add-link
    /// and remove handlers pass to Get and Delete.
    /// </summary>
    private void BindOkulDersleri()
    {
        lbOkulDersleri.DataValueField = OkulDersleriBLL.DAL.FIELD_OKULDERSID;
        lbOkulDersleri.DataTextField = DersBLL.DAL.FIELD_DERSADI;
        lbOkulDersleri.DataSource = OkulDersleriBLL.Find_ByOkulID(currentUser.RealOkulID);
        lbOkulDersleri.DataBind();
    }

    #endregion

    #region Event Handlers


    /// <summary>
    /// Menunun üzerindeki işlem butonları üzerindeki işlemler için çalıştırılır.
    /// </summary> 
    protected void bActionBar_Click(ActionBarEventArgs e)
    {
        // Only the Back button is handled; other button types do nothing here.
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Back:
                // Response.Redirect ends the current response after sending the redirect to the
                // main page.
                Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default));
                break;         
        }
    }

    #endregion
}
