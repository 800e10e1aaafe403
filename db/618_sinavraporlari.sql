-- The printed exam lists (Reports/Sinav): the exam's student groups for the group seating plan and
-- the optical forms (SinavOgrencileriDAL.FindBySinavOgrencileriGruplar), the proctors list and ID
-- cards (BinaSorumlulariDAL.Find_BySinavIDKurumID_Rpt) and the schools taking part
-- (SinavOkullariDAL.Find_BySinavIDKurumID). The rooms and their students are read with
-- PRC_SNV_SinavOgrencileri_FindByOkulIDSinavIDForBinaKatMekan (618_sinavyerleri.sql).

DELIMITER $$

-- SinavOgrencileriDAL.FindBySinavOgrencileriGruplar: the groups of the exam's students (made by
-- the seating's SaveOgrenciGruplari) in each school, with their students (GrupOgrenciSayisi).
CREATE OR REPLACE PROCEDURE PRC_SNV_SinavOgrencileri_FindGruplar(IN SinavID CHAR(36))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS TMP_SinavGruplari;
  CREATE TEMPORARY TABLE TMP_SinavGruplari (OkulID CHAR(36) NOT NULL, OkulAdi VARCHAR(250) NOT NULL, GrupNo INT NOT NULL,
    GrupAdi VARCHAR(50) NOT NULL, GrupOgrenciSayisi INT NOT NULL);
  INSERT INTO TMP_SinavGruplari
  SELECT o.OkulID, o.OkulAdi, y.GrupNo, CONCAT('Grup ', y.GrupNo), COUNT(*)
  FROM SNV_SinavOgrencileri so
  JOIN SNV_SinavSiniflari ss ON ss.SinavSinifID = so.SinavSinifID
  JOIN SNV_SinavOgrenciYerleri y ON y.SinavOgrenciID = so.SinavOgrenciID
  LEFT JOIN SNV_SinavOkullari sok ON sok.SinavOkulID = so.SinavOkulID
  JOIN GNL_Okullar o ON o.OkulID = COALESCE(sok.OkulID, so.SinavaGirecegiOkulID)
  WHERE (ss.SinavID = SinavID OR ss.SinavID IN (SELECT x.OrtakSinavID FROM SNV_OrtakSinavOkullari x WHERE x.MainSinavID = SinavID))
    AND y.GrupNo IS NOT NULL
  GROUP BY o.OkulID, o.OkulAdi, y.GrupNo;
  SELECT t.OkulID, t.OkulAdi, t.GrupAdi, t.GrupOgrenciSayisi FROM TMP_SinavGruplari t ORDER BY t.OkulAdi, t.OkulID, t.GrupNo;
  DROP TEMPORARY TABLE TMP_SinavGruplari;
END$$

