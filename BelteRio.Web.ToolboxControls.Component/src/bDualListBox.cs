/*
 * Server control that renders a hidden, optionally draggable bPanel holding two select lists with
 * move, save and cancel buttons, plus one page-wide script block that drives them. The left list
 * is filled at render time through the NeedData event, and the right list starts empty. SetOpener
 * makes a control's click call selectFromDualList, which splits the hidden field's value, moves
 * the matching options to the right list and shows the panel. Saving joins the right list's values
 * into the hidden field and its texts into the display control, or hands both to a named client
 * function. The script keeps its state in globals shared by every instance on the page, so the
 * buttons act on whichever dialog was opened last.
 */
using System;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using System.Collections.Generic;
using System.Text;

namespace BelteRio.Web.ToolboxControls.Component
{
    public class bDualListBox : Control
    {
        /// <summary>
        /// Set in OnInit to ClientID plus "_container"; it prefixes the ids of both select elements
        /// and is the fourth argument SetOpener writes into the click script.
        /// </summary>
        private string clientID = "";
        private string headerText = "SEÇİM PENCERESİ";
        /// <summary>
        /// The save and cancel captions and maxSelMessage keep these literals only until the
        /// constructor replaces them with resource strings; the header and list titles are not
        /// looked up.
        /// </summary>
        private string btnSaveText = "Kaydet";
        private string btnCancelText = "Vazgeç";
        private string listAText = "Liste";
        private string listBText = "Seçilenler";
        private string clientSideOnSave = "";
        private string maxSelMessage = "Daha fazla seçim yapamaz sınız!";
        private Color backColor = Color.Beige;
        /// <summary>
        /// valueSeperator splits the hidden field's value when the dialog opens and joins the saved
        /// values; textSeperator joins the texts written to the display control.
        /// </summary>
        private string valueSeperator = ";";
        private string textSeperator = ",";
        /// <summary>
        /// Written as the size attribute of both selects, so it sets how many rows each list shows
        /// at once.
        /// </summary>
        private int itemToDisplay = 10;
        private int listWidth = 300;
        /// <summary>
        /// Percent widths of the left, button and right table columns; the defaults add up to 45 +
        /// 10 + 45 = 100.
        /// </summary>
        private int colLeft = 45;
        private int colCenter = 10;
        private int colRight = 45;
        /// <summary>
        /// Pixel coordinates applied by showDualList when the panel is made absolutely positioned
        /// on its first opening.
        /// </summary>
        private int coorX = 100;
        private int coorY = 100;
        private int maxSelCount = -1; // -1 means no limitation
        private bool draggable = true;

        /// <summary>
        /// The handler gets an empty list to fill; each item becomes one option of the left list,
        /// with its Value and Text HTML-encoded.
        /// </summary>
        public delegate void delNeedData(List<ListItem> dataSource);
        public event delNeedData NeedData;
        /// <summary>
        /// Created in OnInit, then given its header, hidden style and list markup and added to
        /// Controls in Render.
        /// </summary>
        private bPanel panel;
        
        #region properties

        public string HeaderText
        {
            get { return headerText; }
            set { headerText = value; }
        }

        public string ListAText
        {
            get { return listAText; }
            set { listAText = value; }
        }

        public string ListBText
        {
            get { return listBText; }
            set { listBText = value; }
        }
        
        public Color BackColor {
            get { return backColor; }
            set { backColor = value; }
        }

        public string TextSeperator {
            get { return textSeperator; } 
            set { textSeperator = value; }
        }

        public string ValueSeperator {
            get { return valueSeperator; } 
            set { valueSeperator = value; }
        }

        public int CoorX
        {
            get { return coorX; }
            set { coorX = value; }
        }

        public int CoorY
        {
            get { return coorY; }
            set { coorY = value; }
        }

        public int ItemToDisplay
        {
            get { return itemToDisplay; }
            set { itemToDisplay = value; }
        }

        public int ListWidth
        {
            get { return listWidth; }
            set { listWidth = value; }
        }

