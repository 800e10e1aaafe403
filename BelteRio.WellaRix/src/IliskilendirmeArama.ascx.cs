/*
 * A search form that checks for at least one of two tree checkboxes and then hands the search text
 * and choices back to client script, without searching on the server.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.Web.ToolboxControls.Component;

public partial class DesktopModules_KA_IliskilendirmeArama : PortalModuleControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        
    }

    protected void bCvArama_ServerValidate(object source, ServerValidateEventArgs args)
    {
        // Always reports invalid; the click handler calls Validate only when it wants this
        // validator's message to appear.
        args.IsValid = false;
    }

    protected void bBtnAra_Click(object sender, EventArgs e)
    {
        if (!bChkAgacSag.Checked && !bChkAgacSol.Checked)
        {
            bCvArama.ErrorMessage = "Lütfen aramanın yapılacağı öğretim programını seçiniz.";
            bCvArama.Validate();
            return;
        }
        // Packed as text;left;right with the booleans written as True/False, e.g.
        // "abc;True;False", then JavaScript-encoded before being placed in the script literal.
        string aramaMetni = bTxtAra.Text + ";" + bChkAgacSol.Checked + ";" + bChkAgacSag.Checked;
        bLitArama.Text = "<script type='text/javascript'>geriyeDon('" + HttpUtility.JavaScriptStringEncode(aramaMetni) + "');</script>";
    }
}
