using System;
using System.Collections.Generic;

using BelteRio.SB.Enumeration;

namespace BelteRio.SB.Business.App_Entities
{
    /// <summary>
    /// One question as the Word viewer shows it: its texts as HTML, the answer options in order,
    /// the zero-based place of the correct option and its labels. It is written to a file and read
    /// back by the viewer page, so it is serializable and keeps a parameterless constructor.
    /// </summary>
    [Serializable]
    public class SoruYapisi
    {
        #region Properties

        private string soruID = string.Empty;
        public string SoruID
        {
            get { return soruID; }
            set { soruID = value; }
        }

        private SoruTurleri soruTuru;
        public SoruTurleri SoruTuru
        {
            get { return soruTuru; }
            set { soruTuru = value; }
        }

        private CevapYerlesimSekilleri cevapYerlesimSekli;
        public CevapYerlesimSekilleri CevapYerlesimSekli
        {
            get { return cevapYerlesimSekli; }
            set { cevapYerlesimSekli = value; }
        }

        private CevapSikHizalama cevapSikHizalama;
        public CevapSikHizalama CevapSikHizalama
        {
            get { return cevapSikHizalama; }
            set { cevapSikHizalama = value; }
        }

        private string soruIcerik;
        public string SoruIcerik
        {
            get { return soruIcerik; }
            set { soruIcerik = value; }
        }

        private string soruCozumu;
        public string SoruCozumu
        {
            get { return soruCozumu; }
            set { soruCozumu = value; }
        }

        private int cevapSikSayisi;
        public int CevapSikSayisi
        {
            get { return cevapSikSayisi; }
            set { cevapSikSayisi = value; }
        }

        private List<string> cevapSiklari = new List<string>();
        public List<string> CevapSiklari
        {
            get { return cevapSiklari; }
            set { cevapSiklari = value; }
        }

        private int dogruCevap;
        public int DogruCevap
        {
            get { return dogruCevap; }
            set { dogruCevap = value; }
        }

        private string soruTasnifNo = string.Empty;
        public string SoruTasnifNo
        {
            get { return soruTasnifNo; }
            set { soruTasnifNo = value; }
        }

        private int bilgisayarNo;
        public int BilgisayarNo
        {
            get { return bilgisayarNo; }
            set { bilgisayarNo = value; }
        }

        #endregion
    }
}
