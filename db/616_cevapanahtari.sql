-- The exam's answer key: SinavCevapAnahtari (DesktopModules/SinavCevapAnahtari.ascx).
-- The booklet tables and the answer key's table (SNV_SinavKitapcikSoruCevapSiralari) are in
-- 17_snv.sql. A booklet's key is written as the place of the question's right choice in the
-- booklet: for booklet A the right choice becomes the one at the given place; in another booklet
-- the right choice changes places with the choice at the given place.

-- The primary schools' optical form (OptikFormID 10, exam type İlköğretim), the program's own:
-- the student number (the field the key's file line is found by: OptikFormAlanDBKarsilikID 1,
-- all zeros on the key's line), the booklet (8) and the seeded Matematik constant's answers
-- (its place on the form is set for each exam). No page of the program makes these.
INSERT INTO SNV_OptikFormlar (OptikFormID, SinavTurID, OptikFormKodu, OptikFormAdi, isFenrario)
VALUES (10, 136, 'IO', 'İlköğretim optik formu', 1);
INSERT INTO SNV_OptikFormDetaylari (OptikFormDetayID, OptikFormID, OptikFormAlanTurID, SinavDersSabitID, OptikFormAlanDBKarsilikID,
  Sira, Baslangic, Bitis, BaslangicOrg, BitisOrg, AlanAdi) VALUES
  (61650, 10, 2, NULL, 1, 1, 1, 10, 1, 10, 'Öğrenci No'),
  (61651, 10, 1, NULL, 8, 2, 11, 11, 11, 11, 'Kitapçık'),
  (61601, 10, 1, 61601, NULL, 3, 0, 0, 0, 0, NULL);

DELIMITER $$

-- One booklet's (KitapcikTurID) number (Sira) and key (Cevap: 1-5 or A-E) of an exam question;
-- an empty value leaves it as it is.
CREATE PROCEDURE PRC_SNV_SinavKitapcikSorulari_CevapKaydet(IN pSinavSoruID CHAR(36), IN pKitapcikTurID INT, IN pSira VARCHAR(10),
  IN pCevap VARCHAR(10))
BEGIN
  DECLARE vKitapcikSoruID CHAR(36) DEFAULT (SELECT ks.SinavKitapcikSoruID FROM SNV_SinavKitapcikSorulari ks
    JOIN SNV_SinavKitapciklari k ON k.SinavKitapcikID = ks.SinavKitapcikID WHERE ks.SinavSoruID = pSinavSoruID AND k.KitapcikTurID = pKitapcikTurID);
  DECLARE vCevap INT DEFAULT CASE WHEN pCevap REGEXP '^[1-5]$' THEN pCevap WHEN pCevap REGEXP '^[A-Ea-e]$' THEN LOCATE(UPPER(pCevap), 'ABCDE') END;
  DECLARE vDogru INT;
  IF pSira REGEXP '^[0-9]+$' THEN
    UPDATE SNV_SinavKitapcikSorulari ks SET ks.Sira = pSira WHERE ks.SinavKitapcikSoruID = vKitapcikSoruID;
  END IF;
  IF EXISTS (SELECT 1 FROM SNV_SinavKitapcikSoruCevapSiralari c WHERE c.SinavKitapcikSoruID = vKitapcikSoruID AND c.CevapSiklariSirasi = vCevap) THEN
    IF pKitapcikTurID = 1 THEN
      UPDATE SB_SoruIcerikleri i JOIN SNV_SinavSorulari ss ON ss.SoruID = i.SoruID
      SET i.SoruCevaplariID = (SELECT c.SoruCevaplariID FROM SNV_SinavKitapcikSoruCevapSiralari c
                               WHERE c.SinavKitapcikSoruID = vKitapcikSoruID AND c.CevapSiklariSirasi = vCevap)
      WHERE ss.SinavSoruID = pSinavSoruID;
    ELSE
      SET vDogru = (SELECT c.CevapSiklariSirasi FROM SNV_SinavKitapcikSoruCevapSiralari c
                    JOIN SB_SoruIcerikleri i ON i.SoruCevaplariID = c.SoruCevaplariID
                    WHERE c.SinavKitapcikSoruID = vKitapcikSoruID);
      UPDATE SNV_SinavKitapcikSoruCevapSiralari c SET c.CevapSiklariSirasi = IF(c.CevapSiklariSirasi = vCevap, vDogru, vCevap)
      WHERE c.SinavKitapcikSoruID = vKitapcikSoruID AND c.CevapSiklariSirasi IN (vCevap, vDogru) AND vDogru IS NOT NULL;
    END IF;
  END IF;
END$$

-- SinavDersleriDAL.FindBySinavIdUseSinavSorulari: the exam's courses that have questions.
CREATE PROCEDURE PRC_SNV_SinavDersleri_FindBySinavIDUseSinavSorulari(IN SinavID CHAR(36), IN OkulOgretmenID CHAR(36))
BEGIN
  SELECT sd.SinavDersID, sd.SinavKategoriID, sd.SinavDersSabitID, sd.DersSoruSayisi, d.DersID, d.DersAdi
  FROM SNV_SinavDersleri sd
  JOIN SNV_SinavKategorileri k ON k.SinavKategoriID = sd.SinavKategoriID
  JOIN SNV_SinavDersSabitleri dsb ON dsb.SinavDersSabitID = sd.SinavDersSabitID
  JOIN GNL_Dersler d ON d.DersID = dsb.DersID
  WHERE k.SinavID = SinavID AND EXISTS (SELECT 1 FROM SNV_SinavSorulari ss WHERE ss.SinavDersID = sd.SinavDersID)
  ORDER BY dsb.Sira, d.DersAdi;
END$$

-- SinavSorulariDAL.FindBySinavIDSinavDersID: an exam course's questions in booklet A's order,
-- each with its number (SiraA...) and key letter (CevapA...) in each booklet, topic and points;
-- SoruSayisi is the exam's number of questions, CevapSiklariSirasi the booklets' keys.
CREATE PROCEDURE PRC_SNV_SinavSorulari_FindBySinavIDSinavDersID(IN SinavID CHAR(36), IN SinavDersID CHAR(36))
BEGIN
  SELECT ss.SinavSoruID, ss.SoruID, ss.SinavDersID, ss.SoruPuani, s.SoruTurID, s.SoruKodu, s.DugumID, dg.DugumAciklama,
         (SELECT COUNT(*) FROM SNV_SinavSorulari x WHERE x.SinavID = ss.SinavID) AS SoruSayisi,
         MAX(CASE WHEN k.KitapcikTurID = 1 THEN ks.Sira END) AS SiraA, MAX(CASE WHEN k.KitapcikTurID = 2 THEN ks.Sira END) AS SiraB,
         MAX(CASE WHEN k.KitapcikTurID = 3 THEN ks.Sira END) AS SiraC, MAX(CASE WHEN k.KitapcikTurID = 4 THEN ks.Sira END) AS SiraD,
         MAX(CASE WHEN k.KitapcikTurID = 1 THEN SUBSTRING('ABCDE', c.CevapSiklariSirasi, 1) END) AS CevapA,
         MAX(CASE WHEN k.KitapcikTurID = 2 THEN SUBSTRING('ABCDE', c.CevapSiklariSirasi, 1) END) AS CevapB,
         MAX(CASE WHEN k.KitapcikTurID = 3 THEN SUBSTRING('ABCDE', c.CevapSiklariSirasi, 1) END) AS CevapC,
         MAX(CASE WHEN k.KitapcikTurID = 4 THEN SUBSTRING('ABCDE', c.CevapSiklariSirasi, 1) END) AS CevapD,
         GROUP_CONCAT(SUBSTRING('ABCDE', c.CevapSiklariSirasi, 1) ORDER BY k.KitapcikTurID SEPARATOR '-') AS CevapSiklariSirasi
  FROM SNV_SinavSorulari ss
  JOIN SB_Sorular s ON s.SoruID = ss.SoruID
  LEFT JOIN SB_SoruIcerikleri i ON i.SoruID = s.SoruID
  LEFT JOIN KA_Dugumler dg ON dg.DugumID = s.DugumID
  LEFT JOIN SNV_SinavKitapcikSorulari ks ON ks.SinavSoruID = ss.SinavSoruID
  LEFT JOIN SNV_SinavKitapciklari k ON k.SinavKitapcikID = ks.SinavKitapcikID
  LEFT JOIN SNV_SinavKitapcikSoruCevapSiralari c ON c.SinavKitapcikSoruID = ks.SinavKitapcikSoruID AND c.SoruCevaplariID = i.SoruCevaplariID
  WHERE ss.SinavID = SinavID AND ss.SinavDersID = SinavDersID
  GROUP BY ss.SinavSoruID
  ORDER BY SiraA, s.BilgisayarNo;
END$$

-- SinavDersleriDAL.SinavDersleriBySinavIDSinavDersID: the topics of the course's questions
-- (SoruKonusu), which the page's topic lists offer.
CREATE PROCEDURE PRC_SNV_SinavDersleri_FindBySinavIDSinavDersID(IN SinavID CHAR(36), IN SinavDersID CHAR(36))
BEGIN
  SELECT DISTINCT dg.DugumID, dg.DugumAciklama AS SoruKonusu
  FROM SNV_SinavSorulari ss
  JOIN SB_Sorular s ON s.SoruID = ss.SoruID
  JOIN KA_Dugumler dg ON dg.DugumID = s.DugumID
  WHERE ss.SinavID = SinavID AND ss.SinavDersID = SinavDersID
  ORDER BY dg.DugumAciklama;
END$$

-- SinavKitapcikSorulariDAL.SaveSoruSiralariXML (ROOT/LINE: SinavSoruID, S1..S4 and C1..C4 each
-- booklet's number and key, DugumID, SoruPuani): one course's questions as the page shows them.
CREATE PROCEDURE PRC_SNV_SinavKitapcikSorulari_SoruSiralari_SaveXML(IN xml LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE j INT;
  DECLARE n INT DEFAULT ExtractValue(xml, 'count(/ROOT/LINE)');
  DECLARE vID CHAR(36);
  WHILE i <= n DO
    SET vID = ExtractValue(xml, '/ROOT/LINE[$i]/@SinavSoruID');
    SET j = 1;
    WHILE j <= 4 DO
      CALL PRC_SNV_SinavKitapcikSorulari_CevapKaydet(vID, j, ExtractValue(xml, CONCAT('/ROOT/LINE[', i, ']/@S', j)),
        ExtractValue(xml, CONCAT('/ROOT/LINE[', i, ']/@C', j)));
      SET j = j + 1;
    END WHILE;
    UPDATE SB_Sorular s JOIN SNV_SinavSorulari ss ON ss.SoruID = s.SoruID
    SET s.DugumID = ExtractValue(xml, '/ROOT/LINE[$i]/@DugumID')
    WHERE ss.SinavSoruID = vID AND ExtractValue(xml, '/ROOT/LINE[$i]/@DugumID') <> '';
    UPDATE SNV_SinavSorulari ss SET ss.SoruPuani = NULLIF(ExtractValue(xml, '/ROOT/LINE[$i]/@SoruPuani'), '')
    WHERE ss.SinavSoruID = vID;
    SET i = i + 1;
  END WHILE;
END$$

-- SinavKitapcikSorulariDAL.UpdateDosyadanCevapAnahtari (Nodes/Dugum: SinavDersID, SoruSirasi,
-- Cevap): booklet A's key read from the optical file, the course's questions in their order.
CREATE PROCEDURE PRC_SNV_SinavKitapcikSorulari_DosyadanCevapAnahtari_UpdateXML(IN SinavID CHAR(36), IN XMLData LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT ExtractValue(XMLData, 'count(/Nodes/Dugum)');
  DECLARE vID CHAR(36);
  WHILE i <= n DO
    SET vID = (SELECT x.SinavSoruID FROM (SELECT ss.SinavSoruID, ROW_NUMBER() OVER (ORDER BY ks.Sira) AS SoruSirasi
                                FROM SNV_SinavSorulari ss
                                JOIN SNV_SinavKitapcikSorulari ks ON ks.SinavSoruID = ss.SinavSoruID
                                JOIN SNV_SinavKitapciklari k ON k.SinavKitapcikID = ks.SinavKitapcikID AND k.KitapcikTurID = 1
                                WHERE ss.SinavID = SinavID AND ss.SinavDersID = ExtractValue(XMLData, '/Nodes/Dugum[$i]/@SinavDersID')) x
               WHERE x.SoruSirasi = ExtractValue(XMLData, '/Nodes/Dugum[$i]/@SoruSirasi'));
    CALL PRC_SNV_SinavKitapcikSorulari_CevapKaydet(vID, 1, NULL, ExtractValue(XMLData, '/Nodes/Dugum[$i]/@Cevap'));
    SET i = i + 1;
  END WHILE;
END$$

-- SinavlarDAL.Find_BySinavID_ForImportFromCSV: the exam's questions, one row for each line of
-- the CSV file, in booklet A's order, with their course and the exam's number of booklets.
CREATE PROCEDURE PRC_SNV_Sinavlar_Find_BySinavID_ForImportFromCSV(IN SinavID CHAR(36))
BEGIN
  SELECT ss.SinavSoruID, ss.SoruID, d.DersAdi, s.KitapcikTurID AS KitapcikSayisi
  FROM SNV_Sinavlar s
  JOIN SNV_SinavSorulari ss ON ss.SinavID = s.SinavID
  JOIN SNV_SinavDersleri sd ON sd.SinavDersID = ss.SinavDersID
  JOIN SNV_SinavDersSabitleri dsb ON dsb.SinavDersSabitID = sd.SinavDersSabitID
  JOIN GNL_Dersler d ON d.DersID = dsb.DersID
  LEFT JOIN SNV_SinavKitapcikSorulari ks ON ks.SinavSoruID = ss.SinavSoruID
    AND ks.SinavKitapcikID IN (SELECT k.SinavKitapcikID FROM SNV_SinavKitapciklari k WHERE k.SinavID = s.SinavID AND k.KitapcikTurID = 1)
  WHERE s.SinavID = SinavID
  ORDER BY ks.Sira;
END$$

-- SinavlarDAL.Sinavlar_UpdateDugumlerFromCSV (Nodes/Dugum: SoruID, DugumAciklama, A_SIRA, A_CVP,
-- B_SIRA... each booklet's number and key): each question gets the topic of that name (one of
-- the exam's topics, else a new topic outside any curriculum) and its numbers and keys.
CREATE PROCEDURE PRC_SNV_Sinavlar_UpdateDugumlerFromCSV(IN SinavID CHAR(36), IN XMLData LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE j INT;
  DECLARE n INT DEFAULT ExtractValue(XMLData, 'count(/Nodes/Dugum)');
  DECLARE vSoruID, vSinavSoruID, vDugumID CHAR(36);
  DECLARE vKonu VARCHAR(500);
  WHILE i <= n DO
    SET vSoruID = ExtractValue(XMLData, '/Nodes/Dugum[$i]/@SoruID');
    SET vKonu = ExtractValue(XMLData, '/Nodes/Dugum[$i]/@DugumAciklama');
    SET vSinavSoruID = (SELECT ss.SinavSoruID FROM SNV_SinavSorulari ss WHERE ss.SinavID = SinavID AND ss.SoruID = vSoruID LIMIT 1);
    SET vDugumID = (SELECT dg.DugumID FROM SNV_SinavSorulari ss JOIN SB_Sorular s ON s.SoruID = ss.SoruID
                    JOIN KA_Dugumler dg ON dg.DugumID = s.DugumID WHERE ss.SinavID = SinavID AND dg.DugumAciklama = vKonu LIMIT 1);
    IF vDugumID IS NULL THEN
      SET vDugumID = UUID();
      INSERT INTO KA_Dugumler (DugumID, DugumAciklama) VALUES (vDugumID, vKonu);
    END IF;
    UPDATE SB_Sorular s SET s.DugumID = vDugumID WHERE s.SoruID = vSoruID;
    SET j = 1;
    WHILE j <= 4 DO
      CALL PRC_SNV_SinavKitapcikSorulari_CevapKaydet(vSinavSoruID, j,
        ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@', CHAR(64 + j USING ascii), '_SIRA')),
        ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@', CHAR(64 + j USING ascii), '_CVP')));
      SET j = j + 1;
    END WHILE;
    SET i = i + 1;
  END WHILE;
END$$

DELIMITER ;