-- BinaSorumlulariDAL.Find_BySinavIDKurumID_Rpt: the exam's proctors of the buildings, floors and
-- rooms of the institution (SinavSorumluTurID 1, 2, 3; SinavSorumluID their row), with their place
-- (MekanAciklama), the institution they work at (KisiKurumAdi) and the one they are on duty at
-- (GorevliOlunanKurumAdi).
CREATE OR REPLACE PROCEDURE PRC_SNV_RPT_BinaSorumlulari_FindBySinavIDKurumID(IN SinavID CHAR(36), IN KurumID CHAR(36))
BEGIN
  SELECT s.SinavSorumluID, s.SinavSorumluTurID, s.SinavYeriID, s.MekanAciklama, k.TCKimlikNo, k.Adi, k.Soyadi,
         ku.KurumAdi AS KisiKurumAdi, b.KurumID AS GorevliOlunanKurumID, gk.KurumAdi AS GorevliOlunanKurumAdi
  FROM (SELECT x.BinaSorumlulariID AS SinavSorumluID, 1 AS SinavSorumluTurID, x.BinaID AS SinavYeriID, x.UserID,
               x.BinaID, bn.Aciklama AS MekanAciklama
        FROM SNV_BinaSorumlulari x JOIN SNV_Binalar bn ON bn.BinaID = x.BinaID WHERE x.SinavID = SinavID
        UNION ALL
        SELECT x.KatSorumlulariID, 2, x.KatID, x.UserID, kt.BinaID, CONCAT(bn.Aciklama, ' / ', kt.Aciklama)
        FROM SNV_KatSorumlulari x JOIN SNV_Katlar kt ON kt.KatID = x.KatID JOIN SNV_Binalar bn ON bn.BinaID = kt.BinaID
        WHERE x.SinavID = SinavID
        UNION ALL
        SELECT x.MekanSorumlulariID, 3, x.MekanID, x.UserID, kt.BinaID, CONCAT(bn.Aciklama, ' / ', kt.Aciklama, ' / ', m.MekanKodu)
        FROM SNV_MekanSorumlulari x JOIN SNV_Mekanlar m ON m.MekanID = x.MekanID JOIN SNV_Katlar kt ON kt.KatID = m.KatID
        JOIN SNV_Binalar bn ON bn.BinaID = kt.BinaID
        WHERE x.SinavID = SinavID) s
  JOIN SNV_Binalar b ON b.BinaID = s.BinaID
  JOIN GNL_Kurumlar gk ON gk.KurumID = b.KurumID
  JOIN Portal_Users u ON u.UserID = s.UserID
  JOIN GNL_Kisiler k ON k.KisiID = u.KisiID
  JOIN GNL_Kurumlar ku ON ku.KurumID = u.KurumID
  WHERE b.KurumID = KurumID
  ORDER BY s.SinavSorumluTurID, s.MekanAciklama, k.Adi, k.Soyadi;
END$$

-- SinavOkullariDAL.Find_BySinavIDKurumID: the exam (its organiser DuzenleyenKurumAdi, type,
-- level, way, date, length) with each of its schools of the institution or of those under it.
CREATE OR REPLACE PROCEDURE PRC_SNV_RPT_SinavOkullari_FindByKurumIDSinavID(IN SinavID CHAR(36), IN KurumID CHAR(36))
BEGIN
  SELECT dk.KurumAdi AS DuzenleyenKurumAdi, st.SinavTurAdi, sv.SeviyeAciklama,
         ELT(s.SinavUygulamaSekliID, 'SinavUygulamaSekilleri_Optik', 'SinavUygulamaSekilleri_Web', 'SinavUygulamaSekilleri_Kurum',
             'SinavUygulamaSekilleri_YaziliMulakat', 'SinavUygulamaSekilleri_OnlineUzun', 'SinavUygulamaSekilleri_FenrarioKarneliDegerlendirme',
             'SinavUygulamaSekilleri_FenrarioKarnesiz', 'SinavUygulamaSekilleri_GARTEDORKarneliDegerlendirme') AS SinavUygulamaSekliAdi,
         s.SinavTarihi, s.SinavSuresi, s.SinavAciklamasi, o.OkulID, o.OkulAdi
  FROM SNV_Sinavlar s
  JOIN GNL_Okullar so ON so.OkulID = s.OkulID
  JOIN GNL_Kurumlar dk ON dk.KurumID = so.KurumID
  LEFT JOIN SNV_SinavTurleri st ON st.SinavTurID = s.SinavTurID
  LEFT JOIN GNL_Seviyeler sv ON sv.SeviyeID = s.SeviyeID
  JOIN SNV_SinavKurumlari sk ON sk.SinavID = s.SinavID
  JOIN SNV_SinavOkullari sok ON sok.SinavKurumID = sk.SinavKurumID
  JOIN GNL_Okullar o ON o.OkulID = sok.OkulID
  WHERE s.SinavID = SinavID
    AND (o.KurumID = KurumID OR o.KurumID IN (SELECT b.KurumID FROM GNL_BagliKurumlar b WHERE b.UstKurumID = KurumID))
  ORDER BY o.OkulAdi;
END$$

DELIMITER ;