        public int ColLeft
        {
            get { return colLeft; } 
            set { colLeft = value; }
        }

        public int ColCenter
        {
            get { return colCenter; }
            set { colCenter = value; }
        }

        public int ColRight
        {
            get { return colRight; }
            set { colRight = value; }
        }

        public int MaxSelCount {
            get { return maxSelCount; } 
            set { maxSelCount = value; }
        }

        public bool Draggable {
            get { return draggable; } 
            set { draggable = value; }
        }

        public string ClientSideOnSave {
            get { return clientSideOnSave; } 
            set { clientSideOnSave = value; }
        }

        #endregion

        public bDualListBox()
        {
            // Looked up once, at construction, so setting these keys' resources takes effect for
            // controls created afterwards.
            maxSelMessage = BelteRio.GNL.Business.ResourceManager.GetString("bDualListBox_DahaFazlaKayitSecemezsiniz");
            btnSaveText = BelteRio.GNL.Business.ResourceManager.GetString("bDualListBox_SaveButtonText");
            btnCancelText = BelteRio.GNL.Business.ResourceManager.GetString("bDualListBox_CancelButtonText");
        }

        #region public methods

        /// <summary>
        /// Reuses the limit already stored, which is -1 until a call to the four-argument overload
        /// sets another.
        /// </summary>
        public void SetOpener(WebControl opener, HiddenField keeper, WebControl displayControl)
        {
            SetOpener(opener, keeper, displayControl, maxSelCount);
        }

        /// <summary>
        /// Sets the limit on the server side too, but the client script gets its own limit per
        /// opening through the third argument of selectFromDualList, and its own panel and lists
        /// through the fourth. Clicking the opener returns false, so it never posts back.
        /// </summary>
        public void SetOpener(WebControl opener, HiddenField keeper, WebControl displayControl, int maxItemSelection)
        {
            // Call after OnInit: before it, clientID is still empty and the fourth script argument
            // would be blank.
            maxSelCount = maxItemSelection;
            // All three ids are written without quotes, as script names; selectFromDualList then
            // finds the lists through panel.id plus "_leftListBox" and "_rightListBox", so the
            // fourth argument has to resolve to an element whose id is clientID.
            opener.Attributes.Add("onclick", "return selectFromDualList(" + keeper.ClientID + ", " + displayControl.ClientID + "," + maxSelCount.ToString() + ", " + clientID + ")");
        }

        #endregion

        #region utils

        private string getMasterDivStyle()
        {
            // The custom format "0px" writes the number followed by the literal "px": 300 becomes
            // "300px".
            string result ="'width:"+ listWidth.ToString(  "0" + "px" ) + ";font-size:9pt;";
            result += "border:solid 0.1mm black;border-right:solid 5px black;border-bottom:solid 5px black;";
            result += "z-index:999;" +
                "background-color:" + ColorTranslator.ToHtml(backColor) + ";";
            return result;
        }

        private string getListBoxStyle()
        {
            // The single quotes are part of the returned value because getDualList splices it
            // directly after style= without quoting.
            string result = "'font-size: 8pt;width:100%;'";
            return result;
        }

