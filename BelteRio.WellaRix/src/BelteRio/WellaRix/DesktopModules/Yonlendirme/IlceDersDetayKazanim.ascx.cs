/*
 * Shows learning-outcome details for a course from static XML files. On the first request a
 * success-grade drop-down is filled from one file and an exam-size list gets fixed question
 * counts; the grid reads another file each time it asks for data.
 */
using System;
using System.Data;
using Telerik.WebControls;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Business;
using BelteRio.Web.ToolboxControls.Component;

namespace BelteRio.WellaRix.DesktopModules.Yonlendirme
{
    public class Ogrenci_Ders_DetayKazanim : PortalModuleControl
    {
        protected bPanel bpanel;
        protected bGrid bGrid;
        protected bDropDownList bDropDownList;
        protected bLabel bLabel;
        protected bDropDownList bDropDownListSinav;

        /// <summary>
        /// The lists are filled on the first request only, not on postbacks. The exam list is cleared before its
        /// five items are added, so items never accumulate.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                DataSet d = new DataSet();
                // ReadXml builds tables from element names, so the file must yield a table named
                // rows with text and value columns.
                d.ReadXml(Server.MapPath("~/DesktopModules/Yonlendirme/BasariDereceleriData.xml"));
                bDropDownList.DataSource = d.Tables["rows"].DefaultView;
                bDropDownList.DataTextField = "text";
                bDropDownList.DataValueField = "value";
                bDropDownList.DataBind();

                bDropDownListSinav.Items.Clear();
                bDropDownListSinav.Items.Add("10 Soru");
                bDropDownListSinav.Items.Add("20 Soru");
                bDropDownListSinav.Items.Add("30 Soru");
                bDropDownListSinav.Items.Add("40 Soru");
                bDropDownListSinav.Items.Add("50 Soru");
            }
            
        }

        #region Þehrin Ders
        /// <summary>
        /// Runs whenever the grid needs data, including after postbacks, and reloads the file each
        /// time; the XML must produce a table named root.
        /// </summary>
        protected void bGrid_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            DataSet d = new DataSet();
            d.ReadXml(Server.MapPath("~/DesktopModules/Yonlendirme/OgrenciDersDetayKazanimData.xml"));
            bGrid.MasterTableView.DataSource = d.Tables["root"].DefaultView;
        }
        #endregion       

    }
}
