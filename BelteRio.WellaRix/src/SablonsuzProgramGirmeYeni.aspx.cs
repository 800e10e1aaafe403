/*
 * Edits a teaching-program tree in t1, keeps a parallel XMLDugumList in view state, and saves the
 * program header plus every node as XML after each change. Each tree node packs its state into its
 * H7 hidden field as D=id||IK=..||DZ=..||S=..||K=..||O=..||IB=..||IA=.., which the handlers read
 * and rewrite with IndexOf and Substring. IA is the last field and has no trailing separator, and
 * K is found through "|K=" because "IK=" also contains "K=". Page_Load moves the parameter object
 * from session into view state, then loads the model chain and either the stored program or a new
 * one-node program. The add, update, delete and Ajax kazanim handlers change the H7 text, the
 * matching list entry and the labels, then call AgacSureGuncelle to sum S values up to the root
 * and OgretimProgramiSave to persist. Every tree node needs a list entry with the same id, because
 * several methods use the lookup result as an index without checking for -1.
 */
#region Using Directives
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Xml;
using System.IO;
using System.Collections.Generic;

using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Enumeration;

using BelteRio.KA.Business;
using BelteRio.KA.Business.Entities;

using BelteRio.OD.Business.Entities;

using BelteRio.SNV.Business.Entities;
using BelteRio.YNL.Business;
using BelteRio.YNL.Enumaration;
using Telerik.WebControls;
using BelteRio.Web.ToolboxControls.Component;
#endregion

public partial class DesktopModules_KA_SablonsuzProgramGirmeYeni : PortalModuleControl {
	#region Declarations

	/// <summary>
	/// Kept in view state under the same key the session uses. Page_Load copies the session object
	/// here on the first request, and every later postback reads this copy, so the session value is
	/// needed only once.
	/// </summary>
	private OgretimProgramiPRM OgretimProgramiPrm {
		get { return (OgretimProgramiPRM)ViewState[OgretimProgramiPRM.SESSION_KEY]; }
		set { ViewState[OgretimProgramiPRM.SESSION_KEY] = value; }
	}

	/// <summary>
	/// Holds one XMLDugum per node of t1, matched by DugumID. Because it lives in view state,
	/// changes made on one postback are still there when the next handler runs, and its entries are
	/// what MakeXmlForDugum serializes.
	/// </summary>
	public XMLDugumList XmlDugumListesi {
		get { return (XMLDugumList)ViewState["xmlDugumListesi"]; }
		set { ViewState["xmlDugumListesi"] = value; }
	}

	#region Control variables

	protected bLegendLabel lLblOgretimProgrami;
	protected bLoadingPanel loadingOgretimProgrami;
	/// <summary>
	/// Program tree; each node template holds the H7 hidden field with the packed info string,
	/// label L1 for the description, label L2 for the S value and the txtDugumSira box read by
	/// SiraGuncelle.
	/// </summary>
	protected bTreeView t1;
	protected bLegendLabel lLblOgretimProgramiModeli;
	protected bLabel lblToplamSure;
	protected bLabel BLabelDersSaati;
	/// <summary>
	/// Read-only chain of the model's duzey rows built by LoadTaslak, each level nested under the
	/// previous one.
	/// </summary>
	protected bTreeView tvTaslak;
	protected bLegendLabel lLblTarih;
	protected bDateTimePicker dtpTarih;
	protected bLoadingPanel loadingDugum;
	protected bLegendLabel lblDuzenleme;
	protected bTextBox txtDugumAciklama;
	protected bLabel lblKazanimSuresi;
	protected bTextBox txtKazanimSure;
	protected bButton btnEkle;
	protected bButton btnDuzenle;
	protected bActionBar bActionBarOgrPrg;
	protected bCheckBox chkSilinenleriGetir;
	protected HtmlGenericControl divSiraGuncelle;
	protected bButton btnSiraGuncelle;
	protected bButton btnOgrPrgSil;
	protected bLabel lblFenrario;
	protected bLabel lblSizin;
	protected bLabel lblSilinmis;
	/// <summary>
	/// Id of the duzey whose nodes take their S from user input; most comparisons against a node's
	/// DZ value ignore case.
	/// </summary>
	protected HiddenField H4GirilecekDuzeyID;
	/// <summary>
	/// Window URL with the dhid query value appended, put in a hidden field so the client side can
	/// read it.
	/// </summary>
	protected HiddenField hdnKazanimUrl;
	protected bWindow BWindow;
	/// <summary>
	/// Ajax manager; handlers queue client script in ResponseScripts, and its AjaxRequest event
	/// receives kazanim selections.
	/// </summary>
	protected RadAjaxManager RAM;

	#endregion

	#endregion

	#region Overridden Methods

	protected override void OnInit(System.EventArgs e) {
		base.OnInit(e);
		this.EnableServerSideViewState = true;
	}

	protected void Page_Load(object sender,EventArgs e) {
		// Action bar setup and the first loads run only on the first request; after that the tree
		// and list are carried in view state.
		if (!IsPostBack)
		{
			// Buttons are added in this order, and the code below reaches them by position in
			// ButtonList.
			bActionBarOgrPrg.Add(ActionBarButtonType.Edit);
			bActionBarOgrPrg.Add(ActionBarButtonType.Delete);
			bActionBarOgrPrg.Add(ActionBarButtonType.Add);
			bActionBarOgrPrg.Add(ActionBarButtonType.Refresh);

			bMessageBox uyariMsg = new bMessageBox(this);
			bActionButton btnDelete = bActionBarOgrPrg.ButtonList[1];
			string delete = btnDelete.ClientOnClick;

			// Appends to the existing client click script: with nothing selected it shows an
			// information message and returns false so no postback happens, otherwise it asks for
			// confirmation.
			btnDelete.ClientOnClick = delete + "if(getSelectedCount() == 0)\n" +
									  "{ " + uyariMsg.getInformationMessage("SablonluProgramGirme_DeleteMsg") +
									  " return false;" + "}" +
									  "else{\n" +
									  uyariMsg.getConfirmMessage("SablonluProgramGirme_DeleteConfirmMsg", "SablonluProgramGirme_DeleteConfirmTtl") + "}";

			// The button at position 2 gets a similar guard; when a node is selected, the client
			// function setVisibleDugumForYeni runs instead of a message.
			bActionButton btnEdit = bActionBarOgrPrg.ButtonList[2];
			btnEdit.ClientOnClick = btnEdit.ClientOnClick + "if(getSelectedCount() == 0)\n" +
									"{ " + uyariMsg.getInformationMessage("SablonluProgramGirme_EditMsg") +
									" return false;" + "}" +
									"else setVisibleDugumForYeni();";


			// The first button starts hidden; t1_Click shows or hides it again depending on the
			// selected node.
			bActionBarOgrPrg.ButtonList[0].Attributes.Add("style", "display:none;");

			// Precondition: the session must already hold the OgretimProgramiPRM object, because
			// the next line dereferences it.
			OgretimProgramiPrm = (OgretimProgramiPRM)Session[OgretimProgramiPRM.SESSION_KEY];
            H4GirilecekDuzeyID.Value = OgretimProgramiPrm.SureGirilenDuzey;      
			
			dtpTarih.SelectedDate = DateTime.Today;

			// The "#.00" format always writes two decimals, uses the current culture's separator
			// and drops a leading zero, so 36 becomes 36.00, 0.5 becomes .50 and 0 becomes .00.
			lblToplamSure.Text = OgretimProgramiPrm.ToplamDersSaati.ToString("#.00");      

			// LoadTaslak first runs with the session's ModelID; LoadOgretimProgrami may swap in
			// the stored program's model and call LoadTaslak again.
			LoadTaslak();
			LoadOgretimProgrami();

			hdnKazanimUrl.Value = redirect.URLbWindow(Redirect.OgretimProgrami.Menu_KazanimSecimi) + "&dhid=" + OgretimProgramiPrm.DersHavuzuID;
		}

		// Runs on every request, postbacks included, so the getModelDuzey script is registered
		// again on each response.
		LoadModelDuzeyleri();
	}

	#endregion

	#region Event Handlers

	/// <summary>
	/// Ekle, Sil gibi ActionBarEvents olaylarını tetikler 
	/// </summary>
	/// <param name="e"></param>
	protected void bActionBarOgrPrg_Click(ActionBarEventArgs e) {
		switch (e.Button.Type)
		{
			case ActionBarButtonType.Delete:
				// Picks where the selection goes after the delete: the previous sibling first,
				// then the next sibling, then the parent. For a root with no siblings this is
				// null.
				RadTreeNode kaynak = t1.SelectedNode;
				RadTreeNode odagecilecek;
				if (kaynak.Prev != null) 
					odagecilecek = kaynak.Prev;
				else if (kaynak.Next != null) 
					odagecilecek = kaynak.Next;
				else 
					odagecilecek = kaynak.Parent;
				// True when the fallback reached the parent, and also for a lone root, where both
				// sides are null. With true, AgacSureGuncelle starts summing at that node itself;
				// with false (a sibling) it starts at the sibling's parent. Either way the deleted
				// node's former parent is recomputed.
				bool odakUstDugum = odagecilecek == kaynak.Parent;

				DugumBLL dgboBll = new DugumBLL();
				// This case reads the D, IB and IK fields from the node's packed info string.
				string dugumBilgisi = ((HiddenField)kaynak.FindControl("H7")).Value;

				// D is the first field, so the first "||" ends its value; "D=abc||IK=True||..."
				// gives abc.
				string kaynakDugumId = dugumBilgisi.Substring(dugumBilgisi.IndexOf("D=") + 2, dugumBilgisi.IndexOf("||") - dugumBilgisi.IndexOf("D=") - 2);
				// IB is read as a single character, 1 or 0.
				string dugumIsFenrario = dugumBilgisi.Substring(dugumBilgisi.IndexOf("IB=") + 3, 1);
				// Takes the text after "IK=" and cuts it at the next "||", so "IK=True||DZ=..."
				// gives True. Convert.ToBoolean accepts only True or False text here; any other
				// value throws.
				bool isKazanim = Convert.ToBoolean(dugumBilgisi.Substring(dugumBilgisi.IndexOf("IK=") + 3, dugumBilgisi.Length - (dugumBilgisi.IndexOf("IK=") + 3)).Substring(0, dugumBilgisi.Substring(dugumBilgisi.IndexOf("IK=") + 3, dugumBilgisi.Length - (dugumBilgisi.IndexOf("IK=") + 3)).IndexOf("||")));

				if (isKazanim) {
					// The K value is taken as exactly 36 characters, the length of a Guid string.
					// "||K=" is searched instead of "K=" because "IK=" also contains "K=".
					string kazanimID = dugumBilgisi.Substring(dugumBilgisi.IndexOf("||K=") + 4, 36);
					DataSet kazanimIliskiliOldugumuDs = KazanimlarBLL.FindForDelete(kazanimID);

					// More than one row means the kazanim is linked to other records. The user
					// gets a list of them and nothing is deleted.
					if (kazanimIliskiliOldugumuDs.Tables[0].Rows.Count > 1) {
						// The "\\n" is a backslash followed by n in the C# string; it becomes a
						// line break once the message sits inside a JavaScript string.
						string msg = ResourceManager.GetString("KazanimIliskilendirme_DeleteMSG") + "\\n";

						for (int i = 0; i < kazanimIliskiliOldugumuDs.Tables[0].Rows.Count; i++) {
							DataRow row = kazanimIliskiliOldugumuDs.Tables[0].Rows[i];
							msg += "\\n-> ";
							// A 1 in this column picks the OgretimProgrami text and any other
							// value the Soru text. Each line then adds the EGITIMYILIID, DERSADI
							// and DUGUMACIKLAMA values.
							if (row[KazanimlarBLL.DAL.SP_FIELD_OGRETIMPROGRAMI].ToString() == "1") {
								msg += ResourceManager.GetString("KazanimIliskilendirme_OgretimProgrami");
							} else {
								msg += ResourceManager.GetString("KazanimIliskilendirme_Soru");
							}

							msg += "-" + row[EgitimDonemleriBLL.DAL.FIELD_EGITIMYILIID].ToString();
							msg += "-" + row[DersHavuzlariBLL.DAL.FIELD_DERSADI].ToString();
							msg += "-" + row[DugumBLL.DAL.FIELD_DUGUMACIKLAMA].ToString();
						}

						RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(msg));
						// break leaves the whole switch, so no list change, S update or save
						// happens for this node.
						break;
					}
				}

				// Nodes flagged IB=1 can be deleted only when the current user isWorkingFenrario.
				if (dugumIsFenrario == "1" && !currentUser.isWorkingFenrario) {
					RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage("SablonsuzProgramGirmeYeni_FenrarioDugumSilinemez"));
					break;
				}