        private string getDualList()
        {            
            StringBuilder sb = new StringBuilder();
            // Three-column table: titles in the first row, the two lists with the move buttons
            // between them in the second, save and cancel in the third.
            sb.Append("<table width='100%' cellspace='0' cellpadding='0' border='0'>");
                sb.Append("<tr>");
                    sb.Append("<td style='font-size:smaller;'>" + listAText + "</td>");
                    sb.Append("<td></td>");
                    sb.Append("<td style='font-size:smaller;'>" + listBText + "</td> ");
                sb.Append("</tr>");
                sb.Append("<tr>");
                    // Inside a custom format the quoted '%' is a literal, so the number is not
                    // multiplied by 100: 45 becomes "45%".
                    sb.Append("<td width='" + colLeft.ToString( "0'%'") + "'>");
                        // Double-click moves to the right list through the script globals listA
                        // and listB, which selectFromDualList sets; the click handler copies the
                        // selected option's text into the title so long entries can be read as a
                        // tooltip.
                        sb.Append(" <select size=\"" + itemToDisplay.ToString() + "\" " +
                            "ondblclick=\"moveDualList(listA, listB, false);\" style="+getListBoxStyle()+" " +
                            "id=\"" + clientID + "_leftListBox\" " +
                            "onclick=\"this.title =(this.selectedIndex>-1?this.options[this.selectedIndex].text:'');\">");
                        // NeedData is raised on every render; with no handler attached the left
                        // list is written empty.
                        if (NeedData != null)
                        {
                            List<ListItem> items = new List<ListItem>();
                            NeedData(items);
                            for (int i = 0; i < items.Count; i++)
                            {
                                ListItem li = items[i];
                                sb.Append(string.Format("<option value='{0}'> {1} </option>", HttpUtility.HtmlEncode(li.Value), HttpUtility.HtmlEncode(li.Text)) );
                            }
                        }
                        sb.Append(" </select>");
                    sb.Append("</td>");
                    sb.Append("<td valign='middle' align='center' width='" + colCenter.ToString("0'%'") + "'>");
                        sb.Append("<input type='button' class='Btn' style='width:100%' onclick='moveDualList(listA, listB, false);' value='->' /><br />");
                        sb.Append("<input type='button' class='Btn' style='width:100%' onclick='moveDualList(listB, listA, false);' value='<-' /><br />");
                    sb.Append("</td>"); 
                    sb.Append("<td width=\"" + colRight.ToString("0'%'") + "\">");
                        // The right list is written empty; selectPreSelectedItems fills it from
                        // the hidden field each time the dialog opens.
                        sb.Append("    <select size=\"" + itemToDisplay.ToString() + "\" " +
                            "ondblclick=\"moveDualList(listB, listA, false);\" style="+getListBoxStyle()+" " +
                            "id=\"" + clientID + "_rightListBox\" " +
                            "onclick=\"this.title =(this.selectedIndex>-1?this.options[this.selectedIndex].text:'');\">");
                        sb.Append("    </select>");
                    sb.Append("</td>");
                sb.Append("</tr>");
                sb.Append("<tr>");
                    sb.Append("<td colspan=3 align='center' valign='middle'>");
                        sb.Append("<input type='button' class='Btn' style='width:20%' onclick='saveDualList()' value='" + btnSaveText + "' />&nbsp;&nbsp;");
                        sb.Append("<input type='button' class='Btn' style='width:20%' onclick='hideDualList()' value='" + btnCancelText + "' />");
                    sb.Append("</td>");
                sb.Append("</tr>");
            sb.Append("</table>");
           return sb.ToString();
        }

