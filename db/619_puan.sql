-- Scores (OD): the score simulator (SinavSonuclariHesaplama), the score calculation and
-- its cancel (SinavPuanHesaplama), the result messages and report cards. The score procedures
-- that other modules share (the calculation, the simulator, the standard score) are in 12_od.sql.

-- Exam course constants of the type İlköğretim (136) in its two scored categories (615_sinavsabitleri.sql):
-- Türkçe (611_aktarim.sql) in "Türkçe ve sosyal", Matematik (50_kazanim.sql) in "Matematik ve
-- fen", after the category İlköğretim's own constants (Sira). An exam of the type that takes
-- Matematik in "Matematik ve fen" gets scores by its answers. No page of the program makes
-- constants in these categories (OkulDersleri puts a school's courses in its group's category).
INSERT INTO SNV_SinavDersSabitleri (SinavDersSabitID, BolumKategoriID, DersID, Sira, SoruSayisi, DersKodu) VALUES
  (61901, 1360101, '6b1d2f3a-611a-4c5e-8a9b-000000000001', 2, 20, 'TRK'),
  (61902, 1360201, '6b1d2f3a-5001-4c5e-8a9b-000000000001', 3, 20, 'MAT');

DELIMITER $$

-- SinavDersleriDAL.FindSinavDersleriWithBolumKategoriBySinavTurID: the course constants of the
-- exam type's categories with their section and category (the score simulator's courses).
CREATE PROCEDURE PRC_SNV_SinavDersleri_FindWithBolumKategoriBySinavTurID(IN SinavTurID INT)
BEGIN
  SELECT dsb.SinavDersSabitID, b.BolumSabitID, bk.BolumKategoriID, bk.BolumKategoriAdi, d.DersAdi, dsb.SoruSayisi
  FROM SNV_SinavDersSabitleri dsb
  JOIN SNV_BolumKategorileri bk ON bk.BolumKategoriID = dsb.BolumKategoriID
  JOIN SNV_BolumSabitleri b ON b.BolumSabitID = bk.BolumSabitID
  JOIN GNL_Dersler d ON d.DersID = dsb.DersID
  WHERE b.SinavTurID = SinavTurID
  ORDER BY dsb.Sira, d.DersAdi;
END$$

DELIMITER ;

DELIMITER $$

