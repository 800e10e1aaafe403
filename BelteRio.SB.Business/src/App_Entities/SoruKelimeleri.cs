/*
 * Turns a question's text into the words used to index it, and converts text into the character
 * forms stored in the database for searching. KelimelereAyir splits the text on whitespace and
 * punctuation, asks the Zemberek Turkish analyzer for each word's root, and returns resolved roots
 * and unresolved words in two lists. FindSoruForSoruIcerikleri gives those words to the caller and
 * returns the text passed through changeKelimeForDbSearch. SoruKelimeleriKaydet counts each
 * distinct word, saves the words through KelimelerBLL, then saves question-to-word links built
 * from the rows that save returns, all on one transaction.
 */
using System;
using System.Collections.Generic;

//my namespaces
using BelteRio.SB.Business.Entities;
using BelteRio.SB.Data;
using System.Data;
using System.Collections;
using BelteRio.GNL.Data;

using NzemberekApi = net.zemberek.tr.yapi;
using ZemberekYapi = net.zemberek.yapi;
using TrApi = net.zemberek.erisim;
using System.Data.Common;

namespace BelteRio.SB.Business.App_Entities
{
    public class SoruKelimeleri
    {
        #region char Replacements
        /// <summary>
        /// Each display string in this region is paired with the db-prefixed string that
        /// changeKelimeForDbSearch puts in its place; the Turkish g, i and s forms are
        /// two-character strings, while the other pairs use HTML numeric character references such
        /// as &amp;#220;.
        /// </summary>
        private readonly string dbBuyukYumusakG = "Ä\u009E"; 
        private readonly string dbKucukYumusakG = "ÄŸ"; 
        private readonly string buyukYumusakG = "Ğ"; 
        private readonly string kucukYumusakG = "ğ"; 

        private readonly string dbBuyukI = "Ä°";  
        private readonly string dbKucukI = "Ä±";
        private readonly string buyukI = "İ"; 
        private readonly string kucukI = "ı"; 

        private readonly string dbBuyukS = "Å\u009E"; 
        private readonly string dbKucukS = "ÅŸ";
        private readonly string buyukS = "Ş"; 
        private readonly string kucukS = "ş"; 

        private readonly string dbBuyukU = "&#220;"; 
        private readonly string dbKucukU = "&#252;"; 
        private readonly string buyukU = "Ü"; 
        private readonly string kucukU = "ü"; 

        private readonly string dbBuyukC = "&#199;";
        private readonly string dbKucukC = "&#231;";
        private readonly string buyukC = "Ç"; 
        private readonly string kucukC = "ç"; 

        private readonly string dbBuyukO = "&#214;"; 
        private readonly string dbkucukO = "&#246;"; 
        private readonly string buyukO = "Ö"; 
        private readonly string kucukO = "ö";

        private readonly string enDash = "–";
        private readonly string dbEnDash = "&#8211;";
        private readonly string emDash = "—";
        private readonly string dbEmDash = "&#8212;";
        private readonly string leftSingleQuotationMark = "‘";
        private readonly string dbLeftSingleQuotationMark = "&#8216;";
        private readonly string rightSingleQuotationMark = "’";
        private readonly string dbRightSingleQuotationMark = "&#8217;";
        private readonly string singleLow9QuotationMark = "‚";
        private readonly string dbSingleLow9QuotationMark = "&#8218;";
        private readonly string leftDoubleQuotationMark = "“";
        private readonly string dbLeftDoubleQuotationMark = "&#8220;";
        private readonly string rightDoubleQuotationMark = "”";
        private readonly string dbRightDoubleQuotationMark = "&#8221;";
        private readonly string doubleLow9QuotationMark = "„";
        private readonly string dbDoubleLow9QuotationMark = "&#8222;";
        private readonly string dagger = "†";
        private readonly string dbDagger = "&#8224;";
        private readonly string doubleDagger = "‡";
        private readonly string dbDoubleDagger = "&#8225;";
        private readonly string bullet = "•";
        private readonly string dbBullet = "&#8226;";
        private readonly string horizontalEllipsis = "…";
        private readonly string dbHorizontalEllipsis = "&#8230;";
        private readonly string perThousandSign = "‰";
        private readonly string dbPerThousandSign = "&#8240;";
        private readonly string euroSign = "€";
        private readonly string dbEuroSign = "&#8364;";
        private readonly string tradeMarkSign = "™";
        private readonly string dbTradeMarkSign = "&#8482;";
        private readonly string registeredTradeMarkSign = "®";
        private readonly string dbRegisteredTradeMarkSign = "&#174;";
        private readonly string degreeSign = "°";
        private readonly string dbDegreeSign = "&#176;";
        /// <summary>
        /// Same character and same stored form as buyukC and dbBuyukC; because this pair is applied
        /// first, the later buyukC replacement finds nothing left to change.
        /// </summary>
        private readonly string latinCapitalLetterCWithCedilla = "Ç";
        private readonly string dbLatinCapitalLetterCWithCedilla = "&#199;";
        private readonly string latinSmallLetterAWithCircumFlex = "â";
        private readonly string dbLatinSmallLetterAWithCircumFlex = "&#226;";
        private readonly string latinSmallLetterIWithCircumflex = "î";
        private readonly string dbLatinSmallLetterIWithCircumflex = "&#238;";
    
