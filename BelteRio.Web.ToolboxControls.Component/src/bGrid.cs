/*
 * Extends the Telerik RadGrid. On construction it turns on paging, sorting, client row selection
 * and the Telerik skin, then fills pager, grouping, sorting and edit texts through ResourceManager
 * lookups, and it does that again on every load. When rendering, it captures the base grid markup
 * as a string, treats each header cell's text as a resource key and swaps in the looked-up text.
 * It can also write a spanning header table above the grid contents. Column definitions kept in
 * view state by ColumnList reach the grid only when ApplyColumns runs. bGridColumnList is the
 * serializable IList that holds those definitions and offers typed Add overloads.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.WebControls;
using BelteRio.GNL.Business;
namespace BelteRio.Web.ToolboxControls.Component
{

	/// <summary>
	/// Grid control that keeps its own column and header-band definitions in view state and
	/// localizes its texts on every request.
	/// </summary>
	public class bGrid : RadGrid
	{

		/// <summary>
		/// These settings are applied at construction, so values set in markup or by page code
		/// after construction override them.
		/// </summary>
		public bGrid()
		{
			base.PagerStyle.CssClass = "GridPager";
			base.MasterTableView.PagerStyle.CssClass = "GridPager";


			base.PagerStyle.Mode = GridPagerMode.NextPrevAndNumeric;
			base.MasterTableView.PagerStyle.Mode = GridPagerMode.NextPrevAndNumeric;

			// The localizationSettings call at the end of this constructor assigns these four
			// texts again from resources, so the empty values last only until then.
			base.PagerStyle.PrevPageText = "";
			base.PagerStyle.NextPageText = "";
			base.MasterTableView.PagerStyle.PrevPageText = "";
			base.MasterTableView.PagerStyle.NextPageText = "";

			base.AllowPaging = true;
			base.AllowSorting = true;
			base.AutoGenerateColumns = false;
			base.EnableAJAX = true;
			base.ShowGroupPanel = false;
			base.ClientSettings.Selecting.AllowRowSelect = true;
			base.ClientSettings.Resizing.AllowColumnResize = false;
			base.ClientSettings.Resizing.AllowRowResize = false;
			base.ClientSettings.ApplyStylesOnClient = true;
			base.SkinsPath = "~/RadControls/Grid/Skins";
			base.Skin = "Telerik";
			localizationSettings();
		}

		/// <summary>
		/// Held only in a field and not in view state, so it must be set on every request before
		/// OnLoad for the hover script to be registered.
		/// </summary>
		private bool _mouseOverEffect = false;
		/// <summary>
		/// Grid satirlari üzerinde dolasildiginda ilgisi satir degisir.
		/// </summary>
		[
				Category("Appearance"),
				Description("Grid satirlari üzerinde dolasildiginda ilgisi satir degisir.")
		]
		public bool MouseOverEffect
		{
			get { return _mouseOverEffect; }
			set { _mouseOverEffect = value; }
		}

		private string _selectedIDUniqueName;


		/// <summary>
		/// Names the column whose cell text getSelectedIDs collects. It is stored in view state so
		/// it survives postbacks, and the getter refreshes the field from view state whenever an
		/// entry exists.
		/// </summary>
		public string SelectedIDUniqueName
		{
			get
			{
				if (ViewState["SelectedIDUniqueName"] != null) _selectedIDUniqueName = (string)ViewState["SelectedIDUniqueName"];
				return _selectedIDUniqueName;
			}
			set
			{
				_selectedIDUniqueName = value;
				ViewState["SelectedIDUniqueName"] = _selectedIDUniqueName;
			}
		}

		/// <summary>
		/// Rebuilt from the current SelectedItems on every read, so it reflects selection at the
		/// moment of the call.
		/// </summary>
		public ArrayList SelectedIDs
		{
			get { return getSelectedIDs(); }
		}



		protected override void OnInit(EventArgs e)
		{
			base.OnInit (e);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			// Points the client row events at two script functions. On hover, the first occurrence
			// of the skin name in the row's class becomes the skin name plus "Over", so a class
			// containing "Telerik" gets "TelerikOver". On mouse out, the first "Over" is removed
			// again.
			if (_mouseOverEffect)
			{
				base.ClientSettings.ClientEvents.OnRowMouseOver = "RowMouseOver";
				base.ClientSettings.ClientEvents.OnRowMouseOut = "RowMouseOut";

				StringBuilder sbScript = new StringBuilder();
				sbScript.Append("var oldClassName;\n");
				sbScript.Append("function RowMouseOver(index){\n");
				sbScript.Append("this.Rows[index].Control.className = this.Rows[index].Control.className.replace('" + Skin+ "','" + Skin + "Over');\n");
				sbScript.Append("return false;\n");
				sbScript.Append("}\n");
				sbScript.Append("function RowMouseOut(index){\n");
				sbScript.Append("this.Rows[index].Control.className = this.Rows[index].Control.className.replace('Over','');\n");
				sbScript.Append("return false;\n");
				sbScript.Append("}\n");

				// The key is tied to this control type, so several grids on one page share a
				// single script block.
				if (!Page.ClientScript.IsClientScriptBlockRegistered(this.GetType(), "GridMouseOverEffect"))
				{
					Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "GridMouseOverEffect", sbScript.ToString(), true);
				}
			}
			// Runs on every load and overwrites any of these texts set earlier in the request,
			// including values from markup.
			localizationSettings();
		}

	 


		/// <summary>
		/// Renders the base grid into a string first, so the header markup can be rewritten before
		/// anything reaches the real writer.
		/// </summary>
		protected override void Render(HtmlTextWriter writer)
		{
			using (HtmlTextWriter grdWriter = new HtmlTextWriter(new StringWriter()))
			{
				base.Render(grdWriter);
				
				string grdRenderText = grdWriter.InnerWriter.ToString();

				try
				{
					// Only the first thead section is searched. If either tag is missing, the
					// markup is written unchanged.
					int thStartIndex = grdRenderText.IndexOf("<thead>");
					int thCloseIndex = grdRenderText.IndexOf("</thead>");
					if(thStartIndex!=-1 && thCloseIndex!=-1)
					{
						string headerRows = grdRenderText .Substring(thStartIndex,thCloseIndex-thStartIndex);
						// Splitting on "<th " gives one chunk per header cell, plus a leading
						// chunk with whatever comes before the first cell.
						string[] headerCells = headerRows.Split(new string[]{"<th "}, StringSplitOptions.RemoveEmptyEntries);
						ArrayList cellTexts = new ArrayList();
						for(int i = 0; i < headerCells.Length;i++)
						{
							
							// Cell text is taken as the characters after the last '">' up to the
							// next '<', searched over at most 48 characters. For the chunk
							// 'scope="col">Name</th>', this yields "Name". If no '<' is found in
							// that window, counter stays 0 and the cell is skipped.
							int startIndex = headerCells[i].LastIndexOf("\">");
							int counter = 0;
							if(startIndex != -1)
							{
								// If the chunk ends before the window does, indexing throws, and
								// the catch below writes the captured markup unchanged.
								for(int j = startIndex+2; j < startIndex + 50; j++)
								{
									if(headerCells[i][j] == '<')
									{
										counter = j;
										break;
									}
								}

								if(counter != 0)
									cellTexts.Add(headerCells[i].Substring(startIndex + 2, counter - startIndex-2));
							}
						}

						if(cellTexts.Count > 0)
						{
							bool changeSw = false;
							for(int i = 0; i<cellTexts.Count;i++)
							{
								string cellText = cellTexts[i].ToString();
								if(cellText!="") 
								{
									// The cell text is used as the resource key. The header is
									// rewritten only when the lookup returns something different.
									string printText = ResourceManager .GetString(cellText);
									if(cellText != printText)
									{
										changeSw = true;
										// Replace changes every occurrence of the text within the
										// header section, not only the cell it came from.
										headerRows = headerRows.Replace(cellText,printText);
									}
								}
							}
							if(changeSw)
							{
								// Splices the rewritten header between the text before "<thead>"
								// and the text from "</thead>" on. Since headerRows never included
								// the closing tag, the tag is kept.
								grdRenderText = grdRenderText.Substring(0,thStartIndex) + headerRows +  grdRenderText.Substring(thCloseIndex);
							}
						}
					}

					writer.Write(grdRenderText.Trim());
				}
				catch
				{
					// Any exception during the rewrite falls back to the raw captured markup, so
					// the grid still renders.
					writer.Write(grdRenderText.Trim());
				}
			}
		}


		/// <summary>
		/// Writes an optional band of spanning header cells ahead of the base contents. The band's
		/// table contains no thead, so the header rewrite in Render cannot match it.
		/// </summary>
		protected override void RenderContents(HtmlTextWriter writer)
		{
			ApplyHeaderTexts();
			// These values were already set from resource lookups in localizationSettings. Here
			// the resulting text is passed to GetString again as a key.
			base.MasterTableView.NoDetailRecordsText = ResourceManager.GetString(base.MasterTableView.NoDetailRecordsText);
			base.MasterTableView.NoMasterRecordsText = ResourceManager .GetString(base.MasterTableView.NoMasterRecordsText);

			// The band is written only when header columns are defined. One col element is emitted
			// per visible and displayed column, so ColSpan values are meant to add up to that
			// count; for example, spans of 2 and 3 cover five shown columns.
			if(this.HeaderColumnList.Count > 0)
			{
				StringBuilder sbHeader = new StringBuilder();
				// The class combines "MasterTable_" with the skin name, giving
				// "MasterTable_Telerik" for the default skin.
				sbHeader.Append("<table border='0' cellspacing='0' cellpadding='0' class='MasterTable_" + base.Skin  +"'");  
				sbHeader.Append("style='width:" + base.MasterTableView.Width.ToString() + ";border-collapse:collapse;text-align:center;table-layout:fixed;overflow:hidden;text-overflow:ellipsis;empty-cells:show;'>");
				sbHeader.Append("<tr>");

				sbHeader.Append("<colgroup> ");
				// Widths come from the ColumnList definitions when there are any. Otherwise they
				// come from the item style of the grid's existing columns.
				if(ColumnList.Count>0)
				{
					foreach(bGridColumn bCol  in ColumnList)
					{
						if(bCol.Visible && bCol.Display)
						{
							sbHeader.Append("<col style=\"width:" + bCol.Width.ToString() + ";\">");
						}
					}
				}
				else
				{
					foreach(GridColumn col in base.Columns)
					{
						if(col.Visible && col.Display)
						{
							sbHeader.Append("<col style=\"width:" + col.ItemStyle .Width.ToString() + ";\">");
						}
					}
				}
				sbHeader.Append("</colgroup>");

				foreach(bGridHeaderColumn  hCol in HeaderColumnList)
				{
					// Each header text is passed through ResourceManager as a key before being
					// written.
					sbHeader.Append("<td class=\"GridHeader\" colspan=\"" + hCol.ColSpan.ToString() + "\">"+  ResourceManager.GetString(hCol.HeaderText) + "</td> ");
				}

				sbHeader.Append("</table>");

				writer.Write(sbHeader.ToString());
			}

			base.RenderContents (writer);
		}

		private bGridColumnList columnList;
		/// <summary>
		/// Created lazily in view state and always read back from there, so the field only mirrors
		/// the last value. Changes to the returned list alter the object that view state holds.
		/// </summary>
		public bGridColumnList ColumnList
		{
			get
			{
				if (ViewState["ColumnList"] == null) ViewState["ColumnList"] = new bGridColumnList();
				columnList = (bGridColumnList)ViewState["ColumnList"];
				return columnList;
			}
			set
			{
				ViewState["ColumnList"] = value;
				columnList = value;
			}
		}

		private bGridHeaderColumnList headerColumnList;
		/// <summary>
		/// Works the same way as ColumnList. The list it returns drives the spanning header band in
		/// RenderContents.
		/// </summary>
		public bGridHeaderColumnList HeaderColumnList
		{
			get
			{
				if (ViewState["HeaderColumnList"] == null) ViewState["HeaderColumnList"] = new bGridHeaderColumnList();
				headerColumnList = (bGridHeaderColumnList)ViewState["HeaderColumnList"];
				return headerColumnList;
			}
			set
			{
				ViewState["HeaderColumnList"] = value;
				headerColumnList = value;
			}
		}



		#region Class Functions
		/// <summary>
		/// For each selected data item, reads the text of the cell in the column named by
		/// SelectedIDUniqueName. Items that are not GridDataItem are skipped.
		/// </summary>
		private ArrayList getSelectedIDs()
		{
			ArrayList ids = new ArrayList();
			GridDataItem itm = null;
			for (int i = 0; i < base.SelectedItems.Count; i++)
			{
				itm = base.SelectedItems[i] as GridDataItem;
				if (itm != null)
				{
					try
					{
						// Any exception from the cell lookup is swallowed and that item is
						// skipped, so the result can hold fewer entries than SelectedItems.
						ids.Add(((GridEditableItem)itm)[this.SelectedIDUniqueName].Text);
					}
					catch{}
				}
			}
			return ids;
		}

		/// <summary>
		/// Assigns every localized grid text from a fixed resource key. It is called from the
		/// constructor and again from OnLoad.
		/// </summary>
		private void localizationSettings()
		{
			base.HierarchySettings.CollapseTooltip = ResourceManager.GetString("bGrid_CollapseTooltip");
			base.HierarchySettings.ExpandTooltip = ResourceManager.GetString("bGrid_ExpandTooltip");
			
#region EditFormSettings
			  
			base.MasterTableView.EditFormSettings.EditColumn.CancelText = ResourceManager.GetString("bGrid_CancelText");
			base.MasterTableView.EditFormSettings.EditColumn.EditText = ResourceManager.GetString("bGrid_EditText");
			base.MasterTableView.EditFormSettings.EditColumn.UpdateText = ResourceManager.GetString("bGrid_UpdateText");
#endregion
			// The results here are used as keys once more in RenderContents.
			base.MasterTableView.NoDetailRecordsText = ResourceManager.GetString("bGrid_NoDetailRecordsText");
			base.MasterTableView.NoMasterRecordsText = ResourceManager.GetString("bGrid_NoMasterRecordsText");
			
			base.PagerStyle.PagerTextFormat = ResourceManager.GetString("bGrid_PagerTextFormat");
			// The master table pager uses a different resource key from the grid-level pager.
			base.MasterTableView.PagerStyle.PagerTextFormat = ResourceManager.GetString("bGrid_PagerStylePagerTextFormat");
			
			base.PagerStyle.PrevPageText = ResourceManager.GetString("bGrid_PrevPageText");
			base.PagerStyle.NextPageText = ResourceManager.GetString("bGrid_NextPageText");
			base.PagerStyle.NextPageToolTip = ResourceManager.GetString("bGrid_NextPageToolTip");
			base.PagerStyle.NextPagesToolTip = ResourceManager.GetString("bGrid_NextPagesToolTip");
			base.PagerStyle.PrevPageToolTip = ResourceManager.GetString("bGrid_PrevPageToolTip");
			base.PagerStyle.PrevPagesToolTip = ResourceManager.GetString("bGrid_PrevPagesToolTip");

			base.MasterTableView.PagerStyle.PrevPageText = ResourceManager.GetString("bGrid_PrevPageText");
			base.MasterTableView.PagerStyle.NextPageText = ResourceManager.GetString("bGrid_NextPageText");

			base.GroupingSettings.ExpandTooltip = ResourceManager.GetString("bGrid_GroupExpandTooltip");
			base.GroupingSettings.CollapseTooltip = ResourceManager.GetString("bGrid_GroupCollapseTooltip");
			base.GroupingSettings.GroupContinuesFormatString = ResourceManager.GetString("bGrid_GroupContinuesFormatString");
			base.GroupingSettings.GroupContinuedFormatString = ResourceManager.GetString("bGrid_GroupContinuedFormatString");
			base.GroupingSettings.GroupSplitDisplayFormat = ResourceManager.GetString("bGrid_GroupSplitDisplayFormat");
			base.GroupingSettings.UnGroupTooltip = ResourceManager.GetString("bGrid_UnGroupTooltip");

			base.SortingSettings.SortedAscToolTip = ResourceManager.GetString("bGrid_SortedAscToolTip");
			base.SortingSettings.SortedDescToolTip = ResourceManager.GetString("bGrid_SortedDescToolTip");
			base.SortingSettings.SortToolTip = ResourceManager.GetString("bGrid_SortToolTip");


			base.MasterTableView.CommandItemSettings.AddNewRecordText = ResourceManager.GetString("bGrid_AddNewRecordText");
		}

		public void ApplyHeaderTexts()
		{
		}

		#endregion

		/// <summary>
		/// Turns each ColumnList entry into a grid column. An existing column with the same unique
		/// name is reused; otherwise a new one is created by type and added. This lookup keeps
		/// repeated calls from adding duplicates.
		/// </summary>
		public void ApplyColumns()
		{
			ApplyHeaderTexts();
			int i = 0;
			foreach(bGridColumn bCol  in ColumnList)
			{
				// Positions count from 1, so a third entry with a blank name becomes "Column_3".
				// The generated name is written back to the entry, so later calls find the same
				// column.
				i++;
				if(bCol.UniqueName == null || bCol.UniqueName.Trim() == string.Empty) 
					bCol.UniqueName = "Column_" + i.ToString();
				GridColumn col;
				// A reused column must be of the class matching the entry's type, because the
				// casts below depend on it.
				if (base.MasterTableView.Columns.FindByUniqueNameSafe(bCol.UniqueName) != null)
				{
					col = base.MasterTableView.Columns.FindByUniqueName(bCol.UniqueName);
				} else {
					switch(bCol.Type)
					{
						case bGridColumnType.BoundColumn:
							col = new GridBoundColumn();
							break;
						case bGridColumnType.HyperLink:
							col=new GridHyperLinkColumn();
							break;
						case bGridColumnType.BoundCheckBox:
							col= new GridCheckBoxColumn();
							break;
						case bGridColumnType.ButtonSelect:
							col=new GridButtonColumn();
							break;
						case bGridColumnType.ButtonEdit:
							col=new GridButtonColumn();
							break;
						case bGridColumnType.ButtonDelete:
							col=new GridButtonColumn();
							break;
						case bGridColumnType.SelectionColumn:
							col=new GridClientSelectColumn();
							break;
						// CheckBox, Image, Template and any other type not listed above become
						// template columns. The blocks below give CheckBox and Image their item
						// templates.
						default:
							col=new GridTemplateColumn();
							break;
					}
				}
				// New columns are added to the master table before their properties are set below.
				if (base.MasterTableView.Columns.FindByUniqueNameSafe(bCol.UniqueName) == null)
					base.MasterTableView.Columns.Add(col);

				if(bCol.Type == bGridColumnType.BoundColumn)
				{
					((GridBoundColumn)col).DataField = bCol.DataField;
					if(bCol.DataFormatString != null)
						((GridBoundColumn)col).DataFormatString = bCol.DataFormatString;
				}
				if(bCol.Type == bGridColumnType.BoundCheckBox)
				{
					((GridCheckBoxColumn)col).DataField = bCol.DataField;
				}
				if(bCol.Type == bGridColumnType.HyperLink)
				{
					if(bCol.DataNavigateUrlFields!=null)
						((GridHyperLinkColumn)col).DataNavigateUrlFields = bCol.DataNavigateUrlFields;
					if(bCol.DataNavigateUrlFormatString!=null)
						((GridHyperLinkColumn)col).DataNavigateUrlFormatString = bCol.DataNavigateUrlFormatString;
					if(bCol.DataField!=null)
						((GridHyperLinkColumn)col).DataTextField = bCol.DataField;
					if(bCol.DataFormatString!=null)
						((GridHyperLinkColumn)col).DataTextFormatString = bCol.DataFormatString;
				}
				if(bCol.Type == bGridColumnType.CheckBox)
				{
					((GridTemplateColumn)col).ItemTemplate = new CheckBoxItem();
				}
				if(bCol.Type == bGridColumnType.Image)
				{
					((GridTemplateColumn)col).ItemTemplate = new ImageItem();
				}

				// A Template entry with no ColumnTemplate is left without an item template.
				if(bCol.Type == bGridColumnType.Template && bCol.ColumnTemplate != null)
				{
					((GridTemplateColumn)col).ItemTemplate = bCol.ColumnTemplate;
				}

				// Button columns get fixed command names and texts. Unlike the header and footer
				// texts, these are not looked up through ResourceManager.
				if(bCol.Type == bGridColumnType.ButtonSelect)
				{
					((GridButtonColumn)col).CommandName = "Select";
					((GridButtonColumn)col).Text = "Sec";
				}
				if(bCol.Type == bGridColumnType.ButtonEdit)
				{
					((GridButtonColumn)col).CommandName = "Edit";
					((GridButtonColumn)col).Text = "Duzenle";
				}
				if(bCol.Type == bGridColumnType.ButtonDelete)
				{
					((GridButtonColumn)col).CommandName = "Delete";
					((GridButtonColumn)col).Text = "Sil";
				}

				// Header and footer texts in the definitions are resource keys, not display text.
				col.HeaderText = ResourceManager.GetString (bCol.HeaderText);
				col.FooterText = ResourceManager.GetString (bCol.FooterText);
				col.UniqueName = bCol.UniqueName;
				col.Visible = bCol.Visible;
				col.Display = bCol.Display;
				// Zero percent is the width given by the Add overloads that take no width, so it
				// means "leave the header width unset".
				if(bCol.Width != Unit .Percentage(0))
				{
					col.HeaderStyle.Width = bCol.Width;
				}
				// One alignment value is applied to the header, footer and item cells alike.
				col.HeaderStyle.HorizontalAlign = bCol.HorizontalAlign;
				col.FooterStyle.HorizontalAlign = bCol.HorizontalAlign;
				col.ItemStyle.HorizontalAlign = bCol.HorizontalAlign;
			}
		}
	}

	/// <summary>
	/// Marked serializable so ColumnList can keep it in view state. It wraps an ArrayList and casts
	/// incoming objects to bGridColumn.
	/// </summary>
	[Serializable]
	public class bGridColumnList:IList
	{

		private ArrayList List;
		public bGridColumnList()
		{
			List = new ArrayList();
		}
		#region IList Members

		object IList.this[int index]
		{
			get
			{
				return this.List[index];
	   
			}

			// A value that is not a bGridColumn fails the cast and throws instead of being stored.
			set
			{
				List[index]=(bGridColumn)value;
			}
		}

		int IList.Add(object item)
		{
			return this .Add ((bGridColumn)item);
		}

		/// <summary>
		/// Copies items in enumeration order starting at index, leaving Array.SetValue to check
		/// bounds and types.
		/// </summary>
		void ICollection.CopyTo(System.Array array, int index)
		{
			 
			System.Collections.IEnumerator e = this.GetEnumerator();
			while (e.MoveNext()) 
			{
				array.SetValue(e.Current, index ++);
			}

		}

		bool ICollection.IsSynchronized
		{
			get { return List.IsSynchronized; }
		}

		object ICollection.SyncRoot
		{
			get { return List.SyncRoot; }
		}

		public System.Collections.IEnumerator GetEnumerator()
		{
			return List.GetEnumerator();
		}

		public void Clear()
		{
			List.Clear();
		}

		public bool Contains(object item)
		{
			return List.Contains(item);
		}

		public int IndexOf(object item)
		{
			return List.IndexOf(item);
		}

		/// <summary>
		/// The untyped IList.Remove routes here after casting the item to bGridColumn.
		/// </summary>
		public void remove(bGridColumn item)
		{
			List.Remove(item);
		}

		public void Insert(int index, bGridColumn item)
		{
		  
		}

		void IList.Insert(int index, object item)
		{
		 	this .Insert (index,(bGridColumn)item);
		}

		bool IList.IsFixedSize
		{
			get { return List.IsFixedSize; }
		}

		/// <summary>
		/// Always false, so callers may add and remove items freely.
		/// </summary>
		public bool IsReadOnly
		{
			get { return false; }
		}

		public void RemoveAt(int index)
		{
			List.RemoveAt(index);
		}

		void IList.Remove(object item)
		{
		 	this .remove ((bGridColumn)item);
		}

		#endregion

		#region ICollection Members
		[Browsable(false)]
		public int Count
		{
			get { return List.Count; }
		}
		#endregion

		/// <summary>
		/// Returns the position of the new item, as given by ArrayList.Add.
		/// </summary>
		public int Add(bGridColumn val)
		{
			return this.List.Add(val);
		}
		/// <summary>
		/// The overloads without a width pass zero percent, which ApplyColumns treats as no width,
		/// and a null data format string.
		/// </summary>
		public int Add(bGridColumnType type,string headerText,string footerText,string dataField,string uniqueName, bool visible)
		{
			return this.List.Add(new bGridColumn(type, headerText, footerText, dataField, uniqueName, visible, Unit.Percentage(0),null, true));
		}
		public int Add(bGridColumnType type,string headerText,string footerText,string dataField,string uniqueName, bool visible, bool display)
		{
			return this.List.Add(new bGridColumn(type, headerText, footerText, dataField, uniqueName, visible, Unit.Percentage(0),null, display));
		}
		public int Add(bGridColumnType type,string headerText,string footerText,string dataField,string uniqueName, bool visible, HorizontalAlign horizontalAlign)
		{
			return this.List.Add(new bGridColumn(type, headerText, footerText, dataField, uniqueName, visible, Unit.Percentage(0),null, horizontalAlign));
		}
		public int Add(bGridColumnType type,string headerText,string footerText,string dataField,string uniqueName, bool visible, HorizontalAlign horizontalAlign, bool display)
		{
			return this.List.Add(new bGridColumn(type, headerText, footerText, dataField, uniqueName, visible, Unit.Percentage(0),null, horizontalAlign, display));
		}
		public int Add(bGridColumnType type,string headerText,string footerText,string dataField,string uniqueName, bool visible, Unit width)
		{
			return this.List.Add(new bGridColumn(type, headerText, footerText, dataField, uniqueName, visible, width,null));
		}
		public int Add(bGridColumnType type,string headerText,string footerText,string dataField,string uniqueName, bool visible, Unit width, bool display)
		{
			return this.List.Add(new bGridColumn(type, headerText, footerText, dataField, uniqueName, visible, width,null, display));
		}
		public int Add(bGridColumnType type,string headerText,string footerText,string dataField,string uniqueName, bool visible, Unit width, HorizontalAlign horizontalAlign)
		{
			return this.List.Add(new bGridColumn(type, headerText, footerText, dataField, uniqueName, visible, width,null, horizontalAlign));
		}
		public int Add(bGridColumnType type,string headerText,string footerText,string dataField,string uniqueName, bool visible, Unit width, HorizontalAlign horizontalAlign, bool display)
		{
			return this.List.Add(new bGridColumn(type, headerText, footerText, dataField, uniqueName, visible, width,null, horizontalAlign, display));
		}
		public int Add(bGridColumnType type,string headerText,string footerText,string dataField,string uniqueName, bool visible, Unit width, string dataFormatString)
		{
			return this.List.Add(new bGridColumn(type, headerText, footerText, dataField, uniqueName, visible, width,dataFormatString));
		}
		public int Add(bGridColumnType type,string headerText,string footerText,string dataField,string uniqueName, bool visible, Unit width, string dataFormatString, bool display)
		{
			return this.List.Add(new bGridColumn(type, headerText, footerText, dataField, uniqueName, visible, width,dataFormatString, display));
		}
		public int Add(bGridColumnType type,string headerText,string footerText,string dataField,string uniqueName, bool visible, Unit width, string dataFormatString, HorizontalAlign horizontalAlign)
		{
			return this.List.Add(new bGridColumn(type, headerText, footerText, dataField, uniqueName, visible, width,dataFormatString, horizontalAlign));
		}
		public int Add(bGridColumnType type,string headerText,string footerText,string dataField,string uniqueName, bool visible, Unit width, string dataFormatString, HorizontalAlign horizontalAlign, bool display)
		{
			return this.List.Add(new bGridColumn(type, headerText, footerText, dataField, uniqueName, visible, width,dataFormatString, horizontalAlign, display));
		}
		/// <summary>
		/// These template overloads take no data field. The item template comes from
		/// columnTemplate, which ApplyColumns uses only for the Template type.
		/// </summary>
		public int Add(bGridColumnType type,string headerText,string footerText,string uniqueName, bool visible, Unit width, ITemplate columnTemplate)
		{
			return this.List.Add(new bGridColumn(type, headerText, footerText, uniqueName, visible, width,columnTemplate));
		}
		public int Add(bGridColumnType type,string headerText,string footerText,string uniqueName, bool visible, Unit width, ITemplate columnTemplate, HorizontalAlign horizontalAlign)
		{
			return this.List.Add(new bGridColumn(type, headerText, footerText, uniqueName, visible, width,columnTemplate, horizontalAlign));
		}
		public int Add(bGridColumnType type,string headerText,string footerText,string uniqueName, bool visible, Unit width, ITemplate columnTemplate, HorizontalAlign horizontalAlign, bool display)
		{
			return this.List.Add(new bGridColumn(type, headerText, footerText, uniqueName, visible, width,columnTemplate, horizontalAlign, display));
		}
		/// <summary>
		/// These overloads carry the navigate URL fields and format that ApplyColumns copies onto
		/// hyperlink columns when they are not null.
		/// </summary>
		public int Add(bGridColumnType type,string headerText,string footerText,string dataField,string uniqueName, bool visible, Unit width,string dataFormatString, string[] dataNavigateUrlFields, string dataNavigateUrlFormatString)
		{
			return this.List.Add(new bGridColumn(type, headerText, footerText, dataField, uniqueName, visible, width, dataFormatString, dataNavigateUrlFields, dataNavigateUrlFormatString));
		}
		public int Add(bGridColumnType type,string headerText,string footerText,string dataField,string uniqueName, bool visible, Unit width,string dataFormatString, string[] dataNavigateUrlFields, string dataNavigateUrlFormatString, HorizontalAlign horizontalAlign)
		{
			return this.List.Add(new bGridColumn(type, headerText, footerText, dataField, uniqueName, visible, width, dataFormatString, dataNavigateUrlFields, dataNavigateUrlFormatString, horizontalAlign));
		}
		public int Add(bGridColumnType type,string headerText,string footerText,string dataField,string uniqueName, bool visible, Unit width,string dataFormatString, string[] dataNavigateUrlFields, string dataNavigateUrlFormatString, HorizontalAlign horizontalAlign, bool display)
		{
			return this.List.Add(new bGridColumn(type, headerText, footerText, dataField, uniqueName, visible, width, dataFormatString, dataNavigateUrlFields, dataNavigateUrlFormatString, horizontalAlign, display));
		}
	}
}
