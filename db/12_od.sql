-- OD (olcme ve degerlendirme, scores) area: the results that the main page's personal statistics
-- read (OgrenciSonuclariDAL, part 012).

-- A student's result in one subject of an exam (OgrenciSonuclariDAL).
CREATE TABLE OD_OgrenciSonuclari (
  OgrenciSonucID CHAR(36) NOT NULL PRIMARY KEY,
  SinavOgrenciID CHAR(36) NOT NULL,
  SinavDersID CHAR(36) NOT NULL,
  DogruSayisi INT NOT NULL DEFAULT 0,
  YanlisSayisi INT NOT NULL DEFAULT 0,
  BosSayisi INT NOT NULL DEFAULT 0,
  Net DECIMAL(10,4) NOT NULL DEFAULT 0
);

-- A student's score of one score type of an exam (OgrenciPuanlariDAL): the guidance pages compare
-- it with the student's targets.
CREATE TABLE OD_OgrenciPuanlari (
  OgrenciPuanID CHAR(36) NOT NULL PRIMARY KEY,
  SinavPuanTipID CHAR(36) NULL,
  SinavOgrenciID CHAR(36) NOT NULL,
  Puan DECIMAL(10,4) NOT NULL DEFAULT 0
);

-- Score types (PuanTipleriDAL): PuanTipID is a PuanTipleri value.
CREATE TABLE OD_PuanTipleri (
  PuanTipID INT NOT NULL PRIMARY KEY,
  PuanTipKodu VARCHAR(20) NOT NULL,
  PuanTipAdi VARCHAR(100) NOT NULL
);

INSERT INTO OD_PuanTipleri (PuanTipID, PuanTipKodu, PuanTipAdi) VALUES
  (1, 'MESEM', 'Mesem puanı'), (2, 'YGS', 'YGS puanı'), (3, 'TAM', 'Tamamı'), (6, 'YG', 'Yetenekliliği geliştirme');

-- An exam's score types with their scale (SinavPuanTipleriDAL), which the scores refer to
-- (OD_OgrenciPuanlari.SinavPuanTipID).
CREATE TABLE OD_SinavPuanTipleri (
  SinavPuanTipID CHAR(36) NOT NULL PRIMARY KEY,
  SinavID CHAR(36) NOT NULL,
  PuanTipID INT NOT NULL,
  TabanPuan DECIMAL(10,4) NULL,
  EnKucukPuan DECIMAL(10,4) NULL,
  EnBuyukPuan DECIMAL(10,4) NULL,
  ToplamSabiti DECIMAL(10,4) NULL,
  CarpimSabiti DECIMAL(10,4) NULL
);

-- A student's rank with a score (OgrenciPuanID) in one ranking (PuanSiralamaTipID, a
-- PuanSiralamaTipleri value: the school, the school's category, the country...).
CREATE TABLE OD_OgrenciPuanSiralari (
  OgrenciPuanID CHAR(36) NOT NULL,
  PuanSiralamaTipID INT NOT NULL,
  Sira INT NOT NULL,
  PRIMARY KEY (OgrenciPuanID, PuanSiralamaTipID)
);

DELIMITER $$

-- The scoring parameters of the exam types and of each exam (SinavSabitleri, SinavKsAoPuan,
-- Katsayilar): the score types of an exam type are those its categories have multipliers for
-- (OD_BolumKategoriCarpimKatsayilari); an exam's multipliers (OD_SinavBolumKategoriCarpimKatsayilari)
-- start from them. The tables of the multipliers are in 33_sinav.sql.

-- PuanTipleriDAL.Find_BySinavTurID: the exam type's score types.
CREATE PROCEDURE PRC_OD_PuanTipleri_FindBySinavTurID(IN SinavTurID INT)
BEGIN
  SELECT p.PuanTipID, p.PuanTipKodu, p.PuanTipAdi
  FROM OD_PuanTipleri p
  WHERE EXISTS (SELECT 1 FROM OD_BolumKategoriCarpimKatsayilari c
                JOIN SNV_BolumKategorileri bk ON bk.BolumKategoriID = c.BolumKategoriID
                JOIN SNV_BolumSabitleri b ON b.BolumSabitID = bk.BolumSabitID
                WHERE b.SinavTurID = SinavTurID AND c.PuanTipID = p.PuanTipID)
  ORDER BY p.PuanTipID;
END$$