        #endregion

        #region Private Variables

        private TrApi.Zemberek zemberek = new TrApi.Zemberek(new NzemberekApi.TurkiyeTurkcesi());

        #endregion

        /// <summary>
        /// Appends the words of metin to kelimelerList, analyzer roots first and then words the
        /// analyzer could not resolve, and returns metin in its database search form. kelimelerList
        /// must already exist; it is appended to, not cleared, and a word that appears twice in the
        /// text is added twice.
        /// </summary>
        public string FindSoruForSoruIcerikleri(string metin,ref List<string> kelimelerList)
        {
            ArrayList cozumlenenList=new ArrayList();
            ArrayList cozumlenemeyenList=new ArrayList();
         
            // The bool result is not checked: if splitting fails, the two empty lists created
            // above stay as they are, so nothing is added and only the converted text comes back.
            KelimelereAyir(metin, ref cozumlenenList, ref cozumlenemeyenList);
         
            foreach (string kelime in cozumlenenList)
            {
                kelimelerList.Add(kelime);
            }

            foreach (string kelime in cozumlenemeyenList)
            {
                kelimelerList.Add(kelime);
            }

           // The conversion runs on the whole original text, not on the split words, so
           // punctuation and spacing survive in the returned string.
           return changeKelimeForDbSearch(metin);

        }

        /// <summary>
        /// Each string.Replace swaps every occurrence and returns a new string; text containing
        /// none of these characters comes back unchanged.
        /// </summary>
        private string changeKelimeForDbSearch(string kelime)
        {
            kelime = kelime.Replace(enDash, dbEnDash).Replace(emDash, dbEmDash).Replace(leftSingleQuotationMark, dbLeftSingleQuotationMark).Replace(rightSingleQuotationMark, dbRightSingleQuotationMark);
            kelime = kelime.Replace(singleLow9QuotationMark, dbSingleLow9QuotationMark).
                    Replace(leftDoubleQuotationMark,dbLeftDoubleQuotationMark).
                    Replace(rightDoubleQuotationMark,dbRightDoubleQuotationMark);
            kelime = kelime.Replace(doubleLow9QuotationMark,dbDoubleLow9QuotationMark).
                    Replace(dagger,dbDagger).Replace(doubleDagger,dbDoubleDagger).Replace(bullet, dbBullet).Replace(horizontalEllipsis, dbHorizontalEllipsis);
            kelime = kelime.Replace(perThousandSign, dbPerThousandSign).
                    Replace(euroSign,dbEuroSign).
                    Replace(tradeMarkSign,dbTradeMarkSign).
                    Replace(registeredTradeMarkSign,dbRegisteredTradeMarkSign).
                    Replace(degreeSign,dbDegreeSign);
            kelime = kelime.Replace(latinCapitalLetterCWithCedilla, dbLatinCapitalLetterCWithCedilla).
                    Replace(latinSmallLetterAWithCircumFlex, dbLatinSmallLetterAWithCircumFlex).
                    Replace(latinSmallLetterIWithCircumflex, dbLatinSmallLetterIWithCircumflex);

            // The order matters: dbBuyukI contains a degree sign, so if this step ran before the
            // degree-sign replacement, the ° inside each converted İ would also be turned into
            // &#176;.
            kelime=kelime.Replace(buyukYumusakG, dbBuyukYumusakG).Replace(buyukU, dbBuyukU).
                Replace(buyukS, dbBuyukS).Replace(buyukO, dbBuyukO).Replace(buyukI, dbBuyukI).Replace(buyukC, dbBuyukC);

            kelime=kelime.Replace(kucukYumusakG, dbKucukYumusakG).Replace(kucukU, dbKucukU).
                Replace(kucukS, dbKucukS).Replace(kucukO, dbkucukO).Replace(kucukI, dbKucukI).Replace(kucukC, dbKucukC);
            

            return kelime;
        }

        /// <summary>
        /// Runs the transactional overload inside a new transaction from the general DAL and
        /// commits only if the whole save succeeds.
        /// </summary>
        public void SoruKelimeleriKaydet(string soruID, string metin)
        {
            BelteRio.GNL.Data.DAL dalNewTransaction = new BelteRio.GNL.Data.DAL();
            DbTransaction transaction = dalNewTransaction.GetTransaction();

            try
            {
                SoruKelimeleriKaydet(soruID, metin, transaction);
                transaction.Commit();
            }
            catch (Exception ex)
            {
                // A failure undoes every word and link row written so far, then the exception goes
                // back to the caller.
                transaction.Rollback();
                throw ex;
            }
        }

