/*
 * Shows one student's courses in the two-level grid C2, filtered by a class-year list and an
 * exam-type list; each course row opens into that course's exams. A caller starts it through
 * loadOgrenciDersleri, which stores the student ID in ViewState, fills both lists and rebinds.
 * Later postbacks read the ID back from ViewState, and any list change rebinds the grid.
 * NeedDataSource and DetailTableDataBind fetch rows by the student ID and both list values, and
 * ItemDataBound sums the course rows into the footer.
 */
using System;
using BelteRio.GNL.Business;
using BelteRio.OD.Business.Entities;
using Telerik.WebControls;
using BelteRio.OD.Enumeration;
using BelteRio.GNL.Enumeration;
using BelteRio.SNV.Enumeration;
using BelteRio.KA.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.OD.Data;
using System.Data;
using System.Runtime.Remoting.Contexts;
using BelteRio.KA.Data;
using System.Net.Security;
using System.Web.UI;

namespace BelteRio.WellaRix.DesktopModules.Ogrenci
{
    public partial class OgrenciDersleri : BelteRio.GNL.Business.PortalModuleControl
    {
        /// <summary>
        /// Running footer totals are kept in instance fields so they carry from one ItemDataBound
        /// call to the next within a single binding pass. C2_ItemDataBound zeroes them at the
        /// header.
        /// </summary>
        int ToplamSoruSayisi, ToplamDogruSayisi, ToplamYanlisSayisi, ToplamBosSayisi, ToplamNet;
        decimal ToplamNetDegeri;

        #region Properties

        /// <summary>
        /// Stored in ViewState so the grid events on postbacks can still query for this student. It
        /// reads as an empty string until load has set it.
        /// </summary>
        private string OgrenciID
        {
            set { ViewState["OgrenciID"] = value; }
            get { return ViewState["OgrenciID"] == null ? string.Empty : ViewState["OgrenciID"].ToString(); }
        }

        #endregion

        #region Event Handlers

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        private void load(string ogrenciID)
        {
            OgrenciID = ogrenciID;

            // Users whose school group is OkulGrup.ILKOGRETIM get the "IO" exam-type set; every
            // other group gets "LISE".
            bDropDownList_Sinavlar.EnumAmbient = currentUser.OkulGrubu == OkulGrup.ILKOGRETIM ? "IO" : "LISE";
            bDropDownList_Sinavlar.addDataSourceWithBlankCategory = true;
            bDropDownList_Sinavlar.EnumCategory = "Admins";
            bDropDownList_Sinavlar.DataSourceEnumCategory = typeof(BelteRio.SNV.Enumeration.SinavTurleri);
            bDropDownList_Sinav_Sinif.DataTextField = "YilSinifKodu";
            bDropDownList_Sinav_Sinif.DataValueField = EgitimDonemleriBLL.DAL.FIELD_EGITIMYILIID;
            // Each class the student has been in becomes an item that shows YilSinifKodu, with the
            // education-year ID as its value. C2_NeedDataSource casts that value to EgitimYillari.
            bDropDownList_Sinav_Sinif.DataSource = new OgrencilerBLL().FindSiniflar(OgrenciID);
            bDropDownList_Sinav_Sinif.DataBind();
        }

        public void loadOgrenciDersleri(string OgrenciID)
        {
            load(OgrenciID);
            // load has to run first, because the grid's data source reads OgrenciID and both list
            // selections.
            C2.Rebind();
        }

        #region dropdownlist

        protected void bDropDownList_Sinav_Sinif_SelectedIndexChanged(object sender, EventArgs e)
        {
            C2.Rebind();
        }

        protected void bDropDownList_Sinavlar_SelectedIndexChanged(object sender, EventArgs e)
        {
            C2.Rebind();
        }

        #endregion

        #region Grid

        protected void C2_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            DataSet dsDersler;