-- SinavPuanTipleriDAL.Find: the exam's score types (those of its multipliers), with their scale
-- where the exam has one.
CREATE PROCEDURE PRC_OD_SinavPuanTipleri_Find(IN SinavID CHAR(36))
BEGIN
  SELECT sp.SinavPuanTipID, SinavID AS SinavID, p.PuanTipID, p.PuanTipKodu, p.PuanTipAdi, sp.TabanPuan, sp.EnKucukPuan,
         sp.EnBuyukPuan, sp.ToplamSabiti, sp.CarpimSabiti
  FROM OD_PuanTipleri p
  LEFT JOIN OD_SinavPuanTipleri sp ON sp.SinavID = SinavID AND sp.PuanTipID = p.PuanTipID
  WHERE EXISTS (SELECT 1 FROM OD_SinavBolumKategoriCarpimKatsayilari x
                JOIN OD_BolumKategoriCarpimKatsayilari c ON c.BolumKategoriCarpimKatsayiID = x.BolumKategoriCarpimKatsayiID
                JOIN SNV_SinavKategorileri k ON k.SinavKategoriID = x.SinavKategoriID
                WHERE k.SinavID = SinavID AND c.PuanTipID = p.PuanTipID)
  ORDER BY p.PuanTipID;
END$$

-- BolumKategoriCarpimKatsayilariDAL.Find_BySinavTurIDPuanTipID: the exam type's multipliers of a
-- score type, one per category.
CREATE PROCEDURE PRC_OD_BolumKategoriCarpimKatsayilari_FindBySinavTurIDPuanTipID(IN SinavTurID INT, IN PuanTipID INT)
BEGIN
  SELECT c.BolumKategoriCarpimKatsayiID, c.BolumKategoriID, bk.BolumKategoriAdi, c.PuanTipID, p.PuanTipAdi, c.Katsayi
  FROM OD_BolumKategoriCarpimKatsayilari c
  JOIN SNV_BolumKategorileri bk ON bk.BolumKategoriID = c.BolumKategoriID
  JOIN SNV_BolumSabitleri b ON b.BolumSabitID = bk.BolumSabitID
  JOIN OD_PuanTipleri p ON p.PuanTipID = c.PuanTipID
  WHERE b.SinavTurID = SinavTurID AND c.PuanTipID = PuanTipID
  ORDER BY c.BolumKategoriID;
END$$

-- BolumKategoriCarpimKatsayilariDAL.saveXML: the multiplier of each <BolumKategoriCarpimKatsayi
-- BolumKategoriCarpimKatsayiID Katsayi/> of <BolumKategoriCarpimKatsayilari>.
CREATE PROCEDURE PRC_OD_BolumKategoriCarpimKatsayilari_SaveXML(IN BolumKategoriCarpimKatsayilariXML LONGTEXT)
BEGIN
  DECLARE n INT DEFAULT ExtractValue(BolumKategoriCarpimKatsayilariXML, 'count(/BolumKategoriCarpimKatsayilari/BolumKategoriCarpimKatsayi)');
  DECLARE i INT DEFAULT 1;
  DECLARE p VARCHAR(80);
  WHILE i <= n DO
    SET p = CONCAT('/BolumKategoriCarpimKatsayilari/BolumKategoriCarpimKatsayi[', i, ']/@');
    UPDATE OD_BolumKategoriCarpimKatsayilari c
    SET c.Katsayi = ExtractValue(BolumKategoriCarpimKatsayilariXML, CONCAT(p, 'Katsayi'))
    WHERE c.BolumKategoriCarpimKatsayiID = ExtractValue(BolumKategoriCarpimKatsayilariXML, CONCAT(p, 'BolumKategoriCarpimKatsayiID'));
    SET i = i + 1;
  END WHILE;
END$$

-- SinavBolumKategoriCarpimKatsayilariDAL.FindBySinavIDPuanTipID (procedure name cut to 64
-- characters): the exam's multipliers of a score type, one per category.
CREATE PROCEDURE PRC_OD_SinavBolumKategoriCarpimKatsayilari_FindBySinavIDPuanTipI(IN SinavID CHAR(36), IN PuanTipID INT)
BEGIN
  SELECT x.SinavBolumKategoriCarpimKatsayiID, x.SinavKategoriID, bk.BolumKategoriID, bk.BolumKategoriAdi, c.PuanTipID, p.PuanTipAdi, x.Katsayi
  FROM OD_SinavBolumKategoriCarpimKatsayilari x
  JOIN OD_BolumKategoriCarpimKatsayilari c ON c.BolumKategoriCarpimKatsayiID = x.BolumKategoriCarpimKatsayiID
  JOIN SNV_SinavKategorileri k ON k.SinavKategoriID = x.SinavKategoriID
  JOIN SNV_BolumKategorileri bk ON bk.BolumKategoriID = k.BolumKategoriID
  JOIN OD_PuanTipleri p ON p.PuanTipID = c.PuanTipID
  WHERE k.SinavID = SinavID AND c.PuanTipID = PuanTipID
  ORDER BY bk.BolumKategoriID;
