/*
 * Edits the success-percentage ranges of the current user's school for the current education year
 * in grid C2. Save reads the start, end and description textboxes of every grid row and saves them
 * all under one database transaction. If any row fails, the whole save is rolled back. The delete
 * link in a row removes that record immediately and reloads the grid.
 */
using System;
using Telerik.WebControls;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.GNL.Business;
using BelteRio.YNL.Business;
using BelteRio.YNL.Business.Entities;
using System.Data.Common;
using BelteRio.GNL.Enumeration;

namespace BelteRio.WellaRix.DesktopModules.Yonlendirme
{
	public class BasariSinirlariTanimlama : PortalModuleControl
	{
		protected BelteRio.Web.ToolboxControls.Component.bGrid C2;
		protected BelteRio.Web.ToolboxControls.Component.bActionBar bActionBar;
		protected BelteRio.Web.ToolboxControls.Component.bLabel bLabelIyari;

		protected void Page_Load(object sender, EventArgs e)
		{
			if (!Page.IsPostBack)
			{
				// The Save and Close buttons are added only on the first request.
				bActionBar.Add(ActionBarButtonType.Save);
				bActionBar.Add(ActionBarButtonType.Close);
			}
		}

		protected void C2_NeedDataSource(object sender, Telerik.WebControls.GridNeedDataSourceEventArgs e)
		{
			// The rows are narrowed to the current user's school and education year.
			C2.DataSource = new OkulBasariYuzdesiAraliklariBLL().Find(currentUser.OkulID, currentUser.EgitimYili);
		}
		protected void bActionBar_ActionBarClick(ActionBarEventArgs e)
		{
			switch (e.Button.Type)
			{
				case (ActionBarButtonType.Save):
					saveBasariSinirlari();
					break;
			}
		}
		/// <summary>
		/// Kaydet butonuna basıldığında başarı sınırları kaydedilir
		/// </summary>
		private void saveBasariSinirlari()
		{
			// Only the rows currently rendered in the grid are saved. Their values come from
			// textboxes found by ID in each row's cells.
			GridItemCollection gridItems = C2.Items;
			// A single transaction is shared by every row's Save, so either all rows are committed
			// or none are.
			DbTransaction transaction = new BelteRio.GNL.Data.DAL().GetTransaction();
			try
			{
				foreach (GridDataItem item in gridItems)
				{
					// Convert.ToDecimal throws on empty or non-numeric text. That exception lands
					// in the catch below and rolls back rows that were already saved.
					new OkulBasariYuzdesiAraliklariBLL() 
					{
						OkulBasariYuzdesiAraliklariID = item[OkulBasariYuzdesiAraliklariBLL.DAL.FIELD_OKULBASARIYUZDESIARALIKLARIID].Text, 
						OkulID=currentUser.OkulID, 
						EgitimYiliID=currentUser.EgitimYili, 
						Baslangic=Convert.ToDecimal(((bTextBox)item[OkulBasariYuzdesiAraliklariBLL.DAL.FIELD_BASLANGIC].FindControl("Baslangic")).Text),
						Bitis=Convert.ToDecimal(((bTextBox)item[OkulBasariYuzdesiAraliklariBLL.DAL.FIELD_BITIS].FindControl("Bitis")).Text),
						Aciklama=((bTextBox)item[OkulBasariYuzdesiAraliklariBLL.DAL.FIELD_ACIKLAMA].FindControl("Aciklama")).Text.Trim()
					}.Save(transaction);

				}
				transaction.Commit();
				bLabelIyari.Text = ResourceManager.GetString("BasariSinirlariTanimlama_Save");
			}
			catch (Exception err)
			{
				// The error text replaces the success message in the same label.
				bLabelIyari.Text = err.Message;
				transaction.Rollback();
			}
		}

		/// <summary>
		/// Satırdaki kaydı tablodan siler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void bLinkButtonSil_Click(object sender, EventArgs e)
		{
			//seçilen satırdaki kaydın ıd sini alır
			string id = ((GridEditableItem)((GridDataItem)((bLinkButton)sender).NamingContainer))[OkulBasariYuzdesiAraliklariBLL.DAL.FIELD_OKULBASARIYUZDESIARALIKLARIID].Text;
			//ıd sini aldğımız kaydı siler.
			new OkulBasariYuzdesiAraliklariBLL().Delete(id);
			//gridin veri kaynağını refresh eder
			C2.DataSource = null;
			// Rebind raises C2_NeedDataSource, which queries the database again. Any unsaved
			// textbox edits in other rows are replaced by the stored values.
			C2.Rebind();
		}

	}
}