        private string getDualListFuncs()
        {
            StringBuilder sb = new StringBuilder();            
            // The globals below hold the state of one open dialog; valSep, txtSep, saveFunc, the
            // starting maxSel and maxSelMsg come from the instance whose PreRender registers the
            // block, since it is registered only once per page.
            sb.Append("<SCRIPT LANGUAGE=\"JavaScript\">\n");
            sb.Append("var displayControl=null;");
            sb.Append("var valueControl=null;");
            sb.Append("var valSep='"+valueSeperator+"';");
            sb.Append("var txtSep='"+textSeperator+"';");            
            sb.Append("var dualPanel=null;");
            sb.Append("var listA=null;");
            sb.Append("var listB=null;");
            sb.Append("var firstShow=1;");
            sb.Append("var saveFunc='"+clientSideOnSave+"';");
            sb.Append("var maxSel="+maxSelCount.ToString()+";");
            sb.Append("var maxSelMsg='"+maxSelMessage+"';");
            // maxSel is replaced on every opening by the limit the opener passed, so each opener
            // can use its own limit.
            sb.Append("function selectFromDualList(valueTo, displayTo, maxSelItem, panel)");
            sb.Append("{");
            sb.Append(" dualPanel=panel; listA=document.getElementById(panel.id + '_leftListBox');");
            sb.Append(" listB=document.getElementById(panel.id + '_rightListBox');");
            sb.Append(" listA.title=''; listB.title=''; ");
            sb.Append(" valueControl = valueTo;");
            sb.Append(" displayControl = displayTo;");
            sb.Append(" maxSel= maxSelItem;");
            sb.Append(" selectPreSelectedItems(valueControl.value);");
            sb.Append(" showDualList(); ");
            sb.Append("return false;");
            sb.Append("}");

            // Moves every option of the right list back to the left one; moveAll skips the
            // selection check, and the limit check applies only when the destination is listB.
            sb.Append("function resetDualListBox()");
            sb.Append("{ ");
            sb.Append("  moveDualList(listB, listA, true); ");
            sb.Append("}");

            // Starting from a reset pair of lists, every left option whose value equals one of the
            // split values is selected and moved. For a hidden value "3;7" the options with values
            // 3 and 7 end up in the right list. An empty hidden value splits into one empty
            // string, so only an option with an empty value could match.
            sb.Append("function selectPreSelectedItems(items)");
            sb.Append("{ ");
            sb.Append("  resetDualListBox();");
            sb.Append("");
            // The limit is lifted while restoring an earlier selection, so previously saved items
            // load even if there are more than maxSel, and is restored at the end.
            sb.Append("  var tempMaxSel=maxSel; maxSel=-1; ");
            sb.Append("  listA.options.selectedIndex=-1;");
            sb.Append("  var values=items.split(valSep);");
            sb.Append("  for(var i=0;i<values.length;i++) ");
            sb.Append("  for(var j=0;j<listA.options.length;j++)");
            sb.Append("  { ");
            sb.Append("    if (!listA.options[j].selected) ");
            sb.Append("        listA.options[j].selected = listA.options[j].value==values[i];");
            sb.Append("    if (listA.options[j].selected) moveDualList(listA, listB, false); ");
            sb.Append("  }");
            sb.Append("  maxSel = tempMaxSel;");
            sb.Append("}");
            
            sb.Append("function hideDualList(){dualPanel.style.display='none';} ");
            // Positioning happens only on the first opening per page load; later openings just
            // show the panel where it last was.
            sb.Append("function showDualList(){dualPanel.style.display='block';" +
                "  if (firstShow==1) " +
                " { " +
                "   firstShow=0; " +
                "dualPanel.style.position='absolute'; " +
                "dualPanel.style.left='" + coorX.ToString() + "' ;" +
                "dualPanel.style.top='" + coorY.ToString() + "';" +
                "  }}");
            // The right list's values and texts are joined with their separators; if saveFunc
            // names a global function it receives the display control, texts, text separator,
            // value control, values and value separator and the default writes are skipped,
            // otherwise the texts go into the display control's innerHTML and the values into the
            // hidden field. The panel is hidden either way.
            sb.Append("function saveDualList()");
            sb.Append("{");
                sb.Append(" var values=getDualListSelItems('value', valSep);");
                sb.Append(" var texts=getDualListSelItems('text', txtSep);");
                sb.Append(" if ( (saveFunc!='') && (window[saveFunc]) &&(typeof(window[saveFunc])=='function') )");
                sb.Append(" {");
                sb.Append("   window[saveFunc](displayControl, texts, txtSep, valueControl, values, valSep); ");
                sb.Append(" }");
                sb.Append(" else ");
                sb.Append(" {");
                sb.Append("  if (displayControl!=null) displayControl.innerHTML=texts;");
                sb.Append("  if (valueControl!=null) valueControl.value=values;");
                sb.Append(" }");
                sb.Append("  hideDualList(); ");
                
            sb.Append("}");
            // Each option's property is appended with the separator in front, then the first
            // character is dropped: values 3 and 7 with ";" give ";3;7" and then "3;7"; an empty
            // right list returns "". Only one character is removed, so this join expects a
            // one-character separator.
            sb.Append("function getDualListSelItems(prop, sep)");
            sb.Append("{");
                sb.Append("  var result='';");                
                sb.Append("  var list = listB;" );
                sb.Append("  for( var i=0; i<list.options.length; i++ ) " );
                sb.Append("  { " );
                    sb.Append("      result+= sep + eval('list.options[i].'+prop); " );
                sb.Append("  }" );
                sb.Append("  if (result.charAt(0)!='') result=result.substring(1);");
                sb.Append("  return result;");
            sb.Append("}");
            sb.Append("// Compare two options within a list by VALUES\n");
            // parseInt with radix 36 reads digits and letters as one base-36 number, for example
            // "a" as 10, and the difference orders ascending; compareOptionText does the same with
            // option text.
            sb.Append("function compareOptionValues(a, b)");
            sb.Append("{ ");
            sb.Append("  // Radix 10: for numeric values\n");
            sb.Append("  // Radix 36: for alphanumeric values\n");
            sb.Append("  var sA = parseInt( a.value, 36 );");
            sb.Append("  var sB = parseInt( b.value, 36 );");
            sb.Append("  return sA - sB;\n");
            sb.Append("}");
            sb.Append("// Compare two options within a list by TEXT\n");
            sb.Append("function compareOptionText(a, b)");            
            sb.Append("{");
            sb.Append("  // Radix 10: for numeric values\n");
            sb.Append("  // Radix 36: for alphanumeric values\n");
            sb.Append("  var sA = parseInt( a.text, 36 );");
            sb.Append("  var sB = parseInt( b.text, 36 );");
            sb.Append("  return sA - sB;");
            sb.Append("}");
            sb.Append("// Dual list move function\n");
            sb.Append("function moveDualList( srcList, destList, moveAll )");
            sb.Append("{ ");

            // The limit is checked against the right list's current length before anything moves:
            // with maxSel 2 and two options already there, the alert shows and nothing moves.
            sb.Append("  if ((destList==listB) && (maxSel!=-1) && (destList.options.length >= maxSel))");
            sb.Append("  {alert(maxSelMsg); return;}");
            sb.Append("  ");
            sb.Append("  if (( srcList.selectedIndex == -1 ) && ( moveAll == false ))");
            sb.Append("  { return; }");
            sb.Append(" ");
            // The destination's options are copied into a new array, and the selected source
            // options, or all of them with moveAll, are appended after them in source order; no
            // sort is applied.
            sb.Append("  newDestList = new Array( destList.options.length );");
            sb.Append("  var len = 0;");
            sb.Append(" ");
            sb.Append("  for( len = 0; len < destList.options.length; len++ )");
            sb.Append("  {");
            sb.Append("    if ( destList.options[ len ] != null )");
            sb.Append("    {");
            sb.Append("      newDestList[ len ] = new Option( destList.options[ len ].text, destList.options[ len ].value, ");
            sb.Append("         destList.options[ len ].defaultSelected, destList.options[ len ].selected );");
            sb.Append("    }");
            sb.Append("  }");
            sb.Append(" ");
            sb.Append("  for( var i = 0; i < srcList.options.length; i++ ) \n");
            sb.Append("  { ");

            sb.Append("    if ( srcList.options[i] != null && ( srcList.options[i].selected == true || moveAll ) )\n");
            sb.Append("    {\n");
            sb.Append("       // Statements to perform if option is selected\n");
            sb.Append("       // Incorporate into new list\n");
            sb.Append("       newDestList[ len ] = new Option( srcList.options[i].text, srcList.options[i].value, ");
            sb.Append("srcList.options[i].defaultSelected, srcList.options[i].selected );\n");
            sb.Append("\n");
            sb.Append("       len++;\n");
            sb.Append("    }");
            sb.Append("  }");
            sb.Append("");
            sb.Append("");
            sb.Append("  // Sort out the new destination list\n");
            sb.Append("  //newDestList.sort( compareOptionValues );   // BY VALUES\n");
            sb.Append("  //newDestList.sort( compareOptionText );   // BY TEXT\n");
            sb.Append("  // Populate the destination with the items from the new array\n");
            sb.Append(" ");
            // The combined array is written back into the destination by index, which keeps the
            // existing options first and adds the moved ones at the end.
            sb.Append("  for ( var j = 0; j < newDestList.length; j++ ) ");
            sb.Append("  {");
            sb.Append("    if ( newDestList[ j ] != null )");
            sb.Append("    {");
            sb.Append("      destList.options[ j ] = newDestList[ j ];");
            sb.Append("    }");
            sb.Append("  }");
            sb.Append("");
            sb.Append("  // Erase source list selected elements\n");
            // Removal runs from the last index down, so deleting an option does not shift the
            // indexes still to be visited.
            sb.Append("  for( var i = srcList.options.length - 1; i >= 0; i-- )");
            sb.Append("  { ");
            sb.Append("    if ( srcList.options[i] != null && ( srcList.options[i].selected == true || moveAll ) )");
            sb.Append("    {");
            sb.Append("       // Erase Source\n");
            sb.Append("       //srcList.options[i].value = \"\";\n");
            sb.Append("       //srcList.options[i].text  = \"\";\n");
            sb.Append("       srcList.options[i]       = null;");
            sb.Append("    }");
            sb.Append("  }");
            sb.Append("");
            sb.Append("} // End of moveDualList()\n");
            sb.Append("");
            sb.Append("//  End -->\n");
            sb.Append("");
            sb.Append("</SCRIPT>");
            return sb.ToString();

        }

