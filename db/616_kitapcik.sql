-- Exam booklets: the booklet wizard SinavKitapcigiOlusturma and its steps
-- (DesktopModules/Sinav/SinavKitapcigiOlusturma*.ascx). The exam's booklet tables and the
-- procedures other modules share are in 17_snv.sql; this file holds what only the wizard uses.
-- Procedure names longer than 64 characters bear their first 64 (the Enterprise Library
-- stand-in calls them so).

-- The exam type İlköğretim (136) has one section, of the primary-school category (30) that the
-- school's courses get their exam course constants in (OkulDersleri); the seeded school course
-- Matematik (50_kazanim.sql) has its constant there. No page of the program makes these.
INSERT IGNORE INTO SNV_BolumSabitleri (BolumSabitID, SinavTurID, BolumKodu, BolumAdi) VALUES (61601, 136, 'IO', 'İlköğretim');
INSERT IGNORE INTO SNV_BolumKategorileri (BolumKategoriID, BolumSabitID, BolumKategoriAdi, AritmetikOrtalama, StandartSapma)
VALUES (30, 61601, 'İlköğretim', 0, 0);
INSERT IGNORE INTO SNV_SinavDersSabitleri (SinavDersSabitID, BolumKategoriID, DersID, Sira, SoruSayisi, DersKodu)
VALUES (61601, 30, '6b1d2f3a-5001-4c5e-8a9b-000000000001', 1, 0, 'MAT');

DELIMITER $$

