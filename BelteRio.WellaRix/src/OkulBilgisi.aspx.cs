/*
 * Edits the current school's record in an ASP.NET Web Forms module: teaching duration, e-mail, web
 * address, postal address, and a grid of the school's phone numbers. The school ID is kept in
 * Session, while the address, contact-info and selected-phone IDs are kept in ViewState across
 * postbacks. On the first load the page wires its buttons, fills the dropdowns, and then walks
 * school → contact info → address → district → province to fill the form. Saving the school writes
 * the address, then the contact info, then the school, all in one transaction. Phone saves and
 * deletes run on their own and then rebind the grid.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.Common;

using Telerik.WebControls;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.GNL.Data;

public partial class Sabitler_OkulBilgisi : PortalModuleControl
{
	#region Private Members

	private const string TelefonHeader = "OkulBilgisi_TelefonHeader";
	private const string TelefonturuHeader = "OkulBilgisi_TelefonTuruHeader";

	private bGrid gridTelefonlar;

	#endregion

	#region Private Properties

	/// <summary>
	/// Read from Session, so the value outlives this page for the whole user session; it returns an
	/// empty string when unset, and LoadOkul stops at once on empty.
	/// </summary>
	private string OkulId
	{
		get
		{
			if (Session["CurrentOkulID"] == null)
				return string.Empty;

			return Session["CurrentOkulID"].ToString();
		}
		set { Session["CurrentOkulID"] = value; }
	}

	/// <summary>
	/// Kept in ViewState so it survives postbacks of this page only; empty until LoadOkul finds an
	/// address, and it is replaced by whatever AdresBLL.Save returns.
	/// </summary>
	private string AdresId
	{
		get
		{
			if (ViewState["AdresId"] == null)
				return string.Empty;

			return ViewState["AdresId"].ToString();
		}
		set { ViewState["AdresId"] = value; }
	}

	private string IletisimBilgiId
	{
		get
		{
			if (ViewState["IletisimBilgiId"] == null)
				return string.Empty;

			return ViewState["IletisimBilgiId"].ToString();
		}
		set { ViewState["IletisimBilgiId"] = value; }
	}

	/// <summary>
	/// Empty while the phone form holds a new entry (after Ekle or Reset); it is set from the grid
	/// selection for edit and delete, and from SaveTelefon's result.
	/// </summary>
	private string TelefonId
	{
		get
		{
			if (ViewState["TelefonId"] == null)
				return string.Empty;

			return ViewState["TelefonId"].ToString();
		}
		set { ViewState["TelefonId"] = value; }
	}

	#endregion

	#region Overrides

	/// <summary>
	/// The grid is built on every request, postbacks included, so that its state and NeedDataSource
	/// handler are in place before the postback and its events are processed.
	/// </summary>
	protected override void OnInit(EventArgs e)
	{
		base.OnInit(e);

		CreateTelefonlarGrid();
	}

	#endregion

	#region EventHandler

	protected void Page_Load(object sender, EventArgs e)
	{
		if (!Page.IsPostBack)
		{
			bactionBar.ButtonList.Add(ActionBarButtonType.Save);
			// Cancel on the main bar only runs the client script radCloseWindow();
			// bactionBar_Click handles Save alone.
			bactionBar.ButtonList.Add(ActionBarButtonType.Cancel, null, true, "radCloseWindow();");

			actionBarTelefon.ButtonList.Add(ActionBarButtonType.Save);
			actionBarTelefon.ButtonList.Add(ActionBarButtonType.Reset);
			actionBarTelefon.ButtonList.Add(ActionBarButtonType.Cancel);
			// Indexes follow the Add order above: 2 is Cancel and 1 is Reset, so reordering those
			// calls moves these settings to other buttons. Reset skips validation so it works with
			// invalid fields.
			actionBarTelefon.ButtonList[2].ClientOnClick = "return setTelephoneHidden();";
			actionBarTelefon.ButtonList[1].CausesValidation = false;

			bMessageBox msgBox = new bMessageBox(this);
			// Wraps the existing client handler so the postback happens only when a grid row is
			// selected; otherwise an information message shows and the click returns false. The
			// server handlers depend on this when they read SelectedIDs[0].
			lnkBtnDuzenle.OnClientClick = "if(BGrid.MasterTableView.SelectedRows.length == 0 )\n{" +
																		msgBox.getInformationMessage("OkulBilgisi_TelefonSecimiMsg") +
																		" return false;}else {\n" + lnkBtnDuzenle.OnClientClick + "\n}";

			msgBox = new bMessageBox(this);
			lnkBtnSil.OnClientClick = "if(BGrid.MasterTableView.SelectedRows.length == 0 )\n{" +
																		msgBox.getInformationMessage("OkulBilgisi_TelefonSecimiMsg") +
																		" return false;}else {\n" + lnkBtnSil.OnClientClick + "\n}";

			lnkBtnDuzenle.Click += new EventHandler(lnkBtnDuzenle_Click);
			lnkBtnEkle.Click += new EventHandler(lnkBtnEkle_Click);
			lnkBtnSil.Click += new EventHandler(lnkBtnSil_Click);
			// The delete link also gets an onclick attribute holding a confirmation prompt,
			// besides the selection check set in OnClientClick.
			lnkBtnSil.Attributes.Add("onclick", msgBox.getConfirmMessage("Silme_Msg", "Silme_Hdr"));

			OkulId = currentUser.OkulID;

			// Dropdowns must be filled before LoadOkul, because LoadOkul selects values inside the
			// province and district lists.
			FillDropDownLists();
			LoadOkul();
		}
	}

	protected void bactionBar_Click(ActionBarEventArgs e)
	{
		switch (e.Button.Type)
		{
			case ActionBarButtonType.Save:
				SaveOkul();
				break;
		}
	}

	protected void actionBarTelefon_Click(ActionBarEventArgs e)
	{
		switch (e.Button.Type)
		{
			case ActionBarButtonType.Reset:
				// Clears the phone form and TelefonId so the next Save passes an empty ID.
				txtAlanKodu.Text = "";
				TelefonId = "";
				txtTelefonNo.Text = "";
				txtAlanKodu.Text = "";
				txtUlkeKodu.Text = "";
				chkIrtibat.Checked = false;
				break;
			case ActionBarButtonType.Save:
				SaveTelefon();
				// Rebind raises NeedDataSource, which reloads the phones from the database.
				gridTelefonlar.Rebind();
				break;
			default:
				gridTelefonlar.Rebind();
				break;
		}
	}

	protected void ddlIl_SelectedIndexChanged(object sender, EventArgs e)
	{
		// Districts depend on the selected province, so they are refilled on each province change.
		FillIlceler();
	}

	protected void lnkBtnDuzenle_Click(object sender, EventArgs e)
	{
		// Only one row can be selected (multi-row selection is off), so the first ID is the chosen
		// phone.
		TelefonId = gridTelefonlar.SelectedIDs[0].ToString();

		LoadPhone();
	}

	protected void lnkBtnEkle_Click(object sender, EventArgs e)
	{
		TelefonId = "";

		LoadPhone();
	}

	protected void lnkBtnSil_Click(object sender, EventArgs e)
	{
		TelefonId = gridTelefonlar.SelectedIDs[0].ToString();

		DeleteTelefon();
		gridTelefonlar.Rebind();
	}

	#endregion

	#region Grid

	private void CreateTelefonlarGrid()
	{
		gridTelefonlar = new bGrid();
		gridTelefonlar.Width = Unit.Percentage(95);
		gridTelefonlar.MasterTableView.Width = Unit.Percentage(100);
		gridTelefonlar.MasterTableView.ID = "GRD_MTV_TLF";
		gridTelefonlar.ID = "GRD_TLF";
		gridTelefonlar.AllowMultiRowSelection = false;
		gridTelefonlar.ClientSettings.Selecting.AllowRowSelect = true;
		gridTelefonlar.EnableAJAX = true;

		gridTelefonlar.ColumnList.Add(bGridColumnType.BoundColumn, "", "", TelefonBLL.DAL.FIELD_TELEFONID, TelefonBLL.DAL.FIELD_TELEFONID, true, false);
		gridTelefonlar.ColumnList.Add(bGridColumnType.BoundColumn, TelefonturuHeader, "", OkulTelefonTuruBLL.DAL.FIELD_OKULTELEFONTURUACIKLAMA, OkulTelefonTuruBLL.DAL.FIELD_OKULTELEFONTURUACIKLAMA, true, Unit.Percentage(30));
		gridTelefonlar.ColumnList.Add(bGridColumnType.BoundColumn, TelefonHeader, "", OkulTelefonlariBLL.DAL.FIELD_TELEFONTAM, OkulTelefonlariBLL.DAL.FIELD_TELEFONTAM, true, Unit.Percentage(70));
		gridTelefonlar.ApplyColumns();

		// Makes SelectedIDs return values from the phone ID column.
		gridTelefonlar.SelectedIDUniqueName = TelefonBLL.DAL.FIELD_TELEFONID;

		gridTelefonlar.ClientSettings.ClientEvents.OnGridCreated = "GridCreated";

		gridTelefonlar.NeedDataSource += new GridNeedDataSourceEventHandler(GridTelefonlarNeedDataSource);

		// Clearing first keeps the panel to a single grid.
		pnlTelefonlar.Controls.Clear();
		pnlTelefonlar.Controls.Add(gridTelefonlar);
	}

	void GridTelefonlarNeedDataSource(object sender, GridNeedDataSourceEventArgs e)
	{
		// Lists only the phones of the school in OkulId.
		gridTelefonlar.DataSource = OkulTelefonlariBLL.Find_ByOkulID(OkulId);
	}

	#endregion

	#region DropDowns

	private void FillDropDownLists()
	{
		FillYerlesimYeri();
		FillIller();
		FillIlceler();
	}

	private void FillYerlesimYeri()
	{
		ddlYerlesimYeri.DataValueField = YerlesimYeriBLL.DAL.FIELD_YERLESIMYER_ID;
		ddlYerlesimYeri.DataTextField = YerlesimYeriBLL.DAL.FIELD_YERLESIMYERI;
		ddlYerlesimYeri.DataSource = YerlesimYeriBLL.Find();
		ddlYerlesimYeri.DataBind();
	}

	private void FillIller()
	{
		ddlIlAdi.DataValueField = IlBLL.DAL.FIELD_IL_ID;
		ddlIlAdi.DataTextField = IlBLL.DAL.FIELD_ILADI;
		ddlIlAdi.DataSource = IlBLL.Find();
		ddlIlAdi.DataBind();

		// Selecting the first province gives FillIlceler a value, which must parse as an integer
		// for Convert.ToInt32.
		ddlIlAdi.SelectedIndex = 0;
	}

	private void FillIlceler()
	{
		ddlIlceAdi.DataValueField = IlceBLL.DAL.FIELD_ILCE_ID;
		ddlIlceAdi.DataTextField = IlceBLL.DAL.FIELD_ILCEADI;
		ddlIlceAdi.DataSource = IlceBLL.Find_ByIlID(Convert.ToInt32(ddlIlAdi.SelectedValue));
		ddlIlceAdi.DataBind();
	}

	private void FillTelefonTuru()
	{
		ddlTelefonTuru.DataValueField = OkulTelefonTuruBLL.DAL.FIELD_OKULTELEFONTURID;
		ddlTelefonTuru.DataTextField = OkulTelefonTuruBLL.DAL.FIELD_OKULTELEFONTURU;
		ddlTelefonTuru.DataSource = OkulTelefonTuruBLL.Find();
		ddlTelefonTuru.DataBind();
	}

	#endregion

	#region Load

	/// <summary>
	/// Refills the phone-type list, then loads the phone for TelefonId. If the loaded entity has an
	/// empty TelefonID (no record found, as with an empty ID), the form is reset for a new entry.
	/// </summary>
	private void LoadPhone()
	{
		FillTelefonTuru();

		OkulTelefonlariBLL entity = new OkulTelefonlariBLL();
		entity.ConvertToEntity(OkulTelefonlariBLL.Get(TelefonId));

		if (string.Empty != entity.TelefonID)
		{
			ddlTelefonTuru.SelectedValue = entity.OkulTelefonTurID.ToString();
			txtUlkeKodu.Text = entity.UlkeKodu;
			txtAlanKodu.Text = entity.AlanKodu;
			txtTelefonNo.Text = entity.Telefon;
			chkIrtibat.Checked = entity.Irtibat;
		}
		else
		{
			TelefonId = "";
			ddlTelefonTuru.SelectedIndex = 0;
			txtUlkeKodu.Text = "";
			txtAlanKodu.Text = "";
			txtTelefonNo.Text = "";
			chkIrtibat.Checked = false;
		}
	}

	/// <summary>
	/// Each stage returns early when its ID is empty or its record is not found. For example, a
	/// school with contact info but no address fills only duration, e-mail and web address.
	/// </summary>
	private void LoadOkul()
	{
		if (OkulId == "")
			return;

		OkulBLL okul = new OkulBLL();
		okul.ConvertToEntity(OkulBLL.Get(OkulId));
		BTextBox_EgitimSuresi.Text = okul.OgretimSuresi.ToString();
		IletisimBilgiId = okul.IletisimBilgiID;

		if (IletisimBilgiId == string.Empty)
			return;

		IletisimBilgiBLL iletisimBilgi = new IletisimBilgiBLL();
		iletisimBilgi.ConvertToEntity(IletisimBilgiBLL.Get(IletisimBilgiId));

		if (iletisimBilgi.IletisimBilgiID == string.Empty)
			return;

		txtEPosta.Text = iletisimBilgi.EPosta;
		txtWebAdresi.Text = iletisimBilgi.WebAdresi;
		AdresId = iletisimBilgi.AdresID;

		if (AdresId == string.Empty)
			return;

		AdresBLL adres = new AdresBLL();
		adres.ConvertToEntity(AdresBLL.Get(AdresId));

		if (adres.AdresID == string.Empty)
			return;

		txtAdres.Text = adres.Adres;
		txtPostaKodu.Text = adres.PostaKodu;
		txtSemt.Text = adres.Semt;
		txtBeldeAdi.Text = adres.BeldeAdi;
		txtKoyAdi.Text = adres.KoyAdi;

		if (adres.IlceID.ToString() == string.Empty)
			return;

		IlceBLL ilce = new IlceBLL();
		ilce.ConvertToEntity(IlceBLL.Get(adres.IlceID.ToString()));

		if (ilce.IlID == 0)
			return;

		// Order matters: the province is set and districts refilled before the district is
		// selected, since the district value must already be in the list.
		ddlIlAdi.SelectedValue = ilce.IlID.ToString();

		FillIlceler();

		ddlIlceAdi.SelectedValue = adres.IlceID.ToString();
	}

	#endregion

	#region Save

	private void SaveOkul()
	{
		// The address is saved first because its ID goes into the contact info, whose ID goes into
		// the school. If the address save returns an empty ID, the school is saved with its
		// previous contact-info ID.
		using (DbTransaction transaction = OkulBLL.DAL.GetTransaction())
		{
			try
			{
				OkulBLL okul = new OkulBLL();
				okul.ConvertToEntity(OkulBLL.Get(OkulId));
				okul.OgretimSuresi = BTextBox_EgitimSuresi.Int32Value;

				AdresBLL adres = new AdresBLL(AdresId, Convert.ToInt32(ddlIlceAdi.SelectedValue),
																			 txtAdres.Text, txtPostaKodu.Text, txtSemt.Text, txtBeldeAdi.Text, txtKoyAdi.Text, true);
				AdresId = adres.Save(transaction);

				if (AdresId != string.Empty)
				{
					IletisimBilgiBLL iletisimBilgi = new IletisimBilgiBLL(IletisimBilgiId, AdresId, txtEPosta.Text, txtWebAdresi.Text);
					IletisimBilgiId = iletisimBilgi.Save(transaction);
					okul.IletisimBilgiID = IletisimBilgiId;
				}
				okul.Save(transaction);

				transaction.Commit();

				// Reloads the form from the database after the commit.
				LoadOkul();
			}
			catch (Exception exc)
			{
				// On any failure the transaction is rolled back and the error text is shown
				// through a client script added to RAM's response.
				transaction.Rollback();
				ExceptionManager manager = new ExceptionManager(exc);

				bMessageBox msgBox = new bMessageBox(this);
				RAM.ResponseScripts.Add(msgBox.getInformationMessage(manager.Message));
			}
		}
	}

	private void DeleteTelefon()
	{
		try
		{
			// Errors become a client message; the caller rebinds the grid either way.
			OkulTelefonlariBLL.Delete(TelefonId);
		}
		catch (Exception exc)
		{
			ExceptionManager manager = new ExceptionManager(exc);

			bMessageBox msgBox = new bMessageBox(this);
			RAM.ResponseScripts.Add(msgBox.getInformationMessage(manager.Message));
		}
	}

	private void SaveTelefon()
	{
		try
		{
			OkulTelefonlariBLL okulTelefon = new OkulTelefonlariBLL(TelefonId, OkulId,
				Convert.ToInt32(ddlTelefonTuru.SelectedValue), txtAlanKodu.Text, txtTelefonNo.Text,
																		  txtUlkeKodu.Text, chkIrtibat.Checked);
			// Keeping the returned ID means a second Save without Reset or Ekle passes this
			// record's ID instead of an empty one.
			TelefonId = okulTelefon.Save();
		}
		catch (Exception exc)
		{
			ExceptionManager manager = new ExceptionManager(exc);

			bMessageBox msgBox = new bMessageBox(this);
			RAM.ResponseScripts.Add(msgBox.getInformationMessage(manager.Message));
		}
	}

	#endregion
}