END$$

-- SinavBolumKategoriCarpimKatsayilariDAL.FindBySinavID: the exam's categories, each with a column
-- per score type (named by its PuanTipID) holding the category's multiplier, empty where none.
CREATE PROCEDURE PRC_OD_SinavBolumKategoriCarpimKatsayilari_FindBySinavID(IN SinavID CHAR(36))
BEGIN
  DECLARE kolonlar TEXT;
  SELECT GROUP_CONCAT(DISTINCT CONCAT('MAX(CASE WHEN c.PuanTipID = ', c.PuanTipID, ' THEN x.Katsayi END) AS `', c.PuanTipID, '`')
                      ORDER BY c.PuanTipID)
    INTO kolonlar
  FROM OD_SinavBolumKategoriCarpimKatsayilari x
  JOIN OD_BolumKategoriCarpimKatsayilari c ON c.BolumKategoriCarpimKatsayiID = x.BolumKategoriCarpimKatsayiID
  JOIN SNV_SinavKategorileri k ON k.SinavKategoriID = x.SinavKategoriID
  WHERE k.SinavID = SinavID;
  SET @sql = CONCAT('SELECT k.SinavKategoriID, bk.BolumKategoriID, bk.BolumKategoriAdi', COALESCE(CONCAT(', ', kolonlar), ''),
    ' FROM SNV_SinavKategorileri k JOIN SNV_BolumKategorileri bk ON bk.BolumKategoriID = k.BolumKategoriID',
    ' LEFT JOIN OD_SinavBolumKategoriCarpimKatsayilari x ON x.SinavKategoriID = k.SinavKategoriID',
    ' LEFT JOIN OD_BolumKategoriCarpimKatsayilari c ON c.BolumKategoriCarpimKatsayiID = x.BolumKategoriCarpimKatsayiID',
    ' WHERE k.SinavID = ? GROUP BY k.SinavKategoriID, bk.BolumKategoriID, bk.BolumKategoriAdi ORDER BY bk.BolumKategoriID');
  SET @sinavID = SinavID;
  PREPARE komut FROM @sql;
  EXECUTE komut USING @sinavID;
  DEALLOCATE PREPARE komut;
END$$

-- SinavBolumKategoriCarpimKatsayilariDAL.Save: the multipliers of <Nodes><Dugum BolumKategoriID
-- SinavKategoriID PuanTipID Katsayi/>...</Nodes>: each sets the exam category's multiplier of the
-- score type (made when the category has none).
CREATE PROCEDURE PRC_OD_SinavBolumKategoriCarpimKatsayilari_Save_XML(IN XMLData LONGTEXT)
BEGIN
  DECLARE n INT DEFAULT ExtractValue(XMLData, 'count(/Nodes/Dugum)');
  DECLARE i INT DEFAULT 1;
  DECLARE p VARCHAR(40);
  DECLARE vSinavKategoriID CHAR(36);
  DECLARE vCarpimID INT;
  DECLARE vKatsayi DECIMAL(10,4);
  WHILE i <= n DO
    SET p = CONCAT('/Nodes/Dugum[', i, ']/@');
    SET vSinavKategoriID = ExtractValue(XMLData, CONCAT(p, 'SinavKategoriID'));
    SET vKatsayi = ExtractValue(XMLData, CONCAT(p, 'Katsayi'));
    SET vCarpimID = (SELECT c.BolumKategoriCarpimKatsayiID FROM OD_BolumKategoriCarpimKatsayilari c
                     WHERE c.BolumKategoriID = ExtractValue(XMLData, CONCAT(p, 'BolumKategoriID'))
                       AND c.PuanTipID = ExtractValue(XMLData, CONCAT(p, 'PuanTipID')) LIMIT 1);
    IF vCarpimID IS NOT NULL THEN
      UPDATE OD_SinavBolumKategoriCarpimKatsayilari x SET x.Katsayi = vKatsayi
      WHERE x.SinavKategoriID = vSinavKategoriID AND x.BolumKategoriCarpimKatsayiID = vCarpimID;
      IF ROW_COUNT() = 0 AND NOT EXISTS (SELECT 1 FROM OD_SinavBolumKategoriCarpimKatsayilari x
                                         WHERE x.SinavKategoriID = vSinavKategoriID AND x.BolumKategoriCarpimKatsayiID = vCarpimID) THEN
        INSERT INTO OD_SinavBolumKategoriCarpimKatsayilari (SinavBolumKategoriCarpimKatsayiID, BolumKategoriCarpimKatsayiID, SinavKategoriID, Katsayi)
        VALUES (UUID(), vCarpimID, vSinavKategoriID, vKatsayi);
      END IF;
    END IF;
    SET i = i + 1;
  END WHILE;