            // Both selected values are cast straight to enums, so the list values must match
            // members of EgitimYillari and SinavTurleri.
            dsDersler = new OgrenciPuanlariBLL().FindSinavDersleriByEgitimYiliIDSinavTurID(OgrenciID, (EgitimYillari)bDropDownList_Sinav_Sinif.SelectedValueInt32, (SinavTurleri)bDropDownList_Sinavlar.SelectedValueInt32);

            C2.DataSource = dsDersler;
        }

        protected void C2_ItemDataBound(object sender, GridItemEventArgs e)
        {
            GridItem item = e.Item;

            #region Reset Values
            // The header binds before the data rows, so the totals restart at zero on each bind
            // instead of growing across rebinds.
            if (item.ItemType == GridItemType.Header)
            {
                ToplamSoruSayisi =
                    ToplamDogruSayisi =
                    ToplamYanlisSayisi = ToplamBosSayisi = ToplamNet = 0;
                ToplamNetDegeri = 0;
            }
            #endregion

            #region Compute Values - Required for C2
            if (item.ItemType == GridItemType.Item || item.ItemType == GridItemType.AlternatingItem)
            {
                // Only rows of the course-level table, whose first data key is the course ID, are
                // summed; rows of the exam detail tables are skipped.
                if (e.Item.OwnerTableView.DataKeyNames[0] == DersBLL.DAL.FIELD_DERS_ID)
                {
                    GridDataItem gridItem = (GridDataItem)item;

                    // int.Parse throws if a count cell is empty or not a whole number. Net is summed
                    // as a decimal. Example: course rows with Net 5 and 7 give a footer of 12.
                    ToplamSoruSayisi += int.Parse(gridItem["ToplamSoruSayisi"].Text.Trim());
                    ToplamDogruSayisi += int.Parse(gridItem["DogruSayisi"].Text.Trim());
                    ToplamYanlisSayisi += int.Parse(gridItem["YanlisSayisi"].Text.Trim());
                    ToplamBosSayisi += int.Parse(gridItem["BosSayisi"].Text.Trim());
                    ToplamNetDegeri += decimal.Parse(gridItem["Net"].Text.Trim());
                }
            }
            #endregion

            #region Write Footer - Required for C2
            if (item.ItemType == GridItemType.Footer)
            {
                GridFooterItem gridFooter = (GridFooterItem)item;

                // The same key check keeps detail-table footers from receiving the course totals.
                if (gridFooter.OwnerTableView.DataKeyNames[0] == DersBLL.DAL.FIELD_DERS_ID)
                {
                    gridFooter["ToplamSoruSayisi"].Text = ToplamSoruSayisi.ToString();
                    gridFooter["DogruSayisi"].Text = ToplamDogruSayisi.ToString();
                    gridFooter["YanlisSayisi"].Text = ToplamYanlisSayisi.ToString();
                    gridFooter["BosSayisi"].Text = ToplamBosSayisi.ToString();
                    gridFooter["Net"].Text = ToplamNetDegeri.ToString();
                }
            }
            #endregion
        }

        protected void C2_DetailTableDataBind(object source, GridDetailTableDataBindEventArgs e)
        {
            GridDataItem parentItem = (GridDataItem)e.DetailTableView.ParentItem;

            // The parent course row must expose a column named by FIELD_DERS_ID; its displayed
            // text becomes the course ID passed to the query.
            string dersID = parentItem[DersBLL.DAL.FIELD_DERS_ID].Text;

            // This uses the same student, year and exam-type filters as the parent grid, narrowed
            // to this one course.
            DataSet dsDersSinavlari = new OgrenciPuanlariBLL().FindDersSinavlariByEgitimYiliIDSinavTurID(OgrenciID, dersID, (EgitimYillari)bDropDownList_Sinav_Sinif.SelectedValueInt32, (SinavTurleri)bDropDownList_Sinavlar.SelectedValueInt32);

            e.DetailTableView.DataSource = dsDersSinavlari;
        }

        #endregion

        #endregion

    }
}