				// A node for which HasSoru is true is kept; only the S values from its parent
				// upward are recomputed, and the program is saved.
				if (!dgboBll.HasSoru(kaynakDugumId)) {
					// ListedenSil removes the node's descendants from the list and the tree, and
					// removes the node itself too when it has no children. The following block
					// needs a Parent, so it leaves a root in place.
					ListedenSil(XmlDugumListesi, kaynak, kaynak.Level, kaynakDugumId);
					if (kaynak.Parent != null) {
						// DugumSil returns false when the entry is already gone, so Remove runs
						// only when this call removed the list entry.
						if (DugumSil(kaynakDugumId, XmlDugumListesi))
							kaynak.Remove();
					}

					AgacSureGuncelle(odagecilecek, odakUstDugum);
				} else {
					RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage("SablonsuzProgramGirmeYeni_DugumSilMsg"));

					AgacSureGuncelle(kaynak, false);
				}

				// Runs in both branches, so the recomputed S values are saved even when the node
				// was kept.
				OgretimProgramiSave();

				// Moves the selection to the node picked before the delete, unless none was found.
				if (odagecilecek != null)
					odagecilecek.Selected = true;

				break;

			case ActionBarButtonType.Edit:
				RadTreeNode item = t1.SelectedNode;
				string kaynakDugumBilgisi = ((HiddenField)item.FindControl("H7")).Value;
				string kaynakDugumIsFenrario = kaynakDugumBilgisi.Substring(kaynakDugumBilgisi.IndexOf("IB=") + 3, 1);

				// Same IB rule as for deleting: only a user who isWorkingFenrario may edit IB=1
				// nodes.
				if (kaynakDugumIsFenrario == "1" && !currentUser.isWorkingFenrario) {
					RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage("SablonsuzProgramGirmeYeni_FenrarioDugumDegistirilemez"));
					break;
				}

				// Only client script is queued here; no data changes in this case.
				RAM.ResponseScripts.Add("setVisibleDugumForDuzenleme();");

				break;

			case ActionBarButtonType.Refresh:
				// Leaves for the home page without saving.
				Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default));
				break;

			// Moves the selected node's DUGUMSIRA value one place up: it swaps that attribute with
			// the previous sibling's and inserts a clone of the node at the previous index. No
			// selection or a first child (Index 0) does nothing, and errors are shown as a
			// message.
			case ActionBarButtonType.Up:
				RadTreeNode srcNode = t1.SelectedNode;

				try {

					if (srcNode == null)
						break;

					if (srcNode.Index == 0) {
						break;
					}

					RadTreeNode upperNode = t1.SelectedNode.Prev;
					RadTreeNode distNode = srcNode.Clone();
					string sira = srcNode.Attributes[DugumBLL.DAL.FIELD_DUGUMSIRA];
					string upperNodeSira = upperNode.Attributes[DugumBLL.DAL.FIELD_DUGUMSIRA];
					
					upperNode.Attributes[DugumBLL.DAL.FIELD_DUGUMSIRA] = sira;
					distNode.Attributes[DugumBLL.DAL.FIELD_DUGUMSIRA] = upperNodeSira;
					
					t1.SelectedNode.Parent.Nodes.Insert(srcNode.Index - 1, distNode);

				} catch (Exception error) {
					RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage((new ExceptionManager(error)).Message));
				}

				break;

		}
	}

	/// <summary>
	/// Adds a child under the selected node from the description and S boxes. It builds the new
	/// node's H7 text field by field, fills an XMLDugum in parallel, adds it to the list,
	/// recomputes S values when the node is at the S-entry duzey, and saves.
	/// </summary>
	protected void btnEkle_Click(object sender,EventArgs e) {
		#region Yeni Dugum

		XMLDugum xmlDugum = new XMLDugum();
		RadTreeNode node = new RadTreeNode();
		// From DataBind on, the code expects FindControl to find the new node's H7, L1 and L2
		// controls.
		t1.SelectedNode.Nodes.Add(node);

		t1.DataBind();
		string dugumId = Guid.NewGuid().ToString();
		xmlDugum.DugumID = dugumId;
		xmlDugum.OncekiDugumID = String.Empty;

		// Template with every field empty; only D is filled here, giving
		// "D=<guid>||IK=||DZ=||S=||K=||O=||IB=||IA=". Because D is first, the first "||" ends its
		// value.
		string dugumBilgisi = "D=||IK=||DZ=||S=||K=||O=||IB=||IA=";
		((HiddenField)node.FindControl("H7")).Value = dugumBilgisi.Substring(0, dugumBilgisi.IndexOf("D=") + 2) + dugumId
													   + dugumBilgisi.Substring(dugumBilgisi.IndexOf("||"));

		// IA is the last field and has no trailing "||", so everything after "IA=" is its value;
		// this keeps the text up to "IA=" with an empty value.
		dugumBilgisi = ((HiddenField)node.FindControl("H7")).Value;
		((HiddenField)node.FindControl("H7")).Value = dugumBilgisi.Substring(0, dugumBilgisi.IndexOf("IA=") + 3) + string.Empty;

		// Model duzey rows in model order. The loop finds the selected node's DZ among them and
		// gives the new node the duzey of the next row.
		DataSet dsDuzey = ModelDuzeyBLL.Find_ByModelID(OgretimProgramiPrm.ModelID);
		string duzeyID = String.Empty;

		if (dsDuzey.Tables.Count > 0) {
			for (int i = 0; i < dsDuzey.Tables[0].Rows.Count; i++) {
				// The parent's DZ is read again on every pass, ending at the "||" that follows
				// "DZ="; "IK=False||DZ=B||S=0" gives B. An empty DZ, as in the root built by
				// LoadNewOgretimProgrami, gives the new node the first row's duzey.
				dugumBilgisi = ((HiddenField)t1.SelectedNode.FindControl("H7")).Value;
				if (dugumBilgisi != string.Empty)
					dugumBilgisi = dugumBilgisi.Substring(dugumBilgisi.IndexOf("DZ=") + 3, (dugumBilgisi.IndexOf("||", dugumBilgisi.IndexOf("DZ=")) - (dugumBilgisi.IndexOf("DZ=") + 3)));

				if (dugumBilgisi != string.Empty) {
					// Example: for rows A, B, C and a parent with DZ=B, the new node gets DZ=C.
					// Precondition: the parent must not be at the last row, since row i + 1 is
					// read.
					if (dsDuzey.Tables[0].Rows[i][ModelDuzeyBLL.DAL.FIELD_DUZEY_ID].ToString().ToUpper() == dugumBilgisi.ToUpper()) {
						duzeyID = (dsDuzey.Tables[0].Rows[(i + 1)][ModelDuzeyBLL.DAL.FIELD_DUZEY_ID].ToString());

						dugumBilgisi = ((HiddenField)node.FindControl("H7")).Value;
						((HiddenField)node.FindControl("H7")).Value = dugumBilgisi.Substring(0, dugumBilgisi.IndexOf("DZ=") + 3) + duzeyID
						                                               + dugumBilgisi.Substring(dugumBilgisi.IndexOf("||", dugumBilgisi.IndexOf("DZ=")));

						// When the next duzey is not a kazanim level, the node gets IK=False and
						// an empty K, and its label and XMLDugum description come from
						// txtDugumAciklama.
						if (!Convert.ToBoolean(dsDuzey.Tables[0].Rows[(i + 1)][ModelDuzeyBLL.DAL.FIELD_ISKAZANIM].ToString())) {
							dugumBilgisi = ((HiddenField)node.FindControl("H7")).Value;
							((HiddenField)node.FindControl("H7")).Value = dugumBilgisi.Substring(0, dugumBilgisi.IndexOf("IK=") + 3) + Convert.ToBoolean("False")
							                                               + dugumBilgisi.Substring(dugumBilgisi.IndexOf("||", dugumBilgisi.IndexOf("IK=")));

							// K is found through "|K=" so that the K inside "IK=" is not matched.
							dugumBilgisi = ((HiddenField)node.FindControl("H7")).Value;
							((HiddenField)node.FindControl("H7")).Value = dugumBilgisi.Substring(0, dugumBilgisi.IndexOf("|K=") + 3) + string.Empty
							                                               + dugumBilgisi.Substring(dugumBilgisi.IndexOf("||", dugumBilgisi.IndexOf("|K=")));

							((Label)node.FindControl("L1")).Text = HttpUtility.HtmlEncode(txtDugumAciklama.Text);
							xmlDugum.IsKazanim = false;
							xmlDugum.DugumAciklama = txtDugumAciklama.Text;
						}
					}

					// A match does not stop the loop; later rows are still compared against the
					// parent's DZ.
					continue;
				}
				// Reached only when the parent's DZ is empty: the first model row gives the duzey,
				// and the break ends the loop after that pass.
				duzeyID = dsDuzey.Tables[0].Rows[0][ModelDuzeyBLL.DAL.FIELD_DUZEY_ID].ToString();

				dugumBilgisi = ((HiddenField)node.FindControl("H7")).Value;
				((HiddenField)node.FindControl("H7")).Value = dugumBilgisi.Substring(0, dugumBilgisi.IndexOf("DZ=") + 3) + duzeyID
				                                               + dugumBilgisi.Substring(dugumBilgisi.IndexOf("||", dugumBilgisi.IndexOf("DZ=")));

				if (!Convert.ToBoolean(dsDuzey.Tables[0].Rows[0][ModelDuzeyBLL.DAL.FIELD_ISKAZANIM].ToString())) {
					dugumBilgisi = ((HiddenField)node.FindControl("H7")).Value;
					((HiddenField)node.FindControl("H7")).Value = dugumBilgisi.Substring(0, dugumBilgisi.IndexOf("IK=") + 3) + Convert.ToBoolean("False")
					                                               + dugumBilgisi.Substring(dugumBilgisi.IndexOf("||", dugumBilgisi.IndexOf("IK=")));

					dugumBilgisi = ((HiddenField)node.FindControl("H7")).Value;
					((HiddenField)node.FindControl("H7")).Value = dugumBilgisi.Substring(0, dugumBilgisi.IndexOf("|K=") + 3) + string.Empty
					                                               + dugumBilgisi.Substring(dugumBilgisi.IndexOf("||", dugumBilgisi.IndexOf("|K=")));

					((Label)node.FindControl("L1")).Text = HttpUtility.HtmlEncode(txtDugumAciklama.Text);
					xmlDugum.IsKazanim = false;
					xmlDugum.DugumAciklama = txtDugumAciklama.Text;
				}
				break;
			}

		}

		dugumBilgisi = ((HiddenField)t1.SelectedNode.FindControl("H7")).Value;
		if (dugumBilgisi != string.Empty)
			dugumBilgisi = dugumBilgisi.Substring(dugumBilgisi.IndexOf("DZ=") + 3, (dugumBilgisi.IndexOf("||", dugumBilgisi.IndexOf("DZ=")) - (dugumBilgisi.IndexOf("DZ=") + 3)));

		dugumBilgisi = ((HiddenField)node.FindControl("H7")).Value;

		// IB follows the current user's role: 1 with the Fenrario role, otherwise 0 plus the GL
		// style on both labels.
		if (dugumBilgisi != string.Empty) {
			if (currentUser.Kullanici.isInRole(Roller.Fenrario)) {
				xmlDugum.IsFenrario = true;
				((HiddenField)node.FindControl("H7")).Value = dugumBilgisi.Substring(0, dugumBilgisi.IndexOf("IB=") + 3) + "1"
				                                               + dugumBilgisi.Substring(dugumBilgisi.IndexOf("||", dugumBilgisi.IndexOf("IB=")));
			} else {
				xmlDugum.IsFenrario = false;
				((HiddenField)node.FindControl("H7")).Value = dugumBilgisi.Substring(0, dugumBilgisi.IndexOf("IB=") + 3) + "0"
				                                               + dugumBilgisi.Substring(dugumBilgisi.IndexOf("||", dugumBilgisi.IndexOf("IB=")));

				((Label)node.FindControl("L1")).CssClass = "GL";
				((Label)node.FindControl("L2")).CssClass = "GL";
			}
		}

		// The new node is active (IA=1) only when its parent's IA is 1; otherwise it gets IA=0 and
		// the GL style. A node without a parent gets IA=1.
		dugumBilgisi = ((HiddenField)node.FindControl("H7")).Value;
		if (dugumBilgisi != string.Empty) {
			xmlDugum.IsAktif = true;
			if (node.Parent != null) {
				// Everything after "IA=" is read because IA is the last field.
				if (((HiddenField)node.Parent.FindControl("H7")).Value.Substring(((HiddenField)node.Parent.FindControl("H7")).Value.IndexOf("IA=") + 3) == "1") {
					((HiddenField)node.FindControl("H7")).Value = dugumBilgisi.Substring(0, dugumBilgisi.IndexOf("IA=") + 3) + "1";
				} else {
					((HiddenField)node.FindControl("H7")).Value = dugumBilgisi.Substring(0, dugumBilgisi.IndexOf("IA=") + 3) + "0";
					((Label)node.FindControl("L1")).CssClass = "GL";
					((Label)node.FindControl("L2")).CssClass = "GL";
				}
			} else {
				((HiddenField)node.FindControl("H7")).Value = dugumBilgisi.Substring(0, dugumBilgisi.IndexOf("IA=") + 3) + "1";
			}
		}

		// Falls back to the first model row when the info string is empty.
		if (dugumBilgisi == string.Empty && dsDuzey.Tables.Count > 0 && dsDuzey.Tables[0].Rows.Count > 0) {
			duzeyID = dsDuzey.Tables[0].Rows[0][ModelDuzeyBLL.DAL.FIELD_DUZEY_ID].ToString();
		}

		xmlDugum.DuzeyID = duzeyID;

		dugumBilgisi = ((HiddenField)node.FindControl("H7")).Value;
		if (dugumBilgisi == string.Empty) {
			((HiddenField)node.FindControl("H7")).Value = dugumBilgisi.Substring(0, dugumBilgisi.IndexOf("IK=") + 3) + string.Empty
			                                               + dugumBilgisi.Substring(dugumBilgisi.IndexOf("||", dugumBilgisi.IndexOf("IK=")));
			xmlDugum.IsKazanim = false;
		}

		// Covers the kazanim-level case, where the duzey loop leaves L1 empty.
		if (((Label)node.FindControl("L1")).Text == string.Empty) {
			((Label)node.FindControl("L1")).Text = HttpUtility.HtmlEncode(txtDugumAciklama.Text);
			xmlDugum.DugumAciklama = txtDugumAciklama.Text;
		}

		dugumBilgisi = ((HiddenField)node.FindControl("H7")).Value;
		((HiddenField)node.FindControl("H7")).Value = dugumBilgisi.Substring(0, dugumBilgisi.IndexOf("DZ=") + 3) + duzeyID + dugumBilgisi.Substring(dugumBilgisi.IndexOf("||"));


		dugumBilgisi = ((HiddenField)node.FindControl("H7")).Value;
		// Only nodes at the SureGirilenDuzey take the typed S value. Any other duzey starts at 0,
		// because AgacSureGuncelle fills a parent's S from the sum of its children.
		if (duzeyID.ToUpper() == OgretimProgramiPrm.SureGirilenDuzey.ToUpper()) {
			((HiddenField)node.FindControl("H7")).Value = dugumBilgisi.Substring(0, dugumBilgisi.IndexOf("S=") + 2) +
				   						   										txtKazanimSure.Text + dugumBilgisi.Substring(dugumBilgisi.IndexOf("||", dugumBilgisi.IndexOf("S=")));

			((Label)node.FindControl("L2")).Text = txtKazanimSure.Text;
		}
		else {
			((HiddenField)node.FindControl("H7")).Value = dugumBilgisi.Substring(0, dugumBilgisi.IndexOf("S=") + 2) +
				   						   										"0" + dugumBilgisi.Substring(dugumBilgisi.IndexOf("||", dugumBilgisi.IndexOf("S=")));
			
			((Label)node.FindControl("L2")).Text = "0";
		}

		dugumBilgisi = ((HiddenField)node.FindControl("H7")).Value;
		dugumBilgisi = dugumBilgisi.Substring(dugumBilgisi.IndexOf("S=") + 2, dugumBilgisi.IndexOf("||", dugumBilgisi.IndexOf("S=")) - dugumBilgisi.IndexOf("S=") - 2);
		
		// A blank S box leaves S empty; it is replaced with 0 so that decimal.Parse below
		// succeeds.
		if (dugumBilgisi == string.Empty) {
			dugumBilgisi = ((HiddenField)node.FindControl("H7")).Value;
			((HiddenField)node.FindControl("H7")).Value = dugumBilgisi.Substring(0, dugumBilgisi.IndexOf("S=") + 2) + "0"
			                                               + dugumBilgisi.Substring(dugumBilgisi.IndexOf("||", dugumBilgisi.IndexOf("S=")));
			((Label)node.FindControl("L2")).Text = "0";
		}

		dugumBilgisi = ((HiddenField)node.FindControl("H7")).Value;
		dugumBilgisi = dugumBilgisi.Substring(dugumBilgisi.IndexOf("S=") + 2, dugumBilgisi.IndexOf("||", dugumBilgisi.IndexOf("S=")) - dugumBilgisi.IndexOf("S=") - 2);
		// Parsed with the current culture; text that is not a number throws here, before anything
		// is added to the list.
		xmlDugum.DugumSure = decimal.Parse(dugumBilgisi);

		// GetChildNodesCount returns the highest DugumSira among siblings that already have list
		// entries, so siblings 1, 2 and 5 give 6. The new node has no entry yet and is skipped.
		xmlDugum.DugumSira = GetChildNodesCount(node.Parent) + 1;

		dugumBilgisi = ((HiddenField)t1.SelectedNode.FindControl("H7")).Value;
		xmlDugum.ParentDugumID = dugumBilgisi.Substring(dugumBilgisi.IndexOf("D=") + 2, dugumBilgisi.IndexOf("||", dugumBilgisi.IndexOf("D=")) - dugumBilgisi.IndexOf("D=") - 2);

		xmlDugum.EgitimBaslangicTarihi = null;

		dugumBilgisi = ((HiddenField)node.FindControl("H7")).Value;
		// O is still empty here, since nothing filled it.
		xmlDugum.OncekiDugumID = dugumBilgisi.Substring(dugumBilgisi.IndexOf("O=") + 2, dugumBilgisi.IndexOf("||", dugumBilgisi.IndexOf("O=")) - dugumBilgisi.IndexOf("O=") - 2);

		// The entry must be in the list before OgretimProgramiSave, which looks up every tree
		// node.
		XmlDugumListesi.Add(xmlDugum);

		ModelBLL modelBll = new ModelBLL();
		modelBll.ConvertToEntity(ModelBLL.Get(OgretimProgramiPrm.ModelID));

		// isNew=true makes AgacSureGuncelle start at the selected node itself, the new node's
		// parent. This comparison is case-sensitive.
		if (xmlDugum.DuzeyID == (H4GirilecekDuzeyID.Value)) {
			AgacSureGuncelle(t1.SelectedNode,true);
		}

		t1.ExpandAllNodes();
		OgretimProgramiSave();

		#endregion
	}

	/// <summary>
	/// Applies the description and S boxes to the selected node. It shows a message instead when
	/// the parent, or for a root the node itself, has an IA value other than 1.
	/// </summary>
	protected void btnGuncelle_Click(object sender,EventArgs e) {
		#region Guncelle

		string kaynakDugumBilgisi = ((HiddenField)t1.SelectedNode.FindControl("H7")).Value;
		string kaynakDugumIsFenrario = kaynakDugumBilgisi.Substring(kaynakDugumBilgisi.IndexOf("IB=") + 3, 1);

		string parentDugum = string.Empty;
		if (t1.SelectedNode.Parent != null) {
			parentDugum = ((HiddenField)t1.SelectedNode.Parent.FindControl("H7")).Value;
		} else {
			parentDugum = ((HiddenField)t1.SelectedNode.FindControl("H7")).Value;
		}

		// IA is read to the end of the string because it is the last field.
		if (parentDugum.Substring(parentDugum.IndexOf("IA=") + 3) == "1") {
			kaynakDugumBilgisi = kaynakDugumBilgisi.Substring(kaynakDugumBilgisi.IndexOf("D=") + 2, kaynakDugumBilgisi.IndexOf("||", kaynakDugumBilgisi.IndexOf("D=")) - kaynakDugumBilgisi.IndexOf("D=") - 2);
			XMLDugum xmlDugum = XmlDugumListesi[XmlDugumListesi.FindDugumIndex(kaynakDugumBilgisi)];

			kaynakDugumBilgisi = ((HiddenField)t1.SelectedNode.FindControl("H7")).Value;
			// Three cases for IK: False updates the description; True (a kazanim node) keeps its
			// kazanim text; empty updates the description and writes IK=False.
			if (kaynakDugumBilgisi.Substring(kaynakDugumBilgisi.IndexOf("IK=") + 3, kaynakDugumBilgisi.IndexOf("||", kaynakDugumBilgisi.IndexOf("IK=")) - kaynakDugumBilgisi.IndexOf("IK=") - 3) != string.Empty) {
				if (!Convert.ToBoolean(kaynakDugumBilgisi.Substring(kaynakDugumBilgisi.IndexOf("IK=") + 3, kaynakDugumBilgisi.IndexOf("||", kaynakDugumBilgisi.IndexOf("IK=")) - kaynakDugumBilgisi.IndexOf("IK=") - 3))) {
					((Label)t1.SelectedNode.FindControl("L1")).Text = HttpUtility.HtmlEncode(txtDugumAciklama.Text);
					xmlDugum.DugumAciklama = txtDugumAciklama.Text;

					kaynakDugumBilgisi = ((HiddenField)t1.SelectedNode.FindControl("H7")).Value;
					((HiddenField)t1.SelectedNode.FindControl("H7")).Value = kaynakDugumBilgisi.Substring(0, kaynakDugumBilgisi.IndexOf("IK=") + 3) + Convert.ToBoolean("False")
					                                                          + kaynakDugumBilgisi.Substring(kaynakDugumBilgisi.IndexOf("||", kaynakDugumBilgisi.IndexOf("IK=")));
				}

			} else {
				((Label)t1.SelectedNode.FindControl("L1")).Text = HttpUtility.HtmlEncode(txtDugumAciklama.Text);
				xmlDugum.DugumAciklama = txtDugumAciklama.Text;

				kaynakDugumBilgisi = ((HiddenField)t1.SelectedNode.FindControl("H7")).Value;
				((HiddenField)t1.SelectedNode.FindControl("H7")).Value = kaynakDugumBilgisi.Substring(0, kaynakDugumBilgisi.IndexOf("IK=") + 3) + Convert.ToBoolean("False")
				                                                          + kaynakDugumBilgisi.Substring(kaynakDugumBilgisi.IndexOf("||", kaynakDugumBilgisi.IndexOf("IK=")));
			}

			kaynakDugumBilgisi = ((HiddenField)t1.SelectedNode.FindControl("H7")).Value;

			kaynakDugumBilgisi = kaynakDugumBilgisi.Substring(kaynakDugumBilgisi.IndexOf("DZ=") + 3, kaynakDugumBilgisi.IndexOf("||", kaynakDugumBilgisi.IndexOf("DZ=")) - kaynakDugumBilgisi.IndexOf("DZ=") - 3);

			// Only the S-entry duzey takes the typed S value; blank input becomes 0 before
			// decimal.Parse.
			if (kaynakDugumBilgisi.ToUpper() == H4GirilecekDuzeyID.Value.ToUpper()) {
				kaynakDugumBilgisi = ((HiddenField)t1.SelectedNode.FindControl("H7")).Value;
				((HiddenField)t1.SelectedNode.FindControl("H7")).Value = kaynakDugumBilgisi.Substring(0, kaynakDugumBilgisi.IndexOf("S=") + 2) +
				                                                          txtKazanimSure.Text +
				                                                          kaynakDugumBilgisi.Substring(kaynakDugumBilgisi.IndexOf("||", kaynakDugumBilgisi.IndexOf("S=")));

				kaynakDugumBilgisi = ((HiddenField)t1.SelectedNode.FindControl("H7")).Value;
				kaynakDugumBilgisi = kaynakDugumBilgisi.Substring(kaynakDugumBilgisi.IndexOf("S=") + 2, kaynakDugumBilgisi.IndexOf("||", kaynakDugumBilgisi.IndexOf("S=")) - kaynakDugumBilgisi.IndexOf("S=") - 2);

				if (kaynakDugumBilgisi == string.Empty) {
					kaynakDugumBilgisi = ((HiddenField)t1.SelectedNode.FindControl("H7")).Value;
					((HiddenField)t1.SelectedNode.FindControl("H7")).Value = kaynakDugumBilgisi.Substring(0, kaynakDugumBilgisi.IndexOf("S=") + 2) + "0"
					                                                          + kaynakDugumBilgisi.Substring(kaynakDugumBilgisi.IndexOf("||", kaynakDugumBilgisi.IndexOf("S=")));
				}

				kaynakDugumBilgisi = ((HiddenField)t1.SelectedNode.FindControl("H7")).Value;
				kaynakDugumBilgisi = kaynakDugumBilgisi.Substring(kaynakDugumBilgisi.IndexOf("S=") + 2, kaynakDugumBilgisi.IndexOf("||", kaynakDugumBilgisi.IndexOf("S=")) - kaynakDugumBilgisi.IndexOf("S=") - 2);
				xmlDugum.DugumSure = decimal.Parse(kaynakDugumBilgisi);
			
				kaynakDugumBilgisi = ((HiddenField)t1.SelectedNode.FindControl("H7")).Value;
				kaynakDugumBilgisi = kaynakDugumBilgisi.Substring(kaynakDugumBilgisi.IndexOf("S=") + 2, kaynakDugumBilgisi.IndexOf("||", kaynakDugumBilgisi.IndexOf("S=")) - kaynakDugumBilgisi.IndexOf("S=") - 2);
				((Label)t1.SelectedNode.FindControl("L2")).Text = kaynakDugumBilgisi;
			}

			kaynakDugumBilgisi = ((HiddenField)t1.SelectedNode.FindControl("H7")).Value;
			if (kaynakDugumBilgisi != string.Empty) {
				// IB is decided by role on every update: a user with the Fenrario role sets IB=1
				// and clears the label style, and anyone else sets IB=0 with the GL style.
				if (currentUser.Kullanici.isInRole(Roller.Fenrario)) {
					xmlDugum.IsFenrario = true;
					((HiddenField)t1.SelectedNode.FindControl("H7")).Value = kaynakDugumBilgisi.Substring(0, kaynakDugumBilgisi.IndexOf("IB=") + 3) + "1"
																			  + kaynakDugumBilgisi.Substring(kaynakDugumBilgisi.IndexOf("||", kaynakDugumBilgisi.IndexOf("IB=")));

					((Label)t1.SelectedNode.FindControl("L1")).CssClass = "";
					((Label)t1.SelectedNode.FindControl("L2")).CssClass = "";
				} else {
					xmlDugum.IsFenrario = false;
					((HiddenField)t1.SelectedNode.FindControl("H7")).Value = kaynakDugumBilgisi.Substring(0, kaynakDugumBilgisi.IndexOf("IB=") + 3) + "0"
																			  + kaynakDugumBilgisi.Substring(kaynakDugumBilgisi.IndexOf("||", kaynakDugumBilgisi.IndexOf("IB=")));

					((Label)t1.SelectedNode.FindControl("L1")).CssClass = "GL";
					((Label)t1.SelectedNode.FindControl("L2")).CssClass = "GL";
				}
			}

			kaynakDugumBilgisi = ((HiddenField)t1.SelectedNode.FindControl("H7")).Value;
			if (kaynakDugumBilgisi != string.Empty) {
				// An update always sets IA=1 on the node.
				xmlDugum.IsAktif = true;

				((HiddenField)t1.SelectedNode.FindControl("H7")).Value = kaynakDugumBilgisi.Substring(0, kaynakDugumBilgisi.IndexOf("IA=") + 3) + "1";
			}

			t1.ExpandAllNodes();

			kaynakDugumBilgisi = ((HiddenField)t1.SelectedNode.FindControl("H7")).Value;
			kaynakDugumBilgisi = kaynakDugumBilgisi.Substring(kaynakDugumBilgisi.IndexOf("D=") + 2, kaynakDugumBilgisi.IndexOf("||") - kaynakDugumBilgisi.IndexOf("D=") - 2);

			// Puts the entry back at the index where it was found.
			XmlDugumListesi[XmlDugumListesi.FindDugumIndex(kaynakDugumBilgisi)] = xmlDugum;

			if (xmlDugum.DuzeyID.ToUpper() == H4GirilecekDuzeyID.Value.ToUpper()) {
				// isNew=false: summing starts at the edited node's parent and climbs to the root.
				AgacSureGuncelle(t1.SelectedNode,false);
			}

			RAM.ResponseScripts.Add("setVisibleDugum();");

			// Saving happens before the anchor is added, and the anchor goes only into the label,
			// so the stored description stays the plain text held in xmlDugum.
			OgretimProgramiSave();

			((Label)t1.SelectedNode.FindControl("L1")).Text = "<a name=\"" + xmlDugum.DugumID + "\"></a>" + HttpUtility.HtmlEncode(txtDugumAciklama.Text);

			// Registered at most once per request under the SelectBookMark key; it passes the node
			// id to the client-side SetInterval function.
			if (!Page.ClientScript.IsStartupScriptRegistered("SelectBookMark")) {
				Page.ClientScript.RegisterStartupScript(GetType(),"SelectBookMark","repeatCount=0;SetInterval('" + xmlDugum.DugumID + "');",true);	
			}
		} else {
			new bMessageBox(this).showMessage("SablonsuzProgramGirmeYeni_UstDugumAktifDegilMsg");
		}

		#endregion
	}

	protected void btnSiraGuncelle_Click(object sender,EventArgs e) {
		SiraGuncelle();
	}

	protected void btnOgrPrgSil_Click(object sender,EventArgs e) {
		try {
			OgretimProgramiBLL oBll = new OgretimProgramiBLL();

			// A true result from Delete is treated as a refusal: the message is shown and the page
			// stays. A false result leads to the plan page.
			if (oBll.Delete(OgretimProgramiPrm.OgretimProgramiID)) {
				new bMessageBox(this).showMessage("SablonsuzProgramGirmeYeni_FenrarioOgretimProgramiSilinemez");
			} else {
				Response.Redirect(redirect.URL(Redirect.OgretimProgrami.Plan));
			}
		} catch (Exception er) {
			new bMessageBox(this).showMessage(er.Message);
		}

	}

	/// <summary>
	/// Saves the order typed in each node's txtDugumSira box. Every node is written as a Dugum
	/// element as in MakeXmlForDugum, but DUGUMSIRA comes from the text box instead of the list,
	/// and afterwards the tree and list are reloaded from the database.
	/// </summary>
	protected void SiraGuncelle() {
		try {
			XmlDugumListSirala(t1);
			//Xml için
			StringBuilder stringBuilder = new StringBuilder();
			XmlWriter xmlWriter = System.Xml.XmlWriter.Create(stringBuilder);

			if (xmlWriter != null) {
				xmlWriter.WriteStartElement("Nodes");
			}

			ArrayList treeListNodes = t1.GetAllNodes();

			for (int cnt = 0; cnt < treeListNodes.Count; cnt++) {
				string dugumBilgisi = ((HiddenField)((RadTreeNode)treeListNodes[cnt]).FindControl("H7")).Value;
				// Non-numeric text makes Convert.ToInt32 throw; the catch shows the message and
				// nothing is saved.
				int dugumSira = Convert.ToInt32(((bTextBox)((RadTreeNode)treeListNodes[cnt]).FindControl("txtDugumSira")).Text);
				string dugumID = dugumBilgisi.Substring(dugumBilgisi.IndexOf("D=") + 2, dugumBilgisi.IndexOf("||") - dugumBilgisi.IndexOf("D=") - 2);
				int indexTmp = XmlDugumListesi.FindDugumIndex(dugumID);
				XMLDugum xmlDugum = XmlDugumListesi[indexTmp];

				if (xmlWriter != null) {
					xmlWriter.WriteStartElement("Dugum");

					xmlWriter.WriteAttributeString(DugumBLL.DAL.FIELD_DUGUMID, xmlDugum.DugumID);
					xmlWriter.WriteAttributeString(DugumBLL.DAL.FIELD_PARENTDUGUMID, xmlDugum.ParentDugumID);
					xmlWriter.WriteAttributeString(DugumBLL.DAL.FIELD_OGRETIMPROGRAMIID, OgretimProgramiPrm.OgretimProgramiID);
					xmlWriter.WriteAttributeString(DugumBLL.DAL.FIELD_KAZANIMID, xmlDugum.KazanimID);
					xmlWriter.WriteAttributeString(DugumBLL.DAL.FIELD_DUGUMACIKLAMA, xmlDugum.DugumAciklama);
					xmlWriter.WriteAttributeString(DugumBLL.DAL.FIELD_DUGUMSIRA, dugumSira.ToString());
					xmlWriter.WriteAttributeString(DugumBLL.DAL.FIELD_ISKAZANIM, xmlDugum.IsKazanim.ToString());
					// Replacing ',' with '.' writes the decimal with a period whatever the
					// culture, so 2,5 becomes 2.5.
					xmlWriter.WriteAttributeString(DugumBLL.DAL.FIELD_DUGUMSURE, xmlDugum.DugumSure.ToString().Replace(',','.'));
					xmlWriter.WriteAttributeString(DugumBLL.DAL.FIELD_DUZEYID, xmlDugum.DuzeyID);
					xmlWriter.WriteAttributeString(DugumBLL.DAL.FIELD_ONCEKIDUGUMID, xmlDugum.OncekiDugumID);
					xmlWriter.WriteAttributeString(DugumBLL.DAL.FIELD_ISBILSA, xmlDugum.IsFenrario.ToString());
					xmlWriter.WriteAttributeString(DugumBLL.DAL.FIELD_ISAKTIF, xmlDugum.IsAktif.ToString());

					xmlWriter.WriteEndElement();
				}
			}

			if (xmlWriter != null) {
				xmlWriter.WriteEndElement();
				xmlWriter.Close();
			}

            DugumBLL.Save(stringBuilder.ToString());
            // The reload rebinds t1 and refills the list, so the new order is shown.
            LoadExistsOgretimProgrami();
		} catch (Exception error) {
			new bMessageBox(this).showMessage(error.Message);
		}
	}

	/// <summary>
	/// Selecting a node shows the edit area and the action bar, then adjusts them by the node's K
	/// and IA values.
	/// </summary>
	protected void t1_Click(Object sender,RadTreeNodeEventArgs e) {
		RAM.ResponseScripts.Add("setVisibleDugum();");
		bActionBarOgrPrg.Attributes.Add("style", "display:block;");

		string dugumBilgisi = ((HiddenField)t1.SelectedNode.FindControl("H7")).Value;

		string kazanimId = dugumBilgisi.Substring(dugumBilgisi.IndexOf("|K=") + 3, dugumBilgisi.IndexOf("||", dugumBilgisi.IndexOf("|K=")) - dugumBilgisi.IndexOf("|K=") - 3);
		// A node without a kazanim hides the first button and opens the editing area.
		if (kazanimId == String.Empty) {
			bActionBarOgrPrg.ButtonList[0].Attributes.Add("style", "display:none;");
			RAM.ResponseScripts.Add("setVisibleDugumForDuzenleme();");
		} else {
			// An active kazanim node resets the first button's style and runs setHiddenDugum. An
			// inactive kazanim node hides the action bar and the add, S and description inputs,
			// leaving btnDuzenle visible.
			if (dugumBilgisi.Substring(dugumBilgisi.IndexOf("IA=") + 3) == "1") {
				bActionBarOgrPrg.ButtonList[0].Attributes.Add("style", bActionBarOgrPrg.ButtonList[0].Style.Values.ToString());
				RAM.ResponseScripts.Add("setHiddenDugum();");
			} else {
				bActionBarOgrPrg.Style.Add("display","none");
				btnDuzenle.Style.Add("display","block");
				btnEkle.Style.Add("display", "none");
				lblKazanimSuresi.Style.Add("display","none");
				txtKazanimSure.Style.Add("display","none");
				txtDugumAciklama.Style.Add("display","none");
			}
		}
	}

	/// <summary>
	/// Runs for each bound node: inactive nodes (IA=0) get the RL style; otherwise nodes with IB=0
	/// get GL. Only the single character after each key is compared, and IA takes precedence when
	/// both are 0.
	/// </summary>
	protected void t1_NodeBound(Object sender,RadTreeNodeEventArgs e) {
		if (((HiddenField)e.NodeBound.FindControl("H7")).Value.Substring(((HiddenField)e.NodeBound.FindControl("H7")).Value.IndexOf("IA=") + 3,1) == "0") {
			((Label)e.NodeBound.FindControl("L1")).CssClass = "RL";
			((Label)e.NodeBound.FindControl("L2")).CssClass = "RL";
		} else if (((HiddenField)e.NodeBound.FindControl("H7")).Value.Substring(((HiddenField)e.NodeBound.FindControl("H7")).Value.IndexOf("IB=") + 3,1) == "0") {
			((Label)e.NodeBound.FindControl("L1")).CssClass = "GL";
			((Label)e.NodeBound.FindControl("L2")).CssClass = "GL";
		}
	}

	/// <summary>
	/// Reloads so that DugumBLL.FindByOgretimProgramiID receives the new checkbox state.
	/// </summary>
	protected void chkSilinenleriGetir_CheckedChanged(object sender,EventArgs e) {
		LoadOgretimProgrami();
	}

	/// <summary>
	/// Receives a kazanim choice as "&lt;kazanimID&gt;||&lt;sure&gt;"; an empty argument only
	/// reloads the program. A kazanim node gets its kazanim replaced, a non-kazanim node gets a new
	/// kazanim child, and a node with an empty IK is left unchanged.
	/// </summary>
	protected void RAM_AjaxRequest(object sender,AjaxRequestEventArgs e) {
		#region Var

		if (e.Argument != string.Empty) {
			// Precondition: the argument must contain "||"; without it IndexOf gives -1 and
			// Substring throws.
			string kazanimID = e.Argument.Substring(0, e.Argument.IndexOf("||"));

			decimal sure = new decimal(0);

			// Leading zeros are stripped while more than one character remains, then '.' becomes
			// ','. For example, "02.5" becomes "2.5" and then "2,5", and "000" becomes "0". An
			// empty part after "||" leaves sure at 0.
			if (e.Argument.Substring(e.Argument.IndexOf("||") + 2) != string.Empty) {
				string tmp = e.Argument.Substring(e.Argument.IndexOf("||") + 2);
				while (tmp.Length > 1 && tmp.Substring(0, 1) == "0")
					tmp = tmp.Substring(1);
				// Convert.ToDecimal reads the current culture, so "2,5" gives 2.5 only where the
				// comma is the decimal separator.
				sure = Convert.ToDecimal(tmp.Replace('.', ','));
			}

			string kaynakDugumBilgisi = ((HiddenField)t1.SelectedNode.FindControl("H7")).Value;
			if (kaynakDugumBilgisi.Substring(kaynakDugumBilgisi.IndexOf("IK=") + 3,
											  kaynakDugumBilgisi.IndexOf("||", kaynakDugumBilgisi.IndexOf("IK=")) - kaynakDugumBilgisi.IndexOf("IK=") - 3)
											  != string.Empty) {
				string s = kaynakDugumBilgisi.Substring(kaynakDugumBilgisi.IndexOf("IK=") + 3,
																kaynakDugumBilgisi.IndexOf("||", kaynakDugumBilgisi.IndexOf("IK=")) - kaynakDugumBilgisi.IndexOf("IK=") - 3);
				
				bool isKazanim = false;
				// IK may hold True/False text or 0/1 digits: TryParse handles the first,
				// Convert.ToInt32 the second, and any other text throws.
				if (!bool.TryParse(s, out isKazanim)) {
					isKazanim = Convert.ToBoolean(Convert.ToInt32(s));
				}

				if (isKazanim) {
					kaynakDugumBilgisi = ((HiddenField)t1.SelectedNode.FindControl("H7")).Value;
					kaynakDugumBilgisi = kaynakDugumBilgisi.Substring(kaynakDugumBilgisi.IndexOf("D=") + 2,
																	   kaynakDugumBilgisi.IndexOf("||", kaynakDugumBilgisi.IndexOf("D=")) - kaynakDugumBilgisi.IndexOf("D=") - 2);

					XMLDugum xmlDugum = XmlDugumListesi[XmlDugumListesi.FindDugumIndex(kaynakDugumBilgisi)];

					KazanimlarBLL kazanimBll = new KazanimlarBLL();
					// Loads the kazanim so that its KazanimAciklama replaces the description in
					// the label and the list entry.
					kazanimBll.get(kazanimID);

					((Label)t1.SelectedNode.FindControl("L1")).Text = HttpUtility.HtmlEncode(kazanimBll.KazanimAciklama);
					xmlDugum.DugumAciklama = kazanimBll.KazanimAciklama;

					kaynakDugumBilgisi = ((HiddenField)t1.SelectedNode.FindControl("H7")).Value;
					((HiddenField)t1.SelectedNode.FindControl("H7")).Value = kaynakDugumBilgisi.Substring(0, kaynakDugumBilgisi.IndexOf("|K=") + 3) + kazanimID
					                                                          + kaynakDugumBilgisi.Substring(kaynakDugumBilgisi.IndexOf("||", kaynakDugumBilgisi.IndexOf("|K=")));

					kaynakDugumBilgisi = ((HiddenField)t1.SelectedNode.FindControl("H7")).Value;
					((HiddenField)t1.SelectedNode.FindControl("H7")).Value = kaynakDugumBilgisi.Substring(0, kaynakDugumBilgisi.IndexOf("IK=") + 3) + Convert.ToBoolean("True")
					                                                          + kaynakDugumBilgisi.Substring(kaynakDugumBilgisi.IndexOf("||", kaynakDugumBilgisi.IndexOf("IK=")));

					xmlDugum.KazanimID = kazanimID;

					kaynakDugumBilgisi = ((HiddenField)t1.SelectedNode.FindControl("H7")).Value;
					kaynakDugumBilgisi =
						kaynakDugumBilgisi.Substring(kaynakDugumBilgisi.IndexOf("DZ=") + 3, kaynakDugumBilgisi.IndexOf("||", kaynakDugumBilgisi.IndexOf("DZ=")) - kaynakDugumBilgisi.IndexOf("DZ=") - 3);

					// Only at the S-entry duzey is the sent value written into S. It is
					// concatenated as a decimal, so the culture's separator ends up in H7.
					if (kaynakDugumBilgisi.ToUpper() == H4GirilecekDuzeyID.Value.ToUpper()) {
						kaynakDugumBilgisi = ((HiddenField)t1.SelectedNode.FindControl("H7")).Value;
						((HiddenField)t1.SelectedNode.FindControl("H7")).Value = kaynakDugumBilgisi.Substring(0, kaynakDugumBilgisi.IndexOf("S=") + 2) +
																					  sure + kaynakDugumBilgisi.Substring(kaynakDugumBilgisi.IndexOf("||", kaynakDugumBilgisi.IndexOf("S=")));

						kaynakDugumBilgisi = ((HiddenField)t1.SelectedNode.FindControl("H7")).Value;
						kaynakDugumBilgisi = kaynakDugumBilgisi.Substring(kaynakDugumBilgisi.IndexOf("S=") + 2, kaynakDugumBilgisi.IndexOf("||", kaynakDugumBilgisi.IndexOf("S=")) - kaynakDugumBilgisi.IndexOf("S=") - 2);
						
						if (kaynakDugumBilgisi == string.Empty) {
							kaynakDugumBilgisi = ((HiddenField)t1.SelectedNode.FindControl("H7")).Value;
							((HiddenField)t1.SelectedNode.FindControl("H7")).Value = kaynakDugumBilgisi.Substring(0, kaynakDugumBilgisi.IndexOf("S=") + 2) + "0"
							                                                          + kaynakDugumBilgisi.Substring(kaynakDugumBilgisi.IndexOf("||", kaynakDugumBilgisi.IndexOf("S=")));
						}

						xmlDugum.DugumSure = sure;

						kaynakDugumBilgisi = ((HiddenField)t1.SelectedNode.FindControl("H7")).Value;
						kaynakDugumBilgisi = kaynakDugumBilgisi.Substring(kaynakDugumBilgisi.IndexOf("S=") + 2, kaynakDugumBilgisi.IndexOf("||", kaynakDugumBilgisi.IndexOf("S=")) - kaynakDugumBilgisi.IndexOf("S=") - 2);
						((Label)t1.SelectedNode.FindControl("L2")).Text = kaynakDugumBilgisi;
					}

					kaynakDugumBilgisi = ((HiddenField)t1.SelectedNode.FindControl("H7")).Value;
					if (kaynakDugumBilgisi != string.Empty) {
						if (currentUser.Kullanici.isInRole(Roller.Fenrario)) {
							xmlDugum.IsFenrario = true;
							((HiddenField)t1.SelectedNode.FindControl("H7")).Value = kaynakDugumBilgisi.Substring(0, kaynakDugumBilgisi.IndexOf("IB=") + 3) + "1"
																					  + kaynakDugumBilgisi.Substring(kaynakDugumBilgisi.IndexOf("||", kaynakDugumBilgisi.IndexOf("IB=")));
						} else {
							xmlDugum.IsFenrario = false;
							((HiddenField)t1.SelectedNode.FindControl("H7")).Value = kaynakDugumBilgisi.Substring(0, kaynakDugumBilgisi.IndexOf("IB=") + 3) + "0"
																					  + kaynakDugumBilgisi.Substring(kaynakDugumBilgisi.IndexOf("||", kaynakDugumBilgisi.IndexOf("IB=")));

							((Label)t1.SelectedNode.FindControl("L1")).CssClass = "GL";
							((Label)t1.SelectedNode.FindControl("L2")).CssClass = "GL";
						}
					}

					kaynakDugumBilgisi = ((HiddenField)t1.SelectedNode.FindControl("H7")).Value;
					if (kaynakDugumBilgisi != string.Empty) {
						xmlDugum.IsAktif = true;
						// IA again follows the parent's IA, but an inactive node here gets the RL
						// style.
						if (t1.SelectedNode.Parent != null) {
							if (((HiddenField)t1.SelectedNode.Parent.FindControl("H7")).Value.Substring(((HiddenField)t1.SelectedNode.Parent.FindControl("H7")).Value.IndexOf("IA=") + 3) == "1") {
								((HiddenField)t1.SelectedNode.FindControl("H7")).Value = kaynakDugumBilgisi.Substring(0, kaynakDugumBilgisi.IndexOf("IA=") + 3) + "1";
							} else {
								((HiddenField)t1.SelectedNode.FindControl("H7")).Value = kaynakDugumBilgisi.Substring(0, kaynakDugumBilgisi.IndexOf("IA=") + 3) + "0";
								((Label)t1.SelectedNode.FindControl("L1")).CssClass = "RL";
								((Label)t1.SelectedNode.FindControl("L2")).CssClass = "RL";
							}
						} else {
							((HiddenField)t1.SelectedNode.FindControl("H7")).Value = kaynakDugumBilgisi.Substring(0, kaynakDugumBilgisi.IndexOf("IA=") + 3) + "1";
						}
					}

					t1.ExpandAllNodes();

					kaynakDugumBilgisi = ((HiddenField)t1.SelectedNode.FindControl("H7")).Value;
					kaynakDugumBilgisi = kaynakDugumBilgisi.Substring(kaynakDugumBilgisi.IndexOf("D=") + 2, kaynakDugumBilgisi.IndexOf("||") - kaynakDugumBilgisi.IndexOf("D=") - 2);

					XmlDugumListesi[XmlDugumListesi.FindDugumIndex(kaynakDugumBilgisi)] = xmlDugum;

					if (xmlDugum.DuzeyID.ToUpper() == H4GirilecekDuzeyID.Value.ToUpper()) {
						AgacSureGuncelle(t1.SelectedNode,false);
					}

					// Saved before the anchor is prepended to L1, so the stored description is the
					// kazanim text alone.
					OgretimProgramiSave();

					((Label)t1.SelectedNode.FindControl("L1")).Text = "<a name=\"" + xmlDugum.DugumID + "\"></a>" + ((Label)t1.SelectedNode.FindControl("L1")).Text;

					if (!Page.ClientScript.IsStartupScriptRegistered("SelectBookMark")) {
						Page.ClientScript.RegisterStartupScript(GetType(),"SelectBookMark","repeatCount=0;SetInterval('" + xmlDugum.DugumID + "');",true);
					}
				}
				else {
					#region Var

					// The selected node is a non-kazanim node, so a new child is built under it
					// with IK=True, the chosen K and the sent value in S.
					XMLDugum xmlDugum;
					xmlDugum = new XMLDugum();
					xmlDugum.OgretimProgramiID = OgretimProgramiPrm.OgretimProgramiID;

					RadTreeNode node = new RadTreeNode();

					t1.SelectedNode.Nodes.Add(node);

					t1.DataBind();
					string dugumId = Guid.NewGuid().ToString();
					xmlDugum.DugumID = dugumId;
					xmlDugum.OncekiDugumID = String.Empty;

					string dugumBilgisi = "D=||IK=||DZ=||S=||K=||O=||IB=||IA=";
					((HiddenField)node.FindControl("H7")).Value = dugumBilgisi.Substring(0, dugumBilgisi.IndexOf("D=") + 2) + dugumId
																   + dugumBilgisi.Substring(dugumBilgisi.IndexOf("||"));

					dugumBilgisi = ((HiddenField)node.FindControl("H7")).Value;
					((HiddenField)node.FindControl("H7")).Value = dugumBilgisi.Substring(0, dugumBilgisi.IndexOf("IK=") + 3) + "True"
																   + dugumBilgisi.Substring(dugumBilgisi.IndexOf("||", dugumBilgisi.IndexOf("IK=")));

					xmlDugum.IsKazanim = true;

					dugumBilgisi = ((HiddenField)node.FindControl("H7")).Value;
					((HiddenField)node.FindControl("H7")).Value = dugumBilgisi.Substring(0, dugumBilgisi.IndexOf("|K=") + 3) + kazanimID
																   + dugumBilgisi.Substring(dugumBilgisi.IndexOf("||", dugumBilgisi.IndexOf("|K=")));

					xmlDugum.KazanimID = kazanimID;

					KazanimlarBLL kazanimBll = new KazanimlarBLL();
					kazanimBll.get(kazanimID);

					((Label)node.FindControl("L1")).Text = HttpUtility.HtmlEncode(kazanimBll.KazanimAciklama);
					((Label)node.FindControl("L2")).Text = sure.ToString();

					xmlDugum.DugumAciklama = kazanimBll.KazanimAciklama;

					dugumBilgisi = ((HiddenField)node.FindControl("H7")).Value;
					((HiddenField)node.FindControl("H7")).Value = dugumBilgisi.Substring(0, dugumBilgisi.IndexOf("S=") + 2) +
																   sure + dugumBilgisi.Substring(dugumBilgisi.IndexOf("||", dugumBilgisi.IndexOf("S=")));

					xmlDugum.DugumSure = sure;

					DataSet dsDuzey = ModelDuzeyBLL.Find_ByModelID(OgretimProgramiPrm.ModelID);
					// kaynakDugumBilgisi still holds the selected node's H7 text, so this is the
					// parent's DZ. The loop swaps it for the next model row's duzey, and if no row
					// matches, the parent's duzey is kept. A parent at the last row makes Rows[i +
					// 1] throw.
					string duzeyID = kaynakDugumBilgisi.Substring(kaynakDugumBilgisi.IndexOf("DZ=") + 3, kaynakDugumBilgisi.IndexOf("||", kaynakDugumBilgisi.IndexOf("DZ=")) - kaynakDugumBilgisi.IndexOf("DZ=") - 3);
					
					if (dsDuzey.Tables.Count > 0) {
						for (int i = 0; i < dsDuzey.Tables[0].Rows.Count; i++) {
							if (duzeyID.ToUpper() == dsDuzey.Tables[0].Rows[i][ModelDuzeyBLL.DAL.FIELD_DUZEY_ID].ToString().ToUpper()) {
								duzeyID = (dsDuzey.Tables[0].Rows[(i + 1)][ModelDuzeyBLL.DAL.FIELD_DUZEY_ID].ToString());
								break;
							}
						}
					}

					dugumBilgisi = ((HiddenField)node.FindControl("H7")).Value;
					((HiddenField)node.FindControl("H7")).Value = dugumBilgisi.Substring(0, dugumBilgisi.IndexOf("DZ=") + 3) + duzeyID 
																   + dugumBilgisi.Substring(dugumBilgisi.IndexOf("||", dugumBilgisi.IndexOf("DZ=")));

					xmlDugum.DuzeyID = duzeyID;
					xmlDugum.DugumSira = GetChildNodesCount(node.Parent) + 1;

					dugumBilgisi = ((HiddenField)t1.SelectedNode.FindControl("H7")).Value;
					xmlDugum.ParentDugumID = dugumBilgisi.Substring(dugumBilgisi.IndexOf("D=") + 2, dugumBilgisi.IndexOf("||", dugumBilgisi.IndexOf("D=")) - dugumBilgisi.IndexOf("D=") - 2);

					xmlDugum.EgitimBaslangicTarihi = null;

					dugumBilgisi = ((HiddenField)node.FindControl("H7")).Value;
					xmlDugum.OncekiDugumID = dugumBilgisi.Substring(dugumBilgisi.IndexOf("O=") + 2, dugumBilgisi.IndexOf("||", dugumBilgisi.IndexOf("O=")) - dugumBilgisi.IndexOf("O=") - 2);

					dugumBilgisi = ((HiddenField)node.FindControl("H7")).Value;
					if (dugumBilgisi != string.Empty) {
						if (currentUser.Kullanici.isInRole(Roller.Fenrario)) {
							xmlDugum.IsFenrario = true;
							((HiddenField)node.FindControl("H7")).Value = dugumBilgisi.Substring(0, dugumBilgisi.IndexOf("IB=") + 3) + "1" + dugumBilgisi.Substring(dugumBilgisi.IndexOf("||", dugumBilgisi.IndexOf("IB=")));
						} else {
							xmlDugum.IsFenrario = false;
							((HiddenField)node.FindControl("H7")).Value = dugumBilgisi.Substring(0, dugumBilgisi.IndexOf("IB=") + 3) + "0" + dugumBilgisi.Substring(dugumBilgisi.IndexOf("||", dugumBilgisi.IndexOf("IB=")));

							((Label)node.FindControl("L1")).CssClass = "GL";
							((Label)node.FindControl("L2")).CssClass = "GL";
						}
					}
               
					dugumBilgisi = ((HiddenField)node.FindControl("H7")).Value;
					if (dugumBilgisi != string.Empty) {
						xmlDugum.IsAktif = true;
						if (node.Parent != null) {
							if (((HiddenField)node.Parent.FindControl("H7")).Value.Substring(((HiddenField)node.Parent.FindControl("H7")).Value.IndexOf("IA=") + 3) == "1") {
								((HiddenField)node.FindControl("H7")).Value = dugumBilgisi.Substring(0, dugumBilgisi.IndexOf("IA=") + 3) + "1";
							} else {
								((HiddenField)node.FindControl("H7")).Value = dugumBilgisi.Substring(0, dugumBilgisi.IndexOf("IA=") + 3) + "0";
								((Label)node.FindControl("L1")).CssClass = "RL";
								((Label)node.FindControl("L2")).CssClass = "RL";
							}
						} else {
							((HiddenField)node.FindControl("H7")).Value = dugumBilgisi.Substring(0, dugumBilgisi.IndexOf("IA=") + 3) + "1";
						}
					}

					// Added before OgretimProgramiSave, which needs a list entry for every tree
					// node.
					XmlDugumListesi.Add(xmlDugum);

					if (xmlDugum.DuzeyID == (H4GirilecekDuzeyID.Value)) {
						// isNew=true starts the sum at the selected node, the new child's parent.
						AgacSureGuncelle(t1.SelectedNode, true);
					}
					

					t1.ExpandAllNodes();
					OgretimProgramiSave();

					#endregion
				}
			}
		} else {
			// An empty argument reloads the program from the database.
			LoadOgretimProgrami();
		}

		#endregion
	}

	#endregion

	#region Private Methods

	/// <summary>
	/// Builds tvTaslak as a single chain from the model's detail rows: row 0 is the root and each
	/// following row is nested under the previous one, so rows A, B, C give A &gt; B &gt; C. Nodes
	/// are disabled and carry the duzey id in Value and the ISKAZANIM text in an IsKazanim
	/// attribute. Row 0 is read without a check, so at least one row is required.
	/// </summary>
	private void LoadTaslak() {

		DataSet dsModelDetaylari = ModelDetaylariBLL.Find(OgretimProgramiPrm.ModelID);
		RadTreeNode node = new RadTreeNode();
		// Cleared first because this can run twice in one request.
		tvTaslak.Nodes.Clear();

		node.Text = dsModelDetaylari.Tables[0].Rows[0][ModelDuzeyBLL.DAL.FIELD_DUZEYACIKLAMA].ToString();
		node.Enabled = false;
		node.Value = dsModelDetaylari.Tables[0].Rows[0][ModelDuzeyBLL.DAL.FIELD_DUZEY_ID].ToString();
		node.Attributes.Add("IsKazanim",dsModelDetaylari.Tables[0].Rows[0][ModelDuzeyBLL.DAL.FIELD_ISKAZANIM].ToString());
		tvTaslak.Nodes.Add(node);

		RadTreeNode lastNode = tvTaslak.Nodes[0];

		for (int i = 1; i < dsModelDetaylari.Tables[0].Rows.Count; i++) {
			node = new RadTreeNode();
			node.Value = dsModelDetaylari.Tables[0].Rows[i][ModelDuzeyBLL.DAL.FIELD_DUZEY_ID].ToString();
			node.Text = dsModelDetaylari.Tables[0].Rows[i][ModelDuzeyBLL.DAL.FIELD_DUZEYACIKLAMA].ToString();
			node.Enabled = false;
			node.Attributes.Add("IsKazanim",dsModelDetaylari.Tables[0].Rows[i][ModelDuzeyBLL.DAL.FIELD_ISKAZANIM].ToString());
			lastNode.Nodes.Add(node);

			lastNode = node;
		}

		tvTaslak.ExpandAllNodes();
	}

	/// <summary>
	/// Creates a one-node program when none is stored: a single DataTable row for the root is bound
	/// to t1, and a new list holds only the matching XMLDugum.
	/// </summary>
	private void LoadNewOgretimProgrami() {
		// Root description: the education-year text, the Seviyeler description of SeviyeID and the
		// course name, separated by spaces.
		string dugumAciklamasi = currentUser.EgitimYiliAciklamasi + " " + ResourceManager.GetEnumDescription(typeof(Seviyeler),OgretimProgramiPrm.SeviyeID) + " " + OgretimProgramiPrm.DersAdi;
		string nodeId = string.Empty;

		Guid guid = Guid.NewGuid();
		nodeId = guid.ToString();

		DataTable dt = new DataTable();

		dt.Columns.Add(DugumBLL.DAL.FIELD_DUGUMID);
		dt.Columns.Add(DugumBLL.DAL.FIELD_PARENTDUGUMID);
		dt.Columns.Add(DugumBLL.DAL.FIELD_OGRETIMPROGRAMIID);
		dt.Columns.Add(DugumBLL.DAL.FIELD_KAZANIMID);
		dt.Columns.Add(DugumBLL.DAL.FIELD_DUGUMACIKLAMA);
		dt.Columns.Add(DugumBLL.DAL.FIELD_DUGUMSIRA);
		dt.Columns.Add(DugumBLL.DAL.FIELD_ISKAZANIM);
		dt.Columns.Add(DugumBLL.DAL.FIELD_DUGUMSURE);
		dt.Columns.Add(DugumBLL.DAL.FIELD_EGITIMBASLANGICTARIHI);
		dt.Columns.Add(DugumBLL.DAL.FIELD_DUZEYID);
		dt.Columns.Add(DugumBLL.DAL.FIELD_ONCEKIDUGUMID);
		dt.Columns.Add(DugumBLL.DAL.FIELD_ISBILSA);
		dt.Columns.Add(DugumBLL.DAL.FIELD_ISAKTIF);
		// The DugumBilgisi column holds the packed info string in the same format the handlers
		// parse.
		dt.Columns.Add("DugumBilgisi");

		DataRow row = dt.NewRow();

		row[DugumBLL.DAL.FIELD_DUGUMID] = nodeId;
		row[DugumBLL.DAL.FIELD_PARENTDUGUMID] = string.Empty;
		row[DugumBLL.DAL.FIELD_OGRETIMPROGRAMIID] = string.Empty;
		row[DugumBLL.DAL.FIELD_KAZANIMID] = string.Empty;
		row[DugumBLL.DAL.FIELD_DUGUMACIKLAMA] = dugumAciklamasi;
		row[DugumBLL.DAL.FIELD_DUGUMSIRA] = "0";
		row[DugumBLL.DAL.FIELD_ISKAZANIM] = "0";
		// DUGUMSURE uses "#.00", while the S field below uses the decimal's default text.
		row[DugumBLL.DAL.FIELD_DUGUMSURE] = OgretimProgramiPrm.ToplamDersSaati.ToString("#.00");
		row[DugumBLL.DAL.FIELD_EGITIMBASLANGICTARIHI] = null;
		// Root info: IK=0, empty DZ, S set to ToplamDersSaati, IB from the role and IA=1. The
		// empty DZ later makes btnEkle_Click give the first child the first model row's duzey.
		row["DugumBilgisi"] = "D=" + nodeId + "||IK=0||DZ=||S=" + OgretimProgramiPrm.ToplamDersSaati + "||K=||O=||IB=" + (currentUser.Kullanici.isInRole(Roller.Fenrario) ? "1" : "0") + "||IA=1";

		row[DugumBLL.DAL.FIELD_DUZEYID] = string.Empty;
		row[DugumBLL.DAL.FIELD_ONCEKIDUGUMID] = string.Empty;
		row[DugumBLL.DAL.FIELD_ISBILSA] = currentUser.Kullanici.isInRole(Roller.Fenrario) ? "1" : "0";
		row[DugumBLL.DAL.FIELD_ISAKTIF] = "1";
		dt.Rows.Add(row);

		XMLDugum xmlDugum = new XMLDugum(nodeId, string.Empty, string.Empty, string.Empty, dugumAciklamasi,
										   0, false, OgretimProgramiPrm.ToplamDersSaati, null, string.Empty,
										   string.Empty, Convert.ToBoolean(Convert.ToInt32(row[DugumBLL.DAL.FIELD_ISBILSA])),
										   Convert.ToBoolean(Convert.ToInt32(row[DugumBLL.DAL.FIELD_ISAKTIF])));

		// Replaces any list from view state, so only the new root is in it.
		XmlDugumListesi = new XMLDugumList();
		XmlDugumListesi.Add(xmlDugum);      

		t1.DataSource = dt;
		t1.DataBind();
	}

	/// <summary>
	/// Looks up the program for the current DersHavuzuID. If one exists, its nodes are loaded: a
	/// program whose root has children takes its stored ModelID and redraws tvTaslak, while one
	/// with only a root gets the current ModelID saved into it. ID, ToplamDersSaati and
	/// SureGirilenDuzey are then copied into the parameter object and the hidden field. No table or
	/// no row leads to a new one-node program.
	/// </summary>
	private void LoadOgretimProgrami() {
		OgretimProgramiBLL opgBll = new OgretimProgramiBLL();
		DataSet dsOgretimProgrami = OgretimProgramiBLL.FindByDersHavuzuID(OgretimProgramiPrm.DersHavuzuID);
		if (dsOgretimProgrami.Tables.Count > 0) {
			if (dsOgretimProgrami.Tables[0].Rows.Count > 0) {
				opgBll.ConvertToEntity(dsOgretimProgrami.Tables[0].Rows[0]);
				// Set before LoadExistsOgretimProgrami, which fetches the nodes by this ID.
				OgretimProgramiPrm.OgretimProgramiID = opgBll.OgretimProgramiID;
				LoadExistsOgretimProgrami();
				if (t1.Nodes.Count > 0) {
					if (t1.Nodes[0].Nodes.Count > 0) {
						OgretimProgramiPrm.ModelID = opgBll.ModelID;
						LoadTaslak();
					} else {
						opgBll.ModelID = OgretimProgramiPrm.ModelID;
						opgBll.Save();
					}
				}
				OgretimProgramiPrm.OgretimProgramiID = opgBll.OgretimProgramiID;
				OgretimProgramiPrm.ToplamDersSaati = opgBll.ToplamDersSaati;
				OgretimProgramiPrm.SureGirilenDuzey = opgBll.SureGirilenDuzeyID;
				H4GirilecekDuzeyID.Value = opgBll.SureGirilenDuzeyID; 
			} else {
				LoadNewOgretimProgrami();
			}
		} else {
			LoadNewOgretimProgrami();
		}
	}

	/// <summary>
	/// Binds t1 from the stored nodes, nesting them by DugumID and ParentDugumID, and rebuilds the
	/// list from the same DataSet so that tree and list match. chkSilinenleriGetir decides whether
	/// deleted nodes are included.
	/// </summary>
	private void LoadExistsOgretimProgrami() {
		t1.DataFieldID = DugumBLL.DAL.FIELD_DUGUMID;
		t1.DataFieldParentID = DugumBLL.DAL.FIELD_PARENTDUGUMID;
		lblToplamSure.Text = OgretimProgramiPrm.ToplamDersSaati.ToString("#.00");
		DataSet dsDugumler = DugumBLL.FindByOgretimProgramiID(OgretimProgramiPrm.OgretimProgramiID, chkSilinenleriGetir.Checked);

		t1.DataSource = dsDugumler;
		t1.DataBind();

		t1.ExpandAllNodes();

		LoadOgretimProgramiToXmlDugumList(dsDugumler);
	}

	/// <summary>
	/// Emits a client function getModelDuzey that returns one "id--flag" string per model duzey,
	/// with flag 1 for kazanim levels and 0 otherwise, for example "A--0". When the DataSet has no
	/// table, an empty string is registered.
	/// </summary>
	private void LoadModelDuzeyleri() {
		DataSet dsModelDuzeyleri = ModelDuzeyBLL.Find_ByModelID(OgretimProgramiPrm.ModelID);
		StringBuilder script = new StringBuilder();

		if (dsModelDuzeyleri.Tables.Count > 0) {
			script.Append("<script type='text/javascript'>\n");
			script.Append("function getModelDuzey()\n");
			script.Append("{\n");
			script.Append("var arrayModelDuzey = new Array();\n");

			for (int i = 0; i < dsModelDuzeyleri.Tables[0].Rows.Count; i++) {
				// Convert.ToInt16 turns the parsed boolean into 1 or 0.
				script.Append("arrayModelDuzey[" + i + "]='" + dsModelDuzeyleri.Tables[0].Rows[i][ModelDuzeyBLL.DAL.FIELD_DUZEY_ID] + "--" + Convert.ToInt16(Convert.ToBoolean(dsModelDuzeyleri.Tables[0].Rows[i][ModelDuzeyBLL.DAL.FIELD_ISKAZANIM].ToString())) + "';\n");
			}

			script.Append("return arrayModelDuzey;\n");
			script.Append("}");

			script.Append("</script>");
		}
		Page.ClientScript.RegisterClientScriptBlock(GetType(),"ModelDuzeySet",script.ToString());
	}

	/// <summary>
	/// Recomputes S values upward along one path. A node with children gets the sum of their S
	/// values, a childless node at the S-entry duzey keeps its own S, and any other childless node
	/// gets 0. The result goes into H7, L2 and the list entry, then the parent is handled with
	/// isNew=true up to the root, whose sum goes to lblToplamSure. Example: children with 2 and 3.5
	/// give the parent 5.5, shown as 5.50.
	/// </summary>
	private void AgacSureGuncelle(RadTreeNode treeNode, bool isNew) {
		decimal sure = new decimal(0);
		decimal sureTotal = new decimal(0);

		if(treeNode == null)
			return;

		// isNew=false means treeNode's own value changed, so the sum starts at its parent.
		if (!isNew && treeNode.Parent != null)
			treeNode = treeNode.Parent;

		if (treeNode != null) {
			string dugumBilgisi;
			int i;
			if (treeNode.Nodes.Count > 0) {
				for (i = 0; i < treeNode.Nodes.Count; i++) {
					dugumBilgisi = ((HiddenField)treeNode.Nodes[i].FindControl("H7")).Value;
					dugumBilgisi = dugumBilgisi.Substring(dugumBilgisi.IndexOf("S=") + 2, dugumBilgisi.IndexOf("||", dugumBilgisi.IndexOf("S=")) - dugumBilgisi.IndexOf("S=") - 2);
					// Any period is turned into a comma before decimal.Parse, which reads the
					// current culture.
					sure = sure + decimal.Parse(dugumBilgisi.Replace(".",","));
				}
			} else if (((HiddenField)treeNode.FindControl("H7")).Value.ToUpper().Contains("DZ=" + H4GirilecekDuzeyID.Value.ToUpper() + "||")) {
				dugumBilgisi = ((HiddenField)treeNode.FindControl("H7")).Value;
				dugumBilgisi = dugumBilgisi.Substring(dugumBilgisi.IndexOf("S=") + 2, dugumBilgisi.IndexOf("||", dugumBilgisi.IndexOf("S=")) - dugumBilgisi.IndexOf("S=") - 2);
				sure = sure + decimal.Parse(dugumBilgisi.Replace(".", ","));
			}

			sureTotal = sureTotal + sure;

			dugumBilgisi = ((HiddenField)treeNode.FindControl("H7")).Value;
			((HiddenField)treeNode.FindControl("H7")).Value = dugumBilgisi.Substring(0, dugumBilgisi.IndexOf("S=") + 2) + sureTotal
															   + dugumBilgisi.Substring(dugumBilgisi.IndexOf("||", dugumBilgisi.IndexOf("S=")));

			((Label)treeNode.FindControl("L2")).Text = sureTotal.ToString("#.00");

			dugumBilgisi = ((HiddenField)treeNode.FindControl("H7")).Value;
			dugumBilgisi = dugumBilgisi.Substring(dugumBilgisi.IndexOf("D=") + 2, dugumBilgisi.IndexOf("||") - dugumBilgisi.IndexOf("D=") - 2);
			// The entry is removed and re-added at the end with the new sum. This changes the list
			// order, but saving walks the tree, not the list.
			int indexTemp = XmlDugumListesi.FindDugumIndex(dugumBilgisi);
			XMLDugum xmlDugum = XmlDugumListesi[indexTemp];
			XmlDugumListesi.RemoveAt(indexTemp);
			xmlDugum.DugumSure = sureTotal;
			XmlDugumListesi.Add(xmlDugum);

			if (treeNode.Parent != null) {
				AgacSureGuncelle(treeNode.Parent,true);
			} else {
				lblToplamSure.Text = sureTotal.ToString("#.00");
			}
		} else {
			lblToplamSure.Text = sureTotal.ToString("#.00");
		}
	}

	/// <summary>
	/// Returns the highest DugumSira among the node's children that have list entries, not the
	/// number of children. Children without an entry are skipped, and a node with no children gives
	/// 0.
	/// </summary>
	protected int GetChildNodesCount(RadTreeNode node) {
		int count = 0;
		for (int i = 0; i < node.Nodes.Count; i++) {
			RadTreeNode CNode = node.Nodes[i];
			string kaynakDugumBilgisi = ((HiddenField)CNode.FindControl("H7")).Value;

			kaynakDugumBilgisi = kaynakDugumBilgisi.Substring(kaynakDugumBilgisi.IndexOf("D=") + 2,
											kaynakDugumBilgisi.IndexOf("||") - kaynakDugumBilgisi.IndexOf("D=") - 2);

			int indexTemp = XmlDugumListesi.FindDugumIndex(kaynakDugumBilgisi);
			if (indexTemp != -1) {
				XMLDugum xmlDugum = XmlDugumListesi[indexTemp];
				if (count < xmlDugum.DugumSira) {
					count = xmlDugum.DugumSira;
					continue;
				}
				continue;
			}
			continue;
		}

		return count;
	}

	/// <summary>
	/// Empties the existing list in place, then refills it with one XMLDugum per row of the first
	/// table; the list is created if view state had none.
	/// </summary>
	private void LoadOgretimProgramiToXmlDugumList(DataSet dsOgretimProgrami) {
		DeleteDugumListesi(XmlDugumListesi);

		for (int i = 0; i < dsOgretimProgrami.Tables[0].Rows.Count; i++) {
			DugumBLL dugumBll = new DugumBLL();
			dugumBll.ConvertToEntity(dsOgretimProgrami.Tables[0].Rows[i]);
			XMLDugum xmlDugum = new XMLDugum(dugumBll.DugumID, dugumBll.ParentDugumID, dugumBll.OgretimProgramiID,
											  dugumBll.KazanimID, dugumBll.DugumAciklama, dugumBll.DugumSira,
											  dugumBll.IsKazanim, dugumBll.DugumSure, dugumBll.EgitimBaslangicTarihi,
											  dugumBll.DuzeyID, dugumBll.OncekiDugumID, dugumBll.IsFenrario, dugumBll.IsAktif);

			if (XmlDugumListesi == null)
				XmlDugumListesi = new XMLDugumList();
			XmlDugumListesi.Add(xmlDugum);
		}
	}

	/// <summary>
	/// Empties the list by removing index 0 until nothing remains; a null list is ignored.
	/// </summary>
	private static void DeleteDugumListesi(XMLDugumList list) {
		if (list == null) return;

		while (list.Count > 0) {
			list.RemoveAt(0);
		}
	}

	/// <summary>
	/// Removes a subtree from the list and the tree, depth first. A node with children clears them
	/// one by one through recursion and then returns without removing itself. A leaf leaves the
	/// list when it is deeper than level, or when its id equals dugumParentId, and leaves the tree
	/// after that. After a removal the walk climbs to the parent while the parent is deeper than
	/// level, so emptied intermediate nodes are removed in turn.
	/// </summary>
	private void ListedenSil(XMLDugumList list, RadTreeNode node, int level,string dugumParentId) {
		bool result = true;

		if (node.Nodes.Count > 0) {
			while (node != null && node.Nodes.Count > 0) {
				ListedenSil(list, node.Nodes[0], level,dugumParentId);
			}
			return;
		}

		string kaynakDugumBilgisi = ((HiddenField)node.FindControl("H7")).Value;
		string nodeId = kaynakDugumBilgisi.Substring(kaynakDugumBilgisi.IndexOf("D=") + 2, kaynakDugumBilgisi.IndexOf("||") - kaynakDugumBilgisi.IndexOf("D=") - 2);
		RadTreeNode parent = node.Parent;

		kaynakDugumBilgisi = ((HiddenField)t1.Nodes[0].FindControl("H7")).Value;
		kaynakDugumBilgisi = kaynakDugumBilgisi.Substring(kaynakDugumBilgisi.IndexOf("D=") + 2, kaynakDugumBilgisi.IndexOf("||") - kaynakDugumBilgisi.IndexOf("D=") - 2);

		// Keeps the first root of t1 from being removed.
		bool isankiDugumIdRoot = (kaynakDugumBilgisi == nodeId);

		if (node.Level > level && !isankiDugumIdRoot) {
			result = DugumSil(nodeId, list);
		} else if (nodeId == dugumParentId && !isankiDugumIdRoot) {
			result = DugumSil(nodeId, list);
		}

		if (result && !isankiDugumIdRoot) {
			//dugumId kök dugum değilse yani
			node.Remove();
		}

		if (parent != null && (result && parent.Level >= level)) {
			if (parent.Level > level) {
				ListedenSil(list, parent, level, dugumParentId);
				return;
			}

			// At the starting level the climb goes on only from the starting node itself or when
			// the parent is at the root level.
			if (nodeId == dugumParentId || parent.Level == 0) {
				ListedenSil(list, parent, level, dugumParentId); //return yapmadan recursive çalışacak
			}			
		}
	}

	/// <summary>
	/// Removes the first entry whose DugumID matches without regard to case and reports whether one
	/// was found; at most one entry is removed.
	/// </summary>
	private static bool DugumSil(string dugumId, XMLDugumList list) {
		bool result = false;

		for (int i = 0; i < list.Count; i++) {
			if (list[i].DugumID.ToUpper() == dugumId.ToUpper()) {
				list.RemoveAt(i);
				result = true;
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// Saves the program header first and the nodes second. The header's Save returns the program
	/// ID, which is stored in the parameter object before MakeXmlForDugum writes it into every
	/// node. Errors are shown as a message through RAM.
	/// </summary>
	private void OgretimProgramiSave() {
		try {
			XmlDugumListSirala(t1);
			OgretimProgramiBLL odBLL = new OgretimProgramiBLL();
			odBLL.OgretimProgramiID = OgretimProgramiPrm.OgretimProgramiID;
			odBLL.DersHavuzuID = OgretimProgramiPrm.DersHavuzuID;
			odBLL.ModelID = OgretimProgramiPrm.ModelID;
			// lblToplamSure holds text written with "#.00" in the same culture, so it parses back;
			// ".00" and an empty label both give 0.
			odBLL.ToplamDersSaati = (lblToplamSure.Text != string.Empty) ? decimal.Parse(lblToplamSure.Text) : new decimal(0);
			odBLL.IsSecmeli = OgretimProgramiPrm.IsSecmeli;
			odBLL.SureGirilenDuzeyID = OgretimProgramiPrm.SureGirilenDuzey;
			odBLL.OgretimProgramiID = odBLL.Save();
			OgretimProgramiPrm.OgretimProgramiID = odBLL.OgretimProgramiID;

			DugumBLL.Save(MakeXmlForDugum());
		} catch (Exception error) {
			RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage((new ExceptionManager(error)).Message));
		}
	}

	/// <summary>
	/// Serializes every node of t1, in tree order, to a Nodes element holding one Dugum element per
	/// node. Attributes come from each node's list entry, except the program ID, which comes from
	/// the parameter object. The lookup result is used as an index without a -1 check, so every
	/// tree node needs a list entry.
	/// </summary>
	private string MakeXmlForDugum() {
		StringBuilder stringBuilder = new StringBuilder();
		XmlWriter xmlWriter = System.Xml.XmlWriter.Create(stringBuilder);

		if (xmlWriter != null) {
			xmlWriter.WriteStartElement("Nodes");
		}

		ArrayList treeListNodes = t1.GetAllNodes();

		for (int cnt = 0; cnt < treeListNodes.Count; cnt++) {
			string dugumBilgisi = ((HiddenField)((RadTreeNode)treeListNodes[cnt]).FindControl("H7")).Value;
			string dugumId = dugumBilgisi.Substring(dugumBilgisi.IndexOf("D=") + 2, dugumBilgisi.IndexOf("||") - dugumBilgisi.IndexOf("D=") - 2);
			int indexTmp = XmlDugumListesi.FindDugumIndex(dugumId);
			XMLDugum xmlDugum = XmlDugumListesi[indexTmp];

			if (xmlWriter != null) {
				xmlWriter.WriteStartElement("Dugum");

				xmlWriter.WriteAttributeString(DugumBLL.DAL.FIELD_DUGUMID, xmlDugum.DugumID);
				xmlWriter.WriteAttributeString(DugumBLL.DAL.FIELD_PARENTDUGUMID, xmlDugum.ParentDugumID);
				xmlWriter.WriteAttributeString(DugumBLL.DAL.FIELD_OGRETIMPROGRAMIID, OgretimProgramiPrm.OgretimProgramiID);
				xmlWriter.WriteAttributeString(DugumBLL.DAL.FIELD_KAZANIMID, xmlDugum.KazanimID);
				xmlWriter.WriteAttributeString(DugumBLL.DAL.FIELD_DUGUMACIKLAMA, xmlDugum.DugumAciklama);
				xmlWriter.WriteAttributeString(DugumBLL.DAL.FIELD_DUGUMSIRA, xmlDugum.DugumSira.ToString());
				xmlWriter.WriteAttributeString(DugumBLL.DAL.FIELD_ISKAZANIM, xmlDugum.IsKazanim.ToString());
                xmlWriter.WriteAttributeString(DugumBLL.DAL.FIELD_DUGUMSURE, xmlDugum.DugumSure.ToString().Replace(',', '.'));
				xmlWriter.WriteAttributeString(DugumBLL.DAL.FIELD_DUZEYID, xmlDugum.DuzeyID);
				xmlWriter.WriteAttributeString(DugumBLL.DAL.FIELD_ONCEKIDUGUMID, xmlDugum.OncekiDugumID);
				xmlWriter.WriteAttributeString(DugumBLL.DAL.FIELD_ISBILSA, xmlDugum.IsFenrario.ToString());
				xmlWriter.WriteAttributeString(DugumBLL.DAL.FIELD_ISAKTIF, xmlDugum.IsAktif.ToString());

				xmlWriter.WriteEndElement();
			}
		}

		if (xmlWriter != null) {
			xmlWriter.WriteEndElement();
			xmlWriter.Close();
		}

		return stringBuilder.ToString();
	}

	/// <summary>
	/// Walks the tree and, for each node whose entry is not IsFenrario, or for every node when the
	/// user isWorkingFenrario, takes the entry out and puts it back at the same index. Each tree
	/// node must have a list entry, because the index is used without a check.
	/// </summary>
	private void XmlDugumListSirala(RadTreeView tree) {
		ArrayList treeListNodes = tree.GetAllNodes();

		for (int cnt = 0; cnt < treeListNodes.Count; cnt++) {
			string dugumBilgisi = ((HiddenField)((RadTreeNode)treeListNodes[cnt]).FindControl("H7")).Value;
			string dugumID = dugumBilgisi.Substring(dugumBilgisi.IndexOf("D=") + 2, dugumBilgisi.IndexOf("||") - dugumBilgisi.IndexOf("D=") - 2);

			int indexTmp = XmlDugumListesi.FindDugumIndex(dugumID);
			XMLDugum xmlDugum = XmlDugumListesi[indexTmp];

			if (currentUser.isWorkingFenrario || (!xmlDugum.IsFenrario && !currentUser.isWorkingFenrario)) {
				XmlDugumListesi.RemoveAt(indexTmp);
				XmlDugumListesi.Insert(indexTmp, xmlDugum);
			}
		}
	}

	#endregion

	/// <summary>
	/// Renders the control into a buffer, removes empty alt attributes and every "javascript:false"
	/// text from the markup, trims the result and writes it to the real writer.
	/// </summary>
	protected override void Render(HtmlTextWriter writer) {
		using (HtmlTextWriter htmlwriter = new HtmlTextWriter(new StringWriter())) {
			base.Render(htmlwriter);

			string html = htmlwriter.InnerWriter.ToString();

			html = html.Replace(" alt=\"\"", "");
			html = html.Replace("javascript:false", "");

			writer.Write(html.Trim());
		}
	}
}