-- SinavOgrencileriDAL.DeleteBySinavIDForSinavaGirmeyenOgrenciler (procedure name cut to 64
-- characters; the score calculation's option): the exam's students who have no answer are taken
-- out of the exam.
CREATE PROCEDURE PRC_SNV_SinavOgrencileri_DeleteBySinavIDForSinavaGirmeyenOgrenci(IN SinavID CHAR(36))
BEGIN
  DELETE so FROM SNV_SinavOgrencileri so
  JOIN SNV_SinavSiniflari sf ON sf.SinavSinifID = so.SinavSinifID
  WHERE sf.SinavID = SinavID
    AND NOT EXISTS (SELECT 1 FROM SNV_SinavOgrenciSoruCevaplari c WHERE c.SinavOgrenciID = so.SinavOgrenciID);
END$$

-- SinavDuyurulariDAL.SaveForSinavSonuc (the score calculation's announcement): the heading and
-- one message to each student who has results ("Sayın öğrencimiz <name>, <date> tarihinde
-- girmiş olduğunuz <exam> ..."), one to each school of the exam ("Sayın <school> yetkilisi,
-- <date> tarihindeki <exam> ..."); the parts come in the user's language.
CREATE PROCEDURE PRC_SNV_SinavDuyurulari_SaveForSinavSonucDuyurusu(IN SinavID CHAR(36), IN MsgBaslik VARCHAR(250),
  IN MsgOgrenciPart1 VARCHAR(250), IN MsgOgrenciPart2 VARCHAR(250), IN MsgGENEL VARCHAR(1000), IN MsgOkulPart1 VARCHAR(250),
  IN MsgOkulPart2 VARCHAR(250), IN MsgOkulPart3 VARCHAR(250))
BEGIN
  INSERT INTO SNV_SinavDuyurulari (SinavDuyuruID, UserID, SinavDuyuruTuruID, Mesaj, Baslik, isAktif, DuyuruTarihi)
  SELECT UUID(), so.UserID, 4,
         CONCAT_WS(' ', MsgOgrenciPart1, CONCAT(k.Adi, ' ', k.Soyadi, ','), DATE_FORMAT(s.SinavTarihi, '%d.%m.%Y'), MsgOgrenciPart2,
                   s.SinavAciklamasi, MsgGENEL), MsgBaslik, 1, NOW()
  FROM SNV_Sinavlar s
  JOIN SNV_SinavSiniflari sf ON sf.SinavID = s.SinavID
  JOIN SNV_SinavOgrencileri so ON so.SinavSinifID = sf.SinavSinifID
  JOIN Portal_Users u ON u.UserID = so.UserID
  JOIN GNL_Kisiler k ON k.KisiID = u.KisiID
  WHERE s.SinavID = SinavID AND EXISTS (SELECT 1 FROM OD_OgrenciSonuclari r WHERE r.SinavOgrenciID = so.SinavOgrenciID);
  INSERT INTO SNV_SinavDuyurulari (SinavDuyuruID, SinavOkulID, SinavDuyuruTuruID, Mesaj, Baslik, isAktif, DuyuruTarihi)
  SELECT UUID(), sok.SinavOkulID, 3,
         CONCAT_WS(' ', MsgOkulPart1, o.OkulAdi, CONCAT(MsgOkulPart2, ','), DATE_FORMAT(s.SinavTarihi, '%d.%m.%Y'), MsgOkulPart3,
                   s.SinavAciklamasi, MsgGENEL), MsgBaslik, 1, NOW()
  FROM SNV_Sinavlar s
  JOIN SNV_SinavKurumlari sk ON sk.SinavID = s.SinavID
  JOIN SNV_SinavOkullari sok ON sok.SinavKurumID = sk.SinavKurumID
  JOIN GNL_Okullar o ON o.OkulID = sok.OkulID
  WHERE s.SinavID = SinavID;
END$$

DELIMITER ;

DELIMITER $$

-- SinavOgrencileriDAL.FindBySinavIDForSinavaGirenOgrenciler (the results by SMS and e-mail): the
-- exam's students who have answers, with their class, number, name, e-mail and mobile numbers:
-- their own, their guardian's (Veli) and their female and male relatives' (mother, father).
CREATE PROCEDURE PRC_SNV_SinavOgrencileri_FindBySinavID_ForSinavaGirenOgrenciler(IN SinavID CHAR(36))
BEGIN
  SELECT so.SinavOgrenciID, so.UserID, sf.SinifKodu, COALESCE(so.OgrenciNumarasi, o.OgrenciNumarasi) AS OgrenciNumarasi, k.Adi, k.Soyadi,
         k.EPosta, k.CepTelefonu,
         (SELECT yk.CepTelefonu FROM GNL_OgrenciYakinlari y JOIN GNL_Kisiler yk ON yk.KisiID = y.KisiID
          WHERE y.OgrenciID = o.OgrenciID AND y.Veli = 1 LIMIT 1) AS VeliCepTelefonu,
         (SELECT yk.CepTelefonu FROM GNL_OgrenciYakinlari y JOIN GNL_Kisiler yk ON yk.KisiID = y.KisiID
          WHERE y.OgrenciID = o.OgrenciID AND yk.CinsiyetID = 2 LIMIT 1) AS AnneCepTelefonu,
         (SELECT yk.CepTelefonu FROM GNL_OgrenciYakinlari y JOIN GNL_Kisiler yk ON yk.KisiID = y.KisiID
          WHERE y.OgrenciID = o.OgrenciID AND yk.CinsiyetID = 1 LIMIT 1) AS BabaCepTelefonu
  FROM SNV_SinavOgrencileri so
  JOIN SNV_SinavSiniflari sf ON sf.SinavSinifID = so.SinavSinifID
  JOIN Portal_Users u ON u.UserID = so.UserID
  JOIN GNL_Kisiler k ON k.KisiID = u.KisiID
  LEFT JOIN GNL_Ogrenciler o ON o.UserID = so.UserID
  WHERE sf.SinavID = SinavID AND EXISTS (SELECT 1 FROM SNV_SinavOgrenciSoruCevaplari c WHERE c.SinavOgrenciID = so.SinavOgrenciID)
  ORDER BY sf.SinifKodu, OgrenciNumarasi, k.Adi, k.Soyadi;
END$$

-- SinavOgrencileriDAL.FindBySinavIDUserID: the user's entry in the exam, with the class code and
-- number (a student's own results, OgrenciKarnesiForOgrenci).
CREATE PROCEDURE PRC_SNV_SinavOgrencileri_Find_BySinavIDUserID(IN SinavID CHAR(36), IN UserID CHAR(36))
BEGIN
  SELECT so.SinavOgrenciID, so.SinavSinifID, so.UserID, so.OgrenciNumarasi, ss.SinifKodu
  FROM SNV_SinavOgrencileri so
  JOIN SNV_SinavSiniflari ss ON ss.SinavSinifID = so.SinavSinifID
  WHERE ss.SinavID = SinavID AND so.UserID = UserID;
END$$

-- OgrenciSonuclariDAL.FindOgrenciSonuclariWithDersAdiSoruSayisiBySinavOgrenciID: an exam student's
-- results per course with the course's code and question count, its section and category,
-- grouped by section.
CREATE PROCEDURE PRC_OD_OgrenciSonuclariWithDersAdiSoruSayisi_FindBySinavOgrenciI(IN SinavOgrenciID CHAR(36))
BEGIN
  SELECT r.OgrenciSonucID, r.SinavDersID, sd.SinavDersSabitID, IFNULL(dsb.DersKodu, d.DersKodu) AS DersKodu, d.DersAdi, sd.DersSoruSayisi,
         r.DogruSayisi, r.YanlisSayisi, r.BosSayisi, r.Net, b.BolumAdi, bk.BolumKategoriAdi
  FROM OD_OgrenciSonuclari r
  JOIN SNV_SinavDersleri sd ON sd.SinavDersID = r.SinavDersID
  JOIN SNV_SinavDersSabitleri dsb ON dsb.SinavDersSabitID = sd.SinavDersSabitID
  JOIN GNL_Dersler d ON d.DersID = dsb.DersID
  JOIN SNV_SinavKategorileri k ON k.SinavKategoriID = sd.SinavKategoriID
  JOIN SNV_BolumKategorileri bk ON bk.BolumKategoriID = k.BolumKategoriID
  JOIN SNV_BolumSabitleri b ON b.BolumSabitID = bk.BolumSabitID
  WHERE r.SinavOgrenciID = SinavOgrenciID
  ORDER BY b.BolumSabitID, dsb.Sira;
END$$

-- OgrenciPuanlariDAL.FindPuanlarSiralamalar_BySinavOgrenciIDSiralamaTipleriXML: an exam student's
-- scores with their ranks of the types <SiralamaTipleri><PuanSiralamaTipID ID=".."/>...</SiralamaTipleri>
-- names, and the number of the exam's students with that score.
CREATE PROCEDURE PRC_OD_RPT_SinavOgrenciPuanlari_FindBySinavIDSinavOgrenciIDSiral(IN SinavID CHAR(36),
  IN SinavOgrenciID CHAR(36), IN SiralamaTipleriXML LONGTEXT)
BEGIN
  SELECT pt.PuanTipID, pt.PuanTipKodu, pt.PuanTipAdi, p.Puan, s.PuanSiralamaTipID, s.Sira,
         (SELECT COUNT(*) FROM OD_OgrenciPuanlari x WHERE x.SinavPuanTipID = p.SinavPuanTipID) AS SinavaGirenOgrenciSayisi
  FROM OD_OgrenciPuanlari p
  JOIN OD_SinavPuanTipleri spt ON spt.SinavPuanTipID = p.SinavPuanTipID
  JOIN OD_PuanTipleri pt ON pt.PuanTipID = spt.PuanTipID
  JOIN OD_OgrenciPuanSiralari s ON s.OgrenciPuanID = p.OgrenciPuanID
  WHERE spt.SinavID = SinavID AND p.SinavOgrenciID = SinavOgrenciID
    AND CONCAT(' ', ExtractValue(SiralamaTipleriXML, '/SiralamaTipleri/PuanSiralamaTipID/@ID'), ' ') LIKE CONCAT('% ', s.PuanSiralamaTipID, ' %')
  ORDER BY pt.PuanTipID, s.PuanSiralamaTipID;
END$$

-- OgrenciPuanlariDAL.FindForSms (the results by SMS): the scores of the students of
-- <Nodes><Dugum SinavOgrenciID=".."/>...</Nodes>, a row a student (SinavOgrenciID) with a column a
-- score type, named by its PuanTipID; when none of them has a score, no result at all (the page
-- then says there are no scores). The exam type is not needed for that.
CREATE PROCEDURE PRC_OD_OgrenciPuanlari_FindForSms(IN SinavTurID INT, IN XMLData LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT ExtractValue(XMLData, 'count(/Nodes/Dugum)');
  DECLARE kolonlar LONGTEXT;
  DROP TEMPORARY TABLE IF EXISTS tmpSmsOgrencileri;
  CREATE TEMPORARY TABLE tmpSmsOgrencileri (SinavOgrenciID CHAR(36) NOT NULL PRIMARY KEY);
  WHILE i <= n DO
    INSERT IGNORE INTO tmpSmsOgrencileri VALUES (ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@SinavOgrenciID')));
    SET i = i + 1;
  END WHILE;
  SELECT GROUP_CONCAT(DISTINCT CONCAT('ROUND(MAX(CASE WHEN spt.PuanTipID = ', spt.PuanTipID, ' THEN p.Puan END), 3) AS `', spt.PuanTipID, '`')
                      ORDER BY spt.PuanTipID)
    INTO kolonlar
  FROM tmpSmsOgrencileri t
  JOIN OD_OgrenciPuanlari p ON p.SinavOgrenciID = t.SinavOgrenciID
  JOIN OD_SinavPuanTipleri spt ON spt.SinavPuanTipID = p.SinavPuanTipID;
  IF kolonlar IS NOT NULL THEN
    SET @sql = CONCAT('SELECT p.SinavOgrenciID, ', kolonlar, ' FROM tmpSmsOgrencileri t',
                      ' JOIN OD_OgrenciPuanlari p ON p.SinavOgrenciID = t.SinavOgrenciID',
                      ' JOIN OD_SinavPuanTipleri spt ON spt.SinavPuanTipID = p.SinavPuanTipID GROUP BY p.SinavOgrenciID');
    PREPARE komut FROM @sql;
    EXECUTE komut;
    DEALLOCATE PREPARE komut;
  END IF;
  DROP TEMPORARY TABLE tmpSmsOgrencileri;
END$$

-- SinavOgrencileriDAL.FindBySinavOkulID: the exam's students of one exam school (the parents'
-- result documents, prepared school by school).
CREATE PROCEDURE PRC_SNV_SinavOgrencileri_FindBySinavOkulID(IN SinavOkulID CHAR(36))
BEGIN
  SELECT so.SinavOgrenciID, so.UserID, so.SinavSinifID, so.OgrenciNumarasi
  FROM SNV_SinavOgrencileri so
  WHERE so.SinavOkulID = SinavOkulID
  ORDER BY so.OgrenciNumarasi;
END$$

DELIMITER ;
