using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

// The job tests share one site and one database: they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BelteRio.Tests
{
    /// <summary>
    /// A user's browser on the running site (run.sh starts it; App.config's SiteUrl): keeps the
    /// cookies, opens pages, posts a page's form back with its hidden fields as the browser does.
    /// </summary>
    public class SiteClient
    {
        /// <summary>The administrator that db/90_seed.sql creates.</summary>
        public const string KurumKodu = "123456";
        public const string KullaniciAdi = "admin";
        public const string Sifre = "admin123";

        public readonly Uri Site = new Uri(SiteUrl());
        public readonly CookieContainer Cookies = new CookieContainer();
        public readonly HttpClient Client;

        public SiteClient()
        {
            Client = new HttpClient(new HttpClientHandler { CookieContainer = Cookies, AllowAutoRedirect = true });
            Client.Timeout = TimeSpan.FromMinutes(3);
        }

        /// <summary>Opens login.aspx and signs in with its login control, as the user does.</summary>
        public HttpResponseMessage SignIn(string kurumKodu = KurumKodu, string kullaniciAdi = KullaniciAdi, string sifre = Sifre)
        {
            HttpResponseMessage girdi = null;
            // Mono's FastCGI host now and then fails a request whose redirect aborts its thread
            // ("Unable to reset abort because no abort was requested", a 500 in .run/fastcgi.log):
            // then the user signs in once more.
            for (int deneme = 0; deneme < 2 && (girdi == null || girdi.StatusCode == HttpStatusCode.InternalServerError); deneme++)
                girdi = Post("login.aspx", Get("login.aspx"), new Dictionary<string, string>
                {
                    { "bTxtAlriniaKodu", kurumKodu }, { "UserName", kullaniciAdi }, { "Password", sifre }, { "LoginButton", "Giriş" }
                });
            return girdi;
        }

        /// <summary>
        /// Makes a new exam as the signed-in user does in YeniSinav (Menu_SinavYonetimi_YeniSinav):
        /// type İlköğretim (136) by default, level 5, booklets A-B, 15 March 2012 09:30-11:00, with the given
        /// code and way of choosing its questions (SinavSoruOlusturmaTurleri); saving makes it the
        /// user's active exam. Unless <paramref name="kayitli"/>, the boxes "registered questions" and
        /// "registered topics" are unticked (its questions are written for it). It is applied as
        /// <paramref name="uygulamaSekli"/> says (SinavUygulamaSekilleri), of the type <paramref name="sinavTuru"/>
        /// (a user of the role Admin may choose others). Returns its SinavID.
        /// </summary>
        public string YeniSinav(string kod, string soruSecimTuru = "3", bool kayitli = true, string uygulamaSekli = "6", string sinavTuru = "136", string tarih = "2012-03-15")
        {
            const string modul = "DesktopDefault.aspx?tabid=17&tabindex=1";
            string page = Read(Post(modul, Get(modul), new Dictionary<string, string>(), "__New"));
            page = Read(Post(modul, page, new Dictionary<string, string> { { "bDropDownList_SinavTuru", sinavTuru } }, "bDropDownList_SinavTuru"));
            if (!kayitli)
                page = Regex.Replace(page, "(<input[^>]*BCheckBox_IsKayitli(Soru|Konu)\"[^>]*) checked=\"checked\"", "$1");
            page = Read(Post(modul, page, new Dictionary<string, string>
            {
                { "bDropDownList_SinavTuru", sinavTuru }, { "bDropDownList_SinavSeviyesi", "5" },
                { "bDropDownList_SinavUygulamaSekli", uygulamaSekli }, { "bDropDownListKitapcikSayisi", "2" },
                { "bTextBox_SinavKodu", kod }, { "bTextBox_SinavAciklamasi", "Deneme sınavı " + kod },
                { "bDateTimePicker_SinavTarihi", tarih }, { "radTimePicker_SinavSaati", "09:30" },
                { "dtpSinavBitisTarihi", tarih }, { "tpSinavBitisSaati", "11:00" },
                { "bDropDownList_SoruNumaralandirmaBicimi", "1" }, { "bDropDownList_SinavSoruSecimTuru", soruSecimTuru }
            }, "__Save"));
            Match yenile = Regex.Match(page, @"parent\.location\.href='Main\.aspx[^']*sid=([0-9a-f-]{36})'");
            Assert.True(yenile.Success, "the new exam was not saved");
            return yenile.Groups[1].Value;
        }

        /// <summary>
        /// Opens the page. Mono now and then fails the request that follows a redirect of the same
        /// thread ("Unable to reset abort because no abort was requested"): then the user opens it again.
        /// </summary>
        public string Get(string url)
        {
            string page = Read(Client.GetAsync(new Uri(Site, url)).Result);
            return page.Contains("Unable to reset abort") ? Read(Client.GetAsync(new Uri(Site, url)).Result) : page;
        }

        /// <summary>
        /// Posts <paramref name="page"/>'s form back to <paramref name="url"/>: its hidden fields, its
        /// other inputs' and text areas' current values, and <paramref name="fields"/> given by control ID (the posted
        /// name ending with "$" + ID, or the ID itself); <paramref name="eventTarget"/> (a control ID)
        /// raises that control's postback event.
        /// </summary>
        public HttpResponseMessage Post(string url, string page, IDictionary<string, string> fields, string eventTarget = null, string eventArgument = "")
        {
            // Encoded here: FormUrlEncodedContent refuses a value longer than Uri's limit (a long text area).
            string govde = string.Join("&", Form(page, fields, eventTarget, eventArgument).Select(f => WebUtility.UrlEncode(f.Key) + "=" + WebUtility.UrlEncode(f.Value)));
            return Client.PostAsync(new Uri(Site, url), new StringContent(govde, System.Text.Encoding.UTF8, "application/x-www-form-urlencoded")).Result;
        }

        /// <summary>
        /// Posts the form as <see cref="Post"/> does, as multipart/form-data with a file chosen in the
        /// file input whose name ends with "$" + <paramref name="fileInput"/> (an upload's "ID$file0").
        /// </summary>
        public HttpResponseMessage PostFile(string url, string page, IDictionary<string, string> fields, string fileInput, string fileName, byte[] content, string eventTarget = null)
        {
            MultipartFormDataContent form = new MultipartFormDataContent();
            foreach (KeyValuePair<string, string> field in Form(page, fields, eventTarget, ""))
                form.Add(new StringContent(field.Value), field.Key);
            form.Add(new ByteArrayContent(content), FieldName(page, fileInput), fileName);
            return Client.PostAsync(new Uri(Site, url), form).Result;
        }

        /// <summary>
        /// The form's name-value pairs. Checked boxes that share a name post each its value, as
        /// the browser does; so does a given field whose value holds several parts separated by '\0'.
        /// </summary>
        private static IEnumerable<KeyValuePair<string, string>> Form(string page, IDictionary<string, string> fields, string eventTarget, string eventArgument)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(page, "<input[^>]*>"))
            {
                string name = Attribute(m.Value, "name"), type = (Attribute(m.Value, "type") ?? "text").ToLowerInvariant();
                if (name == null || type == "submit" || type == "button" || type == "image" || type == "file"
                    || ((type == "checkbox" || type == "radio") && !m.Value.Contains("checked")))
                    continue;
                string value = WebUtility.HtmlDecode(Attribute(m.Value, "value") ?? (type == "checkbox" || type == "radio" ? "on" : ""));
                form[name] = type == "checkbox" && form.ContainsKey(name) ? form[name] + "\0" + value : value;
            }
            foreach (Match m in Regex.Matches(page, "<textarea([^>]*)>(.*?)</textarea>", RegexOptions.Singleline))
                if (Attribute(m.Groups[1].Value, "name") != null && !m.Groups[1].Value.Contains("disabled"))
                    form[Attribute(m.Groups[1].Value, "name")] = WebUtility.HtmlDecode(Regex.Replace(m.Groups[2].Value, "^\\r?\\n", ""));
            foreach (KeyValuePair<string, string> field in fields)
                form[FieldName(page, field.Key)] = field.Value;
            if (eventTarget != null)
            {
                form["__EVENTTARGET"] = FieldName(page, eventTarget);
                form["__EVENTARGUMENT"] = eventArgument;
            }
            return form.SelectMany(f => f.Value.Split('\0').Select(v => new KeyValuePair<string, string>(f.Key, v)));
        }

        /// <summary>
        /// A click on row <paramref name="index"/> of the grid <paramref name="grid"/> (a control ID) as the
        /// grid's script does it when the row click posts back: the row is selected, then "RowClick:index".
        /// </summary>
        public HttpResponseMessage RowClick(string url, string page, string grid, string index = "0")
        {
            return Post(url, page, new Dictionary<string, string> { { grid, index } }, grid, "RowClick:" + index);
        }

        /// <summary>The posted name of the page's control whose name is ID or ends with "$" + ID.</summary>
        public static string FieldName(string page, string id)
        {
            Match m = Regex.Match(page, "name=\"((?:[^\"]*\\$)?" + Regex.Escape(id) + ")\"");
            Assert.True(m.Success, "the page has no field " + id);
            return m.Groups[1].Value;
        }

        public static string Read(HttpResponseMessage response)
        {
            return response.Content.ReadAsStringAsync().Result;
        }

        private static string Attribute(string tag, string name)
        {
            Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
            return m.Success ? m.Groups[1].Value : null;
        }

        /// <summary>The folder of the site that the setting of the site's Web.config names ("~/...").</summary>
        public static string SiteKlasoru(string ayar)
        {
            string site = System.IO.Path.GetFullPath(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../BelteRio.WellaRix/src"));
            string klasor = XDocument.Load(System.IO.Path.Combine(site, "Web.config")).Root.Element("appSettings").Elements("add")
                .Single(e => (string)e.Attribute("key") == ayar).Attribute("value").Value;
            return System.IO.Path.Combine(site, klasor.Substring(2));
        }

        /// <summary>
        /// App.config's SiteUrl, read from the file: code of System.Web that tests call may turn
        /// ConfigurationManager to the web configuration under Mono.
        /// </summary>
        private static string SiteUrl()
        {
            XDocument config = XDocument.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            return config.Root.Element("appSettings").Elements("add")
                .Single(e => (string)e.Attribute("key") == "SiteUrl").Attribute("value").Value;
        }
    }
}
