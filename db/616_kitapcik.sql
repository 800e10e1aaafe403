-- Exam booklets (issue 16): the booklet wizard SinavKitapcigiOlusturma and its steps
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

-- SinavlarDAL.SinavlarCreateForDisaridanAlinanKonular: the chosen courses of an exam whose topics
-- come from outside (DERSLER/DERS: SinavDersID, SinavID, SinavKategoriID, SinavDersSabitID,
-- DersSoruSayisi, isPrintable): each becomes (or stays) an exam course with its count; the
-- exam's other courses go with their questions; each course gets blank questions up to its
-- count, written in the bank of the exam's maker (SinaviAcanKisiID) with SoruSecenekSayisi
-- choices each.
CREATE PROCEDURE PRC_SNV_Sinavlar_CreateForDisaridanAlinanKonular(IN DerslerXML LONGTEXT, IN SinaviAcanKisiID CHAR(36),
  IN SoruSecenekSayisi INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE j INT;
  DECLARE n INT DEFAULT ExtractValue(DerslerXML, 'count(/DERSLER/DERS)');
  DECLARE vSinavID, vSinavDersID, vKategoriID, vSoruID, vBankaID CHAR(36);
  DECLARE vSabitID, vSayi, vVar INT;
  CREATE OR REPLACE TEMPORARY TABLE tmp_SinavDersleri (SinavDersID CHAR(36) NOT NULL PRIMARY KEY);
  SET vSinavID = ExtractValue(DerslerXML, '/DERSLER/DERS[1]/@SinavID');
  SELECT b.OkulSoruBankaID INTO vBankaID FROM SB_OkulSoruBankalari b JOIN Portal_Users u ON u.UserID = b.UserID
  WHERE u.KisiID = SinaviAcanKisiID AND b.isAktif = 1 ORDER BY b.OlusturulmaTarihi LIMIT 1;
  WHILE i <= n DO
    SET vSinavDersID = NULLIF(ExtractValue(DerslerXML, '/DERSLER/DERS[$i]/@SinavDersID'), '');
    SET vKategoriID = ExtractValue(DerslerXML, '/DERSLER/DERS[$i]/@SinavKategoriID');
    SET vSabitID = ExtractValue(DerslerXML, '/DERSLER/DERS[$i]/@SinavDersSabitID');
    SET vSayi = IFNULL(NULLIF(ExtractValue(DerslerXML, '/DERSLER/DERS[$i]/@DersSoruSayisi'), ''), 0);
    IF vSinavDersID IS NULL THEN
      SET vSinavDersID = UUID();
      INSERT INTO SNV_SinavDersleri (SinavDersID, SinavKategoriID, SinavDersSabitID, DersSoruSayisi, isPrintable)
      VALUES (vSinavDersID, vKategoriID, vSabitID, vSayi, ExtractValue(DerslerXML, '/DERSLER/DERS[$i]/@isPrintable'));
    ELSE
      UPDATE SNV_SinavDersleri sd SET sd.DersSoruSayisi = vSayi, sd.isPrintable = ExtractValue(DerslerXML, '/DERSLER/DERS[$i]/@isPrintable')
      WHERE sd.SinavDersID = vSinavDersID;
    END IF;
    INSERT INTO tmp_SinavDersleri (SinavDersID) VALUES (vSinavDersID);
    SELECT COUNT(*) INTO vVar FROM SNV_SinavSorulari ss WHERE ss.SinavDersID = vSinavDersID;
    WHILE vVar < vSayi DO
      SET vSoruID = UUID();
      INSERT INTO SB_Sorular (SoruID, OkulSoruBankaID, SoruTurID, SoruDurumID, CevapYerlesimSekilID, SoruTarihi)
      VALUES (vSoruID, vBankaID, 1, 3, 1, NOW());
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
  DELETE ss FROM SNV_SinavSorulari ss
  WHERE ss.SinavID = vSinavID AND ss.SinavDersID NOT IN (SELECT t.SinavDersID FROM tmp_SinavDersleri t);
  DELETE sd FROM SNV_SinavDersleri sd JOIN SNV_SinavKategorileri k ON k.SinavKategoriID = sd.SinavKategoriID
  WHERE k.SinavID = vSinavID AND sd.SinavDersID NOT IN (SELECT t.SinavDersID FROM tmp_SinavDersleri t);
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
