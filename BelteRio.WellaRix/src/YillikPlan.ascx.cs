/*
 * Builds a yearly teaching plan. Tabs list the grade levels for the user's school group, and the
 * dropdown lists the course pools of the selected level. Choosing a course binds its curriculum
 * nodes into the tree and keeps the duration-entry level id and weekly hours in ViewState. Nodes
 * at that level carry a start date, and an end date is derived from it by stepping over calendar
 * cells marked Saturday, Sunday or holiday and over the gap between the two terms. The calendar's
 * text boxes, whose IDs are yyyyMMdd strings, are repainted when a node is clicked or dates are
 * distributed automatically. Plan data stays in tree node attributes until Save writes every node
 * from GetAllNodes to XML for DugumBLL.Save, while the up and down buttons swap sibling order
 * numbers and log each move.
 */
using System;
using System.Collections.Generic;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Enumeration;
using BelteRio.KA.Business;
using BelteRio.KA.Business.Entities;
using BelteRio.Web.ToolboxControls;
using BelteRio.Web.ToolboxControls.Component;
using System.Xml;
using System.Data;
using System.Text;
using System.Drawing;
using Telerik.WebControls;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class DesktopModules_KA_YillikPlan : PortalModuleControl
{
	/// <summary>
	/// Both painting loops skip calendar cells with this back color, so such cells keep their look
	/// and get no click handler.
	/// </summary>
	private readonly Color DisabledTextboxBackcolor = Color.LightGray;

	/// <summary>
	/// Süre girilebilen düzeyin id si
	/// </summary>
	private string SureGirilenDuzeyId
	{
		// ViewState returns null for a missing key, so reading this before a course with a
		// curriculum has been selected throws a NullReferenceException. It is set before the tree
		// is bound, which is the point where tvOgretimProgrami_NodeBound reads it.
		get { return ViewState["SureGirilenDuzeyID"].ToString(); }
		set { ViewState["SureGirilenDuzeyID"] = value; }
	}

	private decimal ToplamDersSaati
	{
		set { ViewState["ToplamDersSaati"] = value; }
	}

	private decimal HaftalikDersSaati
	{
		// The setter boxes a decimal, so this unboxing cast matches. EgitimBaslangicTarihiDuzenle
		// divides by this value to turn a node duration into days.
		get { return ((decimal) (ViewState["HaftalikDersSaati"])); }
		set { ViewState["HaftalikDersSaati"] = value; }
	}

	/// <summary>
	/// A single generator for the control instance, so each call of SetBackColorAndAttributes can
	/// draw its own color.
	/// </summary>
	private readonly Random Rand = new Random();

	protected override void OnInit(EventArgs e)
	{
		base.OnInit(e);

		EnableServerSideViewState = true;
	}

	protected void Page_Load(object sender, EventArgs e)
	{
		Panel panel = (Panel) egitimYiliTakvimi.FindControl("TakvimPanel");
		bLabel lblNodeText = (bLabel) egitimYiliTakvimi.FindControl("lblNodeText");

		// These are registered before the postback check so that they apply on every request.
		// Tabs, tree clicks and the action bar refresh the calendar panel, and the up and down
		// buttons refresh the tree.
		RamYillikPlan.AjaxSettings.AddAjaxSetting(actionBarYillikPlan, panel, pnlTabs);
		RamYillikPlan.AjaxSettings.AddAjaxSetting(tvOgretimProgrami, panel, pnlTabs);
		RamYillikPlan.AjaxSettings.AddAjaxSetting(tvOgretimProgrami, lblNodeText, pnlTabs);
		RamYillikPlan.AjaxSettings.AddAjaxSetting(dhTabs, panel, pnlTabs);
		RamYillikPlan.AjaxSettings.AddAjaxSetting(btnYukari, tvOgretimProgrami, pnlTabs);
		RamYillikPlan.AjaxSettings.AddAjaxSetting(btnAsagi, tvOgretimProgrami, pnlTabs);
		
		// Tabs, buttons and the course list are built only on the first request and are restored
		// from view state afterwards.
		if (IsPostBack)
		{
			return;
		}

		#region ActionBar(Yıllık Plan Group)

		// The order sets the indexes used below and in ddlDersler_SelectedIndexChanged: 0 is the
		// automatic distribution button, 1 is Save and 2 is Cancel.
		actionBarYillikPlan.ButtonList.Add(ActionBarButtonType.Custom, ResourceManager.GetString("YillikPlan_OtomatikDagit"));

		actionBarYillikPlan.ButtonList.Add(ActionBarButtonType.Save);
		actionBarYillikPlan.ButtonList.Add(ActionBarButtonType.Cancel);

		// The first two buttons stay hidden until a course with a curriculum is chosen, while
		// Cancel is always visible.
		actionBarYillikPlan.ButtonList[0].Visible = false;
		actionBarYillikPlan.ButtonList[1].Visible = false;


		// Users without the teacher role still see these buttons later, but cannot use them.
		if (!currentUser.Kullanici.isInRole(Roller.Ogretmen))
		{
			actionBarYillikPlan.ButtonList[0].Enabled = false;
			actionBarYillikPlan.ButtonList[1].Enabled = false;
		}

		#endregion

		CreateSeviyeTabs();

		DerslerBind();

		dhTabs.CausesValidation = false;

		egitimYiliTakvimi.ActionBarAdd = false;
	}

	private void CreateSeviyeTabs()
	{
		// Tabları anaokulu-8.sınıf veya 1.sınıf-12.sınıf olarak oluştur
		Seviyeler ilkSeviye, sonSeviye;
		// Primary school groups run from AnaOkulu to Sekizinci. Other groups start at Birinci and
		// end at the enum value OgretimSuresi plus 10, so an OgretimSuresi of 4 gives the value
		// 14.
		ilkSeviye = (currentUser.OkulGrubu == OkulGrup.IlkOgretim ? Seviyeler.AnaOkulu : Seviyeler.Birinci);
		if (currentUser.OkulGrubu == OkulGrup.IlkOgretim)
			sonSeviye = Seviyeler.Sekizinci;
		else
		{
			OkulBLL bll = new OkulBLL();
			bll.ConvertToEntity(OkulBLL.Get(currentUser.OkulID));
			sonSeviye = (Seviyeler) (bll.OgretimSuresi + 10);
		}

		// One tab is added for each integer step from the first to the last level. Each tab value
		// is the numeric enum value, which DerslerBind parses back.
		for (Seviyeler seviye = ilkSeviye; seviye <= sonSeviye; seviye++)
		{
			Tab tab = new Tab(ResourceManager.GetEnumDescription(typeof (Seviyeler), seviye), Convert.ToInt32(seviye).ToString());
			dhTabs.Tabs.Add(tab);
		}

		// Seviyeye göre aktif tabı ayarla
		dhTabs.SelectedIndex = dhTabs.FindTabByValue(Convert.ToInt32(sonSeviye).ToString()).Index;
	}

	/// <summary>
	/// A level change rebinds the course list back to its placeholder and empties the tree. It also
	/// clears the calendar, so nothing from the previous course stays painted.
	/// </summary>
	protected void dhTabs_TabClick(object sender, TabStripEventArgs e)
	{
		DerslerBind();
		tvOgretimProgrami.Nodes.Clear();
		SetDefaultBackColorAndClearAttributes();
	}

	private void DerslerBind()
	{
		// The value field is the course pool id, which ddlDersler_SelectedIndexChanged passes to
		// OgretimProgramiBLL.FindByDersHavuzuID.
		ddlDersler.DataTextField = DersBLL.DAL.FIELD_DERSADI;
		ddlDersler.DataValueField = DersHavuzlariBLL.DAL.FIELD_DERSHAVUZUID;
		ddlDersler.DataSource = DersHavuzlariBLL.Find(currentUser.OkulID, currentUser.EgitimYili,
		                                              (Seviyeler) int.Parse(dhTabs.SelectedTab.Value));
		ddlDersler.DataBind();
		// The placeholder is inserted after DataBind so that it stays at index 0 and is selected
		// first.
		ddlDersler.Items.Insert(0, ResourceManager.GetString("OgretimProgramiSecme_DersSeciniz"));
		ddlDersler.SelectedIndex = 0;
	}

	/// <summary>
	/// Returns client script that shows or hides the tdUpDown and tdKonuAgaci elements. It is
	/// registered as a startup script, so it runs when the page loads.
	/// </summary>
	public string SetVisibleTdUpDownJavaScript(bool value)
	{
		StringBuilder builder = new StringBuilder();

		if (value)
		{
			builder.Append("tdUpDown.style.display = 'block';");
			builder.Append("tdKonuAgaci.style.display = 'block';");
		}
		else
		{
			builder.Append("tdUpDown.style.display = 'none';");
			builder.Append("tdKonuAgaci.style.display = 'none';");
		}

		return builder.ToString();
	}

	protected void ddlDersler_SelectedIndexChanged(object sender, EventArgs e)
	{
		SetDefaultBackColorAndClearAttributes();

		DataSet dataSet;

		// Only the first row of the result is used; an empty table takes the else branch, which
		// hides the tree controls and buttons.
		dataSet = OgretimProgramiBLL.FindByDersHavuzuID(ddlDersler.SelectedValue);
		tvOgretimProgrami.Nodes.Clear();

		if (dataSet.Tables[0].Rows.Count > 0)
		{
			// The key check keeps the script from being registered twice in one request.
			if (!Page.ClientScript.IsStartupScriptRegistered("SetVisibleTdUpDown"))
				Page.ClientScript.RegisterStartupScript(GetType(), "SetVisibleTdUpDown", SetVisibleTdUpDownJavaScript(true), true);

			// These values must be stored before DataBind at 179. NodeBound compares each row's
			// level with SureGirilenDuzeyId, and the date calculation it triggers divides by
			// HaftalikDersSaati.
			SureGirilenDuzeyId = dataSet.Tables[0].Rows[0][OgretimProgramiBLL.DAL.FIELD_SUREGIRILENDUZEYID].ToString();
			ToplamDersSaati = decimal.Parse(dataSet.Tables[0].Rows[0][OgretimProgramiBLL.DAL.FIELD_TOPLAMDERSSAATI].ToString());

			DersHavuzlariBLL dersHavuzuBll = new DersHavuzlariBLL();
			dersHavuzuBll.Get(dataSet.Tables[0].Rows[0][OgretimProgramiBLL.DAL.FIELD_DERSHAVUZUID].ToString());
			// The int cast drops any fractional part of the weekly hours before the value is
			// stored as a decimal, so 2.5 becomes 2.
			HaftalikDersSaati = (int) dersHavuzuBll.HaftalikDersSaati;

			tvOgretimProgrami.DataSource = DugumBLL.FindByOgretimProgramiID(dataSet.Tables[0].Rows[0][OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID].ToString(), false);
			tvOgretimProgrami.DataBind();

			// Collapsing all nodes and then expanding only the first keeps the rest of the tree
			// closed.
			tvOgretimProgrami.CollapseAllNodes();

			// 1.node'u expand et ki dügümMiktarı 0 ise parent nodelar expand olmasın
			if (tvOgretimProgrami.Nodes.Count >= 1)
			{
				tvOgretimProgrami.Nodes[0].Expanded = true;
			}

			// Kaydet ve Otomatik Dağıt butonları aktif olsun
			actionBarYillikPlan.ButtonList[0].Visible = true;
			actionBarYillikPlan.ButtonList[1].Visible = true;


			// Nodes[0] is only used when the tree has at least one node.
			if (tvOgretimProgrami.Nodes.Count >= 1)
				tvOgretimProgrami.Nodes[0].Selected = true;
			// With the first node selected, NodeClick paints its date range. For a parent node,
			// CountNodes also marks every descendant as selected and paints it. If the tree is
			// empty, nothing is selected and NodeClick returns at once.
			NodeClick();
			// Removes the selection marks that CountNodes left on the descendants.
			AllNodeSelectedFalse();

			//Konu adı ve konu tarihleri temizlensin
			if (tvOgretimProgrami.Nodes.Count >= 1)
				tvOgretimProgrami.Nodes[0].Selected = true;
			// These labels were filled by NodeClick and are cleared again, so the newly chosen
			// course starts with no topic shown.
			bLabel_KonuTarihleri.Text = "";
			bLegendLabel_KonuAdi.Text = "";
		}
		else
		{
			// When the course has no curriculum, the tree area and the first two action buttons
			// are hidden.
			if (!Page.ClientScript.IsStartupScriptRegistered("SetVisibleTdUpDown"))
				Page.ClientScript.RegisterStartupScript(GetType(), "SetVisibleTdUpDown", SetVisibleTdUpDownJavaScript(false), true);

			actionBarYillikPlan.ButtonList[0].Visible = false;
			actionBarYillikPlan.ButtonList[1].Visible = false;
		}
	}

	protected void tvOgretimProgrami_NodeBound(Object o, RadTreeNodeEventArgs e)
	{
		// Every column is copied into a node attribute, because the attributes hold the node's
		// state across postbacks and are what MakeXmlForDugum writes. A field added to the saved
		// XML must therefore be copied here as well.
		DataRowView rowView = (DataRowView) e.NodeBound.DataItem;
		RadTreeNode node = e.NodeBound;

		node.Attributes[DugumBLL.DAL.FIELD_DUGUMID] = rowView[DugumBLL.DAL.FIELD_DUGUMID].ToString();
		node.Attributes[DugumBLL.DAL.FIELD_PARENTDUGUMID] = rowView[DugumBLL.DAL.FIELD_PARENTDUGUMID].ToString();
		node.Attributes[DugumBLL.DAL.FIELD_OGRETIMPROGRAMIID] = rowView[DugumBLL.DAL.FIELD_OGRETIMPROGRAMIID].ToString();
		node.Attributes[DugumBLL.DAL.FIELD_KAZANIMID] = rowView[DugumBLL.DAL.FIELD_KAZANIMID].ToString();
		node.Attributes[DugumBLL.DAL.FIELD_DUGUMSIRA] = rowView[DugumBLL.DAL.FIELD_DUGUMSIRA].ToString();
		node.Attributes[DugumBLL.DAL.FIELD_ISKAZANIM] = rowView[DugumBLL.DAL.FIELD_ISKAZANIM].ToString();
		node.Attributes[DugumBLL.DAL.FIELD_DUZEYID] = rowView[DugumBLL.DAL.FIELD_DUZEYID].ToString();
		node.Attributes[DugumBLL.DAL.FIELD_ISAKTIF] = rowView[DugumBLL.DAL.FIELD_ISAKTIF].ToString();
		node.Attributes[DugumBLL.DAL.FIELD_ISBILSA] = rowView[DugumBLL.DAL.FIELD_ISBILSA].ToString();
		string dugumTitle = rowView[DugumBLL.DAL.FIELD_DUGUMACIKLAMA].ToString();
		node.Attributes[DugumBLL.DAL.FIELD_DUGUMACIKLAMA] = rowView[DugumBLL.DAL.FIELD_DUGUMACIKLAMA].ToString();

		// An empty or "0" duration is stored as an empty string, which the later checks treat as
		// having no duration. The cast at 235 expects the column to hold a decimal.
		if (rowView[DugumBLL.DAL.FIELD_DUGUMSURE].ToString() != "" && rowView[DugumBLL.DAL.FIELD_DUGUMSURE].ToString() != "0")
		{
			dugumTitle += " (" + ((decimal)rowView[DugumBLL.DAL.FIELD_DUGUMSURE]).ToString("0.00") + ")";
			node.Attributes[DugumBLL.DAL.FIELD_DUGUMSURE] = rowView[DugumBLL.DAL.FIELD_DUGUMSURE].ToString();
		}
		else
			node.Attributes[DugumBLL.DAL.FIELD_DUGUMSURE] = "";

		// Only nodes at the duration-entry level get a start date and the SureGirilebilir flag
		// "1". Every other node gets an empty date and "0".
		if (rowView[DugumBLL.DAL.FIELD_DUZEYID].ToString() == SureGirilenDuzeyId)
		{
			if (rowView[DugumBLL.DAL.FIELD_EGITIMBASLANGICTARIHI].ToString() != "")
			{
				DateTime tempDate;
				if (DateTime.TryParse(rowView[DugumBLL.DAL.FIELD_EGITIMBASLANGICTARIHI].ToString(), out tempDate))
				{
					// tempDate becomes the computed end date; the attribute below keeps the
					// original start from the row.
					DateTime baslangicDate = tempDate;
					// After this call, tempDate holds the end date, moved past weekends, holidays
					// and the term break.
					EgitimBaslangicTarihiDuzenle(rowView[DugumBLL.DAL.FIELD_DUGUMSURE].ToString(), ref tempDate);

					string baslangic, bitis;
					BaslangicBitisTarihleriniDuzenle(rowView[DugumBLL.DAL.FIELD_EGITIMBASLANGICTARIHI].ToString(), tempDate, out baslangic, out bitis);

					// Gives one label, for example "<month> I. <week>", or two labels joined by "
					// - " when the start and end fall in different weeks.
					string week = getDugumWeek(baslangic, bitis);

					if (week != "")
						dugumTitle += " [" + week + "]";

					// The date is stored in the current culture's short format. Every later read
					// uses DateTime.Parse or TryParse in the same culture.
					node.Attributes[DugumBLL.DAL.FIELD_EGITIMBASLANGICTARIHI] = baslangicDate.ToShortDateString();
				}
			}
			else
				node.Attributes[DugumBLL.DAL.FIELD_EGITIMBASLANGICTARIHI] = "";

			// NodeClick and CountNodes read this flag to decide whether a node's date range is
			// painted.
			node.Attributes["SureGirilebilir"] = "1";
		}
		else
		{
			node.Attributes[DugumBLL.DAL.FIELD_EGITIMBASLANGICTARIHI] = "";
			node.Attributes["SureGirilebilir"] = "0";
		}

		node.Text = dugumTitle;
	}

	protected void actionBarYillikPlan_ActionBarClick(ActionBarEventArgs e)
	{
		switch (e.Button.Type)
		{
			case ActionBarButtonType.Custom:
				OtomatikDagit();
				break;

			case ActionBarButtonType.Save:
				DugumKaydet();
				break;

			case ActionBarButtonType.Cancel:
				// Passing false keeps Response.Redirect from ending the response at once.
				Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default), false);
				break;
		}
	}

	/// <summary>
	/// Assigns dates to duration-level nodes one after another from the start of term 1, in
	/// GetAllNodes order. The changes are made only to node attributes, text and the calendar, and
	/// nothing is saved until Save is clicked.
	/// </summary>
	private void OtomatikDagit()
	{
		SetDefaultBackColorAndClearAttributes();

		// This running date carries from node to node. After each node it holds that node's end
		// date, so the next node starts on the same day the previous one ends.
		DateTime tempDate = currentUser.Donem1BaslangicTarihi;
		string baslangic, bitis, nodeText;
		foreach (RadTreeNode mNode in tvOgretimProgrami.GetAllNodes())
		{
			if (mNode.Attributes[DugumBLL.DAL.FIELD_DUZEYID] == SureGirilenDuzeyId)
			{
				// A node with no duration leaves the running date unchanged. Its start and end are
				// then the same day, and the next node starts on that day as well.
				mNode.Attributes[DugumBLL.DAL.FIELD_EGITIMBASLANGICTARIHI] = tempDate.ToShortDateString();

				nodeText = mNode.Attributes[DugumBLL.DAL.FIELD_DUGUMACIKLAMA];

				if (mNode.Attributes[DugumBLL.DAL.FIELD_DUGUMSURE] != "" && mNode.Attributes[DugumBLL.DAL.FIELD_DUGUMSURE] != "0")
					nodeText += " (" + mNode.Attributes[DugumBLL.DAL.FIELD_DUGUMSURE] + ")";


				// The duration is used as stored, so the text at 311 shows it unformatted, unlike
				// the two-decimal form used by NodeBound.
				EgitimBaslangicTarihiDuzenle(mNode.Attributes[DugumBLL.DAL.FIELD_DUGUMSURE], ref tempDate);

				BaslangicBitisTarihleriniDuzenle(mNode.Attributes[DugumBLL.DAL.FIELD_EGITIMBASLANGICTARIHI], tempDate, out baslangic, out bitis);

				// Each node gets a new random color. Where two ranges share a boundary day, the
				// later node's color covers the earlier one.
				SetBackColorAndAttributes(baslangic, bitis, nodeText);


				string week = getDugumWeek(baslangic, bitis);

				if (week != "")
					week = " [" + week + "]";

				mNode.Text = nodeText + week;
			}
		}
	}

	/// <summary>
	/// Expects baslangic as the current culture writes a date (ToShortDateString, or a date with
	/// its time). Both outputs are yyyyMMdd, matching the calendar cell IDs.
	/// </summary>
	private static void BaslangicBitisTarihleriniDuzenle(string baslangic, DateTime bitis, out string baslangicTarihi, out string bitisTarihi)
	{
		//yyyyMMdd formatinda
		baslangicTarihi = DateTime.Parse(baslangic).ToString("yyyyMMdd");
		bitisTarihi = bitis.Year.ToString("0000") + bitis.Month.ToString("00") + bitis.Day.ToString("00");
	}

	/// <summary>
	/// Counts through the yyyyMMdd values as plain integers. Values such as a 32nd day or a 13th
	/// month match no cell and are skipped by the null check.
	/// </summary>
	private void SetDefaultBackColorAndClearAttributes()
	{
		//yyyyMMdd formatinda
		string baslangic = currentUser.Donem1BaslangicTarihi.Year.ToString("0000") +
		                   currentUser.Donem1BaslangicTarihi.Month.ToString("00") + currentUser.Donem1BaslangicTarihi.Day.ToString("00");
		string bitis = currentUser.Donem2BitisTarihi.Year.ToString("0000") + currentUser.Donem2BitisTarihi.Month.ToString("00") +
		               currentUser.Donem2BitisTarihi.Day.ToString("00");

		for (int i = int.Parse(baslangic); i < int.Parse(bitis); i++)
		{
			bTextBox txtBox = (bTextBox) egitimYiliTakvimi.FindControl(i.ToString());
			if (txtBox != null)
			{
				// Disabled, Saturday and Sunday cells are left as they are. Holiday cells are
				// reset like working days.
				if (txtBox.BackColor != DisabledTextboxBackcolor)
				{
					if (txtBox.Text != ResourceManager.GetString("TakvimComponent_Cumartesi_Harf") &&
					    txtBox.Text != ResourceManager.GetString("TakvimComponent_Pazar_Harf"))
					{
						txtBox.BackColor = Color.White;
						txtBox.Attributes.Remove("nodeText");
						txtBox.Attributes.Remove("onClick");
					}
				}
			}
		}
	}

	/// <summary>
	/// Returns a week label for the start date and for the end date. If one of the strings is too
	/// short or is not a valid date, the catch returns whatever was built before the error, which
	/// is empty when the start date fails.
	/// </summary>
	private string getDugumWeek(string baslangicTarihi, string bitisTarihi)
	{
		string week = "";

		try
		{
			for (int i = 0; i < 2; i++)
			{
				string tempDate = i == 0 ? baslangicTarihi : bitisTarihi;

				DateTime dateTime = new DateTime(Convert.ToInt32(tempDate.Substring(0, 4)),
				                                 Convert.ToInt32(tempDate.Substring(4, 2)), Convert.ToInt32(tempDate.Substring(6, 2)));

				//Günü Al
				DayOfWeek dayOfWeek = dateTime.DayOfWeek;

				//Ayın Günü
				int day = dateTime.Day;
				int monthNo = dateTime.Month;

				// The resource key is "__GENEL_Ay" followed by a month number from 1 to 12.
				string tempWeek = string.Concat(ResourceManager.GetString("__GENEL_Ay" + monthNo) + " ");

				// Week of the month, weeks running Monday to Sunday: week I holds the 1st, each Monday
				// starts the next. (dayOfWeek + 6) % 7 counts the days since Monday, so day minus it is
				// the date of the week's Monday (1 or less in week I). Friday the 1st gives I, Monday
				// the 4th II; the result is always 1 to 6.
				int tempWeekNo = (day - ((int)dayOfWeek + 6) % 7 + 12) / 7;
				if (tempWeekNo <= 1)
					tempWeek += "I";
				else if (tempWeekNo <= 2)
					tempWeek += "II";
				else if (tempWeekNo <= 3)
					tempWeek += "III";
				else if (tempWeekNo <= 4)
					tempWeek += "IV";
				else if (tempWeekNo <= 5)
					tempWeek += "V";
				else if (tempWeekNo <= 6)
					tempWeek += "VI";

				tempWeek += ". " + ResourceManager.GetString("__HAFTA");

				// When the start and end fall in the same week, the second label equals the first
				// and is not added again.
				if (week != tempWeek && tempWeek != "")
				{
					if (week != "")
						week += " - ";

					week += tempWeek;
				}
			}
		}
		catch
		{
		}

		return week;
	}

	/// <summary>
	/// The range includes both the start and the end date. Working-day cells get the color, the
	/// node text as tooltip and a click handler. Saturday and holiday cells get only a tooltip and
	/// the handler, and Sunday cells are not touched.
	/// </summary>
	private void SetBackColorAndAttributes(string baslangicTarihi, string bitisTarihi, string nodeText)
	{
		Color randomColor = Color.FromArgb(Rand.Next(256), Rand.Next(256), Rand.Next(256));

		for (int i = int.Parse(baslangicTarihi); i <= int.Parse(bitisTarihi); i++)
		{
			bTextBox txtBox = (bTextBox) egitimYiliTakvimi.FindControl(i.ToString());

			if (txtBox != null)
			{
				if (txtBox.BackColor != DisabledTextboxBackcolor)
				{
					if (txtBox.Text != ResourceManager.GetString("TakvimComponent_Cumartesi_Harf") &&
					    txtBox.Text != ResourceManager.GetString("TakvimComponent_Pazar_Harf") &&
					    txtBox.Text != ResourceManager.GetString("TakvimComponent_Tatil_Harf"))
					{
						txtBox.BackColor = randomColor;
						txtBox.ToolTip = nodeText;
						txtBox.Attributes["onClick"] = "textClick(this);return false;";
					}
					else if (txtBox.Text == ResourceManager.GetString("TakvimComponent_Cumartesi_Harf"))
					{
						txtBox.ToolTip = ResourceManager.GetString("__GENEL_Gun_Cumartesi");
						txtBox.Attributes["onClick"] = "textClick(this);return false;";
					}
					else if (txtBox.Text == ResourceManager.GetString("TakvimComponent_Tatil_Harf"))
					{
						txtBox.ToolTip = ResourceManager.GetString("__GENEL_Gun_Tatil");
						txtBox.Attributes["onClick"] = "textClick(this);return false;";
					}
				}
			}
		}
	}

	/// <summary>
	/// Every node is saved in one call. Any exception is shown in a message box instead of escaping
	/// the handler.
	/// </summary>
	private void DugumKaydet()
	{
		try
		{
			DugumBLL.Save(MakeXmlForDugum());
		}
		catch (Exception ex)
		{
			new bMessageBox(this).showMessage(new ExceptionManager(ex).Message);
		}
	}

	/// <summary>
	/// Writes a flat list with one Dugum element per node. The hierarchy is kept only through the
	/// parent id attribute, and the string comes from the StringBuilder that the XmlWriter writes
	/// into.
	/// </summary>
	private string MakeXmlForDugum()
	{
		StringBuilder stringBuilder = new StringBuilder();
		XmlWriter w = XmlWriter.Create(stringBuilder);
		if (w != null)
		{
			// XML definition.
			w.WriteStartElement("Nodes");
			foreach (RadTreeNode mNode in tvOgretimProgrami.GetAllNodes())
			{
				w.WriteStartElement("Dugum");
				w.WriteAttributeString(DugumBLL.DAL.FIELD_DUGUMID, mNode.Attributes[DugumBLL.DAL.FIELD_DUGUMID]);
				w.WriteAttributeString(DugumBLL.DAL.FIELD_PARENTDUGUMID, mNode.Attributes[DugumBLL.DAL.FIELD_PARENTDUGUMID]);
				w.WriteAttributeString(DugumBLL.DAL.FIELD_OGRETIMPROGRAMIID, mNode.Attributes[DugumBLL.DAL.FIELD_OGRETIMPROGRAMIID]);
				w.WriteAttributeString(DugumBLL.DAL.FIELD_KAZANIMID, mNode.Attributes[DugumBLL.DAL.FIELD_KAZANIMID]);
				w.WriteAttributeString(DugumBLL.DAL.FIELD_DUGUMACIKLAMA, mNode.Attributes[DugumBLL.DAL.FIELD_DUGUMACIKLAMA]);
				w.WriteAttributeString(DugumBLL.DAL.FIELD_DUGUMSIRA, mNode.Attributes[DugumBLL.DAL.FIELD_DUGUMSIRA]);
				w.WriteAttributeString(DugumBLL.DAL.FIELD_ISKAZANIM, mNode.Attributes[DugumBLL.DAL.FIELD_ISKAZANIM]);
				// Replacing a comma with a dot gives a duration text that does not depend on the
				// culture, so "1,5" becomes "1.5".
				w.WriteAttributeString(DugumBLL.DAL.FIELD_DUGUMSURE, mNode.Attributes[DugumBLL.DAL.FIELD_DUGUMSURE].Replace(",", "."));

				DateTime date;
				// Dates are sent as yyyyMMdd. An empty or unparsable start date is written with a
				// null value, which XmlWriter writes as an empty attribute.
				if (DateTime.TryParse(mNode.Attributes[DugumBLL.DAL.FIELD_EGITIMBASLANGICTARIHI], out date))
				{
					w.WriteAttributeString(DugumBLL.DAL.FIELD_EGITIMBASLANGICTARIHI,
					             date.Year.ToString("0000") + date.Month.ToString("00") + date.Day.ToString("00"));
				}
				else
					w.WriteAttributeString(DugumBLL.DAL.FIELD_EGITIMBASLANGICTARIHI, null);

				w.WriteAttributeString(DugumBLL.DAL.FIELD_DUZEYID, mNode.Attributes[DugumBLL.DAL.FIELD_DUZEYID]);
				w.WriteAttributeString(DugumBLL.DAL.FIELD_ISAKTIF, mNode.Attributes[DugumBLL.DAL.FIELD_ISAKTIF]);
				w.WriteAttributeString(DugumBLL.DAL.FIELD_ISBILSA, mNode.Attributes[DugumBLL.DAL.FIELD_ISBILSA]);

				w.WriteEndElement();
			}
			w.WriteEndElement();
			// Close flushes the writer into the builder, so it must come before ToString, or the
			// returned text may be incomplete.
			w.Close();
		}
		return stringBuilder.ToString();
	}

	/// <summary>
	/// Sets or clears the selected node's start date from the picker and rebuilds the node text as
	/// description, duration and date in parentheses. Neither the week label nor the calendar is
	/// recalculated here.
	/// </summary>
	protected void dtpEgitimBaslangicTarihi_SelectedDateChanged(object sender, SelectedDateChangedEventArgs e)
	{
		if (tvOgretimProgrami.SelectedNode == null)
			return;

		string tempText = tvOgretimProgrami.SelectedNode.Attributes[DugumBLL.DAL.FIELD_DUGUMACIKLAMA];

		DateTime tempDate;
		// When no date is picked, SelectedDate is null and its ToString is empty, so TryParse
		// fails and the attribute becomes empty.
		tvOgretimProgrami.SelectedNode.Attributes[DugumBLL.DAL.FIELD_EGITIMBASLANGICTARIHI] = DateTime.TryParse(dtpEgitimBaslangicTarihi.SelectedDate.ToString(), out tempDate)
		                                                                                      	? tempDate.ToShortDateString()
		                                                                                      	: "";

		if (tvOgretimProgrami.SelectedNode.Attributes[DugumBLL.DAL.FIELD_DUGUMSURE] != "" && tvOgretimProgrami.SelectedNode.Attributes[DugumBLL.DAL.FIELD_DUGUMSURE] != "0")
		{
			tempText += " (" + tvOgretimProgrami.SelectedNode.Attributes[DugumBLL.DAL.FIELD_DUGUMSURE] + ")";
		}

		if (tvOgretimProgrami.SelectedNode.Attributes[DugumBLL.DAL.FIELD_EGITIMBASLANGICTARIHI] != "")
			tempText += " (" + tvOgretimProgrami.SelectedNode.Attributes[DugumBLL.DAL.FIELD_EGITIMBASLANGICTARIHI] + ")";

		tvOgretimProgrami.SelectedNode.Text = tempText;
	}

	/// <summary>
	/// Walks the subtree depth first, marking each node as selected and painting every
	/// duration-level node. The ref argument ends up holding the start date of the last
	/// duration-level node visited, and an exception at this level makes the method return false.
	/// </summary>
	private bool CountNodes(RadTreeNodeCollection nodes, ref string baslangicTarihi)
	{
		bool success = true;

		try
		{
			for (int i = 0; i < nodes.Count; i++)
			{
				nodes[i].Selected = true;

				if (nodes[i].Attributes["SureGirilebilir"] == "1")
				{
					baslangicTarihi = nodes[i].Attributes[DugumBLL.DAL.FIELD_EGITIMBASLANGICTARIHI];
					// SeciliNodeBoyama catches its own errors, so an empty or invalid date does
					// not end the walk.
					SeciliNodeBoyama(nodes[i], baslangicTarihi);
				}

				if (nodes[i].Nodes.Count > 0)
				{
					CountNodes(nodes[i].Nodes, ref baslangicTarihi);
				}
			}
		}
		catch
		{
			success = false;
		}

		return success;
	}

	protected void tvOgretimProgrami_NodeClick(object o, RadTreeNodeEventArgs e)
	{
		NodeClick();
	}

	/// <summary>
	/// Shows the selected node's title, repaints the calendar for it or for its duration-level
	/// descendants, then moves the date picker to its start date. When the node has no valid start
	/// date, the picker is cleared.
	/// </summary>
	private void NodeClick()
	{
		bLabel_KonuTarihleri.Text = "";
		SetDefaultBackColorAndClearAttributes();

		string baslangicTarihi = string.Empty;

		if (tvOgretimProgrami.SelectedNode != null)
		{
			bLegendLabel_KonuAdi.Text = tvOgretimProgrami.SelectedNode.Text;

			// A duration-level leaf is painted here and again at 601, and each call draws a new
			// random color.
			if (tvOgretimProgrami.SelectedNode.Attributes["SureGirilebilir"] == "1")
			{
				baslangicTarihi = tvOgretimProgrami.SelectedNode.Attributes[DugumBLL.DAL.FIELD_EGITIMBASLANGICTARIHI];

				if (baslangicTarihi != "")
				{
					SeciliNodeBoyama(tvOgretimProgrami.SelectedNode, baslangicTarihi);
				}
			}


			if (tvOgretimProgrami.SelectedNode.Nodes.Count == 0)
			{
				if (tvOgretimProgrami.SelectedNode.Attributes["SureGirilebilir"] == "1")
				{
					baslangicTarihi = tvOgretimProgrami.SelectedNode.Attributes[DugumBLL.DAL.FIELD_EGITIMBASLANGICTARIHI];

					SeciliNodeBoyama(tvOgretimProgrami.SelectedNode, baslangicTarihi);
				}
			}
			else
			{
				// For a parent node, the picker is left unchanged when painting fails or when the
				// last duration-level descendant has no start date.
				if (!CountNodes(tvOgretimProgrami.SelectedNode.Nodes, ref baslangicTarihi))
					return;

				if (baslangicTarihi == "")
					return;
			}
		}
		else
			return;

		if (tvOgretimProgrami.SelectedNode.Attributes["SureGirilebilir"] == "0")
		{
			dtpEgitimBaslangicTarihi.SelectedDate = null;
			return;
		}
		else
		{
			DateTime tempDate;
			if (DateTime.TryParse(tvOgretimProgrami.SelectedNode.Attributes[DugumBLL.DAL.FIELD_EGITIMBASLANGICTARIHI], out tempDate))
				dtpEgitimBaslangicTarihi.SelectedDate = tempDate;
			else
				dtpEgitimBaslangicTarihi.SelectedDate = null;
		}

		// The text from " [" onward is the week label added by NodeBound or OtomatikDagit.
		// Substring(index + 1) keeps the bracket, so "Konu (4.00) [X]" shows "[X]".
		int index = tvOgretimProgrami.SelectedNode.Text.IndexOf(" [");

		if (index > 0)
		{
			bLabel_KonuTarihleri.Text = tvOgretimProgrami.SelectedNode.Text.Substring(index + 1);
		}
	}

	/// <summary>
	/// Paints one node's range starting from its stored start date. An empty or invalid date or
	/// duration is skipped silently by the catch.
	/// </summary>
	private void SeciliNodeBoyama(RadTreeNode node, string tarih)
	{
		try
		{
			DateTime date = DateTime.Parse(tarih);

			EgitimBaslangicTarihiDuzenle(node.Attributes[DugumBLL.DAL.FIELD_DUGUMSURE], ref date);

			string baslangicTarihi, bitisTarihi;
			// The original text is passed as the start, so painting begins on the stored date even
			// if it is a weekend.
			BaslangicBitisTarihleriniDuzenle(tarih, date, out baslangicTarihi, out bitisTarihi);

			SetBackColorAndAttributes(baslangicTarihi, bitisTarihi, node.Text);
		}
		catch
		{
		}
	}

	/// <summary>
	/// Turns a duration into an end date by adding calendar days. Weekends inside the span are
	/// counted, and only the first and last day are moved past non-working cells.
	/// </summary>
	private void EgitimBaslangicTarihiDuzenle(string dugumSuresi, ref DateTime date)
	{
		double eklenecekGun = 0;

		// An empty, non-numeric or non-positive duration returns here, so the date is left
		// unchanged and is not moved past weekends.
		if (dugumSuresi == "")
			return;

		decimal temp;
		if (!decimal.TryParse(dugumSuresi, out temp))
			return;

		if (temp <= 0)
			return;

		GunCumartesiPazarDonemOrtasiSonuKontrol(ref date);

		// With 4 weekly hours, a duration of 10 gives 2.5 weeks. Convert.ToInt16 rounds half to
		// even, so that becomes 2 weeks, or 14 days, while 14 hours gives 3.5, rounded to 4 weeks,
		// or 28 days. If the weekly hours are zero, this division throws.
		if (decimal.Parse(dugumSuresi) > HaftalikDersSaati || decimal.Parse(dugumSuresi) == HaftalikDersSaati)
		{
			//Hafta atlıyorsa
			decimal gun = decimal.Parse(dugumSuresi) / HaftalikDersSaati;
			eklenecekGun = Convert.ToInt16(gun) * 7;
		}
		else if (decimal.Parse(dugumSuresi) < HaftalikDersSaati)
		{
			//Hafta atlamıyorsa
			decimal gun = HaftalikDersSaati / decimal.Parse(dugumSuresi);
			// With 4 weekly hours, 1 hour gives 4 days and 3 hours gives 1.33, rounded to 1 day.
			eklenecekGun = Convert.ToInt16(gun);
		}

		
		// AddDays counts calendar days, so a Monday plus 4 is Friday. The check that follows then
		// moves the date off a weekend or holiday.
		date = date.AddDays(eklenecekGun);
		GunCumartesiPazarDonemOrtasiSonuKontrol(ref date);
	}

	/// <summary>
	/// Moves the date forward to a working calendar cell, then shifts it out of the break between
	/// the terms and keeps it from going past the end of term 2.
	/// </summary>
	private void GunCumartesiPazarDonemOrtasiSonuKontrol(ref DateTime date)
	{
		string tempDate;
		bTextBox txtBox;

		// Saturday jumps straight to Monday and Sunday or a holiday moves one day. The loop stops
		// at a working cell or at a date that has no cell.
		while (true)
		{
			//yyyyMMdd formatinda
			tempDate = date.Year.ToString("0000") + date.Month.ToString("00") + date.Day.ToString("00");
			txtBox = (bTextBox) egitimYiliTakvimi.FindControl(tempDate);

			if (txtBox == null)
				break;

			if (txtBox.Text == ResourceManager.GetString("TakvimComponent_Cumartesi_Harf"))
			{
				date = date.AddDays(2);
			}
			else if (txtBox.Text == ResourceManager.GetString("TakvimComponent_Pazar_Harf"))
			{
				date = date.AddDays(1);
			}
			else if (txtBox.Text == ResourceManager.GetString("TakvimComponent_Tatil_Harf"))
			{
				date = date.AddDays(1);
			}
			else
				break;
		}

		// A date strictly inside the break is moved forward by the whole break length and keeps
		// its offset, so 3 days after the end of term 1 becomes 3 days after the start of term 2.
		// The recursive call then checks the new day again.
		if (date > currentUser.Donem1BitisTarihi && date < currentUser.Donem2BaslangicTarihi)
		{
			TimeSpan timeSpan;

			timeSpan = currentUser.Donem2BaslangicTarihi - currentUser.Donem1BitisTarihi;

			date = date.AddDays(timeSpan.TotalDays);

			GunCumartesiPazarDonemOrtasiSonuKontrol(ref date);
		}
		else if (date > currentUser.Donem2BitisTarihi)
		{
			// Dates past the end of term 2 are clamped to that day without checking for weekends
			// again.
			date = currentUser.Donem2BitisTarihi;
		}
	}

	/// <summary>
	/// Clears the selection marks that CountNodes sets on every node it visits.
	/// </summary>
	private void AllNodeSelectedFalse()
	{
		foreach (RadTreeNode node in tvOgretimProgrami.GetAllNodes())
		{
			node.Selected = false;
		}
	}

	/// <summary>
	/// Yukarı taşı butonu
	/// </summary>
	protected void btnYukari_Click(object sender, ImageClickEventArgs e)
	{
		// Any exception here, including from the log lookup, is shown in a message box. The tree
		// may already have been reordered by then.
		try
		{
			RadTreeNode selected = tvOgretimProgrami.SelectedNode;

			if (selected == null)
				return;

			if (selected.Index == 0)
				return;

			RadTreeNode prev = tvOgretimProgrami.SelectedNode.Prev;
			RadTreeNode selectedClone = selected.Clone();

			#region Sıralama sayılarını değiştir

			string tempSelected = selected.Attributes[DugumBLL.DAL.FIELD_DUGUMSIRA];
			string tempPrev = prev.Attributes[DugumBLL.DAL.FIELD_DUGUMSIRA];
			prev.Attributes[DugumBLL.DAL.FIELD_DUGUMSIRA] = tempSelected;
			selectedClone.Attributes[DugumBLL.DAL.FIELD_DUGUMSIRA] = tempPrev;

			#endregion

			// The insert must come before the removal, because it reads the original's index. With
			// the node at index 3, the clone goes to 2, the original moves to 4 and is removed, so
			// the previous sibling ends at 3.
			tvOgretimProgrami.SelectedNode.Parent.Nodes.Insert(selected.Index - 1, selectedClone);
			selected.Remove();

            #region Datayı OgretimProgramiDegisimleri tablosuna kaydet
            
            OgretimProgramiDegisimleriBLL ogretimProgramiBll = new OgretimProgramiDegisimleriBLL();

            DataSet dataSet = OgretimProgramiBLL.FindByDersHavuzuID(ddlDersler.SelectedValue);
            
            ogretimProgramiBll.OgretimProgramiDegisimID = Guid.NewGuid().ToString();
            ogretimProgramiBll.OgretimProgramiID = dataSet.Tables[0].Rows[0][OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID].ToString();
			ogretimProgramiBll.DugumID = selected.Value;
			ogretimProgramiBll.DegisimTurID = 8;
			ogretimProgramiBll.DegisimZamani = DateTime.Now;
			ogretimProgramiBll.DegisimOncesindekiAciklama = selectedClone.Text;
			ogretimProgramiBll.DegisimOncesiDugumSira = Convert.ToInt32(tempSelected);
			// An empty duration is logged as zero.
			ogretimProgramiBll.DegisimOncesiDugumSure = selectedClone.Attributes[DugumBLL.DAL.FIELD_DUGUMSURE] == "" ? 0 : Convert.ToDecimal(selectedClone.Attributes[DugumBLL.DAL.FIELD_DUGUMSURE]);
			ogretimProgramiBll.Save();

            #endregion
		}
		catch (Exception ex)
		{
			new bMessageBox(this).showMessage(new ExceptionManager(ex).Message);
		}  
	}

	/// <summary>
	/// Aşağı taşı butonu
	/// </summary>
	protected void btnAsagi_Click(object sender, ImageClickEventArgs e)
	{
		// Moves the selected node down by lifting its next sibling above it, so the selected node
		// object stays in the tree together with its selection.
		try
		{
			RadTreeNode selected = tvOgretimProgrami.SelectedNode;
			if (selected == null)
				return;

			RadTreeNode next = selected.Next;

			if (next == null)
				return;

			RadTreeNode nextClone = next.Clone();

			#region Sıralama sayılarını değiştir

			string tempSelected = selected.Attributes[DugumBLL.DAL.FIELD_DUGUMSIRA];
			string tempNext = next.Attributes[DugumBLL.DAL.FIELD_DUGUMSIRA];
			selected.Attributes[DugumBLL.DAL.FIELD_DUGUMSIRA] = tempNext;
			nextClone.Attributes[DugumBLL.DAL.FIELD_DUGUMSIRA] = tempSelected;

			#endregion

			// next.Index - 1 is the selected node's index. With the selected node at 2, the clone
			// of the next node goes to 2, the selected node moves to 3, and the original next
			// node, now at 4, is removed.
			tvOgretimProgrami.SelectedNode.Parent.Nodes.Insert(next.Index - 1, nextClone);
			next.Remove();

            #region Datayı OgretimProgramiDegisimleri tablosuna kaydet

            OgretimProgramiDegisimleriBLL ogretimProgramiBll = new OgretimProgramiDegisimleriBLL();

            DataSet dataSet = OgretimProgramiBLL.FindByDersHavuzuID(ddlDersler.SelectedValue);

            ogretimProgramiBll.OgretimProgramiDegisimID = Guid.NewGuid().ToString();
            ogretimProgramiBll.OgretimProgramiID = dataSet.Tables[0].Rows[0][OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID].ToString();
			ogretimProgramiBll.DugumID = selected.Value;
			ogretimProgramiBll.DegisimTurID = 8;
			ogretimProgramiBll.DegisimZamani = DateTime.Now;
			ogretimProgramiBll.DegisimOncesindekiAciklama = selected.Text;
			ogretimProgramiBll.DegisimOncesiDugumSira = Convert.ToInt32(tempSelected);
			// Convert.ToDecimal throws on an empty duration. The catch then shows the error after
			// the tree has already been reordered and before the log is saved.
			ogretimProgramiBll.DegisimOncesiDugumSure = Convert.ToDecimal(nextClone.Attributes[DugumBLL.DAL.FIELD_DUGUMSURE]);
			ogretimProgramiBll.Save();

            #endregion

		}
		catch (Exception ex)
		{
			new bMessageBox(this).showMessage(new ExceptionManager(ex).Message);
		}
	}
}