-- SinavDersleriDAL.Find_BySinavID: the courses the exam may hold: the course constants of the
-- exam's categories for the courses of the exam's school, each with the exam course when it is
-- one (isSinavDersi 1, its id, question count and print flag; else the constant's count).
-- isKonuAgaciExists ('True'/'False', as the page compares it) tells whether the course has a
-- curriculum.
CREATE PROCEDURE PRC_SNV_SinavDersleri_Find_BySinavID(IN SinavID CHAR(36))
BEGIN
  SELECT sd.SinavDersID, k.SinavKategoriID, k.BolumKategoriID, bk.BolumKategoriAdi, dsb.SinavDersSabitID, d.DersID, d.DersAdi,
         IFNULL(sd.DersSoruSayisi, dsb.SoruSayisi) AS DersSoruSayisi, IFNULL(sd.isPrintable, 1) AS isPrintable,
         CASE WHEN sd.SinavDersID IS NULL THEN 0 ELSE 1 END AS isSinavDersi, 1 AS isUsable,
         CASE WHEN EXISTS (SELECT 1 FROM KA_OgretimProgramlari p JOIN GNL_DersHavuzlari h ON h.DersHavuzuID = p.DersHavuzuID
                           JOIN GNL_OkulDersleri od2 ON od2.OkulDersID = h.OkulDersID WHERE od2.DersID = d.DersID)
              THEN 'True' ELSE 'False' END AS isKonuAgaciExists
  FROM SNV_Sinavlar s
  JOIN SNV_SinavKategorileri k ON k.SinavID = s.SinavID
  JOIN SNV_SinavDersSabitleri dsb ON dsb.BolumKategoriID = k.BolumKategoriID
  JOIN GNL_Dersler d ON d.DersID = dsb.DersID
  JOIN GNL_OkulDersleri od ON od.OkulID = s.OkulID AND od.DersID = d.DersID
  LEFT JOIN SNV_BolumKategorileri bk ON bk.BolumKategoriID = k.BolumKategoriID
  LEFT JOIN SNV_SinavDersleri sd ON sd.SinavKategoriID = k.SinavKategoriID AND sd.SinavDersSabitID = dsb.SinavDersSabitID
  WHERE s.SinavID = SinavID
  ORDER BY dsb.Sira, d.DersAdi;
END$$

-- KomisyonDersleriDAL.FindBySinavDersIDOkulOgretmenID: the teacher's active commission
-- memberships whose courses hold the exam course's course.
CREATE PROCEDURE PRC_SB_KomisyonDersleri_FindBySinavDersIDOkulOgretmenID(IN SinavDersID CHAR(36), IN OkulOgretmenID CHAR(36))
BEGIN
  SELECT kd.KomisyonDersID, kd.KomisyonID, kd.DersHavuzuID
  FROM SNV_SinavDersleri sd
  JOIN SNV_SinavDersSabitleri dsb ON dsb.SinavDersSabitID = sd.SinavDersSabitID
  JOIN GNL_OkulDersleri od ON od.DersID = dsb.DersID
  JOIN GNL_DersHavuzlari h ON h.OkulDersID = od.OkulDersID
  JOIN SB_KomisyonDersleri kd ON kd.DersHavuzuID = h.DersHavuzuID
  JOIN SB_KomisyonUyeleri ku ON ku.KomisyonID = kd.KomisyonID AND ku.isAktif = 1
  WHERE sd.SinavDersID = SinavDersID AND ku.OkulOgretmenID = OkulOgretmenID;
END$$

-- SinavDersleriDAL.SaveXML_WithSinavKategorileri: the chosen courses of an exam (DERSLER/DERS:
-- SinavDersID, SinavID, SinavKategoriID, SinavDersSabitID, DersSoruSayisi, isPrintable; the older wizard
-- sends no isPrintable: a new course is printable): each
-- becomes (or stays) an exam course with its count; the exam's other courses go with their
-- questions.
CREATE PROCEDURE PRC_SNV_SinavDersleri_SaveXML_WithSinavKategorileri(IN DerslerXML LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT ExtractValue(DerslerXML, 'count(/DERSLER/DERS)');
  DECLARE vSinavID, vSinavDersID CHAR(36);
  CREATE OR REPLACE TEMPORARY TABLE tmp_SinavDersleri (SinavDersID CHAR(36) NOT NULL PRIMARY KEY);
  SET vSinavID = ExtractValue(DerslerXML, '/DERSLER/DERS[1]/@SinavID');
  WHILE i <= n DO
    SET vSinavDersID = NULLIF(ExtractValue(DerslerXML, '/DERSLER/DERS[$i]/@SinavDersID'), '');
    IF vSinavDersID IS NULL THEN
      SET vSinavDersID = UUID();
      INSERT INTO SNV_SinavDersleri (SinavDersID, SinavKategoriID, SinavDersSabitID, DersSoruSayisi, isPrintable)
      VALUES (vSinavDersID, ExtractValue(DerslerXML, '/DERSLER/DERS[$i]/@SinavKategoriID'),
              ExtractValue(DerslerXML, '/DERSLER/DERS[$i]/@SinavDersSabitID'),
              IFNULL(NULLIF(ExtractValue(DerslerXML, '/DERSLER/DERS[$i]/@DersSoruSayisi'), ''), 0),
              IFNULL(NULLIF(ExtractValue(DerslerXML, '/DERSLER/DERS[$i]/@isPrintable'), ''), 1));
    ELSE
      UPDATE SNV_SinavDersleri sd SET sd.DersSoruSayisi = IFNULL(NULLIF(ExtractValue(DerslerXML, '/DERSLER/DERS[$i]/@DersSoruSayisi'), ''), 0),
        sd.isPrintable = IFNULL(NULLIF(ExtractValue(DerslerXML, '/DERSLER/DERS[$i]/@isPrintable'), ''), sd.isPrintable)
      WHERE sd.SinavDersID = vSinavDersID;
    END IF;
    INSERT INTO tmp_SinavDersleri (SinavDersID) VALUES (vSinavDersID);
    SET i = i + 1;
  END WHILE;
  DELETE ss FROM SNV_SinavSorulari ss
  WHERE ss.SinavID = vSinavID AND ss.SinavDersID NOT IN (SELECT t.SinavDersID FROM tmp_SinavDersleri t);
  DELETE sd FROM SNV_SinavDersleri sd JOIN SNV_SinavKategorileri k ON k.SinavKategoriID = sd.SinavKategoriID
  WHERE k.SinavID = vSinavID AND sd.SinavDersID NOT IN (SELECT t.SinavDersID FROM tmp_SinavDersleri t);
END$$

-- SinavlarDAL.SinavlarCreateForDisaridanAlinanKonular: the chosen courses of an exam whose topics
-- come from outside, saved as above; each course gets blank questions up to its count, written in
-- the bank of the exam's maker (SinaviAcanKisiID) with SoruSecenekSayisi choices each.
CREATE PROCEDURE PRC_SNV_Sinavlar_CreateForDisaridanAlinanKonular(IN DerslerXML LONGTEXT, IN SinaviAcanKisiID CHAR(36),
  IN SoruSecenekSayisi INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE j INT;
  DECLARE n INT DEFAULT ExtractValue(DerslerXML, 'count(/DERSLER/DERS)');
  DECLARE vSinavID, vSinavDersID, vSoruID, vBankaID CHAR(36);
  DECLARE vSayi, vVar INT;
  CALL PRC_SNV_SinavDersleri_SaveXML_WithSinavKategorileri(DerslerXML);
  SET vSinavID = ExtractValue(DerslerXML, '/DERSLER/DERS[1]/@SinavID');
  SELECT b.OkulSoruBankaID INTO vBankaID FROM SB_OkulSoruBankalari b JOIN Portal_Users u ON u.UserID = b.UserID
  WHERE u.KisiID = SinaviAcanKisiID AND b.isAktif = 1 ORDER BY b.OlusturulmaTarihi LIMIT 1;
  WHILE i <= n DO
    SELECT sd.SinavDersID, sd.DersSoruSayisi INTO vSinavDersID, vSayi FROM SNV_SinavDersleri sd
    WHERE sd.SinavKategoriID = ExtractValue(DerslerXML, '/DERSLER/DERS[$i]/@SinavKategoriID')
      AND sd.SinavDersSabitID = ExtractValue(DerslerXML, '/DERSLER/DERS[$i]/@SinavDersSabitID');
    SELECT COUNT(*) INTO vVar FROM SNV_SinavSorulari ss WHERE ss.SinavDersID = vSinavDersID;
    WHILE vVar < vSayi DO
      SET vSoruID = UUID();
      INSERT INTO SB_Sorular (SoruID, OkulSoruBankaID, SoruTurID, SoruDurumID, CevapYerlesimSekilID, SoruSinifID, SoruGrupID,
        ZorlukDerecesi, AyirtEtmeGuclugu, SoruTarihi)
      VALUES (vSoruID, vBankaID, 1, 3, 1, 0, 0, 0, 0, NOW());
      INSERT INTO SB_SoruIcerikleri (SoruID) VALUES (vSoruID);
      SET j = 1;
      WHILE j <= SoruSecenekSayisi DO
        INSERT INTO SB_SoruCevaplari (SoruCevaplariID, SoruID, Sira) VALUES (UUID(), vSoruID, j);
        SET j = j + 1;
      END WHILE;
      INSERT INTO SNV_SinavSorulari (SinavSoruID, SinavID, SoruID, SinavSoruDurumID, SinavDersID)
      VALUES (UUID(), vSinavID, vSoruID, 0, vSinavDersID);
      SET vVar = vVar + 1;
    END WHILE;
    SET i = i + 1;
  END WHILE;
END$$

-- SinavSorulariDAL.Find_SinavSorulari_FindBySinavDersIDForSinavKitapcik: the questions of an exam
-- course (all of them kept: Sec 1), with the question's code, kind, difficulty and topic.
CREATE PROCEDURE PRC_SNV_SinavSorulari_FindBySinavDersIDForSinavKitapcik(IN SinavDersID CHAR(36))
BEGIN
  SELECT 1 AS Sec, ss.SinavSoruID, ss.SinavID, ss.SoruID, ss.SinavSoruDurumID, ss.SinavDersID, ss.SoruPuani,
         s.SoruKodu, s.TasnifNo, s.SoruTurID, IFNULL(s.ZorlukDerecesi, 0) AS ZorlukDerecesi,
         IFNULL(s.AyirtEtmeGuclugu, 0) AS AyirtEtmeGuclugu, dg.DugumAciklama AS DugumKoken, s.BilgisayarNo, dsb.DersID
  FROM SNV_SinavSorulari ss
  JOIN SB_Sorular s ON s.SoruID = ss.SoruID
  JOIN SNV_SinavDersleri sd ON sd.SinavDersID = ss.SinavDersID
  JOIN SNV_SinavDersSabitleri dsb ON dsb.SinavDersSabitID = sd.SinavDersSabitID
  LEFT JOIN KA_Dugumler dg ON dg.DugumID = s.DugumID
  WHERE ss.SinavDersID = SinavDersID
  ORDER BY s.BilgisayarNo;
END$$

-- SinavSorulariDAL.saveXML (SinavSorulari/SinavSoru): a ticked question (KayitEdilsin 1) is kept
-- with its points and its question's kind, a new one added; an unticked one leaves the exam.
CREATE PROCEDURE PRC_SNV_SinavSorulari_SaveXML(IN SinavSorulariXML LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT ExtractValue(SinavSorulariXML, 'count(/SinavSorulari/SinavSoru)');
  DECLARE vID, vSoruID CHAR(36);
  WHILE i <= n DO
    SET vID = NULLIF(ExtractValue(SinavSorulariXML, '/SinavSorulari/SinavSoru[$i]/@SinavSoruID'), '');
    SET vSoruID = ExtractValue(SinavSorulariXML, '/SinavSorulari/SinavSoru[$i]/@SoruID');
    IF ExtractValue(SinavSorulariXML, '/SinavSorulari/SinavSoru[$i]/@KayitEdilsin') = '1' THEN
      IF vID IS NULL THEN
        SET vID = UUID();
        INSERT INTO SNV_SinavSorulari (SinavSoruID, SinavID, SoruID, SinavSoruDurumID, SinavDersID)
        VALUES (vID, ExtractValue(SinavSorulariXML, '/SinavSorulari/SinavSoru[$i]/@SinavID'), vSoruID,
                ExtractValue(SinavSorulariXML, '/SinavSorulari/SinavSoru[$i]/@SinavSoruDurumID'),
                ExtractValue(SinavSorulariXML, '/SinavSorulari/SinavSoru[$i]/@SinavDersID'));
      END IF;
      UPDATE SNV_SinavSorulari ss
      SET ss.SoruPuani = NULLIF(ExtractValue(SinavSorulariXML, '/SinavSorulari/SinavSoru[$i]/@SoruPuani'), '')
      WHERE ss.SinavSoruID = vID;
      UPDATE SB_Sorular s SET s.SoruTurID = ExtractValue(SinavSorulariXML, '/SinavSorulari/SinavSoru[$i]/@SoruTurID')
      WHERE s.SoruID = vSoruID AND ExtractValue(SinavSorulariXML, '/SinavSorulari/SinavSoru[$i]/@SoruTurID') <> '';
    ELSEIF vID IS NOT NULL THEN
      CALL PRC_SNV_SinavSorulari_Delete(vID);
    END IF;
    SET i = i + 1;
  END WHILE;
END$$

-- SinavSorulariDAL.DeleteBySinavDersID: the questions of an exam course.
CREATE PROCEDURE PRC_SNV_SinavSorulari_DeleteBySinavDersID(IN SinavDersID CHAR(36))
BEGIN
  DELETE ks FROM SNV_SinavKitapcikSorulari ks JOIN SNV_SinavSorulari ss ON ss.SinavSoruID = ks.SinavSoruID
  WHERE ss.SinavDersID = SinavDersID;
  DELETE FROM SNV_SinavSorulari WHERE SNV_SinavSorulari.SinavDersID = SinavDersID;
END$$

-- SinavSorulariDAL.IsSinavSorulariTamam: 'True' when the exam has courses and each holds as many
-- questions as its count asks.
CREATE PROCEDURE PRC_SNV_SinavSorulari_IsSorularTamam(IN SinavID CHAR(36))
BEGIN
  SELECT CASE WHEN EXISTS (SELECT 1 FROM SNV_SinavDersleri sd JOIN SNV_SinavKategorileri k ON k.SinavKategoriID = sd.SinavKategoriID
                           WHERE k.SinavID = SinavID)
               AND NOT EXISTS (SELECT 1 FROM SNV_SinavDersleri sd JOIN SNV_SinavKategorileri k ON k.SinavKategoriID = sd.SinavKategoriID
                               WHERE k.SinavID = SinavID
                                 AND sd.DersSoruSayisi <> (SELECT COUNT(*) FROM SNV_SinavSorulari ss WHERE ss.SinavDersID = sd.SinavDersID))
              THEN 'True' ELSE 'False' END AS isSorularTamam;
END$$

-- SinavKitapciklariDAL.CreateSinavKitapciklari: the exam's booklets A, B... as many as its booklet
-- kind (SinavKitapcikTurleri: Yok 1 is one booklet, IkiKitapcik 2 two...); those it has stay.
CREATE PROCEDURE PRC_SNV_SinavKitapciklari_Create(IN SinavID CHAR(36))
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT;
  SELECT s.KitapcikTurID INTO n FROM SNV_Sinavlar s WHERE s.SinavID = SinavID;
  WHILE i <= n DO
    IF NOT EXISTS (SELECT 1 FROM SNV_SinavKitapciklari k WHERE k.SinavID = SinavID AND k.KitapcikTurID = i) THEN
      INSERT INTO SNV_SinavKitapciklari (SinavKitapcikID, SinavID, KitapcikTurID, KitapcikAdi, OlusturulmaTarihi)
      VALUES (UUID(), SinavID, i, CHAR(64 + i), NOW());
    END IF;
    SET i = i + 1;
  END WHILE;
END$$

-- SinavKitapcikSorulariDAL.Aktar: the exam's questions not yet in its booklets go in: booklet A
-- in the courses' and questions' order, the others each in an order of its own within each
-- course; numbered through the booklet (SoruNumaralariBicimID 1) or from 1 in each course (2).
-- Each booklet question's choices get their order in the booklet: the question's own (the
-- booklet's answer key is the place of the right choice among them, 616_cevapanahtari.sql).
CREATE PROCEDURE PRC_SNV_SinavKitapcikSorulari_AktarBySinavIDSoruNumaralariBicimI(IN SinavID CHAR(36), IN SoruNumaralariBicimID INT)
BEGIN
  INSERT INTO SNV_SinavKitapcikSorulari (SinavKitapcikSoruID, SinavKitapcikID, SinavSoruID, Sira)
  SELECT UUID(), x.SinavKitapcikID, x.SinavSoruID,
         x.DersSira + ROW_NUMBER() OVER (PARTITION BY x.SinavKitapcikID, x.SinavDersSabitID ORDER BY x.Karistir, x.BilgisayarNo)
  FROM (
    SELECT k.SinavKitapcikID, ss.SinavSoruID, dsb.SinavDersSabitID, s.BilgisayarNo,
           CASE WHEN k.KitapcikTurID = 1 THEN '' ELSE MD5(CONCAT(ss.SinavSoruID, k.KitapcikTurID)) END AS Karistir,
           CASE WHEN SoruNumaralariBicimID = 2 THEN 0
                ELSE (SELECT COUNT(*) FROM SNV_SinavSorulari ss2 JOIN SNV_SinavDersleri sd2 ON sd2.SinavDersID = ss2.SinavDersID
                      JOIN SNV_SinavDersSabitleri dsb2 ON dsb2.SinavDersSabitID = sd2.SinavDersSabitID
                      WHERE ss2.SinavID = SinavID AND (dsb2.Sira < dsb.Sira OR (dsb2.Sira = dsb.Sira AND dsb2.SinavDersSabitID < dsb.SinavDersSabitID)))
           END AS DersSira
    FROM SNV_SinavKitapciklari k
    JOIN SNV_SinavSorulari ss ON ss.SinavID = k.SinavID
    JOIN SB_Sorular s ON s.SoruID = ss.SoruID
    JOIN SNV_SinavDersleri sd ON sd.SinavDersID = ss.SinavDersID
    JOIN SNV_SinavDersSabitleri dsb ON dsb.SinavDersSabitID = sd.SinavDersSabitID
    WHERE k.SinavID = SinavID
      AND NOT EXISTS (SELECT 1 FROM SNV_SinavKitapcikSorulari ks WHERE ks.SinavKitapcikID = k.SinavKitapcikID AND ks.SinavSoruID = ss.SinavSoruID)
  ) x;
  INSERT INTO SNV_SinavKitapcikSoruCevapSiralari (SinavKitapcikSoruCevapSiraID, SinavKitapcikSoruID, SoruCevaplariID, CevapSiklariSirasi)
  SELECT UUID(), ks.SinavKitapcikSoruID, c.SoruCevaplariID, ROW_NUMBER() OVER (PARTITION BY ks.SinavKitapcikSoruID ORDER BY c.Sira)
  FROM SNV_SinavKitapciklari k
  JOIN SNV_SinavKitapcikSorulari ks ON ks.SinavKitapcikID = k.SinavKitapcikID
  JOIN SNV_SinavSorulari ss ON ss.SinavSoruID = ks.SinavSoruID
  JOIN SB_SoruCevaplari c ON c.SoruID = ss.SoruID
  WHERE k.SinavID = SinavID
    AND NOT EXISTS (SELECT 1 FROM SNV_SinavKitapcikSoruCevapSiralari x WHERE x.SinavKitapcikSoruID = ks.SinavKitapcikSoruID);
END$$

-- SinavKitapcikSorulariDAL.SaveXML (SinavKitapcikSorulari/Soru): the booklet's questions in the
-- order the page shows them.
CREATE PROCEDURE PRC_SNV_SinavKitapcikSorulari_SaveXML(IN SinavKitapcikSorulariXML LONGTEXT, IN SeceneklerKaristirilsinMi TINYINT(1))
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT ExtractValue(SinavKitapcikSorulariXML, 'count(/SinavKitapcikSorulari/Soru)');
  WHILE i <= n DO
    UPDATE SNV_SinavKitapcikSorulari ks
    SET ks.Sira = ExtractValue(SinavKitapcikSorulariXML, '/SinavKitapcikSorulari/Soru[$i]/@Sira')
    WHERE ks.SinavKitapcikSoruID = ExtractValue(SinavKitapcikSorulariXML, '/SinavKitapcikSorulari/Soru[$i]/@SinavKitapcikSoruID');
    SET i = i + 1;
  END WHILE;
END$$

DELIMITER ;

-- The wizard's questions from the bank (an exam with the curriculum's topics and the bank's
-- questions): the topic step's tree, the questions drawn at random from the chosen topics, and
-- the question list of the chosen topics.

-- The exam type Okul bazında başarı değerlendirme (76), an administrator's type whose topic step
-- offers the grades 5-8 (SinavKonulariSecimi.loadSeviyeler gives the teacher's types 136-147 no
-- grade, so their topic tree stays empty), with one section whose category holds Matematik (its
-- constant's ID out of the way of the next ID that OkulDersleri gives a course of category 30).
INSERT IGNORE INTO SNV_SinavTurleri (SinavTurID, KurumGrupID, SinavTurAdi, SinavTurAciklama, SecenekSayisi)
VALUES (76, 1, 'OkulBazindaBasariDegerlendirme', 'Okul bazında başarı değerlendirme', 4);
INSERT IGNORE INTO SNV_BolumSabitleri (BolumSabitID, SinavTurID, BolumKodu, BolumAdi) VALUES (61602, 76, 'OB', 'Okul bazında');
INSERT IGNORE INTO SNV_BolumKategorileri (BolumKategoriID, BolumSabitID, BolumKategoriAdi, AritmetikOrtalama, StandartSapma)
VALUES (61602, 61602, 'Okul bazında', 0, 0);
INSERT IGNORE INTO SNV_SinavDersSabitleri (SinavDersSabitID, BolumKategoriID, DersID, Sira, SoruSayisi, DersKodu)
VALUES (61692, 61602, '6b1d2f3a-5001-4c5e-8a9b-000000000001', 1, 0, 'MAT');

DELIMITER $$

-- The bank's questions that the wizard's criteria leave: WhereClauseForSoru and SoruYazarlari as
-- the page writes them (on the question SORU and its author's school teacher OO) and the
-- questions' dates: tmp_Sorular. No annual plan is kept here, so its dates take no part.
CREATE PROCEDURE PRC_SB_KriterSorulari(IN SoruYazarlari LONGTEXT, IN SoruTarihiBaslangic DATETIME, IN SoruTarihiBitis DATETIME,
  IN WhereClauseForSoru LONGTEXT)
BEGIN
  CREATE OR REPLACE TEMPORARY TABLE tmp_Sorular (SoruID CHAR(36) NOT NULL PRIMARY KEY, DugumID CHAR(36) NULL, ZorlukDerecesi DECIMAL(6,2) NULL);
  SET @kriter = CONCAT('INSERT INTO tmp_Sorular SELECT SORU.SoruID, SORU.DugumID, SORU.ZorlukDerecesi FROM SB_Sorular SORU ',
    'LEFT JOIN SB_OgretmenDersYetkileri ODY ON ODY.OgretmenDersYetkiID = SORU.OgretmenDersYetkiID ',
    'LEFT JOIN GNL_OkulOgretmenler OO ON OO.OkulOgretmenID = ODY.OkulOgretmenID ',
    'WHERE SORU.isAktif = 1 AND (? IS NULL OR SORU.SoruTarihi >= ?) AND (? IS NULL OR SORU.SoruTarihi <= ?)',
    IF(IFNULL(WhereClauseForSoru, '') = '', '', CONCAT(' AND ', WhereClauseForSoru)),
    IF(IFNULL(SoruYazarlari, '') = '', '', CONCAT(' AND ', SoruYazarlari)));
  SET @baslangic = SoruTarihiBaslangic, @bitis = SoruTarihiBitis;
  PREPARE kriter FROM @kriter;
  EXECUTE kriter USING @baslangic, @baslangic, @bitis, @bitis;
  DEALLOCATE PREPARE kriter;
END$$

-- OgretmenDersYetkileriDAL.FindByOkulID: the school's teachers who may enter questions in a
-- course (the authors the criteria offer), once each.
CREATE PROCEDURE PRC_SB_OgretmenDersYetkileriFindByDugumID_OkulID(IN OkulID CHAR(36))
BEGIN
  SELECT DISTINCT oo.OkulOgretmenID, CONCAT(k.Adi, ' ', k.Soyadi) AS AdiSoyadi
  FROM SB_OgretmenDersYetkileri y
  JOIN GNL_OkulOgretmenler oo ON oo.OkulOgretmenID = y.OkulOgretmenID
  JOIN GNL_Kisiler k ON k.KisiID = oo.OgretmenID
  WHERE oo.OkulID = OkulID
  ORDER BY AdiSoyadi;
END$$

-- Each node of tmp_Kokler with every node under it (itself and the outcomes too): tmp_AltDugumler.
CREATE PROCEDURE PRC_KA_AltDugumler()
BEGIN
  CREATE OR REPLACE TEMPORARY TABLE tmp_AltDugumler AS
  WITH RECURSIVE alt (UstDugumID, DugumID) AS (
    SELECT k.DugumID, k.DugumID FROM tmp_Kokler k
    UNION ALL
    SELECT a.UstDugumID, c.DugumID FROM alt a JOIN KA_Dugumler c ON c.ParentDugumID = a.DugumID)
  SELECT UstDugumID, DugumID FROM alt;
END$$

-- The chosen topics (DUGUMLER/DUGUM/@ID) as tmp_Kokler, with the nodes under them.
CREATE PROCEDURE PRC_KA_AltDugumlerXML(IN DugumlerXML LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT ExtractValue(IFNULL(DugumlerXML, ''), 'count(/DUGUMLER/DUGUM)');
  CREATE OR REPLACE TEMPORARY TABLE tmp_Kokler (DugumID CHAR(36) NOT NULL PRIMARY KEY);
  WHILE i <= n DO
    INSERT IGNORE INTO tmp_Kokler (DugumID) VALUES (ExtractValue(DugumlerXML, '/DUGUMLER/DUGUM[$i]/@ID'));
    SET i = i + 1;
  END WHILE;
  CALL PRC_KA_AltDugumler();
END$$

-- DugumDAL.Find_TopOfOgretimPlani: the top nodes of the curricula of the chosen courses
-- (DERSLER/DERS/@DersID) at the grades of Seviyeler ("5, 6...") in the school's teaching year
-- (DersYiliID), each with its grade and the number of the criteria's questions under it.
CREATE PROCEDURE PRC_KA_Dugum_FindTopOfOgretimPlaniWithSoruSayilari(IN Seviyeler VARCHAR(200), IN DerslerXML LONGTEXT,
  IN DersYiliID CHAR(36), IN SoruYazarlari LONGTEXT, IN YillikPlanTarihiBaslangic DATETIME, IN YillikPlanTarihiBitis DATETIME,
  IN SoruTarihiBaslangic DATETIME, IN SoruTarihiBitis DATETIME, IN WhereClauseForSoru LONGTEXT)
BEGIN
  CALL PRC_SB_KriterSorulari(SoruYazarlari, SoruTarihiBaslangic, SoruTarihiBitis, WhereClauseForSoru);
  CREATE OR REPLACE TEMPORARY TABLE tmp_Kokler AS
  SELECT dg.DugumID, os.SeviyeID
  FROM KA_Dugumler dg
  JOIN KA_OgretimProgramlari op ON op.OgretimProgramiID = dg.OgretimProgramiID
  JOIN GNL_DersHavuzlari dh ON dh.DersHavuzuID = op.DersHavuzuID
  JOIN GNL_OkulSeviyeleri os ON os.OkulSeviyeID = dh.OkulSeviyeID
  JOIN GNL_OkulDersleri od ON od.OkulDersID = dh.OkulDersID
  JOIN GNL_DersYillari dy ON dy.OkulID = os.OkulID AND dy.EgitimYiliID = os.EgitimYiliID
  WHERE dg.ParentDugumID IS NULL AND dg.isAktif = 1 AND dy.DersYiliID = DersYiliID
    AND FIND_IN_SET(os.SeviyeID, REPLACE(Seviyeler, ' ', '')) > 0
    AND FIND_IN_SET(od.DersID, REPLACE(ExtractValue(DerslerXML, '/DERSLER/DERS/@DersID'), ' ', ',')) > 0;
  CALL PRC_KA_AltDugumler();
  SELECT dg.DugumID, dg.DugumAciklama, k.SeviyeID,
         (SELECT COUNT(*) FROM tmp_AltDugumler a JOIN tmp_Sorular s ON s.DugumID = a.DugumID WHERE a.UstDugumID = k.DugumID) AS SoruSayisi
  FROM tmp_Kokler k JOIN KA_Dugumler dg ON dg.DugumID = k.DugumID
  ORDER BY dg.DugumSira, dg.DugumAciklama;
END$$

-- DugumDAL.FindChilds_ByParentgDugumIDWhereClause: a node's children (the tree opened a level),
-- each with its grade, the number of the criteria's questions under it and whether it is a topic
-- to enter questions in (isSelectable: no sub-topics).
CREATE PROCEDURE PRC_KA_Dugum_FindChildsByParentDugumIDWhereClause(IN ParentDugumID CHAR(36), IN SoruYazarlari LONGTEXT,
  IN YillikPlanTarihiBaslangic DATETIME, IN YillikPlanTarihiBitis DATETIME, IN SoruTarihiBaslangic DATETIME,
  IN SoruTarihiBitis DATETIME, IN WhereClauseForSoru LONGTEXT)
BEGIN
  CALL PRC_SB_KriterSorulari(SoruYazarlari, SoruTarihiBaslangic, SoruTarihiBitis, WhereClauseForSoru);
  CREATE OR REPLACE TEMPORARY TABLE tmp_Kokler AS
  SELECT c.DugumID FROM KA_Dugumler c WHERE c.ParentDugumID = ParentDugumID AND c.isAktif = 1;
  CALL PRC_KA_AltDugumler();
  SELECT c.DugumID, c.DugumAciklama, c.isKazanim, os.SeviyeID,
         (SELECT COUNT(*) FROM tmp_AltDugumler a JOIN tmp_Sorular s ON s.DugumID = a.DugumID WHERE a.UstDugumID = k.DugumID) AS SoruSayisi,
         IF(EXISTS (SELECT 1 FROM KA_Dugumler x WHERE x.ParentDugumID = c.DugumID AND x.isKazanim = 0), 0, 1) AS isSelectable
  FROM tmp_Kokler k
  JOIN KA_Dugumler c ON c.DugumID = k.DugumID
  LEFT JOIN KA_OgretimProgramlari op ON op.OgretimProgramiID = c.OgretimProgramiID
  LEFT JOIN GNL_DersHavuzlari dh ON dh.DersHavuzuID = op.DersHavuzuID
  LEFT JOIN GNL_OkulSeviyeleri os ON os.OkulSeviyeID = dh.OkulSeviyeID
  ORDER BY c.DugumSira, c.DugumAciklama;
END$$

-- The criteria's questions under the chosen topics (tmp_AltDugumler) that the exam does not hold
-- yet, with the course of their curriculum: tmp_Adaylar.
CREATE PROCEDURE PRC_SNV_SinavSorulari_Adaylar(IN pSinavID CHAR(36))
BEGIN
  CREATE OR REPLACE TEMPORARY TABLE tmp_Adaylar AS
  SELECT DISTINCT s.SoruID, s.DugumID, s.ZorlukDerecesi, od.DersID
  FROM tmp_Sorular s
  JOIN tmp_AltDugumler a ON a.DugumID = s.DugumID
  JOIN KA_Dugumler dg ON dg.DugumID = s.DugumID
  JOIN KA_OgretimProgramlari op ON op.OgretimProgramiID = dg.OgretimProgramiID
  JOIN GNL_DersHavuzlari dh ON dh.DersHavuzuID = op.DersHavuzuID
  JOIN GNL_OkulDersleri od ON od.OkulDersID = dh.OkulDersID
  WHERE NOT EXISTS (SELECT 1 FROM SNV_SinavSorulari x WHERE x.SinavID = pSinavID AND x.SoruID = s.SoruID);
END$$

-- SinavSorulariDAL.createSinavSorulariRandom: each course of the exam gets questions of its course
-- drawn at random from the chosen topics (DUGUMLER/DUGUM/@ID) up to its number of questions.
CREATE PROCEDURE PRC_SNV_SinavSorulari_CreateRandom(IN DugumlerXML LONGTEXT, IN SinavID CHAR(36), IN SoruYazarlari LONGTEXT,
  IN YillikPlanTarihiBaslangic DATETIME, IN YillikPlanTarihiBitis DATETIME, IN SoruTarihiBaslangic DATETIME,
  IN SoruTarihiBitis DATETIME, IN WhereClauseForSoru LONGTEXT)
BEGIN
  CALL PRC_SB_KriterSorulari(SoruYazarlari, SoruTarihiBaslangic, SoruTarihiBitis, WhereClauseForSoru);
  CALL PRC_KA_AltDugumlerXML(DugumlerXML);
  CALL PRC_SNV_SinavSorulari_Adaylar(SinavID);
  INSERT INTO SNV_SinavSorulari (SinavSoruID, SinavID, SoruID, SinavSoruDurumID, SinavDersID)
  SELECT UUID(), SinavID, r.SoruID, 1, r.SinavDersID
  FROM (SELECT t.SoruID, sd.SinavDersID, ROW_NUMBER() OVER (PARTITION BY sd.SinavDersID ORDER BY RAND()) AS Sira,
               sd.DersSoruSayisi - (SELECT COUNT(*) FROM SNV_SinavSorulari x WHERE x.SinavDersID = sd.SinavDersID) AS Eksik
        FROM tmp_Adaylar t
        JOIN SNV_SinavDersSabitleri dsb ON dsb.DersID = t.DersID
        JOIN SNV_SinavDersleri sd ON sd.SinavDersSabitID = dsb.SinavDersSabitID
        JOIN SNV_SinavKategorileri k ON k.SinavKategoriID = sd.SinavKategoriID
        WHERE k.SinavID = SinavID) r
  WHERE r.Sira <= r.Eksik;
END$$

-- SinavSorulariDAL.Find_BySinavDersIDSinavIDDugumlerXMLWhereClause (procedure name cut to 64
-- characters): the exam course's questions
-- (Sec 1) and the criteria's questions of its course under the chosen topics that the exam does
-- not hold (Sec 0, no SinavSoruID), with the columns of the list.
CREATE PROCEDURE PRC_SNV_SinavSorulari_FindBySinavDersIDSinavIDDugumlerXMLWhereCl(IN SinavDersID CHAR(36),
  IN DugumlerXML LONGTEXT, IN SinavID CHAR(36), IN SoruYazarlari LONGTEXT, IN YillikPlanTarihiBaslangic DATETIME,
  IN YillikPlanTarihiBitis DATETIME, IN SoruTarihiBaslangic DATETIME, IN SoruTarihiBitis DATETIME, IN WhereClauseForSoru LONGTEXT)
BEGIN
  CALL PRC_SB_KriterSorulari(SoruYazarlari, SoruTarihiBaslangic, SoruTarihiBitis, WhereClauseForSoru);
  CALL PRC_KA_AltDugumlerXML(DugumlerXML);
  CALL PRC_SNV_SinavSorulari_Adaylar(SinavID);
  SELECT x.Sec, x.SinavSoruID, SinavID AS SinavID, s.SoruID, x.SinavSoruDurumID, SinavDersID AS SinavDersID, x.SoruPuani,
         s.SoruKodu, s.TasnifNo, s.SoruTurID, IFNULL(s.ZorlukDerecesi, 0) AS ZorlukDerecesi,
         IFNULL(s.AyirtEtmeGuclugu, 0) AS AyirtEtmeGuclugu, dg.DugumAciklama AS DugumKoken, s.BilgisayarNo, dsb.DersID
  FROM (SELECT 1 AS Sec, ss.SinavSoruID, ss.SoruID, ss.SinavSoruDurumID, ss.SoruPuani
        FROM SNV_SinavSorulari ss WHERE ss.SinavDersID = SinavDersID
        UNION ALL
        SELECT 0, NULL, t.SoruID, 0, NULL
        FROM tmp_Adaylar t
        WHERE t.DersID = (SELECT dsb2.DersID FROM SNV_SinavDersleri sd2
                          JOIN SNV_SinavDersSabitleri dsb2 ON dsb2.SinavDersSabitID = sd2.SinavDersSabitID
                          WHERE sd2.SinavDersID = SinavDersID)) x
  JOIN SB_Sorular s ON s.SoruID = x.SoruID
  JOIN SNV_SinavDersleri sd ON sd.SinavDersID = SinavDersID
  JOIN SNV_SinavDersSabitleri dsb ON dsb.SinavDersSabitID = sd.SinavDersSabitID
  LEFT JOIN KA_Dugumler dg ON dg.DugumID = s.DugumID
  ORDER BY x.Sec DESC, s.BilgisayarNo;
END$$

DELIMITER ;

DELIMITER $$

-- The count step (KonuKazanimSoruSayilari): a category's courses with the questions they still
-- need, the chosen topics' (or their outcomes') questions at each difficulty, and the questions
-- drawn at random in the counts asked. A difficulty (ZorlukDereceleri) is the band up to its
-- value: 20 (very hard, up to 20), 40, 60, 80, 100 (very easy).

-- The nodes of tmp_Kokler of the exam course's course, each with the candidates of tmp_Adaylar
-- under it (tmp_AltDugumler) at each difficulty.
CREATE PROCEDURE PRC_SNV_SinavSorulari_AdaySayilari(IN pSinavDersID CHAR(36))
BEGIN
  DECLARE vDersID CHAR(36) DEFAULT (SELECT dsb.DersID FROM SNV_SinavDersleri sd
    JOIN SNV_SinavDersSabitleri dsb ON dsb.SinavDersSabitID = sd.SinavDersSabitID WHERE sd.SinavDersID = pSinavDersID);
  SELECT dg.DugumID, dg.KazanimID, dg.DugumAciklama, pSinavDersID AS SinavDersID,
         IFNULL(SUM(t.ZorlukDerecesi > 80), 0) AS CokKolay, IFNULL(SUM(t.ZorlukDerecesi > 60 AND t.ZorlukDerecesi <= 80), 0) AS Kolay,
         IFNULL(SUM(t.ZorlukDerecesi > 40 AND t.ZorlukDerecesi <= 60), 0) AS Orta,
         IFNULL(SUM(t.ZorlukDerecesi > 20 AND t.ZorlukDerecesi <= 40), 0) AS Zor, IFNULL(SUM(t.ZorlukDerecesi <= 20), 0) AS CokZor
  FROM tmp_Kokler k
  JOIN KA_Dugumler dg ON dg.DugumID = k.DugumID
  JOIN KA_OgretimProgramlari op ON op.OgretimProgramiID = dg.OgretimProgramiID
  JOIN GNL_DersHavuzlari dh ON dh.DersHavuzuID = op.DersHavuzuID
  JOIN GNL_OkulDersleri od ON od.OkulDersID = dh.OkulDersID AND od.DersID = vDersID
  LEFT JOIN tmp_AltDugumler a ON a.UstDugumID = k.DugumID
  LEFT JOIN tmp_Adaylar t ON t.DugumID = a.DugumID AND t.DersID = vDersID
  GROUP BY dg.DugumID, dg.KazanimID, dg.DugumAciklama
  ORDER BY dg.DugumSira, dg.DugumAciklama;
END$$

-- The criteria's questions and the candidates of the chosen topics (DUGUMLER/DUGUM/@ID) for the
-- exam of the exam course: tmp_Sorular, tmp_Kokler, tmp_AltDugumler, tmp_Adaylar.
CREATE PROCEDURE PRC_SNV_SinavSorulari_KonuAdaylari(IN SoruYazarlari LONGTEXT, IN SoruTarihiBaslangic DATETIME,
  IN SoruTarihiBitis DATETIME, IN WhereClauseForSoru LONGTEXT, IN DugumlerXML LONGTEXT, IN pSinavDersID CHAR(36))
BEGIN
  CALL PRC_SB_KriterSorulari(SoruYazarlari, SoruTarihiBaslangic, SoruTarihiBitis, WhereClauseForSoru);
  CALL PRC_KA_AltDugumlerXML(DugumlerXML);
  CALL PRC_SNV_SinavSorulari_Adaylar((SELECT k.SinavID FROM SNV_SinavDersleri sd JOIN SNV_SinavKategorileri k
                                      ON k.SinavKategoriID = sd.SinavKategoriID WHERE sd.SinavDersID = pSinavDersID));
END$$

-- DugumDAL.FindSoruSayilari_WithZorlukDereceleri: the chosen topics of the exam course's course,
-- each with the criteria's questions under it that the exam does not hold, at each difficulty.
CREATE PROCEDURE PRC_KA_Dugum_FindSoruSayilariForKonularWithZorlukDereceleri(IN SoruYazarlari LONGTEXT,
  IN YillikPlanTarihiBaslangic DATETIME, IN YillikPlanTarihiBitis DATETIME, IN SoruTarihiBaslangic DATETIME,
  IN SoruTarihiBitis DATETIME, IN WhereClauseForSoru LONGTEXT, IN DugumlerXML LONGTEXT, IN SinavDersID CHAR(36))
BEGIN
  CALL PRC_SNV_SinavSorulari_KonuAdaylari(SoruYazarlari, SoruTarihiBaslangic, SoruTarihiBitis, WhereClauseForSoru, DugumlerXML, SinavDersID);
  CALL PRC_SNV_SinavSorulari_AdaySayilari(SinavDersID);
END$$

-- KazanimlarDAL.FindSoruSayilari_WithZorlukDereceleri: the same for the outcomes under the chosen
-- topics (their nodes, with KazanimID).
CREATE PROCEDURE PRC_KA_Kazanim_FindSoruSayilariForKonularWithZorlukDereceleri(IN SoruYazarlari LONGTEXT,
  IN YillikPlanTarihiBaslangic DATETIME, IN YillikPlanTarihiBitis DATETIME, IN SoruTarihiBaslangic DATETIME,
  IN SoruTarihiBitis DATETIME, IN WhereClauseForSoru LONGTEXT, IN DugumlerXML LONGTEXT, IN SinavDersID CHAR(36))
BEGIN
  CALL PRC_SNV_SinavSorulari_KonuAdaylari(SoruYazarlari, SoruTarihiBaslangic, SoruTarihiBitis, WhereClauseForSoru, DugumlerXML, SinavDersID);
  CREATE OR REPLACE TEMPORARY TABLE tmp_Kazanimlar AS
  SELECT DISTINCT a.DugumID FROM tmp_AltDugumler a JOIN KA_Dugumler dg ON dg.DugumID = a.DugumID WHERE dg.isKazanim = 1;
  CREATE OR REPLACE TEMPORARY TABLE tmp_Kokler AS SELECT DugumID FROM tmp_Kazanimlar;
  CALL PRC_KA_AltDugumler();
  CALL PRC_SNV_SinavSorulari_AdaySayilari(SinavDersID);
END$$

-- SinavSorulariDAL.CreateSinavSorulariRandomByKonuSoruSayilari / ByKazanimSoruSayilari
-- (KONULAR/DUGUM: SinavDersID, ID, ZorlukDerecesi, SoruSayisi): each exam course gets that many
-- of the criteria's questions at that difficulty drawn at random under the topic (ID a DugumID),
-- or on the outcome (ID a KazanimID: isKazanim 1).
CREATE PROCEDURE PRC_SNV_SinavSorulari_CreateRandomBySayilar(IN KonuSoruSayilariXML LONGTEXT, IN SinavID CHAR(36),
  IN SoruYazarlari LONGTEXT, IN SoruTarihiBaslangic DATETIME, IN SoruTarihiBitis DATETIME, IN WhereClauseForSoru LONGTEXT,
  IN isKazanim TINYINT(1))
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT ExtractValue(KonuSoruSayilariXML, 'count(/KONULAR/DUGUM)');
  DECLARE vID, vSinavDersID CHAR(36);
  DECLARE vZorluk, vSayi INT;
  CALL PRC_SB_KriterSorulari(SoruYazarlari, SoruTarihiBaslangic, SoruTarihiBitis, WhereClauseForSoru);
  WHILE i <= n DO
    SET vID = ExtractValue(KonuSoruSayilariXML, '/KONULAR/DUGUM[$i]/@ID');
    SET vSinavDersID = ExtractValue(KonuSoruSayilariXML, '/KONULAR/DUGUM[$i]/@SinavDersID');
    SET vZorluk = ExtractValue(KonuSoruSayilariXML, '/KONULAR/DUGUM[$i]/@ZorlukDerecesi');
    SET vSayi = ExtractValue(KonuSoruSayilariXML, '/KONULAR/DUGUM[$i]/@SoruSayisi');
    CREATE OR REPLACE TEMPORARY TABLE tmp_Kokler AS
    SELECT dg.DugumID FROM KA_Dugumler dg WHERE IF(isKazanim, dg.KazanimID = vID AND dg.isKazanim = 1, dg.DugumID = vID);
    CALL PRC_KA_AltDugumler();
    CALL PRC_SNV_SinavSorulari_Adaylar(SinavID);
    INSERT INTO SNV_SinavSorulari (SinavSoruID, SinavID, SoruID, SinavSoruDurumID, SinavDersID)
    SELECT UUID(), SinavID, t.SoruID, 1, vSinavDersID
    FROM tmp_Adaylar t
    WHERE t.ZorlukDerecesi <= vZorluk AND (vZorluk = 20 OR t.ZorlukDerecesi > vZorluk - 20)
      AND t.DersID = (SELECT dsb.DersID FROM SNV_SinavDersleri sd JOIN SNV_SinavDersSabitleri dsb ON dsb.SinavDersSabitID = sd.SinavDersSabitID
                      WHERE sd.SinavDersID = vSinavDersID)
    ORDER BY RAND() LIMIT vSayi;
    SET i = i + 1;
  END WHILE;
END$$

CREATE PROCEDURE PRC_SNV_SinavSorulari_CreateRandomByKonuSoruSayisi(IN KonuSoruSayilariXML LONGTEXT, IN SinavID CHAR(36),
  IN SoruYazarlari LONGTEXT, IN SoruTarihiBaslangic DATETIME, IN SoruTarihiBitis DATETIME, IN WhereClauseForSoru LONGTEXT)
BEGIN
  CALL PRC_SNV_SinavSorulari_CreateRandomBySayilar(KonuSoruSayilariXML, SinavID, SoruYazarlari, SoruTarihiBaslangic, SoruTarihiBitis,
    WhereClauseForSoru, 0);
END$$

CREATE PROCEDURE PRC_SNV_SinavSorulari_CreateRandomByKazanimSoruSayisi(IN KonuSoruSayilariXML LONGTEXT, IN SinavID CHAR(36),
  IN SoruYazarlari LONGTEXT, IN SoruTarihiBaslangic DATETIME, IN SoruTarihiBitis DATETIME, IN WhereClauseForSoru LONGTEXT)
BEGIN
  CALL PRC_SNV_SinavSorulari_CreateRandomBySayilar(KonuSoruSayilariXML, SinavID, SoruYazarlari, SoruTarihiBaslangic, SoruTarihiBitis,
    WhereClauseForSoru, 1);
END$$

DELIMITER ;

-- Another question of the bank in place of one (SinavKitapcigiOlusturma_SoruDegistir).
DELIMITER $$

-- SinavSorulariDAL.Change: the exam question gets the other question; where it is in booklets
-- already, it takes the new question's choices in their own order.
CREATE PROCEDURE PRC_SNV_SinavSorulari_Change(IN SinavSoruID CHAR(36), IN SoruID CHAR(36))
BEGIN
  UPDATE SNV_SinavSorulari ss SET ss.SoruID = SoruID WHERE ss.SinavSoruID = SinavSoruID;
  DELETE c FROM SNV_SinavKitapcikSoruCevapSiralari c
  JOIN SNV_SinavKitapcikSorulari ks ON ks.SinavKitapcikSoruID = c.SinavKitapcikSoruID
  WHERE ks.SinavSoruID = SinavSoruID;
  INSERT INTO SNV_SinavKitapcikSoruCevapSiralari (SinavKitapcikSoruCevapSiraID, SinavKitapcikSoruID, SoruCevaplariID, CevapSiklariSirasi)
  SELECT UUID(), ks.SinavKitapcikSoruID, c.SoruCevaplariID, ROW_NUMBER() OVER (PARTITION BY ks.SinavKitapcikSoruID ORDER BY c.Sira)
  FROM SNV_SinavKitapcikSorulari ks JOIN SB_SoruCevaplari c ON c.SoruID = SoruID
  WHERE ks.SinavSoruID = SinavSoruID;
END$$

-- KitapcikSorulariDAL (GetByID, Save): a question of a question-bank booklet at its place.
CREATE PROCEDURE PRC_SB_KitapcikSorulari_Get(IN KitapcikSorulariID CHAR(36))
BEGIN
  SELECT ks.KitapcikSorulariID, ks.SoruKitapcikID, ks.SoruID, ks.Sira
  FROM SB_KitapcikSorulari ks WHERE ks.KitapcikSorulariID = KitapcikSorulariID;
END$$

CREATE PROCEDURE PRC_SB_KitapcikSorulari_Save(INOUT KitapcikSorulariID CHAR(36), IN SoruKitapcikID CHAR(36), IN SoruID CHAR(36), IN Sira INT)
BEGIN
  IF EXISTS (SELECT 1 FROM SB_KitapcikSorulari ks WHERE ks.KitapcikSorulariID = KitapcikSorulariID) THEN
    UPDATE SB_KitapcikSorulari ks SET ks.SoruKitapcikID = SoruKitapcikID, ks.SoruID = SoruID, ks.Sira = Sira
    WHERE ks.KitapcikSorulariID = KitapcikSorulariID;
  ELSE
    SET KitapcikSorulariID = IFNULL(KitapcikSorulariID, UUID());
    INSERT INTO SB_KitapcikSorulari (KitapcikSorulariID, SoruKitapcikID, SoruID, Sira) VALUES (KitapcikSorulariID, SoruKitapcikID, SoruID, Sira);
  END IF;
END$$

DELIMITER ;

-- The older one-control wizard (SinavYeniKitapcikOlusturma): its topic step offers the grades of
-- the exam types it knows (Sinav 135: grades 5-9), here with one section whose category holds
-- Matematik.
INSERT IGNORE INTO SNV_SinavTurleri (SinavTurID, KurumGrupID, SinavTurAdi, SinavTurAciklama, SecenekSayisi)
VALUES (135, 1, 'Sinav', 'Sınav', 4);
INSERT IGNORE INTO SNV_BolumSabitleri (BolumSabitID, SinavTurID, BolumKodu, BolumAdi) VALUES (61603, 135, 'SN', 'Sınav');
INSERT IGNORE INTO SNV_BolumKategorileri (BolumKategoriID, BolumSabitID, BolumKategoriAdi, AritmetikOrtalama, StandartSapma)
VALUES (61603, 61603, 'Sınav', 0, 0);
INSERT IGNORE INTO SNV_SinavDersSabitleri (SinavDersSabitID, BolumKategoriID, DersID, Sira, SoruSayisi, DersKodu)
VALUES (61693, 61603, '6b1d2f3a-5001-4c5e-8a9b-000000000001', 1, 0, 'MAT');

DELIMITER $$

-- DugumDAL.Find_BySeviyeIDDersYiliIDDerslerXML: the top nodes of the chosen courses' curricula
-- (DERSLER/DERS/@DersID) at the grade in the school's teaching year, each with the bank's
-- questions under it and whether questions hang on it directly (HasDirectSoru: it can be ticked).
CREATE PROCEDURE PRC_KA_Dugum_FindBySeviyeIDDersYiliID(IN SeviyeID INT, IN DersYiliID CHAR(36), IN DerslerXML LONGTEXT,
  IN OkulSoruBankaID CHAR(36))
BEGIN
  CREATE OR REPLACE TEMPORARY TABLE tmp_Kokler AS
  SELECT dg.DugumID
  FROM KA_Dugumler dg
  JOIN KA_OgretimProgramlari op ON op.OgretimProgramiID = dg.OgretimProgramiID
  JOIN GNL_DersHavuzlari dh ON dh.DersHavuzuID = op.DersHavuzuID
  JOIN GNL_OkulSeviyeleri os ON os.OkulSeviyeID = dh.OkulSeviyeID
  JOIN GNL_OkulDersleri od ON od.OkulDersID = dh.OkulDersID
  JOIN GNL_DersYillari dy ON dy.OkulID = os.OkulID AND dy.EgitimYiliID = os.EgitimYiliID
  WHERE dg.ParentDugumID IS NULL AND dg.isAktif = 1 AND dy.DersYiliID = DersYiliID AND os.SeviyeID = SeviyeID
    AND FIND_IN_SET(od.DersID, REPLACE(ExtractValue(DerslerXML, '/DERSLER/DERS/@DersID'), ' ', ',')) > 0;
  CALL PRC_KA_Dugum_BankaSoruSayilari(OkulSoruBankaID, NULL, NULL);
END$$

-- DugumDAL.Find_ParentDugumIDOkulSoruBankaIDBaslangicTarihiBitisTarihi: a node's children, as above,
-- counting the bank's questions of the dates given.
CREATE PROCEDURE PRC_KA_Dugum_FindByParentDugumIDOkulSoruBankaIDBaslangicTarihiBi(IN ParentDugumID CHAR(36),
  IN OkulSoruBankaID CHAR(36), IN BaslangicTarihi DATETIME, IN BitisTarihi DATETIME)
BEGIN
  CREATE OR REPLACE TEMPORARY TABLE tmp_Kokler AS
  SELECT c.DugumID FROM KA_Dugumler c WHERE c.ParentDugumID = ParentDugumID AND c.isAktif = 1;
  CALL PRC_KA_Dugum_BankaSoruSayilari(OkulSoruBankaID, BaslangicTarihi, BitisTarihi);
END$$

-- SinavSorulariDAL.Find_BySinavID: the exam's questions (ExistsSoru: whether it has any).
CREATE PROCEDURE PRC_SNV_SinavSorulari_Find_BySinavID(IN SinavID CHAR(36))
BEGIN
  SELECT ss.SinavSoruID, ss.SinavID, ss.SoruID, ss.SinavSoruDurumID, ss.SinavDersID, ss.SoruPuani
  FROM SNV_SinavSorulari ss WHERE ss.SinavID = SinavID;
END$$

-- The nodes of tmp_Kokler with the bank's active questions (of the dates, when given) under them.
CREATE PROCEDURE PRC_KA_Dugum_BankaSoruSayilari(IN pBankaID CHAR(36), IN pBaslangic DATETIME, IN pBitis DATETIME)
BEGIN
  CALL PRC_KA_AltDugumler();
  CREATE OR REPLACE TEMPORARY TABLE tmp_BankaSorulari AS
  SELECT s.SoruID, s.DugumID FROM SB_Sorular s
  WHERE s.OkulSoruBankaID = pBankaID AND s.isAktif = 1
    AND (pBaslangic IS NULL OR s.SoruTarihi >= pBaslangic) AND (pBitis IS NULL OR s.SoruTarihi < pBitis + INTERVAL 1 DAY);
  SELECT dg.DugumID, dg.DugumAciklama, dg.isKazanim,
         (SELECT COUNT(*) FROM tmp_AltDugumler a JOIN tmp_BankaSorulari s ON s.DugumID = a.DugumID WHERE a.UstDugumID = k.DugumID) AS SoruSayisi,
         IF(EXISTS (SELECT 1 FROM SB_Sorular s WHERE s.DugumID = k.DugumID AND s.OkulSoruBankaID = pBankaID), 'True', 'False') AS HasDirectSoru
  FROM tmp_Kokler k JOIN KA_Dugumler dg ON dg.DugumID = k.DugumID
  ORDER BY dg.DugumSira, dg.DugumAciklama;
END$$

DELIMITER ;