END$$

-- SinavBolumKategoriCarpimKatsayilariDAL.UpdateXml: the multiplier of each <SinavKategoriCarpimKatsayi
-- SinavBolumKategoriCarpimKatsayiID Katsayi/> of <SinavKategoriCarpimKatsayilari>.
CREATE PROCEDURE PRC_OD_SinavBolumKategoriCarpimKatsayilari_Update_XML(IN XMLDoc LONGTEXT)
BEGIN
  DECLARE n INT DEFAULT ExtractValue(XMLDoc, 'count(/SinavKategoriCarpimKatsayilari/SinavKategoriCarpimKatsayi)');
  DECLARE i INT DEFAULT 1;
  DECLARE p VARCHAR(80);
  WHILE i <= n DO
    SET p = CONCAT('/SinavKategoriCarpimKatsayilari/SinavKategoriCarpimKatsayi[', i, ']/@');
    UPDATE OD_SinavBolumKategoriCarpimKatsayilari x
    SET x.Katsayi = ExtractValue(XMLDoc, CONCAT(p, 'Katsayi'))
    WHERE x.SinavBolumKategoriCarpimKatsayiID = ExtractValue(XMLDoc, CONCAT(p, 'SinavBolumKategoriCarpimKatsayiID'));
    SET i = i + 1;
  END WHILE;
END$$

-- SinavBolumKategoriCarpimKatsayilariDAL.UpdatedWithDefaultValuesBySinavID (procedure name cut to
-- 64 characters): the exam's multipliers get those of its exam type.
CREATE PROCEDURE PRC_OD_SinavBolumKategoriCarpimKatsayilari_UpdatedWithDefaultVal(IN SinavID CHAR(36))
BEGIN
  UPDATE OD_SinavBolumKategoriCarpimKatsayilari x
  JOIN OD_BolumKategoriCarpimKatsayilari c ON c.BolumKategoriCarpimKatsayiID = x.BolumKategoriCarpimKatsayiID
  JOIN SNV_SinavKategorileri k ON k.SinavKategoriID = x.SinavKategoriID
  SET x.Katsayi = c.Katsayi
  WHERE k.SinavID = SinavID;
END$$

DELIMITER ;

DELIMITER $$