        #endregion

        #region override methods

        /// <summary>
        /// The panel must exist before Render and SetOpener use it; its server ID comes from
        /// this.ID, while clientID is built from ClientID, the id used in the generated markup and
        /// script.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            panel = new bPanel();
            panel.Draggable = Draggable;
            // Width is read from ListWidth here only, so a ListWidth set after Init does not
            // change the panel width.
            panel.Width = Unit.Pixel(ListWidth);
            panel.ID = this.ID + "_container";
            clientID = this.ClientID + "_container";
        }
        
        protected override void OnPreRender(EventArgs e)
        {
            // The function block is registered under one fixed key, so a page with several of
            // these controls gets it once.
            base.OnPreRender(e);
            if (Page != null)
            {
                if (!Page.ClientScript.IsClientScriptBlockRegistered("jsKey_DualListFuncs"))
                {
                    Page.ClientScript.RegisterClientScriptBlock(Page.GetType(), "jsKey_DualListFuncs", getDualListFuncs());
                }
            }
        }
        
        protected override void Render(HtmlTextWriter output)
        {            
            // Draggable is applied again because the property may have changed since OnInit. The
            // panel starts hidden until showDualList displays it, and getDualList raises NeedData
            // at this point.
            panel.Text = headerText;
            panel.Draggable = Draggable;
            panel.Style["display"] = "none";
            panel.Controls.Add(new LiteralControl(getDualList()));            
            this.Controls.Add(panel);
            this.RenderChildren(output);
        }

        /// <summary>
        /// The panel is rendered into its own string, then every child whose ClientID differs from
        /// this control's is rendered into a second buffer.
        /// </summary>
        protected override void RenderChildren(HtmlTextWriter output)
        {
            if (this.HasControls())
            {
                
                StringWriter s0 = new System.IO.StringWriter();
                HtmlTextWriter localOutput = new HtmlTextWriter(s0);                

                panel.RenderControl(localOutput);
                string ControlHtml = s0.ToString();
                
                StringWriter s1 = new System.IO.StringWriter();
                localOutput = new HtmlTextWriter(s1);
                foreach (Control child in Controls)
                {
                    if (child.ClientID != this.ClientID)
                    {
                        child.RenderControl(localOutput);
                    }
                }
                // This is the composite-format overload of Write: ControlHtml is the format string
                // and the second buffer's text is its only argument.
                output.Write(ControlHtml, s1.ToString());                
            }
        }

        #endregion
    }
}
