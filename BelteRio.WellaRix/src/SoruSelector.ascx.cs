/*
 * A row of numbered buttons, one per question, that tells subscribers which question the user
 * picked. The count, the active number, the tooltips and the disabled numbers live in ViewState.
 * `Page_Load` rebuilds the buttons from that state on every request. A click or a script postback
 * updates `AktifSoru`, which restyles the buttons, then raises `Click` with the count and the
 * chosen number.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using BelteRio.GNL.Business;
public partial class DesktopModules_SB_SoruSelector : PortalModuleControl, IPostBackEventHandler
{
    protected PlaceHolder sorularPH;
    /// <summary>
    /// Event data for `Click`: the total number of questions and the 1-based number now active.
    /// </summary>
    public class SoruSelectorEventArgs : EventArgs
    {
        private int soruSayisi;
        private int aktifSoru;
        public SoruSelectorEventArgs(int soruSayisi, int aktifSoru)
        {
            this.soruSayisi = soruSayisi;
            this.aktifSoru = aktifSoru;
        }

        public int SoruSayisi
        {
            get { return soruSayisi; }
            set { soruSayisi = value; }
        }

        public int AktifSoru
        {
            get { return aktifSoru; }
            set { aktifSoru = value; }
        }
    }

    public delegate void SoruSelectorEventHandler(object sender, SoruSelectorEventArgs e);
    /// <summary>
    /// Backing delegate for `Click`. The event's add and remove combine into it, and a null value
    /// means no subscribers.
    /// </summary>
    private SoruSelectorEventHandler ge;
    public event SoruSelectorEventHandler Click
    {
        add
        {
            ge = (SoruSelectorEventHandler)System.Delegate.Combine(ge, value);
        }
        remove
        {
            ge = (SoruSelectorEventHandler)System.Delegate.Remove(ge, value);
        }
    }

    public int SoruSayisi
    {
        // A missing value is written into ViewState as 0 before being returned, so a new control
        // reports zero questions.
        get { return Convert.ToInt32(ViewState["SoruSayisi"] == null ? ViewState["SoruSayisi"] = 0 : ViewState["SoruSayisi"]); }
        set { ViewState["SoruSayisi"] = value; }
    }

    public int AktifSoru
    {
        get { return Convert.ToInt32(ViewState["AktifSoru"] == null ? ViewState["AktifSoru"] = 0 : ViewState["AktifSoru"]); }
        set
        {
            // Restyles only buttons that already exist. If set before `ApplyControl`,
            // `FindControl` finds nothing, and the stored value styles the buttons when they are
            // built. Example: `SoruSayisi` 3, set to 2, gives `Soru2` the `"BtnRounded active"`
            // class and `Soru1` and `Soru3` plain `"BtnRounded"`.
            for (int i = 0; i < SoruSayisi; i++)
            {
                if (sorularPH.FindControl("Soru" + Convert.ToString(i + 1)) != null)
                {

                    Button btn = (Button)sorularPH.FindControl("Soru" + Convert.ToString(i + 1));
                    if ((i + 1) == value)
                    {
                        btn.CssClass = "BtnRounded active";
                    }
                    else
                    {
                        btn.CssClass = "BtnRounded";
                    }
                }
            }

            ViewState["AktifSoru"] = value;
        }
    }

    public List<string> Tooltips
    {
        // The new list is stored in ViewState before it is returned, so items a caller adds to it
        // persist across postbacks. Index 0 is the tooltip for button `"1"`.
        get { return (List<string>)(ViewState["Tooltips"] == null ? ViewState["Tooltips"] = new List<string>() : ViewState["Tooltips"]); }
        set { ViewState["Tooltips"] = value; }
    }

    public List<int> DisabledSoruNo
    {
        // Holds 1-based question numbers, matching the button text, not list indexes.
        get { return (List<int>)(ViewState["DisabledSoruNo"] == null ? ViewState["DisabledSoruNo"] = new List<int>() : ViewState["DisabledSoruNo"]); }
        set { ViewState["DisabledSoruNo"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Buttons are created on every request with the same IDs, so a clicked button exists again
        // and its `Click` handler can fire.
        ApplyControl();
    }

    protected override void OnPreRender(EventArgs e)
    {
        base.OnPreRender(e);
    }

    /// <summary>
    /// The previously active button loses its highlight first. The new number is taken only when a
    /// subscriber exists, so with no subscriber `AktifSoru` keeps its old value.
    /// </summary>
    protected void soruBtn_Click(object sender, EventArgs e)
    {
        Button eskiBtn = (Button)sorularPH.FindControl("Soru" + AktifSoru.ToString());
        if (eskiBtn != null)
            eskiBtn.CssClass = "BtnRounded";

        if (ge != null)
        {
            AktifSoru = Convert.ToInt32(((Button)sender).Text);

            ((Button)sender).CssClass = "BtnRounded active";

            ge(this, new SoruSelectorEventArgs(SoruSayisi, AktifSoru));
        }

    }

    public void ApplyControl()
    {
        sorularPH.Controls.Clear();

        // Builds buttons `"Soru1"` through `"Soru" + SoruSayisi`. With a count of 0 the
        // placeholder stays empty.
        for (int i = 0; i < SoruSayisi; i++)
        {
            Button btn = new Button();
            btn.UseSubmitBehavior = false;
            btn.ID = "Soru" + Convert.ToString(i + 1);
            btn.Text = Convert.ToString(i + 1);
            btn.Click += new EventHandler(soruBtn_Click);
            if ((i + 1) == AktifSoru)
                btn.CssClass = "BtnRounded active";
            else
                btn.CssClass = "BtnRounded";
            // A tooltip list shorter than the count leaves the remaining buttons without tooltips.
            if (i < Tooltips.Count)
                btn.ToolTip = Tooltips[i];
            if (DisabledSoruNo.Exists(v => v == (i + 1)))
                btn.Enabled = false;
            btn.CausesValidation = false;
            sorularPH.Controls.Add(btn);
        }
    }

    /// <summary>
    /// The argument must be a question number whose button exists; the lookup goes through the
    /// placeholder.
    /// </summary>
    public void RaisePostBackEvent(string eventArgument)
    {
        // Same reset-then-raise path as a button click, but the number comes from the postback
        // argument, not from a button's text.
        Button eskiBtn = (Button)sorularPH.FindControl("Soru" + AktifSoru.ToString());
        if (eskiBtn != null)
            eskiBtn.CssClass = "BtnRounded";

        if (ge != null)
        {
            AktifSoru = Convert.ToInt32(eventArgument);
            ((Button)sorularPH.FindControl("Soru" + AktifSoru.ToString())).CssClass = "BtnRounded active";
            ge(this, new SoruSelectorEventArgs(SoruSayisi, AktifSoru));
        }

    }
}
