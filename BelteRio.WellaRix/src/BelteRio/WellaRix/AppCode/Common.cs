/*
 * Fills an exam-institution drop-down from a DataSet chosen by the current user's role, showing
 * school names and using school IDs as item values.
 */
using System.Data;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.GNL.Business;
using BelteRio.SNV.Business.Entities;


namespace BelteRio.WellaRix.AppCode
{
    public class Common
    {
        /// <summary>
        /// Ana kurum admini ise sınava katılan okulların liste getirir.
        /// Değil ise kendi bilgisine göre liste getirir
        /// </summary>
        public static void BindSinavKurumlari(ref bDropDownList dropDownList, CurrentUser currentUser)
        {
            dropDownList.Items.Clear();
            DataSet ds = null;
            // A main-institution user gets every school in the active exam, and any other user
            // gets only the rows for their own KurumID in that exam.
            if (currentUser.isAnaKurum)
            {
                ds = SinavKurumlariBLL.FindBySinavIDSinavOkullari(currentUser.AktifSinavID);
            }
            else
            {
                ds = SinavKurumlariBLL.FindBySinavIDKurumID(currentUser.AktifSinavID, currentUser.KurumID);
            }

            // Both queries' results are bound with OkulBLL's column names, so each DataSet needs
            // those two columns for the bind to succeed.
            dropDownList.DataTextField = BelteRio.GNL.Business.OkulBLL.DAL.FIELD_OKULADI;
            dropDownList.DataValueField = BelteRio.GNL.Business.OkulBLL.DAL.FIELD_OKUL_ID;
            dropDownList.DataSource = ds;
            dropDownList.DataBind();
        }
    }
}