        /// <summary>
        /// Saves the distinct words of metin with their counts and links each one to soruID on the
        /// caller's transaction; committing or rolling back is left to the caller.
        /// </summary>
        public void SoruKelimeleriKaydet(string soruID, string metin, DbTransaction transaction)
        {
            try
            {
                ArrayList cozumlenenKelimeList = new ArrayList();
                ArrayList cozumlenemeyenKelimeList = new ArrayList();

                KelimelereAyir(metin, ref cozumlenenKelimeList, ref cozumlenemeyenKelimeList);

                // One entry per word occurrence, each with a fresh GUID; roots and unresolved
                // words share this list, so a root and an unresolved word with equal text are
                // counted together.
                List<KelimelerBLL> kelimeList = new List<KelimelerBLL>();
                List<KelimelerBLL> dbKayitlariList = new List<KelimelerBLL>();
                foreach (string kelime in cozumlenenKelimeList)
                {
                    KelimelerBLL kelimelerBLL = new KelimelerBLL();
                    kelimelerBLL.KelimeID = Guid.NewGuid().ToString();
                    kelimelerBLL.Kelime = kelime;
                    
                    kelimeList.Add(kelimelerBLL);
                }

                foreach (string kelime in cozumlenemeyenKelimeList)
                {
                    KelimelerBLL kelimelerBLL = new KelimelerBLL();
                    kelimelerBLL.KelimeID = Guid.NewGuid().ToString();
                    kelimelerBLL.Kelime = kelime;

                    kelimeList.Add(kelimelerBLL);
                }

                // Collapses occurrences to one entry per distinct word. For the words ev, okul, ev
                // the list has three entries; both passes over ev set the first ev entry's count
                // to 2, and dbKayitlariList ends as ev (2), okul (1).
                foreach (KelimelerBLL kelimelerBLL in kelimeList)
                {
                    // The match always includes the current entry, so index 0 exists; the
                    // comparison is exact and case-sensitive, so Ev and ev count as different
                    // words.
                    List<KelimelerBLL> arananKelimeler = kelimeList.FindAll(myKelimeler => myKelimeler.Kelime == kelimelerBLL.Kelime);
                    if (arananKelimeler != null)
                    {
                        arananKelimeler[0].SP_KelimeninSorudakiSayisi = arananKelimeler.Count;
                        KelimelerBLL kayitliKelime = dbKayitlariList.Find(myKelimeler=> myKelimeler.Kelime == arananKelimeler[0].Kelime);
                        if(kayitliKelime==null)
                        dbKayitlariList.Add(arananKelimeler[0]);
                    }
                }

                #region DbKelimelerinSorudakiSayisi

                string kelimelerXML;
                // With no words the method returns before any database call, so the question gets
                // no word links.
                if (dbKayitlariList.Count != 0)
                {
                    kelimelerXML = SB_XMLConverter.MakeXmlForKelimeler(dbKayitlariList);
                }
                else
                {
                    return;
                }

                // Saves the word set as one XML document on the same transaction; the returned
                // rows supply the word IDs and per-question counts used below.
                DataSet dsResult = KelimelerBLL.Save(kelimelerXML,transaction);

                #endregion

                // A null result or an empty first table ends the method without writing any links.
                if (dsResult == null)
                    return;

                if (dsResult.Tables[0].Rows.Count == 0)
                    return;

                List<SoruKelimeleriBLL> soruKelimeleriList = new List<SoruKelimeleriBLL>();

                foreach (DataRow dr in dsResult.Tables[0].Rows)
                {
                    SoruKelimeleriBLL soruKelimeleriBLL = new SoruKelimeleriBLL();
                    soruKelimeleriBLL.SoruKelimeID = Guid.NewGuid().ToString();
                    soruKelimeleriBLL.SoruID = soruID;
                    // The link takes the KelimeID from the returned row, not the GUID generated
                    // above.
                    soruKelimeleriBLL.KelimeID = dr[SoruKelimeleriBLL.DAL.FIELD_KELIMEID].ToString();
                    // A direct unboxing cast: the column must hold a boxed int, otherwise (DBNull
                    // included) it throws InvalidCastException.
                    soruKelimeleriBLL.KelimeninSorudakiSayisi = (int)dr[SoruKelimeleriBLL.DAL.FIELD_KELIMENINSORUDAKISAYISI];

                    soruKelimeleriList.Add(soruKelimeleriBLL);
                }
                
                // Each link has its own new GUID, and the links are saved on the same transaction
                // as the words.
                kelimelerXML = SB_XMLConverter.MakeXmlForSoruKelimeleri(soruKelimeleriList);
                SoruKelimeleriBLL.Save(kelimelerXML,transaction);

            }
            catch
            {
                throw;
            }
        }

