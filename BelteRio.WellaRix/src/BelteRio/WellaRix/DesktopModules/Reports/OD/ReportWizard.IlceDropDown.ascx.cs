/*
 * Fills a drop-down with every Ilce row sharing the Il of the current user's Kurum, reached by
 * walking from the Kurum to its IletisimBilgi record, then its Adres, then that Adres's Ilce. If
 * any link in that chain is empty or zero, the list stays cleared. ilceAdmini users are then fixed
 * to their own Ilce.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

using BelteRio.Web.ToolboxControls.Component;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Data;
using BelteRio.SNV.Business.Entities;
using BelteRio.GNL.Enumeration;

namespace BelteRio.WellaRix.DesktopModules.Reports.OD
{
    public partial class ReportWizard : PortalModuleControl
    {
        #region Functions

        private void FillIlceDropDownList(bDropDownList bdropDownListIlce)
        {
            // Clearing first means a lookup that stops early leaves an empty list, not stale
            // items.
            bdropDownListIlce.Items.Clear();

            KurumBLL oKurum = new KurumBLL();
            oKurum.KurumID = base.currentUser.KurumID;
            oKurum.Get();

            if (oKurum.IletisimBilgiID != string.Empty)
            {
                IletisimBilgiBLL oIletisimBilgi = new IletisimBilgiBLL();
                oIletisimBilgi.ConvertToEntity(IletisimBilgiBLL.Get(oKurum.IletisimBilgiID));

                if (oIletisimBilgi.IletisimBilgiID != string.Empty)
                {
                    AdresBLL oAdres = new AdresBLL();
                    oAdres.ConvertToEntity(AdresBLL.Get(oIletisimBilgi.AdresID));

                    if (oAdres.IlceID != 0)
                    {
                        IlceBLL oIlce = new IlceBLL();
                        oIlce.ConvertToEntity(IlceBLL.Get(oAdres.IlceID.ToString()));

                        bdropDownListIlce.DataValueField = IlceBLL.DAL.FIELD_ILCE_ID;
                        bdropDownListIlce.DataTextField  = IlceBLL.DAL.FIELD_ILCEADI;
                        // Binds all Ilce rows of the Il, not just the address's own Ilce.
                        bdropDownListIlce.DataSource     = IlceBLL.Find_ByIlID(Convert.ToInt32(oIlce.IlID));
                        bdropDownListIlce.DataBind();

                        // If the first item's trimmed text equals this literal, its value is
                        // overwritten with -1.
                        if (bdropDownListIlce.Items[0].Text.Trim() == "Belirtilmemiş")
                            bdropDownListIlce.Items[0].Value = "-1";
                    }
                }
            }

            // Runs after binding so SelectedValue can match a bound item.
            if (base.currentUser.Kullanici.isInRole(Roller.ilceAdmini)) 
            {
                bdropDownListIlce.SelectedValue = (new PortalUsersBLL().GetMEMUserIlceIDByUserId(base.currentUser.Kullanici.UserID)).ToString();
                bdropDownListIlce.ReadOnly = true;
            }
        }

        #endregion
    }
}
