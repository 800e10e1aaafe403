-- Exam analyses (OD): the copy analysis of the active exam (SinavKopyaAnalizi): the
-- pairs of students of one exam class whose wrong answers agree. An answer is wrong when the
-- booklet's choice marked is not the question's right one (SB_SoruIcerikleri.SoruCevaplariID),
-- as the score calculation counts it (12_od.sql); a cancelled question (SinavSoruDurumID 2, 3, 4)
-- has no wrong answer. Two wrong answers agree when they are the same choice of the question,
-- whatever the booklets.

DELIMITER $$

-- SinavSiniflariDAL.FindByOkulID (the class selector's loadMekanSiniflari): the exam's classes
-- that students of the school take it in, with the school and their number of students.
CREATE PROCEDURE PRC_SNV_SinavSiniflari_FindbyOkulID(IN SinavID CHAR(36), IN OkulID CHAR(36))
BEGIN
  SELECT o.OkulID, o.OkulAdi, o.ALRINIAKodu, sf.SinavSinifID, sf.SinifKodu, COUNT(*) AS OgrenciSayisi
  FROM SNV_SinavSiniflari sf
  JOIN SNV_SinavOgrencileri so ON so.SinavSinifID = sf.SinavSinifID
  JOIN GNL_Okullar o ON o.OkulID = so.SinavaGirecegiOkulID
  WHERE sf.SinavID = SinavID AND o.OkulID = OkulID
  GROUP BY o.OkulID, o.OkulAdi, o.ALRINIAKodu, sf.SinavSinifID, sf.SinifKodu
  ORDER BY sf.SinifKodu;
END$$

-- SinavOgrencileriDAL.FindForSinavKopyaAnlizi: in the classes of the XML
-- (<VALUES><ID SinavSinifID=".."/>...</VALUES>), each pair of students with their wrong answers,
-- seats and the wrong answers they share; YuzdeOrani is those shared as a percentage of the
-- smaller of the two wrong counts, listed from YanlisOrani up. With isMekanSiraKontrol only
-- students sitting side by side (MekanYeriSiraNo one apart).
CREATE PROCEDURE PRC_SNV_SinavOgrencileri_FindForSinavKopyaAnalizi(IN SinavID CHAR(36), IN SinavSinifID LONGTEXT, IN YanlisOrani INT,
  IN isMekanSiraKontrol TINYINT(1))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS TMP_KopyaYanlislari;
  CREATE TEMPORARY TABLE TMP_KopyaYanlislari AS
    SELECT c.SinavOgrenciID, c.SinavSoruID, isaret.SoruCevaplariID
    FROM SNV_SinavOgrenciSoruCevaplari c
    JOIN SNV_SinavSorulari ss ON ss.SinavSoruID = c.SinavSoruID
    JOIN SNV_SinavKitapcikSoruCevapSiralari isaret ON isaret.SinavKitapcikSoruCevapSiraID = c.SinavKitapcikSoruCevapSiraID
    LEFT JOIN SB_SoruIcerikleri i ON i.SoruID = ss.SoruID
    WHERE ss.SinavID = SinavID AND ss.SinavSoruDurumID NOT IN (2, 3, 4) AND NOT (isaret.SoruCevaplariID <=> i.SoruCevaplariID);
  DROP TEMPORARY TABLE IF EXISTS TMP_KopyaYanlislari2;
  CREATE TEMPORARY TABLE TMP_KopyaYanlislari2 AS SELECT * FROM TMP_KopyaYanlislari;
  DROP TEMPORARY TABLE IF EXISTS TMP_KopyaOgrencileri;
  CREATE TEMPORARY TABLE TMP_KopyaOgrencileri AS
    SELECT so.SinavOgrenciID, so.SinavSinifID, sf.SinifKodu, so.MekanYeriSiraNo, CONCAT(k.Adi, ' ', k.Soyadi) AS AdiSoyadi,
           (SELECT COUNT(*) FROM TMP_KopyaYanlislari y WHERE y.SinavOgrenciID = so.SinavOgrenciID) AS YanlisSayisi
    FROM SNV_SinavOgrencileri so
    JOIN SNV_SinavSiniflari sf ON sf.SinavSinifID = so.SinavSinifID
    JOIN Portal_Users u ON u.UserID = so.UserID
    JOIN GNL_Kisiler k ON k.KisiID = u.KisiID
    WHERE sf.SinavID = SinavID
      AND FIND_IN_SET(sf.SinavSinifID, REPLACE(ExtractValue(SinavSinifID, '/VALUES/ID/@SinavSinifID'), ' ', ',')) > 0;
  DROP TEMPORARY TABLE IF EXISTS TMP_KopyaOgrencileri2;
  CREATE TEMPORARY TABLE TMP_KopyaOgrencileri2 AS SELECT * FROM TMP_KopyaOgrencileri;

  SELECT p.*, ROUND(100 * p.CevaplariAyniYanlisSayisi / p.EnAzYanlis) AS YuzdeOrani FROM (
    SELECT s1.SinifKodu, (SELECT COUNT(*) FROM SNV_SinavSorulari q WHERE q.SinavID = SinavID) AS SoruSayisi,
           s1.SinavOgrenciID AS S1SinavOgrenciID, s1.AdiSoyadi AS Ogrenci1_AdiSoyadi, s1.YanlisSayisi AS S1YanlisSayisi,
           s1.MekanYeriSiraNo AS S1MekanYeriSiraNo, s2.AdiSoyadi AS Ogrenci2_AdiSoyadi, s2.YanlisSayisi AS S2YanlisSayisi,
           s2.MekanYeriSiraNo AS S2MekanYeriSiraNo,
           (SELECT COUNT(*) FROM TMP_KopyaYanlislari y1 JOIN TMP_KopyaYanlislari2 y2 ON y2.SinavSoruID = y1.SinavSoruID
            AND y2.SoruCevaplariID = y1.SoruCevaplariID
            WHERE y1.SinavOgrenciID = s1.SinavOgrenciID AND y2.SinavOgrenciID = s2.SinavOgrenciID) AS CevaplariAyniYanlisSayisi,
           LEAST(s1.YanlisSayisi, s2.YanlisSayisi) AS EnAzYanlis
    FROM TMP_KopyaOgrencileri s1
    JOIN TMP_KopyaOgrencileri2 s2 ON s2.SinavSinifID = s1.SinavSinifID AND s2.SinavOgrenciID > s1.SinavOgrenciID
    WHERE NOT isMekanSiraKontrol OR ABS(s1.MekanYeriSiraNo - s2.MekanYeriSiraNo) = 1
  ) p
  WHERE p.CevaplariAyniYanlisSayisi > 0 AND 100 * p.CevaplariAyniYanlisSayisi / p.EnAzYanlis >= YanlisOrani
  ORDER BY p.SinifKodu, YuzdeOrani DESC, p.Ogrenci1_AdiSoyadi;
END$$

DELIMITER ;