        #region Kelimeleri Ayýklam - Zemberek
        /// <summary>
        /// Splits metin into words and sorts them into roots the Zemberek analyzer resolves and
        /// words it cannot, returning false instead of throwing on any error.
        /// </summary>
        private bool KelimelereAyir(string metin, ref ArrayList cozumlenenList, ref ArrayList cozumlenemeyenList)
        {
            bool sonuc = true;

            try
            {
                ArrayList kelimeler = new ArrayList();
                ArrayList cozumlenemeyenKelimeler = new ArrayList();
                ArrayList ayiklanmisKelimeler = new ArrayList();

                TrApi.Zemberek zemberek = new TrApi.Zemberek(new NzemberekApi.TurkiyeTurkcesi());

                System.Collections.ArrayList cumleler;
                cumleler = cumleAyikla(metin); //Parsing sentences.

                //We get the words which is in the sentences.

                for (int i = 0; i < cumleler.Count; i++)
                {
                    // cumleAyikla splits on whitespace only, so each cumle here is a single
                    // whitespace-free token and kelimeAyikla drops duplicates only within that
                    // token; a word repeated across the text reaches ayiklanmisKelimeler each
                    // time.
                    string cumle = (string)cumleler[i];
                    System.Collections.ArrayList cumledekiKelimeler = kelimeAyikla(cumle);
                    for (int j = 0; j < cumledekiKelimeler.Count; j++)
                    {
                        string kelime = (string)cumledekiKelimeler[j];
                        ayiklanmisKelimeler.Add(kelime);
                    }
                }

                foreach (string kelime in ayiklanmisKelimeler)
                {
                    ZemberekYapi.Kelime[] wordsAnswers = zemberek.kelimeCozumle(kelime);
                    if (wordsAnswers.Length > 0) 
                    {
                        // Only the first analysis is used, and its root text is stored in place of
                        // the inflected word, so different inflections of one root count as the
                        // same word.
                        kelimeler.Add(wordsAnswers[0].kok().icerik());
                    }
                    else 
                    {
                        cozumlenemeyenKelimeler.Add(kelime);
                    }
                }

                // The ref lists are replaced only here, after every word is handled, so an
                // exception partway leaves the caller's lists as passed in.
                cozumlenenList = kelimeler;
                cozumlenemeyenList = cozumlenemeyenKelimeler;

            }
            catch
            {
                sonuc = false;
            }

            return sonuc;
        }

        private ArrayList cumleAyikla(string target)
        {
            ArrayList tmpArray = new ArrayList();
            try
            {
                // Split() with no arguments splits on any whitespace character, and runs of
                // whitespace give empty strings; kelimeAyikla drops those with its empty check.
                string[] tmpStr = target.Split();
                
                ArrayList sentence = new ArrayList();
                foreach (string temp in tmpStr)
                    sentence.Add(temp);

                tmpArray = sentence;  //Word sentences added to array.

            }
            catch (Exception exp)
            {
                throw exp;
            }
            return tmpArray;
        }

        private ArrayList kelimeAyikla(string target)
        {
            try
            {
                // The apostrophe is not a delimiter; the branch below handles it so that only the
                // part before it is kept.
                char[] delimiterChars = { ' ', '.', ',', '?', '!', '-', '(', ')', '"', ':', ';', '\\', '/'};

                string[] tmpStr = target.Split(delimiterChars);

                ArrayList metin = new ArrayList();

                for (int i = 0; i < tmpStr.Length; i++)
                {
                    if (tmpStr[i].Contains("."))
                    {
                        string[] tmpStr2 = tmpStr[i].Split('.');
                        if (!metin.Contains(tmpStr2[0]))
                            metin.Add(tmpStr2[0]);
                    }
                    else if (tmpStr[i].Contains("'"))
                    {
                        // Keeps the text before the first apostrophe, so Ankara'da becomes Ankara;
                        // the suffix is dropped rather than kept as a word of its own.
                        string[] tmpStr2 = tmpStr[i].Split('\'');
                        if (!metin.Contains(tmpStr2[0]))
                            metin.Add(tmpStr2[0]);

                    }
                    else if (tmpStr[i] != string.Empty &&
                        !metin.Contains(tmpStr[i]))
                    {
                        // Empty parts, which adjacent delimiters produce (evde). gives evde and
                        // two empty strings), are skipped, and a part already in the list is not
                        // added again.
                        metin.Add(tmpStr[i]);
                    }
                }
                return metin;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        #endregion
    }
}