-- SinavDersveKonulariDAL.FindSinavDersVeKonulariForSinavBilgisi: the exam's questions counted by
-- subject and topic (the exam summary's topic distribution).
CREATE PROCEDURE PRC_OD_FindSinavDersveKonulari(IN SinavID CHAR(36))
BEGIN
  SELECT d.DersAdi, dg.DugumAciklama, COUNT(*) AS KonudakiSoruSayisi
  FROM SNV_SinavSorulari sso
  JOIN SNV_SinavDersleri sd ON sd.SinavDersID = sso.SinavDersID
  JOIN SNV_SinavDersSabitleri dsb ON dsb.SinavDersSabitID = sd.SinavDersSabitID
  JOIN GNL_Dersler d ON d.DersID = dsb.DersID
  JOIN SB_Sorular q ON q.SoruID = sso.SoruID
  JOIN KA_Dugumler dg ON dg.DugumID = q.DugumID
  WHERE sso.SinavID = SinavID
  GROUP BY d.DersAdi, dg.DugumAciklama
  ORDER BY d.DersAdi, dg.DugumAciklama;
END$$

-- OgrenciSonuclariDAL.FindOgrenciPuanSiralariWithPuanlariBySinavOgrenciID: the exam student's
-- scores, one row a score type, with the ranks as columns named by their PuanSiralamaTipleri
-- number (the pages' grids make a column of each and title it by the number).
CREATE PROCEDURE PRC_OD_OgrenciPuanSiralariWithPuanlari_FindBySinavOgrenciID(IN SinavOgrenciID CHAR(36))
BEGIN
  SELECT pt.PuanTipKodu, p.Puan,
         MAX(CASE WHEN ps.PuanSiralamaTipID = 1 THEN ps.Sira END) AS `1`,
         MAX(CASE WHEN ps.PuanSiralamaTipID = 6 THEN ps.Sira END) AS `6`,
         MAX(CASE WHEN ps.PuanSiralamaTipID = 7 THEN ps.Sira END) AS `7`,
         MAX(CASE WHEN ps.PuanSiralamaTipID = 8 THEN ps.Sira END) AS `8`,
         MAX(CASE WHEN ps.PuanSiralamaTipID = 5 THEN ps.Sira END) AS `5`
  FROM OD_OgrenciPuanlari p
  LEFT JOIN OD_SinavPuanTipleri spt ON spt.SinavPuanTipID = p.SinavPuanTipID
  LEFT JOIN OD_PuanTipleri pt ON pt.PuanTipID = spt.PuanTipID
  LEFT JOIN OD_OgrenciPuanSiralari ps ON ps.OgrenciPuanID = p.OgrenciPuanID
  WHERE p.SinavOgrenciID = SinavOgrenciID
  GROUP BY p.OgrenciPuanID, pt.PuanTipKodu, p.Puan
  ORDER BY pt.PuanTipKodu;
END$$

DELIMITER ;

DELIMITER $$

-- The scores. A category's standard score is 50 + 10 x (net - mean) / deviation, with
-- the category's mean (AritmetikOrtalama) and standard deviation (StandartSapma); without a
-- deviation the net itself. A score of a score type is the sum, over the categories that have
-- courses, of the category's standard score times its multiplier for the type (Katsayi).
CREATE FUNCTION FN_OD_StandartPuan(Net DECIMAL(18,6), AritmetikOrtalama DECIMAL(10,4), StandartSapma DECIMAL(10,4))
RETURNS DECIMAL(18,6) DETERMINISTIC
RETURN IF(IFNULL(StandartSapma, 0) > 0, 50 + 10 * (Net - IFNULL(AritmetikOrtalama, 0)) / StandartSapma, Net);

-- OgrenciSonuclariDAL.FindOgrenciPuanlariBySinavDersNetleriUseLookUpTables (the score simulator):
-- the scores of the nets of <Nodes><Dugum BolumKategoriID SinavDersSabitID Net/>...</Nodes> by the
-- exam type's means, deviations and multipliers; one row, a column per score type named by its
-- PuanTipID.
CREATE PROCEDURE PRC_OD_OgrenciPuanlari_FindBySinavDersNetleriUseLookUpTables(IN SinavTurID INT, IN XMLData LONGTEXT)
BEGIN
  DECLARE n INT DEFAULT ExtractValue(XMLData, 'count(/Nodes/Dugum)');
  DECLARE i INT DEFAULT 1;
  DECLARE kolonlar TEXT;
  DROP TEMPORARY TABLE IF EXISTS tmpKategoriNetleri;
  CREATE TEMPORARY TABLE tmpKategoriNetleri (BolumKategoriID INT NOT NULL PRIMARY KEY, Net DECIMAL(18,6) NOT NULL);
  WHILE i <= n DO
    INSERT INTO tmpKategoriNetleri (BolumKategoriID, Net)
    VALUES (ExtractValue(XMLData, '/Nodes/Dugum[$i]/@BolumKategoriID'), ExtractValue(XMLData, '/Nodes/Dugum[$i]/@Net'))
    ON DUPLICATE KEY UPDATE Net = Net + VALUES(Net);
    SET i = i + 1;
  END WHILE;
  SELECT GROUP_CONCAT(DISTINCT CONCAT('ROUND(SUM(CASE WHEN c.PuanTipID = ', c.PuanTipID,
                      ' THEN FN_OD_StandartPuan(t.Net, bk.AritmetikOrtalama, bk.StandartSapma) * c.Katsayi ELSE 0 END), 4) AS `', c.PuanTipID, '`')
                      ORDER BY c.PuanTipID)
    INTO kolonlar
  FROM tmpKategoriNetleri t JOIN OD_BolumKategoriCarpimKatsayilari c ON c.BolumKategoriID = t.BolumKategoriID;
  SET @sql = IF(kolonlar IS NULL, 'SELECT NULL AS Puan FROM DUAL WHERE FALSE',
    CONCAT('SELECT ', kolonlar, ' FROM tmpKategoriNetleri t',
           ' JOIN SNV_BolumKategorileri bk ON bk.BolumKategoriID = t.BolumKategoriID',
           ' JOIN SNV_BolumSabitleri b ON b.BolumSabitID = bk.BolumSabitID AND b.SinavTurID = ?',
           ' JOIN OD_BolumKategoriCarpimKatsayilari c ON c.BolumKategoriID = t.BolumKategoriID'));
  SET @sinavTurID = SinavTurID;
  PREPARE komut FROM @sql;
  IF kolonlar IS NULL THEN EXECUTE komut; ELSE EXECUTE komut USING @sinavTurID; END IF;
  DEALLOCATE PREPARE komut;
  DROP TEMPORARY TABLE tmpKategoriNetleri;
END$$

DELIMITER ;

DELIMITER $$

-- OgrenciSonuclariDAL.Save(xml): students' results, one <Dugum> of <Nodes> a student's subject
-- (OgrenciSonucID, SinavOgrenciID, SinavDersID, DogruSayisi, YanlisSayisi, BosSayisi, Net); a
-- student's earlier result in that subject is replaced.
CREATE PROCEDURE PRC_OD_OgrenciSonuclari_Save_XML(IN XMLData LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT ExtractValue(XMLData, 'count(/Nodes/Dugum)');
  WHILE i <= n DO
    DELETE FROM OD_OgrenciSonuclari
    WHERE SinavOgrenciID = ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@SinavOgrenciID'))
      AND SinavDersID = ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@SinavDersID'));
    INSERT INTO OD_OgrenciSonuclari (OgrenciSonucID, SinavOgrenciID, SinavDersID, DogruSayisi, YanlisSayisi, BosSayisi, Net)
    VALUES (ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@OgrenciSonucID')),
      ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@SinavOgrenciID')),
      ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@SinavDersID')),
      ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@DogruSayisi')),
      ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@YanlisSayisi')),
      ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@BosSayisi')),
      ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@Net')));
    SET i = i + 1;
  END WHILE;
END$$

-- OgrenciSonuclariDAL.Delete (MaintainableDAL.Delete): one result.
CREATE PROCEDURE PRC_OD_OgrenciSonuclari_Delete(IN OgrenciSonucID CHAR(36))
BEGIN
  DELETE FROM OD_OgrenciSonuclari WHERE OD_OgrenciSonuclari.OgrenciSonucID = OgrenciSonucID;
END$$

-- SinavPuanHesaplamaDAL.SinavSonuclariIptal: the exam's results, scores and ranks are removed and
-- the exam is no longer evaluated; with isOptikFormDegerlendirmeIptal the students' answers too,
-- and its optical files are to be evaluated again.
CREATE PROCEDURE PRC_OD_SinavSonuclari_Iptal(IN SinavID CHAR(36), IN isOptikFormDegerlendirmeIptal TINYINT(1))
BEGIN
  DELETE ps FROM OD_OgrenciPuanSiralari ps
  JOIN OD_OgrenciPuanlari p ON p.OgrenciPuanID = ps.OgrenciPuanID
  JOIN SNV_SinavOgrencileri so ON so.SinavOgrenciID = p.SinavOgrenciID
  JOIN SNV_SinavSiniflari sf ON sf.SinavSinifID = so.SinavSinifID
  WHERE sf.SinavID = SinavID;
  DELETE p FROM OD_OgrenciPuanlari p
  JOIN SNV_SinavOgrencileri so ON so.SinavOgrenciID = p.SinavOgrenciID
  JOIN SNV_SinavSiniflari sf ON sf.SinavSinifID = so.SinavSinifID
  WHERE sf.SinavID = SinavID;
  DELETE r FROM OD_OgrenciSonuclari r
  JOIN SNV_SinavOgrencileri so ON so.SinavOgrenciID = r.SinavOgrenciID
  JOIN SNV_SinavSiniflari sf ON sf.SinavSinifID = so.SinavSinifID
  WHERE sf.SinavID = SinavID;
  IF isOptikFormDegerlendirmeIptal THEN
    DELETE c FROM SNV_SinavOgrenciSoruCevaplari c
    JOIN SNV_SinavSorulari ss ON ss.SinavSoruID = c.SinavSoruID
    WHERE ss.SinavID = SinavID;
    UPDATE SNV_SinavOptikDosyalari d
    JOIN SNV_SinavOptikFormlari f ON f.SinavOptikFormID = d.SinavOptikFormID
    SET d.isDegerlendirildi = 0
    WHERE f.SinavID = SinavID;
  END IF;
  UPDATE SNV_Sinavlar s SET s.isDegerlendirildi = 0 WHERE s.SinavID = SinavID;
END$$

-- SinavPuanHesaplamaDAL.SinavHesapla: the exam's results from its students' answers and its key,
-- then its scores and ranks; the exam is evaluated.
--  * An answer is right when the chosen choice (SinavKitapcikSoruCevapSiraID, of the student's
--    booklet) is the question's right choice (SB_SoruIcerikleri.SoruCevaplariID); a question
--    cancelled (SinavSoruDurumID 2) or right for all (3) is right for everyone, one wholly wrong
--    (4) counts for nothing; other answers keep what their evaluation wrote (isDogru), an answer
--    without it is blank. A right answer gets the question's points (AldigiPuan).
--  * Per course of each student who has answers (OD_OgrenciSonuclari): correct, wrong, blank and
--    the net, correct - wrong / DogruSilenYanlisSayisi (no penalty when 0).
--  * A category's net is the sum of its courses' nets; with OrtalamaVeSapmaHesaplansinMi the
--    category's mean and deviation are first taken from the students' nets.
--  * A score of each of the exam's score types (OD_SinavPuanTipleri, made for those of its
--    multipliers): the sum over the categories of FN_OD_StandartPuan times the multiplier.
--  * Ranks of each score (OD_OgrenciPuanSiralari): in the student's school (1), in the exam class
--    (7) and among all the exam's students (5).
CREATE PROCEDURE PRC_OD_SinavSonuclari_Hesapla(IN SinavID CHAR(36))
BEGIN
  DECLARE vCeza INT DEFAULT (SELECT s.DogruSilenYanlisSayisi FROM SNV_Sinavlar s WHERE s.SinavID = SinavID);
  DECLARE vOrtalama TINYINT DEFAULT (SELECT s.OrtalamaVeSapmaHesaplansinMi FROM SNV_Sinavlar s WHERE s.SinavID = SinavID);
  CALL PRC_OD_SinavSonuclari_Iptal(SinavID, 0);

  UPDATE SNV_SinavOgrenciSoruCevaplari c
  JOIN SNV_SinavSorulari ss ON ss.SinavSoruID = c.SinavSoruID
  LEFT JOIN SB_SoruIcerikleri i ON i.SoruID = ss.SoruID
  LEFT JOIN SNV_SinavKitapcikSoruCevapSiralari k ON k.SinavKitapcikSoruCevapSiraID = c.SinavKitapcikSoruCevapSiraID
  SET c.isDogru = CASE WHEN ss.SinavSoruDurumID IN (2, 3) THEN 1 WHEN ss.SinavSoruDurumID = 4 THEN NULL
                       ELSE k.SoruCevaplariID <=> i.SoruCevaplariID END,
      c.AldigiPuan = CASE WHEN ss.SinavSoruDurumID IN (2, 3) OR (ss.SinavSoruDurumID <> 4 AND k.SoruCevaplariID <=> i.SoruCevaplariID)
                          THEN IFNULL(ss.SoruPuani, 0) ELSE 0 END
  WHERE ss.SinavID = SinavID AND (c.SinavKitapcikSoruCevapSiraID IS NOT NULL OR ss.SinavSoruDurumID IN (2, 3, 4));

  INSERT INTO OD_OgrenciSonuclari (OgrenciSonucID, SinavOgrenciID, SinavDersID, DogruSayisi, YanlisSayisi, BosSayisi, Net)
  SELECT UUID(), x.SinavOgrenciID, x.SinavDersID, x.D, x.Y, x.B, x.D - IF(vCeza > 0, x.Y / vCeza, 0)
  FROM (SELECT so.SinavOgrenciID, ss.SinavDersID,
               SUM(CASE WHEN ss.SinavSoruDurumID IN (2, 3) THEN 1 WHEN ss.SinavSoruDurumID = 4 THEN 0 ELSE c.isDogru <=> 1 END) AS D,
               SUM(ss.SinavSoruDurumID NOT IN (2, 3, 4) AND c.isDogru <=> 0) AS Y,
               SUM(ss.SinavSoruDurumID NOT IN (2, 3, 4) AND c.isDogru IS NULL) AS B
        FROM SNV_SinavOgrencileri so
        JOIN SNV_SinavSiniflari sf ON sf.SinavSinifID = so.SinavSinifID
        JOIN SNV_SinavSorulari ss ON ss.SinavID = sf.SinavID AND ss.SinavDersID IS NOT NULL
        LEFT JOIN SNV_SinavOgrenciSoruCevaplari c ON c.SinavOgrenciID = so.SinavOgrenciID AND c.SinavSoruID = ss.SinavSoruID
        WHERE sf.SinavID = SinavID
          AND EXISTS (SELECT 1 FROM SNV_SinavOgrenciSoruCevaplari a WHERE a.SinavOgrenciID = so.SinavOgrenciID)
        GROUP BY so.SinavOgrenciID, ss.SinavDersID) x;

  DROP TEMPORARY TABLE IF EXISTS tmpOgrenciKategoriNetleri;
  CREATE TEMPORARY TABLE tmpOgrenciKategoriNetleri (SinavOgrenciID CHAR(36) NOT NULL, SinavKategoriID CHAR(36) NOT NULL,
    Net DECIMAL(18,6) NOT NULL, PRIMARY KEY (SinavOgrenciID, SinavKategoriID));
  INSERT INTO tmpOgrenciKategoriNetleri (SinavOgrenciID, SinavKategoriID, Net)
  SELECT r.SinavOgrenciID, sd.SinavKategoriID, SUM(r.Net)
  FROM OD_OgrenciSonuclari r
  JOIN SNV_SinavDersleri sd ON sd.SinavDersID = r.SinavDersID
  JOIN SNV_SinavKategorileri k ON k.SinavKategoriID = sd.SinavKategoriID
  WHERE k.SinavID = SinavID
  GROUP BY r.SinavOgrenciID, sd.SinavKategoriID;

  IF vOrtalama THEN
    UPDATE SNV_SinavKategorileri k
    JOIN (SELECT t.SinavKategoriID, AVG(t.Net) AS Ortalama, STDDEV_POP(t.Net) AS Sapma
          FROM tmpOgrenciKategoriNetleri t GROUP BY t.SinavKategoriID) a ON a.SinavKategoriID = k.SinavKategoriID
    SET k.AritmetikOrtalama = a.Ortalama, k.StandartSapma = a.Sapma;
  END IF;

  INSERT INTO OD_SinavPuanTipleri (SinavPuanTipID, SinavID, PuanTipID)
  SELECT UUID(), SinavID, t.PuanTipID
  FROM (SELECT DISTINCT c.PuanTipID
        FROM OD_SinavBolumKategoriCarpimKatsayilari x
        JOIN OD_BolumKategoriCarpimKatsayilari c ON c.BolumKategoriCarpimKatsayiID = x.BolumKategoriCarpimKatsayiID
        JOIN SNV_SinavKategorileri k ON k.SinavKategoriID = x.SinavKategoriID
        WHERE k.SinavID = SinavID) t
  WHERE NOT EXISTS (SELECT 1 FROM OD_SinavPuanTipleri p WHERE p.SinavID = SinavID AND p.PuanTipID = t.PuanTipID);

  INSERT INTO OD_OgrenciPuanlari (OgrenciPuanID, SinavPuanTipID, SinavOgrenciID, Puan)
  SELECT UUID(), p.SinavPuanTipID, t.SinavOgrenciID, SUM(FN_OD_StandartPuan(t.Net, k.AritmetikOrtalama, k.StandartSapma) * x.Katsayi)
  FROM tmpOgrenciKategoriNetleri t
  JOIN SNV_SinavKategorileri k ON k.SinavKategoriID = t.SinavKategoriID
  JOIN OD_SinavBolumKategoriCarpimKatsayilari x ON x.SinavKategoriID = t.SinavKategoriID
  JOIN OD_BolumKategoriCarpimKatsayilari c ON c.BolumKategoriCarpimKatsayiID = x.BolumKategoriCarpimKatsayiID
  JOIN OD_SinavPuanTipleri p ON p.SinavID = SinavID AND p.PuanTipID = c.PuanTipID
  GROUP BY p.SinavPuanTipID, t.SinavOgrenciID;
  DROP TEMPORARY TABLE tmpOgrenciKategoriNetleri;

  INSERT INTO OD_OgrenciPuanSiralari (OgrenciPuanID, PuanSiralamaTipID, Sira)
  SELECT p.OgrenciPuanID, 1, RANK() OVER (PARTITION BY p.SinavPuanTipID, so.SinavaGirecegiOkulID ORDER BY p.Puan DESC)
  FROM OD_OgrenciPuanlari p JOIN OD_SinavPuanTipleri spt ON spt.SinavPuanTipID = p.SinavPuanTipID
  JOIN SNV_SinavOgrencileri so ON so.SinavOgrenciID = p.SinavOgrenciID
  WHERE spt.SinavID = SinavID
  UNION ALL
  SELECT p.OgrenciPuanID, 7, RANK() OVER (PARTITION BY p.SinavPuanTipID, so.SinavSinifID ORDER BY p.Puan DESC)
  FROM OD_OgrenciPuanlari p JOIN OD_SinavPuanTipleri spt ON spt.SinavPuanTipID = p.SinavPuanTipID
  JOIN SNV_SinavOgrencileri so ON so.SinavOgrenciID = p.SinavOgrenciID
  WHERE spt.SinavID = SinavID
  UNION ALL
  SELECT p.OgrenciPuanID, 5, RANK() OVER (PARTITION BY p.SinavPuanTipID ORDER BY p.Puan DESC)
  FROM OD_OgrenciPuanlari p JOIN OD_SinavPuanTipleri spt ON spt.SinavPuanTipID = p.SinavPuanTipID
  WHERE spt.SinavID = SinavID;

  UPDATE SNV_Sinavlar s SET s.isDegerlendirildi = 1 WHERE s.SinavID = SinavID;
END$$

DELIMITER ;
