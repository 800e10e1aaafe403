/*
 * Builds an editable school-year calendar grid from the stored holiday codes and saves it back
 * through TakvimBLL. Page_Load rebuilds the grid on every request once an education year is
 * chosen. PrepareTakvimScreen makes one row per month across both terms with 31 single-letter text
 * boxes, greys out days outside the terms and overlays the stored codes. SaveTakvim walks the same
 * table again by its ID and sends each non-grey box as an XML element. The grey back colour is the
 * shared marker that PrepareTakvimScreen, CheckRowValidity and SaveTakvim all use to tell inactive
 * days apart.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml;
using System.Drawing;
using Telerik.WebControls;

using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Enumeration;
using BelteRio.Web.ToolboxControls.Component;

public class DesktopModules_Sabitler_EgitimYiliTakvimi : PortalModuleControl
{

	#region Controls
	protected bLegendLabel bLegendLabel_EgitimYili;
	protected bLabel BLabelKaydedildi;
	protected bLoadingPanel LoadingPanel;
	protected Panel TakvimPanel;
	protected PlaceHolder TakvimPlaceHolder;
	protected bLabel Component_Takvim_LegendLgnLabel;
	protected PlaceHolder TakvimLegendPlaceHolder;
	protected bLabel lblNodeText;
	protected bActionBar bActionBar;
	protected RadAjaxManager RAM;
	#endregion

	#region Flds
	/// <summary>
	/// Marks a box as outside the terms or nonexistent; code compares against this colour rather
	/// than a flag, so it decides which days are looked up and saved.
	/// </summary>
	private readonly Color DisabledTextboxBackcolor = Color.LightGray;
	/// <summary>
	/// Paired by position with calendarKeys: GetKeyValue and GetKeyMapValue take a letter's index
	/// in one string and return the letter at that index in the other. Both hold the same text, so
	/// C, P, T and space map to themselves; any other non-empty text gives index -1 and Substring
	/// throws.
	/// </summary>
	private string calendarKeyMap = "CPT ";
	private readonly string calendarKeys = "CPT ";
	#endregion

	#region Properties
	public string CalendarKeys
	{
		get { return calendarKeys; }
	}

	public bool ActionBarAdd { get; set; }
	#endregion

	#region Methods
	protected override void OnInit(EventArgs e)
	{
		ActionBarAdd = true;
		base.OnInit(e);
	}

	// Sayfa yüklendiğinde yapılacaklar
	protected void Page_Load(object sender, EventArgs e)
	{
		if (!Page.IsPostBack)
		{
			if (ActionBarAdd)
			{
				// Kaydet is added first, so ButtonList[0] below is the save button, disabled for
				// users outside the Ogretmen role.
				bActionBar.ButtonList.Add(ActionBarButtonType.Kaydet);
				bActionBar.ButtonList.Add(ActionBarButtonType.Yazdir);
				if (!currentUser.Kullanici.isInRole(Roller.Ogretmen))
				{
					bActionBar.ButtonList[0].Enabled = false;
				}
			}
		}

		// The grid is rebuilt on postbacks too, because its controls are created in code;
		// SaveTakvim finds TakvimTable by ID only if this ran first in the same request.
		if (currentUser.EgitimYili != EgitimYillari._Secilmedi)
		{
			PrepareTakvimScreen();
			bLegendLabel_EgitimYili.Text = ResourceManager.GetEnumDescription(typeof(EgitimYillari), currentUser.EgitimYili);
		}
	}

	// Sayfa hazırlanıyor.
	private void PrepareTakvimScreen()
	{
		TakvimPlaceHolder.Controls.Clear();

		#region Logic

		Table tTakvim = new Table();
		tTakvim.ID = "TakvimTable";
		tTakvim.CellPadding = 0;
		tTakvim.CellSpacing = 0;

		DataSet dsTakvim = TakvimBLL.Find(currentUser.DersYiliID);

		tTakvim.Rows.Add(PrepareHeaderRow());

		// Only Month and Year of the loop date are used. The bound runs one month past the second
		// term's end, e.g. a term ending 20 June gives a July row whose boxes are all grey, which
		// CheckRowValidity then drops.
		DateTime firstDate = currentUser.Donem1BaslangicTarihi;
		for (DateTime date = firstDate; date <= currentUser.Donem2BitisTarihi.AddMonths(1); date = date.AddMonths(1))
		{
			TableRow tr = new TableRow();
			TableCell tc = new TableCell();
			tc.Controls.Add(GetLabelMonth(date.Month));
			tc.Attributes.Add("align", "right");
			tc.Style.Add(HtmlTextWriterStyle.BackgroundColor, "Light gray");
			tr.Cells.Add(tc);
			for (int i = 1; i < 32; i++)
			{
				bTextBox tb = GetTextBox(i, date.Month, date.Year);
				// yyyyMMdd keeps IDs unique in the table, e.g. 5 March 2024 gives 20240305.
				tb.ID = date.Year.ToString("0000") + date.Month.ToString("00") + i.ToString("00");
				tb.Value = GetValue(i, date.Month, date.Year);
				tb.Attributes.Add("tarihSpec", GetTarihSpec(i, date.Month, date.Year));
				tb.OnFocusSelected = true;
				try
				{
					// Throws for days the month lacks, such as 31 June, and the catch hides the
					// box; any other exception in this block hides it as well.
					DateTime dt = new DateTime(date.Year, date.Month, i);

					if (tb.BackColor != DisabledTextboxBackcolor)
					{
						// The filter is month.day.year, e.g. 5 March 2024 gives '3.5.2024'; only
						// the first match is used.
						DataRow[] takvimRows = dsTakvim.Tables[0].Select("Tarih = '" + dt.Month + "." + dt.Day + "." + dt.Year + "'");

						if (takvimRows.Length > 0)
						{
							switch (takvimRows[0]["TatilKodu"].ToString())
							{
								case "N":
									// Gerçekleşmeyen ders olan tatil
									tb.Text = GetKeyValue(" ");
									tb.ReadOnly = false;
									break;
								case "C":
									// hafat sonu C harfi
									tb.Text = GetKeyValue("C");
									tb.ReadOnly = false;
									break;
								case "P":
									tb.Text = GetKeyValue("P");
									// Locked only when the day's tarihSpec maps to P; on weekdays
									// the spec is empty and maps to a space, so the box keeps the
									// ReadOnly that GetTextBox set.
									if (GetKeyMapValue(GetTarihSpec(i, date.Month, date.Year)) == "P")	// Pazar
										tb.ReadOnly = true;
									break;
								case "T":
									// T Harfi edit-able olmasi icin
									tb.Text = GetKeyValue("T");
									tb.ReadOnly = false;
									break;
								default:
									break;
							}
						}
					}
				}
				catch
				{
					//durum : haziran için 31 gün yok 30 gün var
					tb.Visible = false;
				}

				tc = new TableCell();
				tc.Controls.Add(tb);
				tr.Cells.Add(tc);
			}
			// Rows whose boxes are all grey are left out of the table.
			if (CheckRowValidity(tr))
				tTakvim.Rows.Add(tr);
		}

		TakvimPlaceHolder.Controls.Add(tTakvim);

		Table tLegends = new Table();
		tLegends.Width = Unit.Percentage(50);
		tLegends.CellPadding = 0;
		tLegends.CellSpacing = 0;
		tLegends.ID = "TakvimLegendsTable";

		TableRow trLegend = new TableRow();
		TableCell tcLegend = new TableCell();
		tcLegend.Width = Unit.Percentage(40);
		tcLegend.HorizontalAlign = HorizontalAlign.Right;
		bLabel lbl = GetLabelTxt(ResourceManager.GetString("__GENEL_Gun_Cumartesi") + " : " + ResourceManager.GetString("TakvimComponent_Cumartesi_Harf"));
		tcLegend.Controls.Add(lbl);
		trLegend.Cells.Add(tcLegend);

		tcLegend = new TableCell();
		tcLegend.Width = Unit.Percentage(30);
		tcLegend.HorizontalAlign = HorizontalAlign.Right;
		lbl = GetLabelTxt(ResourceManager.GetString("__GENEL_Gun_Pazar") + " : " + ResourceManager.GetString("TakvimComponent_Pazar_Harf"));
		tcLegend.Controls.Add(lbl);
		trLegend.Cells.Add(tcLegend);

		tcLegend = new TableCell();
		tcLegend.Width = Unit.Percentage(30);
		tcLegend.HorizontalAlign = HorizontalAlign.Right;
		lbl = GetLabelTxt(ResourceManager.GetString("__GENEL_Gun_Tatil") + " : " + ResourceManager.GetString("TakvimComponent_Tatil_Harf"));
		tcLegend.Controls.Add(lbl);
		trLegend.Cells.Add(tcLegend);

		tLegends.Rows.Add(trLegend);

		TakvimLegendPlaceHolder.Controls.Add(tLegends);
		#endregion

	}

	#region Get initial html templates
	private static TableRow PrepareHeaderRow()
	{
		TableRow trHeader = new TableRow();
		TableCell tcHeader = new TableCell();
		bLabel lblNames = new bLabel();
		tcHeader.Controls.Add(lblNames);
		trHeader.Cells.Add(tcHeader);
		for (int i = 1; i < 32; i++)
		{
			tcHeader = new TableCell();
			tcHeader.Controls.Add(GetLabelDay(i));
			tcHeader.HorizontalAlign = HorizontalAlign.Center;
			tcHeader.VerticalAlign = VerticalAlign.Middle;
			trHeader.Cells.Add(tcHeader);
		}
		return trHeader;
	}

	private static bLegendLabel GetLabelMonth(int month)
	{
		return new bLegendLabel() { Text = ResourceManager.GetString("__GENEL_Ay" + month) + "&nbsp;" };
	}

	private static bLabel GetLabelDay(int day)
	{
		return new bLabel() { Text = day.ToString() };
	}

	private static bLabel GetLabelTxt(string txt)
	{
		return new bLabel() { Text = txt };
	}

	// gün-ay-yıl şeklinde aslında :)
	private static string GetValue(int gun, int ay, int yil)
	{
		// Zero-pads by hand, e.g. (5, 3, 2024) gives 05.03.2024, the Tarih that SaveTakvim sends.
		string val = ((gun < 10) ? "0" + gun : gun.ToString());

		val += "." + ((ay < 10) ? "0" + ay : ay.ToString());
		val += "." + yil;
		return val;
	}

	private bTextBox GetTextBox(int gun, int ay, int yil)
	{
		DateTime?[] donemTarihleri = { currentUser.Donem1BaslangicTarihi,
										currentUser.Donem1BitisTarihi,
										currentUser.Donem2BaslangicTarihi,
										currentUser.Donem2BitisTarihi };
		return GetTextBox(gun, ay, yil, donemTarihleri);
	}

	private bTextBox GetTextBox(int gun, int ay, int yil, DateTime?[] donemTarihleri)
	{
		bTextBox tb = new bTextBox();
		tb.MaxLength = 1;
		tb.Width = Unit.Pixel(10);
		tb.EnableViewState = true;

		try
		{
			DateTime takvim = new DateTime(yil, ay, gun);
			// Grey and locked before the first term, after the second, or strictly between them;
			// e.g. a first term ending 19 January and a second starting 3 February greys 20
			// January to 2 February, while both boundary days stay active.
			if (takvim.Date < donemTarihleri[0].Value ||
				takvim.Date > donemTarihleri[3].Value ||
				(takvim.Date > donemTarihleri[1].Value && takvim.Date < donemTarihleri[2].Value) // Dönemler arasındaki tarih aralığı kapatılıyor.
				)
			{
				tb.Text = "";
				tb.ReadOnly = true;
				tb.BackColor = DisabledTextboxBackcolor;
			}
			else
			{
				// Sundays get P and are locked unless the licence type is DENEME; Saturdays get C
				// and stay editable.
				if (takvim.DayOfWeek == DayOfWeek.Sunday)
				{
					tb.Text = GetKeyValue("P");
					if (currentUser.LisansTipi != LisansTipleri.DENEME)
						tb.ReadOnly = true;
				}
				if (takvim.DayOfWeek == DayOfWeek.Saturday)
				{
					tb.Text = GetKeyValue("C");
				}
			}
		}
		catch
		{
			//durum : haziran için 31 gün yok 30 gün var
			tb.Text = "";
			tb.ReadOnly = true;
			tb.BackColor = DisabledTextboxBackcolor;
			// Grey as well as hidden, so CheckRowValidity and SaveTakvim skip nonexistent days by
			// colour alone.
			tb.Visible = false;
		}
		// Tatiller güncellemek için
		if (tb.ReadOnly == false)
			tb.Attributes.Add("onKeyPress", "keyControl(this);return false;");
		return tb;
	}

	private string GetKeyValue(string mapValue)
	{
		if (mapValue == string.Empty)
			return " ";
		int index = calendarKeyMap.IndexOf(mapValue);
		return calendarKeys.Substring(index, 1);
	}

	private string GetKeyMapValue(string keyValue)
	{
		if (keyValue == string.Empty)
			return " ";
		int index = calendarKeys.IndexOf(keyValue);
		return calendarKeyMap.Substring(index, 1);
	}

	private static DateTime GetDate(int yil, int ay, int gun)
	{
		DateTime dt = new DateTime();
		try
		{
			dt = new DateTime(yil, ay, gun);
		}
		catch
		{
			// Steps back one day until the date exists, e.g. (2023, 2, 31) tries 30 and 29 and
			// returns 28 February 2023; callers pass months 1–12 and days 1–31, so this ends by
			// day 28.
			dt = GetDate(yil, ay, gun - 1);
		}
		return dt;
	}

	private static string GetTarihSpec(int gun, int ay, int yil)
	{
		string spec = string.Empty;

		try
		{
			// GetDate gives nonexistent days such as 31 June the spec of the month's last day;
			// weekdays yield an empty string.
			DateTime dt = GetDate(yil, ay, gun);
			spec += dt.DayOfWeek == DayOfWeek.Saturday ? ResourceManager.GetString("TakvimComponent_Cumartesi_Harf") : "";
			spec += dt.DayOfWeek == DayOfWeek.Sunday ? ResourceManager.GetString("TakvimComponent_Pazar_Harf") : "";
		}
		catch (Exception ex)
		{
			throw ex;
		}

		return spec;
	}

	private bool CheckRowValidity(TableRow tr)
	{
		foreach (TableCell tc in tr.Cells)
		{
			foreach (Control c in tc.Controls)
			{
				if (c.GetType() == typeof(bTextBox))
				{
					if (((bTextBox)c).BackColor != DisabledTextboxBackcolor)
						return true;
				}
			}
		}
		return false;
	}

	#endregion

	#region ActionBar Events
	// ActionBar Click Method
	protected void bActionBar_ActionBarClick(ActionBarEventArgs e)
	{
		switch (e.Button.Type)
		{
			//Kaydet veya Yeni Button'una basıldığı zaman yapılacaklar
			case ActionBarButtonType.Kaydet:
				SaveTakvim();
				break;

			case ActionBarButtonType.Yazdir:
				Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default));
				break;

			default:
				break;
		}
	}

	private void SaveTakvim()
	{
		XMLParameter xParam = new XMLParameter("IDLIST");
		try
		{
			// Null when Page_Load built no grid, because no education year was chosen; the loop
			// then throws and the catch shows the error.
			Table tTakvim = (Table)TakvimPlaceHolder.FindControl("TakvimTable");
			foreach (TableRow tr in tTakvim.Rows)
			{
				foreach (TableCell tc in tr.Cells)
				{
					foreach (Control ctrl in tc.Controls)
					{
						if (ctrl.GetType() == typeof(bTextBox))
						{
							bTextBox tb = (bTextBox)ctrl;
							// Grey boxes, which include every nonexistent day, are skipped; blank
							// weekday boxes are still sent, with a space as TatilTur.
							if (tb.BackColor != DisabledTextboxBackcolor)
							{
								XmlElement xE = xParam.Add("TAKVIM", null);
								xParam.AddAttribute(xE, "Tarih", tb.Value);
								xParam.AddAttribute(xE, "TatilTur", GetKeyMapValue(tb.Text));
							}
						}
					}
				}
			}
			{
				TakvimBLL takvimBll = new TakvimBLL();
				// The whole grid goes as one batch for the current lesson year; success shows only
				// when SaveBatch returns true.
				if (takvimBll.SaveBatch(xParam.ToString(), currentUser.DersYiliID))
					SetisSavedInfo(true);
				else
					SetisSavedInfo(false);
			}
		}
		catch (Exception ex)
		{
			SetisSavedInfo(false);
			bMessageBox mbox = new bMessageBox(this);
			ExceptionManager exMan = new ExceptionManager(ex);
			mbox.showMessage(exMan.Message);
		}
	}

	private void SetisSavedInfo(bool displaySuccessful)
	{
		BLabelKaydedildi.Text =
		(displaySuccessful ? ResourceManager.GetString(Messages._BasariliKayit) : string.Empty);
	}
	#endregion
	#endregion

}
