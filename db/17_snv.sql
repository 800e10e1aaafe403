-- SNV (sinav, exams) area: the tables and procedures that the main page reaches through the SNV
-- data classes (017): Main.Master's exam list, the exam lists of the home module (Sinavlarim,
-- OgretmenSinavlari), its exam announcements and the personal subject statistics.
-- Lists of exams come as an IDLIST (<IDLIST><ID VALUE="SinavID"/>...</IDLIST>, XMLList); its
-- VALUEs are read with ExtractValue('/IDLIST/ID/@VALUE'), which gives them space-separated.

-- Exam types (SinavTurleriDAL): SinavTurID is a SinavTurleri value.
CREATE TABLE SNV_SinavTurleri (
  SinavTurID INT NOT NULL PRIMARY KEY,
  KurumGrupID INT NULL,
  SinavTurAdi VARCHAR(100) NOT NULL,
  SinavTurAciklama VARCHAR(250) NULL,
  SecenekSayisi INT NOT NULL DEFAULT 5
);

-- Exams (SinavlarDAL): an exam of a school (OkulID), made by a user (UserID).
CREATE TABLE SNV_Sinavlar (
  SinavID CHAR(36) NOT NULL PRIMARY KEY,
  OkulID CHAR(36) NOT NULL,
  UserID CHAR(36) NOT NULL,
  SinavTurID INT NOT NULL,
  SeviyeID INT NOT NULL,
  SinavUygulamaSekliID INT NOT NULL,
  KitapcikTurID INT NOT NULL,
  SinavKodu VARCHAR(50) NOT NULL,
  SinavAciklamasi VARCHAR(250) NOT NULL,
  SinavTarihi DATETIME NOT NULL,
  SinavBitisTarihi DATETIME NULL,
  SinavSuresi INT NOT NULL DEFAULT 0,
  KitapcikSayisi SMALLINT NOT NULL DEFAULT 1,
  DogruSilenYanlisSayisi SMALLINT NOT NULL DEFAULT 0,
  PuanlarYuvarlansinMi TINYINT(1) NOT NULL DEFAULT 0,
  OrtalamaVeSapmaHesaplansinMi TINYINT(1) NOT NULL DEFAULT 0,
  SiralamadaYasKontroluYapilsinMi TINYINT(1) NOT NULL DEFAULT 0,
  isDegerlendirildi TINYINT(1) NOT NULL DEFAULT 0,
  isAlistirma TINYINT(1) NOT NULL DEFAULT 0,
  OptikFormGirisiYapilabilirMi TINYINT(1) NOT NULL DEFAULT 0,
  YGSSinavID CHAR(36) NULL,
  isOtherTeachers TINYINT(1) NOT NULL DEFAULT 0,
  isOgrenciSinavSoruVisible TINYINT(1) NOT NULL DEFAULT 0,
  isKayitliSoru TINYINT(1) NOT NULL DEFAULT 0,
  isKayitliKonu TINYINT(1) NOT NULL DEFAULT 0,
  SoruNumaralandirmaBicimleriID SMALLINT NOT NULL DEFAULT 0,
  EgitimYiliID INT NULL,
  isOgrenciVeliSinavVisible TINYINT(1) NOT NULL DEFAULT 0,
  isSinavOgrencisiToOgrenciSave TINYINT(1) NOT NULL DEFAULT 0,
  isVeliSiralamaHidden TINYINT(1) NOT NULL DEFAULT 0,
  isPuanaGoreSiralama TINYINT(1) NOT NULL DEFAULT 0,
  SinavSoruSecimTurID SMALLINT NOT NULL DEFAULT 0,
  isAltKurumHidden TINYINT(1) NOT NULL DEFAULT 0,
  sonBasilabilirOnayTarihi DATETIME NULL
);

-- The institutions an exam is held in (SinavKurumlariDAL), through their links (BagliKurumID).
CREATE TABLE SNV_SinavKurumlari (
  SinavKurumID CHAR(36) NOT NULL PRIMARY KEY,
  SinavID CHAR(36) NOT NULL,
  BagliKurumID CHAR(36) NOT NULL
);

-- The schools of those institutions that take part (SinavOkullariDAL).
CREATE TABLE SNV_SinavOkullari (
  SinavOkulID CHAR(36) NOT NULL PRIMARY KEY,
  SinavKurumID CHAR(36) NOT NULL,
  OkulID CHAR(36) NOT NULL
);

-- The exam's rooms/classes (SinavSiniflariDAL).
CREATE TABLE SNV_SinavSiniflari (
  SinavSinifID CHAR(36) NOT NULL PRIMARY KEY,
  SinavID CHAR(36) NOT NULL,
  MekanID CHAR(36) NULL,
  SinifKodu VARCHAR(20) NOT NULL,
  Aciklama VARCHAR(250) NULL,
  SinavTarihi DATETIME NULL
);

-- The exam's students (SinavOgrencileriDAL).
CREATE TABLE SNV_SinavOgrencileri (
  SinavOgrenciID CHAR(36) NOT NULL PRIMARY KEY,
  SinavSinifID CHAR(36) NOT NULL,
  UserID CHAR(36) NOT NULL,
  SinavKitapcikID CHAR(36) NULL,
  SinavaGirecegiOkulID CHAR(36) NULL,
  SinavOkulID CHAR(36) NULL,
  OgrenciNumarasi INT NULL,
  MekanYeriSiraNo INT NULL
);

-- The subjects an exam may hold (SinavDersSabitleriDAL): SinavDersSabitID per subject (DersID).
CREATE TABLE SNV_SinavDersSabitleri (
  SinavDersSabitID INT NOT NULL PRIMARY KEY,
  BolumKategoriID CHAR(36) NULL,
  DersID CHAR(36) NOT NULL,
  Sira INT NOT NULL DEFAULT 0,
  SoruSayisi INT NOT NULL DEFAULT 0,
  DersKodu VARCHAR(20) NULL
);

-- An exam's categories (SinavKategorileriDAL).
CREATE TABLE SNV_SinavKategorileri (
  SinavKategoriID CHAR(36) NOT NULL PRIMARY KEY,
  SinavID CHAR(36) NOT NULL,
  BolumKategoriID CHAR(36) NULL,
  AritmetikOrtalama DECIMAL(10,4) NULL,
  StandartSapma DECIMAL(10,4) NULL
);

-- An exam's subjects (SinavDersleriDAL), in its categories.
CREATE TABLE SNV_SinavDersleri (
  SinavDersID CHAR(36) NOT NULL PRIMARY KEY,
  SinavKategoriID CHAR(36) NOT NULL,
  SinavDersSabitID INT NOT NULL,
  AritmetikOrtalama DECIMAL(10,4) NULL,
  StandartSapma DECIMAL(10,4) NULL,
  DersSoruSayisi INT NOT NULL DEFAULT 0,
  BasariPuani DECIMAL(10,4) NULL,
  isPrintable TINYINT(1) NOT NULL DEFAULT 1
);

-- An exam's questions (SinavSorulariDAL), in its subjects.
CREATE TABLE SNV_SinavSorulari (
  SinavSoruID CHAR(36) NOT NULL PRIMARY KEY,
  SinavID CHAR(36) NOT NULL,
  SoruID CHAR(36) NOT NULL,
  SinavSoruDurumID INT NOT NULL DEFAULT 0,
  SinavDersID CHAR(36) NULL,
  SoruPuani DECIMAL(10,4) NULL
);

-- A student's answer to an exam question (SinavOgrenciSoruCevaplariDAL): whether it was right
-- (isDogru), the points it took and the student's answer as read.
CREATE TABLE SNV_SinavOgrenciSoruCevaplari (
  SinavOgrenciSoruCevapID CHAR(36) NOT NULL PRIMARY KEY,
  SinavKitapcikSoruCevapSiraID CHAR(36) NULL,
  SinavOgrenciID CHAR(36) NOT NULL,
  SinavSoruID CHAR(36) NOT NULL,
  AldigiPuan DECIMAL(10,4) NULL,
  isDogru TINYINT(1) NULL,
  OgrenciYaniti VARCHAR(50) NULL,
  Sure INT NULL
);

-- The exam's questions in a booklet (SNV_SinavKitapciklari, below), in the booklet's order
-- (SinavKitapcikSorulariDAL).
CREATE TABLE SNV_SinavKitapcikSorulari (
  SinavKitapcikSoruID CHAR(36) NOT NULL PRIMARY KEY,
  SinavKitapcikID CHAR(36) NOT NULL,
  SinavSoruID CHAR(36) NOT NULL,
  Sira INT NOT NULL DEFAULT 0
);

-- Exam announcements (SinavDuyurulariDAL): to a user, or to all users of an institution.
CREATE TABLE SNV_SinavDuyurulari (
  SinavDuyuruID CHAR(36) NOT NULL PRIMARY KEY,
  KurumID CHAR(36) NULL,
  SinavOkulID CHAR(36) NULL,
  UserID CHAR(36) NULL,
  SinavDuyuruTuruID INT NOT NULL,
  Mesaj TEXT NULL,
  Baslik VARCHAR(250) NULL,
  isAktif TINYINT(1) NOT NULL DEFAULT 1,
  DuyuruTarihi DATETIME NULL
);

DELIMITER $$

-- SinavlarDAL.Find: the exams of the school's teaching year that the user sees (Main.Master's
-- exam list, SinavSecimi): those the school made and those it takes part in, with their maker's
-- user name. isUserExam is 1 for the user's own exams (the "MENU_OzelSinavlar" group), else 0;
-- SinavSiniflari and SinavDersleri list the exam's classes and subjects.
CREATE PROCEDURE PRC_SNV_Sinavlar_Find(IN OkulID CHAR(36), IN UserID CHAR(36), IN EgitimYiliID INT)
BEGIN
  SELECT s.SinavID, s.OkulID, s.UserID, s.SinavTurID, s.SeviyeID, s.SinavUygulamaSekliID, s.SinavKodu,
         s.SinavAciklamasi, s.SinavTarihi, s.SinavBitisTarihi, s.SinavSuresi, s.isDegerlendirildi, s.EgitimYiliID,
         st.SinavTurAdi, sv.SeviyeKodu, u.UserName,
         CASE WHEN s.UserID = UserID THEN 1 ELSE 0 END AS isUserExam,
         COALESCE((SELECT GROUP_CONCAT(ss.SinifKodu ORDER BY ss.SinifKodu SEPARATOR ',')
                   FROM SNV_SinavSiniflari ss WHERE ss.SinavID = s.SinavID), '') AS SinavSiniflari,
         COALESCE((SELECT GROUP_CONCAT(d.DersAdi ORDER BY dsb.Sira SEPARATOR ',')
                   FROM SNV_SinavKategorileri sk
                   JOIN SNV_SinavDersleri sd ON sd.SinavKategoriID = sk.SinavKategoriID
                   JOIN SNV_SinavDersSabitleri dsb ON dsb.SinavDersSabitID = sd.SinavDersSabitID
                   JOIN GNL_Dersler d ON d.DersID = dsb.DersID
                   WHERE sk.SinavID = s.SinavID), '') AS SinavDersleri
  FROM SNV_Sinavlar s
  LEFT JOIN SNV_SinavTurleri st ON st.SinavTurID = s.SinavTurID
  LEFT JOIN GNL_Seviyeler sv ON sv.SeviyeID = s.SeviyeID
  LEFT JOIN Portal_Users u ON u.UserID = s.UserID
  WHERE s.EgitimYiliID = EgitimYiliID
    AND (s.OkulID = OkulID
         OR EXISTS (SELECT 1 FROM SNV_SinavKurumlari k JOIN SNV_SinavOkullari so ON so.SinavKurumID = k.SinavKurumID
                    WHERE k.SinavID = s.SinavID AND so.OkulID = OkulID))
  ORDER BY s.SinavTarihi DESC;
END$$

-- SinavlarDAL.Find_ByUserIDSinavlarXML: the listed exams with their type (OgretmenSinavlari).
CREATE PROCEDURE PRC_SNV_Sinavlar_Find_ByUserIDSinavlarXML(IN UserID CHAR(36), IN sinavlarXML LONGTEXT)
BEGIN
  SELECT s.SinavID, s.OkulID, s.UserID, s.SinavTurID, s.SeviyeID, s.SinavKodu, s.SinavAciklamasi,
         s.SinavTarihi, s.SinavBitisTarihi, s.isDegerlendirildi, st.SinavTurAdi
  FROM SNV_Sinavlar s
  LEFT JOIN SNV_SinavTurleri st ON st.SinavTurID = s.SinavTurID
  WHERE FIND_IN_SET(s.SinavID, REPLACE(ExtractValue(sinavlarXML, '/IDLIST/ID/@VALUE'), ' ', ',')) > 0
  ORDER BY s.SinavTarihi DESC;
END$$

-- SinavlarDAL.Find_ByUserIDOkulIDSeviyeIDPlrogramModuleKeywordXML (procedure
-- PRC_SNV_Sinavlar_Find_ByUserIDOkulIDSeviyeIDProgramModuleKeywordXML: MariaDB names are at most
-- 64 characters, so the procedure bears the first 64 of them): the exam list of Sinavlarim:
-- the listed exams (sinavXML) of the teaching year, narrowed by the words of KeywordXML
-- (<KELIMELER><KELIME Value=""/>...</KELIMELER>, each in the code or the description), by
-- sinavTamamlanmaDurumu (SinavTamamlanmaDurumlari: 1 all, 2 running, 3 not started yet,
-- 4 finished), by subject (DersID) and by topic (DugumID: a question of the exam on it); a NULL
-- subject or topic does not narrow. SeviyeID and Prog_Module take no part. isCevaplamis tells
-- whether the user (a student) has results in the exam; Adi and Soyadi name the exam's maker.
CREATE PROCEDURE PRC_SNV_Sinavlar_Find_ByUserIDOkulIDSeviyeIDProgramModuleKeyword(
  IN UserID CHAR(36), IN OkulID CHAR(36), IN SeviyeID INT, IN Prog_Module INT, IN KeywordXML LONGTEXT,
  IN sinavTamamlanmaDurumu INT, IN DersID CHAR(36), IN DugumID CHAR(36), IN sinavXML LONGTEXT, IN EgitimYiliID INT)
BEGIN
  DECLARE kelimeler TEXT DEFAULT TRIM(ExtractValue(KeywordXML, '/KELIMELER/KELIME/@Value'));

  DROP TEMPORARY TABLE IF EXISTS TMP_Sinavlarim;
  CREATE TEMPORARY TABLE TMP_Sinavlarim (SinavID CHAR(36) NOT NULL PRIMARY KEY, isCevaplamis TINYINT(1) NOT NULL);

  INSERT INTO TMP_Sinavlarim (SinavID, isCevaplamis)
  SELECT s.SinavID,
         EXISTS (SELECT 1 FROM SNV_SinavOgrencileri so
                 JOIN SNV_SinavSiniflari ss ON ss.SinavSinifID = so.SinavSinifID
                 JOIN OD_OgrenciSonuclari r ON r.SinavOgrenciID = so.SinavOgrenciID
                 WHERE ss.SinavID = s.SinavID AND so.UserID = UserID)
  FROM SNV_Sinavlar s
  WHERE FIND_IN_SET(s.SinavID, REPLACE(ExtractValue(sinavXML, '/IDLIST/ID/@VALUE'), ' ', ',')) > 0
    AND (EgitimYiliID IS NULL OR s.EgitimYiliID = EgitimYiliID)
    AND (kelimeler = '' OR NOT EXISTS (
          SELECT 1 FROM (SELECT SUBSTRING_INDEX(SUBSTRING_INDEX(kelimeler, ' ', n.i), ' ', -1) AS kelime
                         FROM (SELECT 1 AS i UNION ALL SELECT 2 UNION ALL SELECT 3 UNION ALL SELECT 4 UNION ALL SELECT 5
                               UNION ALL SELECT 6 UNION ALL SELECT 7 UNION ALL SELECT 8) n
                         WHERE n.i <= 1 + LENGTH(kelimeler) - LENGTH(REPLACE(kelimeler, ' ', ''))) w
          WHERE w.kelime <> '' AND s.SinavKodu NOT LIKE CONCAT('%', w.kelime, '%')
            AND s.SinavAciklamasi NOT LIKE CONCAT('%', w.kelime, '%')))
    AND (sinavTamamlanmaDurumu IS NULL OR sinavTamamlanmaDurumu = 1
         OR (sinavTamamlanmaDurumu = 2 AND s.SinavTarihi <= NOW() AND (s.SinavBitisTarihi IS NULL OR s.SinavBitisTarihi >= NOW()))
         OR (sinavTamamlanmaDurumu = 3 AND s.SinavTarihi > NOW())
         OR (sinavTamamlanmaDurumu = 4 AND (s.isDegerlendirildi = 1 OR s.SinavBitisTarihi < NOW())))
    AND (DersID IS NULL OR EXISTS (
          SELECT 1 FROM SNV_SinavKategorileri sk
          JOIN SNV_SinavDersleri sd ON sd.SinavKategoriID = sk.SinavKategoriID
          JOIN SNV_SinavDersSabitleri dsb ON dsb.SinavDersSabitID = sd.SinavDersSabitID
          WHERE sk.SinavID = s.SinavID AND dsb.DersID = DersID))
    AND (DugumID IS NULL OR EXISTS (
          SELECT 1 FROM SNV_SinavSorulari sso JOIN SB_Sorular q ON q.SoruID = sso.SoruID
          WHERE sso.SinavID = s.SinavID AND q.DugumID = DugumID));

  SELECT s.SinavID, s.OkulID, s.SinavTurID, s.SeviyeID, s.SinavKodu, s.SinavAciklamasi, s.SinavTarihi,
         s.SinavBitisTarihi, s.isDegerlendirildi, s.isOgrenciSinavSoruVisible, st.SinavTurAdi,
         k.Adi, k.Soyadi, t.isCevaplamis
  FROM TMP_Sinavlarim t
  JOIN SNV_Sinavlar s ON s.SinavID = t.SinavID
  LEFT JOIN SNV_SinavTurleri st ON st.SinavTurID = s.SinavTurID
  LEFT JOIN Portal_Users u ON u.UserID = s.UserID
  LEFT JOIN GNL_Kisiler k ON k.KisiID = u.KisiID
  ORDER BY s.SinavTarihi DESC;

  DROP TEMPORARY TABLE TMP_Sinavlarim;
END$$

-- SinavDersleriDAL.Find_BySinavIDs: the subjects of the listed exams, once each.
CREATE PROCEDURE PRC_SNV_SinavDersleri_Find_BySinavIDs(IN sinavlarXML LONGTEXT)
BEGIN
  SELECT d.DersID, d.DersAdi
  FROM GNL_Dersler d
  WHERE EXISTS (SELECT 1 FROM SNV_SinavKategorileri sk
                JOIN SNV_SinavDersleri sd ON sd.SinavKategoriID = sk.SinavKategoriID
                JOIN SNV_SinavDersSabitleri dsb ON dsb.SinavDersSabitID = sd.SinavDersSabitID
                WHERE dsb.DersID = d.DersID
                  AND FIND_IN_SET(sk.SinavID, REPLACE(ExtractValue(sinavlarXML, '/IDLIST/ID/@VALUE'), ' ', ',')) > 0)
  ORDER BY d.DersAdi;
END$$

-- SinavDersleriDAL.SinavDersKonulari_Find_BySinavIDs: the topics of the questions of that subject
-- in the listed exams, once each.
CREATE PROCEDURE PRC_SNV_SinavDersleri_DersKonulari_Find_BySinavIDs(IN sinavlarXML LONGTEXT, IN DersID CHAR(36))
BEGIN
  SELECT dg.DugumID, dg.DugumAciklama
  FROM KA_Dugumler dg
  WHERE EXISTS (SELECT 1 FROM SNV_SinavSorulari sso
                JOIN SB_Sorular q ON q.SoruID = sso.SoruID
                JOIN SNV_SinavDersleri sd ON sd.SinavDersID = sso.SinavDersID
                JOIN SNV_SinavDersSabitleri dsb ON dsb.SinavDersSabitID = sd.SinavDersSabitID
                WHERE q.DugumID = dg.DugumID AND dsb.DersID = DersID
                  AND FIND_IN_SET(sso.SinavID, REPLACE(ExtractValue(sinavlarXML, '/IDLIST/ID/@VALUE'), ' ', ',')) > 0)
  ORDER BY dg.DugumSira, dg.DugumAciklama;
END$$

-- SinavDuyurulariDAL.Find: the exam announcements to the user and to all users of the user's
-- institution, and those to the institution as an exam's school (SinavOkulID), latest first.
CREATE PROCEDURE PRC_SNV_SinavDuyurulari_Find(IN UserID CHAR(36))
BEGIN
  SELECT d.SinavDuyuruID, d.KurumID, d.SinavOkulID, d.UserID, d.SinavDuyuruTuruID, d.Mesaj, d.Baslik,
         d.isAktif, d.DuyuruTarihi
  FROM SNV_SinavDuyurulari d
  WHERE d.UserID = UserID
     OR (d.UserID IS NULL AND d.KurumID IN (SELECT u.KurumID FROM Portal_Users u WHERE u.UserID = UserID))
     OR (d.UserID IS NULL AND d.SinavOkulID IN (SELECT sok.SinavOkulID FROM SNV_SinavOkullari sok
                                                JOIN GNL_Okullar o ON o.OkulID = sok.OkulID
                                                JOIN Portal_Users u ON u.KurumID = o.KurumID
                                                WHERE u.UserID = UserID))
  ORDER BY d.DuyuruTarihi DESC;
END$$

-- SinavOgrencileriDAL.FindDersBasariIstatistikleri: the user's success in each subject over the
-- school's exams of the teaching year: the share of right answers in the subject's questions,
-- in percent (YuzdeOrani).
CREATE PROCEDURE PRC_SNV_SinavOgrencileri_FindDersBasariIstatistikleri(IN OkulID CHAR(36), IN UserID CHAR(36), IN EgitimYiliID SMALLINT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS TMP_DersBasari;
  CREATE TEMPORARY TABLE TMP_DersBasari (DersID CHAR(36) NOT NULL PRIMARY KEY, DogruSayisi INT NOT NULL,
    YanlisSayisi INT NOT NULL, ToplamSoruSayisi INT NOT NULL, YuzdeOrani INT NOT NULL);

  INSERT INTO TMP_DersBasari (DersID, DogruSayisi, YanlisSayisi, ToplamSoruSayisi, YuzdeOrani)
  SELECT dsb.DersID, SUM(r.DogruSayisi), SUM(r.YanlisSayisi), SUM(sd.DersSoruSayisi),
         CASE WHEN SUM(sd.DersSoruSayisi) > 0 THEN ROUND(100 * SUM(r.DogruSayisi) / SUM(sd.DersSoruSayisi)) ELSE 0 END
  FROM SNV_SinavOgrencileri so
  JOIN SNV_SinavSiniflari ss ON ss.SinavSinifID = so.SinavSinifID
  JOIN SNV_Sinavlar s ON s.SinavID = ss.SinavID
  JOIN OD_OgrenciSonuclari r ON r.SinavOgrenciID = so.SinavOgrenciID
  JOIN SNV_SinavDersleri sd ON sd.SinavDersID = r.SinavDersID
  JOIN SNV_SinavDersSabitleri dsb ON dsb.SinavDersSabitID = sd.SinavDersSabitID
  WHERE so.UserID = UserID AND s.OkulID = OkulID AND s.EgitimYiliID = EgitimYiliID
  GROUP BY dsb.DersID;

  SELECT t.DersID, d.DersAdi, t.DogruSayisi, t.YanlisSayisi, t.ToplamSoruSayisi, t.YuzdeOrani
  FROM TMP_DersBasari t JOIN GNL_Dersler d ON d.DersID = t.DersID
  ORDER BY d.DersAdi;

  DROP TEMPORARY TABLE TMP_DersBasari;
END$$

DELIMITER ;

-- The fields of an optical form (OptikFormDetaylariDAL): a subject's answer field points at its
-- SinavDersSabitID; Baslangic/Bitis are the columns on the form, *Org the form's defaults;
-- AlanAdi names a field that is no subject's (the student number, the booklet...).
CREATE TABLE IF NOT EXISTS SNV_OptikFormDetaylari (
  OptikFormDetayID INT NOT NULL PRIMARY KEY,
  OptikFormID INT NOT NULL,
  OptikFormAlanTurID INT NOT NULL,
  SinavDersSabitID INT NULL,
  OptikFormAlanDBKarsilikID INT NULL,
  Sira INT NOT NULL DEFAULT 0,
  Baslangic INT NOT NULL DEFAULT 0,
  Bitis INT NOT NULL DEFAULT 0,
  BaslangicOrg INT NOT NULL DEFAULT 0,
  BitisOrg INT NOT NULL DEFAULT 0,
  AlanAdi VARCHAR(100) NULL,
  Uzunluk INT AS (Bitis - Baslangic + 1) VIRTUAL
);

DELIMITER $$

-- OptikFormDetaylariDAL.Save: inserts the field with the given id or updates it.
CREATE OR REPLACE PROCEDURE PRC_SNV_OptikFormDetaylari_Save(INOUT OptikFormDetayID INT, IN OptikFormID INT,
  IN OptikFormAlanTurID INT, IN SinavDersSabitID INT, IN OptikFormAlanDBKarsilikID INT, IN Sira INT,
  IN Baslangic INT, IN Bitis INT)
BEGIN
  INSERT INTO SNV_OptikFormDetaylari (OptikFormDetayID, OptikFormID, OptikFormAlanTurID, SinavDersSabitID,
    OptikFormAlanDBKarsilikID, Sira, Baslangic, Bitis, BaslangicOrg, BitisOrg)
  VALUES (OptikFormDetayID, OptikFormID, OptikFormAlanTurID, SinavDersSabitID, OptikFormAlanDBKarsilikID,
    Sira, Baslangic, Bitis, Baslangic, Bitis)
  ON DUPLICATE KEY UPDATE OptikFormID = VALUES(OptikFormID), OptikFormAlanTurID = VALUES(OptikFormAlanTurID),
    SinavDersSabitID = VALUES(SinavDersSabitID), OptikFormAlanDBKarsilikID = VALUES(OptikFormAlanDBKarsilikID),
    Sira = VALUES(Sira), Baslangic = VALUES(Baslangic), Bitis = VALUES(Bitis);
END$$

-- OptikFormDetaylariDAL.Delete: removes one field.
CREATE OR REPLACE PROCEDURE PRC_SNV_OptikFormDetaylari_Delete(IN OptikFormDetayID INT)
BEGIN
  DELETE FROM SNV_OptikFormDetaylari WHERE SNV_OptikFormDetaylari.OptikFormDetayID = OptikFormDetayID;
END$$

-- SinavKurumlariDAL.FindBySinavIDSinavOkullari: the schools that take part in the exam (the exam
-- schools a main institution's user picks from, Common.BindSinavKurumlari).
CREATE PROCEDURE PRC_SNV_SinavKurumlari_FindBySinavIDSinavOkullari(IN SinavID CHAR(36))
BEGIN
  SELECT sok.SinavOkulID, sok.SinavKurumID, o.OkulID, o.OkulAdi, o.KurumID
  FROM SNV_SinavKurumlari sk
  JOIN SNV_SinavOkullari sok ON sok.SinavKurumID = sk.SinavKurumID
  JOIN GNL_Okullar o ON o.OkulID = sok.OkulID
  WHERE sk.SinavID = SinavID
  ORDER BY o.OkulAdi;
END$$

DELIMITER ;

-- The exam's building proctors (BinaSorumlulariDAL), as the exam seating assigns them.
CREATE TABLE SNV_BinaSorumlulari (
  BinaSorumlulariID CHAR(36) NOT NULL PRIMARY KEY,
  SinavID CHAR(36) NOT NULL,
  BinaID CHAR(36) NOT NULL,
  UserID CHAR(36) NOT NULL,
  Aciklama VARCHAR(250) NULL
);

-- The exam's floor and room proctors (KatSorumlulariDAL, MekanSorumlulariDAL), likewise.
CREATE TABLE SNV_KatSorumlulari (
  KatSorumlulariID CHAR(36) NOT NULL PRIMARY KEY,
  SinavID CHAR(36) NOT NULL,
  KatID CHAR(36) NOT NULL,
  UserID CHAR(36) NOT NULL,
  Aciklama VARCHAR(250) NULL
);

CREATE TABLE SNV_MekanSorumlulari (
  MekanSorumlulariID CHAR(36) NOT NULL PRIMARY KEY,
  SinavID CHAR(36) NOT NULL,
  MekanID CHAR(36) NOT NULL,
  UserID CHAR(36) NOT NULL,
  Aciklama VARCHAR(250) NULL
);

DELIMITER $$

-- SinavDuyurulariDAL.GetByID (SinavDuyurulariBLL.Get): one announcement.
CREATE PROCEDURE PRC_SNV_SinavDuyurulari_Get(IN SinavDuyuruID CHAR(36))
BEGIN
  SELECT d.SinavDuyuruID, d.KurumID, d.SinavOkulID, d.UserID, d.SinavDuyuruTuruID, d.Mesaj, d.Baslik,
         d.isAktif, d.DuyuruTarihi
  FROM SNV_SinavDuyurulari d
  WHERE d.SinavDuyuruID = SinavDuyuruID;
END$$

-- SinavDuyurulariDAL.Save: writes an announcement (isAktif comes as the text of a bool).
CREATE PROCEDURE PRC_SNV_SinavDuyurulari_Save(INOUT SinavDuyuruID CHAR(36), IN KurumID CHAR(36), IN SinavOkulID CHAR(36),
  IN UserID CHAR(36), IN SinavDuyuruTuruID INT, IN Mesaj TEXT, IN Baslik VARCHAR(250), IN isAktif VARCHAR(10),
  IN DuyuruTarihi DATETIME)
BEGIN
  IF SinavDuyuruID IS NULL THEN
    SET SinavDuyuruID = UUID();
  END IF;
  DELETE d FROM SNV_SinavDuyurulari d WHERE d.SinavDuyuruID = SinavDuyuruID;
  INSERT INTO SNV_SinavDuyurulari (SinavDuyuruID, KurumID, SinavOkulID, UserID, SinavDuyuruTuruID, Mesaj, Baslik, isAktif, DuyuruTarihi)
  VALUES (SinavDuyuruID, KurumID, SinavOkulID, UserID, SinavDuyuruTuruID, Mesaj, Baslik, isAktif IN ('True', '1'), DuyuruTarihi);
END$$

-- BinaSorumlulariDAL.saveXML: the building's proctors in the exam become the users of
-- <Gorevli><GorevliID UserID="..."/>...</Gorevli>.
CREATE PROCEDURE PRC_SNV_BinaSorumlulari_SaveXML(IN SinavID CHAR(36), IN BinaID CHAR(36), IN UserXML LONGTEXT)
BEGIN
  DECLARE n INT DEFAULT ExtractValue(UserXML, 'count(/Gorevli/GorevliID)');
  DECLARE i INT DEFAULT 1;
  DELETE b FROM SNV_BinaSorumlulari b WHERE b.SinavID = SinavID AND b.BinaID = BinaID;
  WHILE i <= n DO
    INSERT INTO SNV_BinaSorumlulari (BinaSorumlulariID, SinavID, BinaID, UserID)
    VALUES (UUID(), SinavID, BinaID, ExtractValue(UserXML, CONCAT('/Gorevli/GorevliID[', i, ']/@UserID')));
    SET i = i + 1;
  END WHILE;
END$$

-- BinaSorumlulariDAL.FindSorumluOlanlarByKurumIDSinavID: the exam's proctors in the institution's
-- buildings with their kind (TIP, a SinavSorumluTurleri value) and their place (SinavYeriAciklama).
CREATE PROCEDURE PRC_SNV_BinaSorumlulari_FindSorumluOlanlarByKurumIDSinavID(IN KurumID CHAR(36), IN SinavID CHAR(36))
BEGIN
  SELECT k.Adi, k.Soyadi, 1 AS TIP, u.UserID, bn.Aciklama AS SinavYeriAciklama, NULL AS SinavOkulID
  FROM SNV_BinaSorumlulari b
  JOIN SNV_Binalar bn ON bn.BinaID = b.BinaID
  JOIN Portal_Users u ON u.UserID = b.UserID
  JOIN GNL_Kisiler k ON k.KisiID = u.KisiID
  WHERE b.SinavID = SinavID AND bn.KurumID = KurumID
  ORDER BY k.Adi, k.Soyadi;
END$$

-- SinavOgrencileriDAL.Find: the exam's students with their exam class, school and person.
CREATE PROCEDURE PRC_SNV_SinavOgrencileri_Find(IN SinavID CHAR(36))
BEGIN
  SELECT so.SinavOgrenciID, so.SinavSinifID, so.UserID, so.SinavKitapcikID, so.SinavaGirecegiOkulID, so.SinavOkulID,
         so.OgrenciNumarasi, so.MekanYeriSiraNo, ss.SinifKodu, k.Adi, k.Soyadi, k.TCKimlikNo
  FROM SNV_SinavOgrencileri so
  JOIN SNV_SinavSiniflari ss ON ss.SinavSinifID = so.SinavSinifID
  JOIN Portal_Users u ON u.UserID = so.UserID
  JOIN GNL_Kisiler k ON k.KisiID = u.KisiID
  WHERE ss.SinavID = SinavID
  ORDER BY ss.SinifKodu, so.OgrenciNumarasi, k.Adi, k.Soyadi;
END$$

-- SinavOgrencileriDAL.SaveAllKurum: the students of the exam's level in every school taking part
-- (in the exam's teaching year) become the exam's students, each in the exam class of its class
-- code (made when the exam has none); those already in the exam are kept.
CREATE PROCEDURE PRC_SNV_SinavOgrencileri_SaveAllKurum(IN SinavID CHAR(36))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS TMP_KurumOgrencileri;
  CREATE TEMPORARY TABLE TMP_KurumOgrencileri AS
  SELECT o.UserID, o.OgrenciNumarasi, sf.SinifKodu, sok.OkulID, sok.SinavOkulID
  FROM SNV_Sinavlar s
  JOIN SNV_SinavKurumlari sk ON sk.SinavID = s.SinavID
  JOIN SNV_SinavOkullari sok ON sok.SinavKurumID = sk.SinavKurumID
  JOIN GNL_OkulSeviyeleri os ON os.OkulID = sok.OkulID AND os.SeviyeID = s.SeviyeID AND os.EgitimYiliID = s.EgitimYiliID
  JOIN GNL_Siniflar sf ON sf.OkulSeviyeID = os.OkulSeviyeID
  JOIN GNL_Ogrenciler o ON o.SinifID = sf.SinifID
  WHERE s.SinavID = SinavID
    AND NOT EXISTS (SELECT 1 FROM SNV_SinavOgrencileri x JOIN SNV_SinavSiniflari xs ON xs.SinavSinifID = x.SinavSinifID
                    WHERE xs.SinavID = SinavID AND x.UserID = o.UserID);

  INSERT INTO SNV_SinavSiniflari (SinavSinifID, SinavID, SinifKodu, SinavTarihi)
  SELECT UUID(), SinavID, t.SinifKodu, (SELECT s.SinavTarihi FROM SNV_Sinavlar s WHERE s.SinavID = SinavID)
  FROM (SELECT DISTINCT SinifKodu FROM TMP_KurumOgrencileri) t
  WHERE NOT EXISTS (SELECT 1 FROM SNV_SinavSiniflari ss WHERE ss.SinavID = SinavID AND ss.SinifKodu = t.SinifKodu);

  INSERT INTO SNV_SinavOgrencileri (SinavOgrenciID, SinavSinifID, UserID, SinavaGirecegiOkulID, SinavOkulID, OgrenciNumarasi)
  SELECT UUID(), (SELECT MIN(ss.SinavSinifID) FROM SNV_SinavSiniflari ss WHERE ss.SinavID = SinavID AND ss.SinifKodu = t.SinifKodu),
         t.UserID, t.OkulID, t.SinavOkulID, t.OgrenciNumarasi
  FROM TMP_KurumOgrencileri t;

  DROP TEMPORARY TABLE TMP_KurumOgrencileri;
END$$

-- SinavKategorileriDAL.Find_BySinavID: an exam's categories with their section category's name
-- (the score reports' category selector, Reports/OD/Selectors/KategoriSelector.ascx).
CREATE OR REPLACE PROCEDURE PRC_SNV_SinavKategorileri_Find_BySinavID(IN SinavID CHAR(36))
BEGIN
  SELECT sk.SinavKategoriID, sk.SinavID, sk.BolumKategoriID, sk.AritmetikOrtalama, sk.StandartSapma, bk.BolumKategoriAdi
  FROM SNV_SinavKategorileri sk
  LEFT JOIN SNV_BolumKategorileri bk ON CAST(bk.BolumKategoriID AS CHAR) = sk.BolumKategoriID
  WHERE sk.SinavID = SinavID;
END$$

-- SinavOgrencileriDAL.FindBySinavIDOkulIDUserID_Rpt: the exam's classes by exam school and class
-- code with their students' count, the school, its province, district and type (the score
-- reports' class selector Reports/OD/SinifSelector.ascx; the class lists of the exam's student
-- pages read the codes). A class's school is its students' exam school, else the exam's own
-- school. All schools of the exam for a user of the exam's own school, else those of the user's
-- school; of that kind of institution (KurumNitelikleri; HicBiri 0 and an institution of no kind,
-- HicBiri or NULL as KurumBLL reads it, pass). Ordered by type, province, district, school as the
-- selector's tree groups them.
CREATE OR REPLACE PROCEDURE PRC_SNV_SinavOgrencileri_SinavSiniflari_Find(IN SinavID CHAR(36), IN OkulID CHAR(36),
  IN UserID CHAR(36), IN KurumNitelikID INT)
BEGIN
  SELECT so.SinavOkulID, ss.SinifKodu, MIN(ss.SinavSinifID) AS SinavSinifID, COUNT(so.SinavOgrenciID) AS OgrenciSayisi,
         o.OkulID, o.ALRINIAKodu, o.OkulAdi, IFNULL(il.IlAdi, '') AS IlAdi, IFNULL(ilce.IlceAdi, '') AS IlceAdi,
         k.AlriniaKurumTurID, IFNULL(t.AlriniaKurumTuru, '') AS AlriniaKurumTuru
  FROM SNV_SinavSiniflari ss
  JOIN SNV_Sinavlar s ON s.SinavID = ss.SinavID
  LEFT JOIN SNV_SinavOgrencileri so ON so.SinavSinifID = ss.SinavSinifID
  LEFT JOIN SNV_SinavOkullari sok ON sok.SinavOkulID = so.SinavOkulID
  JOIN GNL_Okullar o ON o.OkulID = IFNULL(sok.OkulID, s.OkulID)
  JOIN GNL_Kurumlar k ON k.KurumID = o.KurumID
  LEFT JOIN GNL_AlriniaKurumTurleri t ON t.AlriniaKurumTurID = k.AlriniaKurumTurID
  LEFT JOIN GNL_IletisimBilgileri ib ON ib.IletisimBilgiID = o.IletisimBilgiID
  LEFT JOIN GNL_Adresler a ON a.AdresID = ib.AdresID
  LEFT JOIN GNL_Ilceler ilce ON ilce.IlceID = a.IlceID
  LEFT JOIN GNL_Il il ON il.IlID = ilce.IlID
  WHERE ss.SinavID = SinavID AND (s.OkulID = OkulID OR o.OkulID = OkulID)
    AND (KurumNitelikID = 0 OR IFNULL(k.KurumNitelikID, 0) = 0 OR k.KurumNitelikID = KurumNitelikID)
  GROUP BY so.SinavOkulID, ss.SinifKodu, o.OkulID, o.ALRINIAKodu, o.OkulAdi, il.IlAdi, ilce.IlceAdi, k.AlriniaKurumTurID, t.AlriniaKurumTuru
  ORDER BY AlriniaKurumTuru, IlAdi, IlceAdi, o.OkulAdi, so.SinavOkulID, ss.SinifKodu;
END$$

-- SinavOgrencileriDAL.FindBySinavIDOkulIDUserIDOkulGrubu_Rpt: the same rows, for the tree grouped
-- by school type (their order already groups them so).
CREATE OR REPLACE PROCEDURE PRC_SNV_SinavOgrencileri_SinavSiniflari_FindByOkulGrubu(IN SinavID CHAR(36), IN OkulID CHAR(36),
  IN UserID CHAR(36), IN KurumNitelikID INT)
BEGIN
  CALL PRC_SNV_SinavOgrencileri_SinavSiniflari_Find(SinavID, OkulID, UserID, KurumNitelikID);
END$$

DELIMITER ;

DELIMITER $$

-- The exam students' procedures that the registration pages (SinavBilgiToplama with its panels
-- SinavOgrencileri, SistemdekiOgrencilerdenAktarma, SinavDahaOnceSinavaGirmisOgrenciler,
-- SinavYeniKayit) and the imports reach through SinavOgrencileriDAL. A student sits in the exam
-- class (SNV_SinavSiniflari) of his class code, made on the exam's date when the exam has none.

-- SinavOgrencileriDAL.Save: writes an exam student; with a class code (SinifKodu) the student
-- goes to the exam class of that code in the exam of SinavSinifID. A zero student number or seat
-- is stored as none.
CREATE PROCEDURE PRC_SNV_SinavOgrencileri_Save(INOUT SinavOgrenciID CHAR(36), IN SinavSinifID CHAR(36), IN UserID CHAR(36),
  IN SinavKitapcikID CHAR(36), IN SinavaGirecegiOkulID CHAR(36), IN SinavOkulID CHAR(36), IN OgrenciNumarasi BIGINT,
  IN MekanYeriSiraNo INT, IN SinifKodu VARCHAR(20))
BEGIN
  DECLARE vSinavID CHAR(36) DEFAULT (SELECT ss.SinavID FROM SNV_SinavSiniflari ss WHERE ss.SinavSinifID = SinavSinifID);
  DECLARE vSinavSinifID CHAR(36) DEFAULT SinavSinifID;
  IF COALESCE(SinifKodu, '') <> '' THEN
    SET vSinavSinifID = (SELECT MIN(ss.SinavSinifID) FROM SNV_SinavSiniflari ss WHERE ss.SinavID = vSinavID AND ss.SinifKodu = SinifKodu);
    IF vSinavSinifID IS NULL THEN
      SET vSinavSinifID = UUID();
      INSERT INTO SNV_SinavSiniflari (SinavSinifID, SinavID, SinifKodu, SinavTarihi)
      SELECT vSinavSinifID, vSinavID, SinifKodu, s.SinavTarihi FROM SNV_Sinavlar s WHERE s.SinavID = vSinavID;
    END IF;
  END IF;
  IF SinavOgrenciID IS NULL THEN
    SET SinavOgrenciID = UUID();
  END IF;
  DELETE so FROM SNV_SinavOgrencileri so WHERE so.SinavOgrenciID = SinavOgrenciID;
  INSERT INTO SNV_SinavOgrencileri (SinavOgrenciID, SinavSinifID, UserID, SinavKitapcikID, SinavaGirecegiOkulID, SinavOkulID,
    OgrenciNumarasi, MekanYeriSiraNo)
  VALUES (SinavOgrenciID, vSinavSinifID, UserID, SinavKitapcikID, SinavaGirecegiOkulID, SinavOkulID,
    NULLIF(OgrenciNumarasi, 0), NULLIF(MekanYeriSiraNo, 0));
END$$

-- SinavOgrencileriDAL.GetByID (SinavOgrencileriBLL.Get): one exam student with his class code.
CREATE PROCEDURE PRC_SNV_SinavOgrencileri_Get(IN SinavOgrenciID CHAR(36))
BEGIN
  SELECT so.SinavOgrenciID, so.SinavSinifID, so.UserID, so.SinavKitapcikID, so.SinavaGirecegiOkulID, so.SinavOkulID,
         COALESCE(so.OgrenciNumarasi, 0) AS OgrenciNumarasi, so.MekanYeriSiraNo, ss.SinifKodu
  FROM SNV_SinavOgrencileri so JOIN SNV_SinavSiniflari ss ON ss.SinavSinifID = so.SinavSinifID
  WHERE so.SinavOgrenciID = SinavOgrenciID;
END$$

-- SinavOgrencileriDAL.Delete: an exam student, with his results.
CREATE PROCEDURE PRC_SNV_SinavOgrencileri_Delete(IN SinavOgrenciID CHAR(36))
BEGIN
  DELETE r FROM OD_OgrenciSonuclari r WHERE r.SinavOgrenciID = SinavOgrenciID;
  DELETE so FROM SNV_SinavOgrencileri so WHERE so.SinavOgrenciID = SinavOgrenciID;
END$$

-- SinavOgrencileriDAL.DeleteBySinavOkulIDSinifKodu: the exam students of a school in a class.
CREATE PROCEDURE PRC_SNV_SinavOgrencileri_DeleteBySinavOkulIDSinifKodu(IN SinavOkulID CHAR(36), IN SinifKodu VARCHAR(20))
BEGIN
  DELETE r FROM OD_OgrenciSonuclari r
    JOIN SNV_SinavOgrencileri so ON so.SinavOgrenciID = r.SinavOgrenciID
    JOIN SNV_SinavSiniflari ss ON ss.SinavSinifID = so.SinavSinifID
  WHERE so.SinavOkulID = SinavOkulID AND ss.SinifKodu = SinifKodu;
  DELETE so FROM SNV_SinavOgrencileri so
    JOIN SNV_SinavSiniflari ss ON ss.SinavSinifID = so.SinavSinifID
  WHERE so.SinavOkulID = SinavOkulID AND ss.SinifKodu = SinifKodu;
END$$

-- SinavOgrencileriDAL.SaveXML: the users of <IDLIST><ID VALUE="UserID" SinavaGirecegiOkulID="..."
-- isSave="1|0"/>...</IDLIST> join the exam (isSave 0 leaves it) in the exam's school of that
-- school, in the exam class of their class in the teaching year of DersYiliID (else the exam's
-- first class); those in the exam already stay as they are.
CREATE PROCEDURE PRC_SNV_SinavOgrencileri_Save_XML(IN SinavID CHAR(36), IN OgrencilerXML LONGTEXT, IN DersYiliID CHAR(36))
BEGIN
  DECLARE n INT DEFAULT ExtractValue(OgrencilerXML, 'count(/IDLIST/ID)');
  DECLARE i INT DEFAULT 1;
  DECLARE p VARCHAR(50);
  DECLARE vUserID, vOkulID, vSinavSinifID CHAR(36);
  DECLARE vSinifKodu VARCHAR(20);
  DECLARE vEgitimYiliID INT DEFAULT (SELECT dy.EgitimYiliID FROM GNL_DersYillari dy WHERE dy.DersYiliID = DersYiliID);
  WHILE i <= n DO
    SET p = CONCAT('/IDLIST/ID[', i, ']/@');
    SET vUserID = ExtractValue(OgrencilerXML, CONCAT(p, 'VALUE'));
    SET vOkulID = ExtractValue(OgrencilerXML, CONCAT(p, 'SinavaGirecegiOkulID'));
    IF ExtractValue(OgrencilerXML, CONCAT(p, 'isSave')) = '0' THEN
      DELETE r FROM OD_OgrenciSonuclari r
        JOIN SNV_SinavOgrencileri so ON so.SinavOgrenciID = r.SinavOgrenciID
        JOIN SNV_SinavSiniflari ss ON ss.SinavSinifID = so.SinavSinifID
      WHERE ss.SinavID = SinavID AND so.UserID = vUserID;
      DELETE so FROM SNV_SinavOgrencileri so JOIN SNV_SinavSiniflari ss ON ss.SinavSinifID = so.SinavSinifID
      WHERE ss.SinavID = SinavID AND so.UserID = vUserID;
    ELSEIF NOT EXISTS (SELECT 1 FROM SNV_SinavOgrencileri so JOIN SNV_SinavSiniflari ss ON ss.SinavSinifID = so.SinavSinifID
                       WHERE ss.SinavID = SinavID AND so.UserID = vUserID) THEN
      SET vSinifKodu = (SELECT MIN(sf.SinifKodu) FROM GNL_Ogrenciler o
                        JOIN GNL_Siniflar sf ON sf.SinifID = o.SinifID
                        JOIN GNL_OkulSeviyeleri os ON os.OkulSeviyeID = sf.OkulSeviyeID
                        WHERE o.UserID = vUserID AND os.EgitimYiliID = vEgitimYiliID);
      SET vSinavSinifID = (SELECT MIN(ss.SinavSinifID) FROM SNV_SinavSiniflari ss WHERE ss.SinavID = SinavID AND ss.SinifKodu = vSinifKodu);
      IF vSinifKodu IS NULL THEN
        SET vSinavSinifID = (SELECT ss.SinavSinifID FROM SNV_SinavSiniflari ss WHERE ss.SinavID = SinavID ORDER BY ss.SinifKodu LIMIT 1);
      ELSEIF vSinavSinifID IS NULL THEN
        SET vSinavSinifID = UUID();
        INSERT INTO SNV_SinavSiniflari (SinavSinifID, SinavID, SinifKodu, SinavTarihi)
        SELECT vSinavSinifID, SinavID, vSinifKodu, s.SinavTarihi FROM SNV_Sinavlar s WHERE s.SinavID = SinavID;
      END IF;
      INSERT INTO SNV_SinavOgrencileri (SinavOgrenciID, SinavSinifID, UserID, SinavaGirecegiOkulID, SinavOkulID, OgrenciNumarasi)
      SELECT UUID(), vSinavSinifID, vUserID, vOkulID,
             (SELECT sok.SinavOkulID FROM SNV_SinavOkullari sok JOIN SNV_SinavKurumlari sk ON sk.SinavKurumID = sok.SinavKurumID
              WHERE sk.SinavID = SinavID AND sok.OkulID = vOkulID LIMIT 1),
             (SELECT MIN(o.OgrenciNumarasi) FROM GNL_Ogrenciler o WHERE o.UserID = vUserID);
    END IF;
    SET i = i + 1;
  END WHILE;
END$$

-- SinavOgrencileriDAL.FindBySinavIDOkulID: the exam's schools and, in each, its classes, with
-- their student counts (the page filters the schools the user may see).
CREATE PROCEDURE PRC_SNV_SinavOgrencileri_FindBySinavIDOkulID(IN SinavID CHAR(36), IN OkulID CHAR(36))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS TMP_SinavSiniflari;
  CREATE TEMPORARY TABLE TMP_SinavSiniflari (SinavOkulID CHAR(36) NOT NULL, SinifKodu VARCHAR(20) NOT NULL,
    OgrenciSayisi INT NOT NULL, OkulOgrenciSayisi INT NOT NULL);
  INSERT INTO TMP_SinavSiniflari (SinavOkulID, SinifKodu, OgrenciSayisi, OkulOgrenciSayisi)
  SELECT so.SinavOkulID, ss.SinifKodu, COUNT(*),
         (SELECT COUNT(*) FROM SNV_SinavOgrencileri x WHERE x.SinavOkulID = so.SinavOkulID)
  FROM SNV_SinavOgrencileri so JOIN SNV_SinavSiniflari ss ON ss.SinavSinifID = so.SinavSinifID
  WHERE ss.SinavID = SinavID
  GROUP BY so.SinavOkulID, ss.SinifKodu;

  SELECT t.SinavOkulID, o.OkulID, COALESCE(il.IlAdi, '') AS IlAdi, COALESCE(ilce.IlceAdi, '') AS IlceAdi, o.ALRINIAKodu,
         o.OkulAdi, t.OkulOgrenciSayisi, t.SinifKodu, t.OgrenciSayisi
  FROM TMP_SinavSiniflari t
  JOIN SNV_SinavOkullari sok ON sok.SinavOkulID = t.SinavOkulID
  JOIN GNL_Okullar o ON o.OkulID = sok.OkulID
  LEFT JOIN GNL_IletisimBilgileri ib ON ib.IletisimBilgiID = o.IletisimBilgiID
  LEFT JOIN GNL_Adresler a ON a.AdresID = ib.AdresID
  LEFT JOIN GNL_Ilceler ilce ON ilce.IlceID = a.IlceID
  LEFT JOIN GNL_Il il ON il.IlID = ilce.IlID
  ORDER BY o.OkulAdi, t.SinavOkulID, t.SinifKodu;
  DROP TEMPORARY TABLE TMP_SinavSiniflari;
END$$

-- SinavOgrencileriDAL.FindBySinavIDOkulIDSearch: the exam students whose name matches SearchStr
-- (a LIKE pattern), of all the exam's schools (ShowAll) or of OkulID only.
CREATE PROCEDURE PRC_SNV_SinavOgrencileri_FindBySinavIDOkulIDSearch(IN SinavID CHAR(36), IN OkulID CHAR(36), IN ShowAll TINYINT(1),
  IN SearchStr VARCHAR(250))
BEGIN
  SELECT so.SinavOkulID, o.OkulAdi, ss.SinifKodu, k.Adi, k.Soyadi, so.SinavOgrenciID
  FROM SNV_SinavOgrencileri so
  JOIN SNV_SinavSiniflari ss ON ss.SinavSinifID = so.SinavSinifID
  JOIN SNV_SinavOkullari sok ON sok.SinavOkulID = so.SinavOkulID
  JOIN GNL_Okullar o ON o.OkulID = sok.OkulID
  JOIN Portal_Users u ON u.UserID = so.UserID
  JOIN GNL_Kisiler k ON k.KisiID = u.KisiID
  WHERE ss.SinavID = SinavID AND (ShowAll OR sok.OkulID = OkulID)
    AND CONCAT(k.Adi, ' ', k.Soyadi) LIKE SearchStr
  ORDER BY o.OkulAdi, so.SinavOkulID, ss.SinifKodu, k.Adi, k.Soyadi;
END$$

-- SinavOgrencileriDAL.FindBySinavOkulIDSinifKodu: the exam students of a school in a class;
-- isOgrenciDisaridan marks ("* ") those who are no student of a school (registered for exams).
CREATE PROCEDURE PRC_SNV_SinavOgrencileri_FindBySinavOkulIDSinifKodu(IN SinavOkulID CHAR(36), IN SinifKodu VARCHAR(20))
BEGIN
  SELECT CASE WHEN EXISTS (SELECT 1 FROM GNL_Ogrenciler o WHERE o.UserID = so.UserID) THEN '' ELSE '* ' END AS isOgrenciDisaridan,
         k.Adi, k.Soyadi, k.TCKimlikNo, so.SinavOgrenciID, so.UserID
  FROM SNV_SinavOgrencileri so
  JOIN SNV_SinavSiniflari ss ON ss.SinavSinifID = so.SinavSinifID
  JOIN Portal_Users u ON u.UserID = so.UserID
  JOIN GNL_Kisiler k ON k.KisiID = u.KisiID
  WHERE so.SinavOkulID = SinavOkulID AND ss.SinifKodu = SinifKodu
  ORDER BY k.Adi, k.Soyadi;
END$$

-- SinavOgrencileriDAL.FindHasOgrenciRoleButNotOgrenciByKurumIDSinavID (procedure
-- PRC_SNV_SinavOgrencileri_FindHasOgrenciRoleButNotOgrenciInKurumBySinavIDKurumID, cut to 64
-- characters): the users of the institution and of those under it who have the role Ogrenci, are
-- no school's students and sat an exam before, and are not in this exam (Sec 0).
CREATE PROCEDURE PRC_SNV_SinavOgrencileri_FindHasOgrenciRoleButNotOgrenciInKurumB(IN KurumID CHAR(36), IN SinavID CHAR(36))
BEGIN
  SELECT 0 AS Sec, u.UserID, u.UserName, k.TCKimlikNo, k.Adi, k.Soyadi, k.EPosta, u.KurumID
  FROM Portal_Users u
  JOIN GNL_Kisiler k ON k.KisiID = u.KisiID
  WHERE (u.KurumID = KurumID OR u.KurumID IN (SELECT b.KurumID FROM GNL_BagliKurumlar b WHERE b.UstKurumID = KurumID))
    AND EXISTS (SELECT 1 FROM Portal_UserRoles ur WHERE ur.UserID = u.UserID AND ur.RoleID = 3)
    AND NOT EXISTS (SELECT 1 FROM GNL_Ogrenciler o WHERE o.UserID = u.UserID)
    AND EXISTS (SELECT 1 FROM SNV_SinavOgrencileri x WHERE x.UserID = u.UserID)
    AND NOT EXISTS (SELECT 1 FROM SNV_SinavOgrencileri x JOIN SNV_SinavSiniflari xs ON xs.SinavSinifID = x.SinavSinifID
                    WHERE xs.SinavID = SinavID AND x.UserID = u.UserID)
  ORDER BY k.Adi, k.Soyadi;
END$$

-- SinavOkullariDAL.Find_ByOkulIDSinavID: the exam's record of a school.
CREATE PROCEDURE PRC_SNV_SinavOkullari_FindByOkulIDSinavID(IN OkulID CHAR(36), IN SinavID CHAR(36))
BEGIN
  SELECT sok.SinavOkulID, sok.SinavKurumID, sok.OkulID
  FROM SNV_SinavOkullari sok JOIN SNV_SinavKurumlari sk ON sk.SinavKurumID = sok.SinavKurumID
  WHERE sok.OkulID = OkulID AND sk.SinavID = SinavID;
END$$


-- The exam's courses, questions and booklets (the booklet wizard SinavKitapcigiOlusturma, the
-- booklet viewer, the answer key).

-- SinavDersleriDAL.Get: one exam course (SinavDersleriBLL reads its decimals and isPrintable
-- unboxed: no NULLs).
CREATE PROCEDURE PRC_SNV_SinavDersleri_Get(IN SinavDersID CHAR(36))
BEGIN
  SELECT sd.SinavDersID, sd.SinavKategoriID, sd.SinavDersSabitID, IFNULL(sd.AritmetikOrtalama, 0) AS AritmetikOrtalama,
         IFNULL(sd.StandartSapma, 0) AS StandartSapma, sd.DersSoruSayisi, IFNULL(sd.BasariPuani, 0) AS BasariPuani, sd.isPrintable
  FROM SNV_SinavDersleri sd WHERE sd.SinavDersID = SinavDersID;
END$$

-- SinavDersleriDAL.Save: a new exam course gets its id here; else it is updated.
CREATE PROCEDURE PRC_SNV_SinavDersleri_Save(INOUT SinavDersID CHAR(36), IN SinavKategoriID CHAR(36), IN SinavDersSabitID INT,
  IN AritmetikOrtalama DECIMAL(10,4), IN StandartSapma DECIMAL(10,4), IN DersSoruSayisi INT, IN BasariPuani DECIMAL(10,4),
  IN isPrintable TINYINT(1))
BEGIN
  IF SinavDersID IS NULL OR NOT EXISTS (SELECT 1 FROM SNV_SinavDersleri sd WHERE sd.SinavDersID = SinavDersID) THEN
    SET SinavDersID = IFNULL(SinavDersID, UUID());
    INSERT INTO SNV_SinavDersleri (SinavDersID, SinavKategoriID, SinavDersSabitID, AritmetikOrtalama, StandartSapma, DersSoruSayisi, BasariPuani, isPrintable)
    VALUES (SinavDersID, SinavKategoriID, SinavDersSabitID, AritmetikOrtalama, StandartSapma, DersSoruSayisi, BasariPuani, isPrintable);
  ELSE
    UPDATE SNV_SinavDersleri sd SET sd.SinavKategoriID = SinavKategoriID, sd.SinavDersSabitID = SinavDersSabitID,
      sd.AritmetikOrtalama = AritmetikOrtalama, sd.StandartSapma = StandartSapma, sd.DersSoruSayisi = DersSoruSayisi,
      sd.BasariPuani = BasariPuani, sd.isPrintable = isPrintable
    WHERE sd.SinavDersID = SinavDersID;
  END IF;
END$$

-- SinavDersleriDAL.Find_KayitliOlanlarBySinavID: the exam's courses with their category and
-- course names, in the constants' order.
CREATE PROCEDURE PRC_SNV_SinavDersleri_Find_KayitliOlanlarBySinavID(IN SinavID CHAR(36))
BEGIN
  SELECT sd.SinavDersID, sd.SinavKategoriID, sd.SinavDersSabitID, sd.DersSoruSayisi, sd.BasariPuani, sd.isPrintable,
         dsb.DersID, d.DersAdi, bk.BolumKategoriAdi
  FROM SNV_SinavDersleri sd
  JOIN SNV_SinavKategorileri k ON k.SinavKategoriID = sd.SinavKategoriID
  JOIN SNV_SinavDersSabitleri dsb ON dsb.SinavDersSabitID = sd.SinavDersSabitID
  JOIN GNL_Dersler d ON d.DersID = dsb.DersID
  LEFT JOIN SNV_BolumKategorileri bk ON bk.BolumKategoriID = k.BolumKategoriID
  WHERE k.SinavID = SinavID
  ORDER BY dsb.Sira, d.DersAdi;
END$$

-- SinavSorulariDAL.Get, Save, Delete: one exam question (a new one gets its id here).
CREATE PROCEDURE PRC_SNV_SinavSorulari_Get(IN SinavSoruID CHAR(36))
BEGIN
  SELECT ss.SinavSoruID, ss.SinavID, ss.SoruID, ss.SinavSoruDurumID, ss.SinavDersID, ss.SoruPuani
  FROM SNV_SinavSorulari ss WHERE ss.SinavSoruID = SinavSoruID;
END$$

CREATE PROCEDURE PRC_SNV_SinavSorulari_Save(INOUT SinavSoruID CHAR(36), IN SinavID CHAR(36), IN SoruID CHAR(36),
  IN SinavSoruDurumID INT, IN SinavDersID CHAR(36), IN SoruPuani DECIMAL(10,4))
BEGIN
  IF SinavSoruID IS NULL OR NOT EXISTS (SELECT 1 FROM SNV_SinavSorulari ss WHERE ss.SinavSoruID = SinavSoruID) THEN
    SET SinavSoruID = IFNULL(SinavSoruID, UUID());
    INSERT INTO SNV_SinavSorulari (SinavSoruID, SinavID, SoruID, SinavSoruDurumID, SinavDersID, SoruPuani)
    VALUES (SinavSoruID, SinavID, SoruID, SinavSoruDurumID, SinavDersID, SoruPuani);
  ELSE
    UPDATE SNV_SinavSorulari ss SET ss.SinavID = SinavID, ss.SoruID = SoruID, ss.SinavSoruDurumID = SinavSoruDurumID,
      ss.SinavDersID = SinavDersID, ss.SoruPuani = SoruPuani
    WHERE ss.SinavSoruID = SinavSoruID;
  END IF;
END$$

-- The question leaves the exam and its booklets (with its choices' order in them).
CREATE PROCEDURE PRC_SNV_SinavSorulari_Delete(IN SinavSoruID CHAR(36))
BEGIN
  DELETE c FROM SNV_SinavKitapcikSoruCevapSiralari c
    JOIN SNV_SinavKitapcikSorulari ks ON ks.SinavKitapcikSoruID = c.SinavKitapcikSoruID
  WHERE ks.SinavSoruID = SinavSoruID;
  DELETE FROM SNV_SinavKitapcikSorulari WHERE SNV_SinavKitapcikSorulari.SinavSoruID = SinavSoruID;
  DELETE FROM SNV_SinavSorulari WHERE SNV_SinavSorulari.SinavSoruID = SinavSoruID;
END$$

-- SinavKitapciklariDAL (the booklets table is below): one booklet; save; delete the exam's.
CREATE PROCEDURE PRC_SNV_SinavKitapciklari_Get(IN SinavKitapcikID CHAR(36))
BEGIN
  SELECT k.SinavKitapcikID, k.SinavID, k.KitapcikTurID, k.KitapcikAdi, k.KitapcikAciklamasi, k.OlusturulmaTarihi, k.KitapcikIcerigi
  FROM SNV_SinavKitapciklari k WHERE k.SinavKitapcikID = SinavKitapcikID;
END$$

CREATE PROCEDURE PRC_SNV_SinavKitapciklari_Save(INOUT SinavKitapcikID CHAR(36), IN SinavID CHAR(36), IN KitapcikTurID INT,
  IN KitapcikAdi VARCHAR(50), IN KitapcikAciklamasi VARCHAR(250), IN OlusturulmaTarihi DATETIME, IN KitapcikIcerigi LONGBLOB)
BEGIN
  IF SinavKitapcikID IS NULL OR NOT EXISTS (SELECT 1 FROM SNV_SinavKitapciklari k WHERE k.SinavKitapcikID = SinavKitapcikID) THEN
    SET SinavKitapcikID = IFNULL(SinavKitapcikID, UUID());
    INSERT INTO SNV_SinavKitapciklari (SinavKitapcikID, SinavID, KitapcikTurID, KitapcikAdi, KitapcikAciklamasi, OlusturulmaTarihi, KitapcikIcerigi)
    VALUES (SinavKitapcikID, SinavID, KitapcikTurID, KitapcikAdi, KitapcikAciklamasi, OlusturulmaTarihi, KitapcikIcerigi);
  ELSE
    UPDATE SNV_SinavKitapciklari k SET k.SinavID = SinavID, k.KitapcikTurID = KitapcikTurID, k.KitapcikAdi = KitapcikAdi,
      k.KitapcikAciklamasi = KitapcikAciklamasi, k.OlusturulmaTarihi = OlusturulmaTarihi, k.KitapcikIcerigi = KitapcikIcerigi
    WHERE k.SinavKitapcikID = SinavKitapcikID;
  END IF;
END$$

CREATE PROCEDURE PRC_SNV_SinavKitapciklari_DeleteBySinavID(IN SinavID CHAR(36))
BEGIN
  DELETE ks FROM SNV_SinavKitapcikSorulari ks JOIN SNV_SinavKitapciklari k ON k.SinavKitapcikID = ks.SinavKitapcikID
  WHERE k.SinavID = SinavID;
  DELETE FROM SNV_SinavKitapciklari WHERE SNV_SinavKitapciklari.SinavID = SinavID;
END$$

-- SinavKitapcikSorulariDAL.Find: a booklet's questions in its order, with their course, the
-- question's code, difficulty, classification number, topic path and points.
CREATE PROCEDURE PRC_SNV_SinavKitapcikSorulari_Find(IN SinavKitapcikID CHAR(36))
BEGIN
  SELECT ks.SinavKitapcikSoruID, ks.SinavKitapcikID, ks.SinavSoruID, ks.Sira, ss.SoruID, ss.SinavDersID, ss.SoruPuani,
         s.SoruKodu, s.TasnifNo, IFNULL(s.ZorlukDerecesi, 0) AS ZorlukDerecesi, CAST(IFNULL(s.ZorlukDerecesi, 0) AS SIGNED) AS ZorlukDerecesiInt,
         IFNULL(s.AyirtEtmeGuclugu, 0) AS AyirtEtmeGuclugu, s.SoruTurID, dg.DugumAciklama AS DugumKoken,
         dsb.SinavDersSabitID, d.DersID, d.DersAdi
  FROM SNV_SinavKitapcikSorulari ks
  JOIN SNV_SinavSorulari ss ON ss.SinavSoruID = ks.SinavSoruID
  JOIN SB_Sorular s ON s.SoruID = ss.SoruID
  JOIN SNV_SinavDersleri sd ON sd.SinavDersID = ss.SinavDersID
  JOIN SNV_SinavDersSabitleri dsb ON dsb.SinavDersSabitID = sd.SinavDersSabitID
  JOIN GNL_Dersler d ON d.DersID = dsb.DersID
  LEFT JOIN KA_Dugumler dg ON dg.DugumID = s.DugumID
  WHERE ks.SinavKitapcikID = SinavKitapcikID
  ORDER BY dsb.Sira, dsb.SinavDersSabitID, ks.Sira;
END$$
DELIMITER ;

-- An exam's booklets (SinavKitapciklariDAL) and the optical forms it is read with
-- (SinavOptikFormlariDAL).
CREATE TABLE SNV_SinavKitapciklari (
  SinavKitapcikID CHAR(36) NOT NULL PRIMARY KEY,
  SinavID CHAR(36) NOT NULL,
  KitapcikTurID INT NOT NULL,
  KitapcikAdi VARCHAR(100) NOT NULL DEFAULT '',
  KitapcikAciklamasi VARCHAR(250) NULL,
  OlusturulmaTarihi DATETIME NULL,
  KitapcikIcerigi LONGBLOB NULL
);

CREATE TABLE SNV_SinavOptikFormlari (
  SinavOptikFormID CHAR(36) NOT NULL PRIMARY KEY,
  SinavID CHAR(36) NOT NULL,
  OptikFormID INT NOT NULL
);

DELIMITER $$

-- SinavKitapciklariDAL.FindBySinavID: the exam's booklets.
CREATE PROCEDURE PRC_SNV_SinavKitapciklari_Find_BySinavID(IN SinavID CHAR(36))
BEGIN
  SELECT k.SinavKitapcikID, k.SinavID, k.KitapcikTurID, k.KitapcikAdi, k.KitapcikAciklamasi, k.OlusturulmaTarihi, k.KitapcikIcerigi
  FROM SNV_SinavKitapciklari k
  WHERE k.SinavID = SinavID
  ORDER BY k.KitapcikTurID;
END$$

-- SinavOptikFormlariDAL.FindBySinavID: the exam's optical forms with their form's code.
CREATE PROCEDURE PRC_SNV_SinavOptikFormlari_Find_BySinavID(IN SinavID CHAR(36))
BEGIN
  SELECT f.SinavOptikFormID, f.SinavID, f.OptikFormID, o.OptikFormKodu
  FROM SNV_SinavOptikFormlari f
  LEFT JOIN SNV_OptikFormlar o ON o.OptikFormID = f.OptikFormID
  WHERE f.SinavID = SinavID
  ORDER BY o.OptikFormKodu;
END$$

-- SinavlarDAL.FindByOkulIdUserIdEgitimYiliSinavTuruSinavIdSeviyeId (procedure name cut to 64
-- characters): the other exams of the school's teaching year of the same type and level that
-- the user sees, to copy from, with the columns of PRC_SNV_Sinavlar_Find.
CREATE PROCEDURE PRC_SNV_Sinavlar_FindByOkulIdUserIdEgitimYiliSinavTuruSinavIdSev(IN OkulID CHAR(36), IN UserID CHAR(36),
  IN EgitimYiliID INT, IN SinavTurID INT, IN SinavID CHAR(36), IN SeviyeID INT)
BEGIN
  SELECT s.SinavID, s.OkulID, s.UserID, s.SinavTurID, s.SeviyeID, s.SinavKodu, s.SinavAciklamasi, s.SinavTarihi,
         s.SinavSuresi, st.SinavTurAdi, sv.SeviyeKodu, u.UserName
  FROM SNV_Sinavlar s
  LEFT JOIN SNV_SinavTurleri st ON st.SinavTurID = s.SinavTurID
  LEFT JOIN GNL_Seviyeler sv ON sv.SeviyeID = s.SeviyeID
  LEFT JOIN Portal_Users u ON u.UserID = s.UserID
  WHERE s.OkulID = OkulID AND s.EgitimYiliID = EgitimYiliID AND s.SinavTurID = SinavTurID AND s.SeviyeID = SeviyeID
    AND s.SinavID <> SinavID
  ORDER BY s.SinavTarihi DESC;
END$$

-- SinavlarDAL.Copy: copies parts of the source exam into the target exam: its institutions and
-- schools with their students (each in the target's exam class of his class code), its booklets
-- with its subjects (in the target's categories of the same section category) and their
-- questions, and its optical forms. What the target has already is kept.
CREATE PROCEDURE PRC_SNV_Sinavlar_Copy(IN SourceSinavID CHAR(36), IN TargetSinavID CHAR(36), IN isKurumlarOgrenciler TINYINT(1),
  IN isKitapcikCevapAnahtari TINYINT(1), IN isOptikFormAyarlari TINYINT(1))
BEGIN
  IF isKurumlarOgrenciler THEN
    INSERT INTO SNV_SinavKurumlari (SinavKurumID, SinavID, BagliKurumID)
    SELECT UUID(), TargetSinavID, sk.BagliKurumID
    FROM SNV_SinavKurumlari sk
    WHERE sk.SinavID = SourceSinavID
      AND NOT EXISTS (SELECT 1 FROM SNV_SinavKurumlari t WHERE t.SinavID = TargetSinavID AND t.BagliKurumID <=> sk.BagliKurumID);

    INSERT INTO SNV_SinavOkullari (SinavOkulID, SinavKurumID, OkulID)
    SELECT UUID(), (SELECT MIN(t.SinavKurumID) FROM SNV_SinavKurumlari t WHERE t.SinavID = TargetSinavID AND t.BagliKurumID <=> sk.BagliKurumID),
           sok.OkulID
    FROM SNV_SinavKurumlari sk JOIN SNV_SinavOkullari sok ON sok.SinavKurumID = sk.SinavKurumID
    WHERE sk.SinavID = SourceSinavID
      AND NOT EXISTS (SELECT 1 FROM SNV_SinavOkullari x JOIN SNV_SinavKurumlari t ON t.SinavKurumID = x.SinavKurumID
                      WHERE t.SinavID = TargetSinavID AND x.OkulID = sok.OkulID);

    INSERT INTO SNV_SinavSiniflari (SinavSinifID, SinavID, MekanID, SinifKodu, Aciklama, SinavTarihi)
    SELECT UUID(), TargetSinavID, NULL, c.SinifKodu, NULL, (SELECT s.SinavTarihi FROM SNV_Sinavlar s WHERE s.SinavID = TargetSinavID)
    FROM (SELECT DISTINCT ss.SinifKodu FROM SNV_SinavSiniflari ss WHERE ss.SinavID = SourceSinavID) c
    WHERE NOT EXISTS (SELECT 1 FROM SNV_SinavSiniflari t WHERE t.SinavID = TargetSinavID AND t.SinifKodu = c.SinifKodu);

    INSERT INTO SNV_SinavOgrencileri (SinavOgrenciID, SinavSinifID, UserID, SinavaGirecegiOkulID, SinavOkulID, OgrenciNumarasi)
    SELECT UUID(), (SELECT MIN(t.SinavSinifID) FROM SNV_SinavSiniflari t WHERE t.SinavID = TargetSinavID AND t.SinifKodu = ss.SinifKodu),
           so.UserID, so.SinavaGirecegiOkulID,
           (SELECT MIN(x.SinavOkulID) FROM SNV_SinavOkullari x JOIN SNV_SinavKurumlari t ON t.SinavKurumID = x.SinavKurumID
            WHERE t.SinavID = TargetSinavID AND x.OkulID = sok.OkulID),
           so.OgrenciNumarasi
    FROM SNV_SinavOgrencileri so
    JOIN SNV_SinavSiniflari ss ON ss.SinavSinifID = so.SinavSinifID
    LEFT JOIN SNV_SinavOkullari sok ON sok.SinavOkulID = so.SinavOkulID
    WHERE ss.SinavID = SourceSinavID
      AND NOT EXISTS (SELECT 1 FROM SNV_SinavOgrencileri x JOIN SNV_SinavSiniflari xs ON xs.SinavSinifID = x.SinavSinifID
                      WHERE xs.SinavID = TargetSinavID AND x.UserID = so.UserID);
  END IF;

  IF isKitapcikCevapAnahtari THEN
    INSERT INTO SNV_SinavKitapciklari (SinavKitapcikID, SinavID, KitapcikTurID, KitapcikAdi, KitapcikAciklamasi, OlusturulmaTarihi, KitapcikIcerigi)
    SELECT UUID(), TargetSinavID, k.KitapcikTurID, k.KitapcikAdi, k.KitapcikAciklamasi, NOW(), k.KitapcikIcerigi
    FROM SNV_SinavKitapciklari k
    WHERE k.SinavID = SourceSinavID
      AND NOT EXISTS (SELECT 1 FROM SNV_SinavKitapciklari t WHERE t.SinavID = TargetSinavID AND t.KitapcikTurID = k.KitapcikTurID);

    DROP TEMPORARY TABLE IF EXISTS TMP_SinavDersleri;
    CREATE TEMPORARY TABLE TMP_SinavDersleri AS
    SELECT sd.SinavDersID AS KaynakSinavDersID, UUID() AS SinavDersID, tk.SinavKategoriID, sd.SinavDersSabitID,
           sd.AritmetikOrtalama, sd.StandartSapma, sd.DersSoruSayisi, sd.BasariPuani, sd.isPrintable
    FROM SNV_SinavDersleri sd
    JOIN SNV_SinavKategorileri sk ON sk.SinavKategoriID = sd.SinavKategoriID
    JOIN SNV_SinavKategorileri tk ON tk.SinavID = TargetSinavID AND tk.BolumKategoriID <=> sk.BolumKategoriID
    WHERE sk.SinavID = SourceSinavID
      AND NOT EXISTS (SELECT 1 FROM SNV_SinavDersleri x WHERE x.SinavKategoriID = tk.SinavKategoriID AND x.SinavDersSabitID = sd.SinavDersSabitID);
    INSERT INTO SNV_SinavDersleri (SinavDersID, SinavKategoriID, SinavDersSabitID, AritmetikOrtalama, StandartSapma, DersSoruSayisi,
      BasariPuani, isPrintable)
    SELECT t.SinavDersID, t.SinavKategoriID, t.SinavDersSabitID, t.AritmetikOrtalama, t.StandartSapma, t.DersSoruSayisi, t.BasariPuani,
           t.isPrintable
    FROM TMP_SinavDersleri t;
    INSERT INTO SNV_SinavSorulari (SinavSoruID, SinavID, SoruID, SinavSoruDurumID, SinavDersID, SoruPuani)
    SELECT UUID(), TargetSinavID, q.SoruID, q.SinavSoruDurumID, t.SinavDersID, q.SoruPuani
    FROM SNV_SinavSorulari q JOIN TMP_SinavDersleri t ON t.KaynakSinavDersID = q.SinavDersID
    WHERE q.SinavID = SourceSinavID;
    DROP TEMPORARY TABLE TMP_SinavDersleri;
  END IF;

  IF isOptikFormAyarlari THEN
    INSERT INTO SNV_SinavOptikFormlari (SinavOptikFormID, SinavID, OptikFormID)
    SELECT UUID(), TargetSinavID, f.OptikFormID
    FROM SNV_SinavOptikFormlari f
    WHERE f.SinavID = SourceSinavID
      AND NOT EXISTS (SELECT 1 FROM SNV_SinavOptikFormlari t WHERE t.SinavID = TargetSinavID AND t.OptikFormID = f.OptikFormID);
  END IF;
END$$


-- SinavOgrencileriDAL.FindBySinavOgrenciID: an exam student with the person, the number, the
-- class code and the type of the booklet taken (OD/Ogrenci shows them).
CREATE PROCEDURE PRC_SNV_SinavOgrencileri_FindBySinavOgrenciID(IN SinavOgrenciID CHAR(36))
BEGIN
  SELECT so.SinavOgrenciID, so.UserID, so.OgrenciNumarasi, ss.SinifKodu, sk.KitapcikTurID,
         k.TCKimlikNo, k.Adi, k.Soyadi, k.CinsiyetID
  FROM SNV_SinavOgrencileri so
  JOIN SNV_SinavSiniflari ss ON ss.SinavSinifID = so.SinavSinifID
  JOIN Portal_Users u ON u.UserID = so.UserID
  JOIN GNL_Kisiler k ON k.KisiID = u.KisiID
  LEFT JOIN SNV_SinavKitapciklari sk ON sk.SinavKitapcikID = so.SinavKitapcikID
  WHERE so.SinavOgrenciID = SinavOgrenciID;
END$$

-- SinavOgrencileriDAL.Save_BySinavOgrenciIDUserIDSinavIDOkulIDOkulSeviyeID: the user's place in
-- the exam; a user not yet in it (a student opening the exam) becomes its student at the school,
-- in the exam class of his class code (made when the exam has none).
CREATE PROCEDURE PRC_SNV_SinavOgrencileri_CreateByUserIDSinavIDOkulID(INOUT SinavOgrenciID CHAR(36), IN UserID CHAR(36),
  IN SinavID CHAR(36), IN OkulID CHAR(36), IN OkulSeviyeID CHAR(36))
BEGIN
  DECLARE sinifKodu VARCHAR(20);
  DECLARE sinavSinifID CHAR(36);
  SET SinavOgrenciID = (SELECT MIN(so.SinavOgrenciID) FROM SNV_SinavOgrencileri so
                        JOIN SNV_SinavSiniflari ss ON ss.SinavSinifID = so.SinavSinifID
                        WHERE so.UserID = UserID AND ss.SinavID = SinavID);
  IF SinavOgrenciID IS NULL THEN
    SET sinifKodu = COALESCE((SELECT MIN(s.SinifKodu) FROM GNL_Ogrenciler o JOIN GNL_Siniflar s ON s.SinifID = o.SinifID
                              WHERE o.UserID = UserID AND s.OkulSeviyeID = OkulSeviyeID), '-');
    SET sinavSinifID = (SELECT MIN(ss.SinavSinifID) FROM SNV_SinavSiniflari ss WHERE ss.SinavID = SinavID AND ss.SinifKodu = sinifKodu);
    IF sinavSinifID IS NULL THEN
      SET sinavSinifID = UUID();
      INSERT INTO SNV_SinavSiniflari (SinavSinifID, SinavID, SinifKodu, SinavTarihi)
      SELECT sinavSinifID, SinavID, sinifKodu, s.SinavTarihi FROM SNV_Sinavlar s WHERE s.SinavID = SinavID;
    END IF;
    SET SinavOgrenciID = UUID();
    INSERT INTO SNV_SinavOgrencileri (SinavOgrenciID, SinavSinifID, UserID, SinavaGirecegiOkulID, SinavOkulID)
    VALUES (SinavOgrenciID, sinavSinifID, UserID, OkulID,
            (SELECT MIN(sok.SinavOkulID) FROM SNV_SinavOkullari sok JOIN SNV_SinavKurumlari sk ON sk.SinavKurumID = sok.SinavKurumID
             WHERE sk.SinavID = SinavID AND sok.OkulID = OkulID));
  END IF;
END$$

-- SinavOgrencileriDAL.FindIsSinaviCevaplamis: whether the exam student has answers (isCevapladi,
-- as the text that SinavOgrencileriBLL parses: True / False).
CREATE PROCEDURE PRC_SNV_SinavOgrenci_isSinaviCevaplamis(IN SinavOgrenciID CHAR(36))
BEGIN
  SELECT IF(EXISTS (SELECT 1 FROM SNV_SinavOgrenciSoruCevaplari c WHERE c.SinavOgrenciID = SinavOgrenciID), 'True', 'False') AS isCevapladi;
END$$

-- SinavDersleriDAL.FindBySinavKategoriID: a category's subjects with the course's name and the
-- number of questions each still needs (EksikSoruSayisi, the booklet wizard's count step).
CREATE PROCEDURE PRC_SNV_SinavDersleri_FindBySinavKategoriID(IN SinavKategoriID CHAR(36))
BEGIN
  SELECT sd.SinavDersID, sd.SinavKategoriID, sd.SinavDersSabitID, sd.DersSoruSayisi, d.DersID, d.DersAdi,
         sd.DersSoruSayisi - (SELECT COUNT(*) FROM SNV_SinavSorulari ss WHERE ss.SinavDersID = sd.SinavDersID) AS EksikSoruSayisi
  FROM SNV_SinavDersleri sd
  JOIN SNV_SinavDersSabitleri dsb ON dsb.SinavDersSabitID = sd.SinavDersSabitID
  JOIN GNL_Dersler d ON d.DersID = dsb.DersID
  WHERE sd.SinavKategoriID = SinavKategoriID
  ORDER BY dsb.Sira;
END$$

-- SinavOgrenciSoruCevaplariDAL.FindIstatistik_BySinavOgrenciID: the exam student's answers to the
-- subject's questions (all the exam's when no subject): right, wrong, left empty (no choice and no
-- answer given), the seconds used, with the user name and the exam's date and length
-- (OgrenciListeleri shows them); then each question of his booklet (OnlineSinav's list): its
-- number, course, the places of the right and the chosen choice (0: none), right or not, time.
CREATE PROCEDURE PRC_SNV_SinavOgrenciSoruCevaplari_FindIstatistikler(IN SinavOgrenciID CHAR(36), IN SinavDersID CHAR(36))
BEGIN
  SELECT COUNT(*) AS ToplamSoruSayisi,
         COALESCE(SUM(c.isDogru = 1), 0) AS DogruCevap,
         COALESCE(SUM((c.SinavKitapcikSoruCevapSiraID IS NOT NULL OR COALESCE(c.OgrenciYaniti, '') <> '') AND COALESCE(c.isDogru, 0) = 0), 0) AS YanlisCevap,
         COALESCE(SUM(c.SinavKitapcikSoruCevapSiraID IS NULL AND COALESCE(c.OgrenciYaniti, '') = ''), 0) AS BosBirakilanSoruSayisi,
         COALESCE(SUM(c.Sure), 0) AS KullanilanSure,
         u.UserName, s.SinavTarihi, s.SinavSuresi
  FROM SNV_SinavOgrencileri so
  JOIN Portal_Users u ON u.UserID = so.UserID
  JOIN SNV_SinavSiniflari ssf ON ssf.SinavSinifID = so.SinavSinifID
  JOIN SNV_Sinavlar s ON s.SinavID = ssf.SinavID
  JOIN SNV_SinavOgrenciSoruCevaplari c ON c.SinavOgrenciID = so.SinavOgrenciID
  JOIN SNV_SinavSorulari ss ON ss.SinavSoruID = c.SinavSoruID
  WHERE so.SinavOgrenciID = SinavOgrenciID AND (SinavDersID IS NULL OR ss.SinavDersID = SinavDersID)
  GROUP BY u.UserName, s.SinavTarihi, s.SinavSuresi;

  SELECT ks.SinavKitapcikSoruID, ks.Sira, ss.SoruID, d.DersAdi, NULL AS SoruKokeni,
         COALESCE((SELECT k.CevapSiklariSirasi FROM SNV_SinavKitapcikSoruCevapSiralari k
                   WHERE k.SinavKitapcikSoruID = ks.SinavKitapcikSoruID AND k.SoruCevaplariID = i.SoruCevaplariID LIMIT 1), 0) AS DogruCevapSira,
         COALESCE(sec.CevapSiklariSirasi, 0) AS OgrenciCevabi, c.isDogru, c.Sure,
         IF(EXISTS (SELECT 1 FROM SB_SoruKazanimlari sk WHERE sk.SoruID = ss.SoruID), 'True', 'False') AS isVitaminKazanimExists,
         (SELECT MIN(k.KazanimKodu) FROM SB_SoruKazanimlari sk JOIN KA_Kazanimlar k ON k.KazanimID = sk.KazanimID
          WHERE sk.SoruID = ss.SoruID) AS VitaminKazanimlari
  FROM SNV_SinavOgrencileri so
  JOIN SNV_SinavKitapcikSorulari ks ON ks.SinavKitapcikID = so.SinavKitapcikID
  JOIN SNV_SinavSorulari ss ON ss.SinavSoruID = ks.SinavSoruID
  LEFT JOIN SNV_SinavDersleri sd ON sd.SinavDersID = ss.SinavDersID
  LEFT JOIN SNV_SinavDersSabitleri dsb ON dsb.SinavDersSabitID = sd.SinavDersSabitID
  LEFT JOIN GNL_Dersler d ON d.DersID = dsb.DersID
  LEFT JOIN SB_SoruIcerikleri i ON i.SoruID = ss.SoruID
  LEFT JOIN SNV_SinavOgrenciSoruCevaplari c ON c.SinavOgrenciID = so.SinavOgrenciID AND c.SinavSoruID = ss.SinavSoruID
  LEFT JOIN SNV_SinavKitapcikSoruCevapSiralari sec ON sec.SinavKitapcikSoruCevapSiraID = c.SinavKitapcikSoruCevapSiraID
  WHERE so.SinavOgrenciID = SinavOgrenciID AND (SinavDersID IS NULL OR ss.SinavDersID = SinavDersID)
  ORDER BY ks.Sira;
END$$

DELIMITER ;

-- The exam types' names as shipped, which the constants page restores.
ALTER TABLE SNV_SinavTurleri ADD VarsayilanSinavTurAdi VARCHAR(100) NULL, ADD VarsayilanSinavTurAciklama VARCHAR(250) NULL;

DELIMITER $$

-- The exam-type constants (SinavSabitleri, the exam's scoring parameters, the exam summary, the
-- monitoring lists): exam types (SinavTurleriDAL), their sections (BolumSabitleriDAL) and the
-- sections' categories (BolumKategorileriDAL); the tables are in 33_sinav.sql. An exam's
-- categories (SinavKategorileriDAL) take the categories' mean and deviation as their defaults.

-- SinavTurleriDAL.Find_ByKurumGrupID: the exam types of a school group (OkulGrup).
CREATE PROCEDURE PRC_SNV_SinavTurleri_Find_ByKurumGrupID(IN KurumGrupID INT)
BEGIN
  SELECT t.SinavTurID, t.KurumGrupID, t.SinavTurAdi, t.SinavTurAciklama, t.SecenekSayisi
  FROM SNV_SinavTurleri t WHERE t.KurumGrupID = KurumGrupID ORDER BY t.SinavTurID;
END$$

-- SinavTurleriDAL.Find_forRequest: the exam types of the monitoring lists: RequestType 0 those of
-- the primary schools, 1 those of the high schools.
CREATE PROCEDURE PRC_SNV_SinavTurleri_Find_forRequest(IN RequestType TINYINT)
BEGIN
  SELECT t.SinavTurID, t.KurumGrupID, t.SinavTurAdi, t.SinavTurAciklama, t.SecenekSayisi
  FROM SNV_SinavTurleri t WHERE t.KurumGrupID = RequestType + 1 ORDER BY t.SinavTurID;
END$$

-- SinavTurleriDAL.GetByID: one exam type.
CREATE PROCEDURE PRC_SNV_SinavTurleri_Get(IN SinavTurID INT)
BEGIN
  SELECT t.SinavTurID, t.KurumGrupID, t.SinavTurAdi, t.SinavTurAciklama, t.SecenekSayisi
  FROM SNV_SinavTurleri t WHERE t.SinavTurID = SinavTurID;
END$$

-- SinavTurleriDAL.Save: writes an exam type's name, description and choice count; its first
-- names are kept as the ones to restore.
CREATE PROCEDURE PRC_SNV_SinavTurleri_Save(INOUT SinavTurID INT, IN KurumGrupID INT, IN SinavTurAdi VARCHAR(100),
  IN SinavTurAciklama VARCHAR(250), IN SecenekSayisi INT)
BEGIN
  UPDATE SNV_SinavTurleri t
  SET t.VarsayilanSinavTurAdi = COALESCE(t.VarsayilanSinavTurAdi, t.SinavTurAdi),
      t.VarsayilanSinavTurAciklama = COALESCE(t.VarsayilanSinavTurAciklama, t.SinavTurAciklama),
      t.KurumGrupID = KurumGrupID, t.SinavTurAdi = SinavTurAdi, t.SinavTurAciklama = SinavTurAciklama,
      t.SecenekSayisi = SecenekSayisi
  WHERE t.SinavTurID = SinavTurID;
END$$

-- SinavTurleriDAL.UpdateWithDefaultValues_ByKurumGrupID: the school group's exam types get their
-- first names back.
CREATE PROCEDURE PRC_SNV_SinavTurleri_UpdateWithDefault(IN KurumGrupID INT)
BEGIN
  UPDATE SNV_SinavTurleri t
  SET t.SinavTurAdi = COALESCE(t.VarsayilanSinavTurAdi, t.SinavTurAdi),
      t.SinavTurAciklama = COALESCE(t.VarsayilanSinavTurAciklama, t.SinavTurAciklama)
  WHERE t.KurumGrupID = KurumGrupID;
END$$

-- BolumSabitleriDAL.Find_BySinavTurID: the exam type's sections.
CREATE PROCEDURE PRC_SNV_BolumSabitleri_Find_BySinavTurID(IN SinavTurID INT)
BEGIN
  SELECT b.BolumSabitID, b.SinavTurID, t.SinavTurAdi, b.BolumKodu, b.BolumAdi
  FROM SNV_BolumSabitleri b JOIN SNV_SinavTurleri t ON t.SinavTurID = b.SinavTurID
  WHERE b.SinavTurID = SinavTurID ORDER BY b.BolumSabitID;
END$$

-- BolumKategorileriDAL.Find_BySinavTurID: the categories of the exam type's sections.
CREATE PROCEDURE PRC_SNV_BolumKategorileri_Find_BySinavTurID(IN SinavTurID INT)
BEGIN
  SELECT bk.BolumKategoriID, bk.BolumSabitID, bk.BolumKategoriAdi, bk.AritmetikOrtalama, bk.StandartSapma
  FROM SNV_BolumKategorileri bk JOIN SNV_BolumSabitleri b ON b.BolumSabitID = bk.BolumSabitID
  WHERE b.SinavTurID = SinavTurID ORDER BY bk.BolumKategoriID;
END$$

-- BolumKategorileriDAL.saveXML: the mean and deviation of each <BolumKategori BolumKategoriID
-- AritmetikOrtalama StandartSapma/> of <BolumKategorileri>.
CREATE PROCEDURE PRC_SNV_BolumKategorileri_SaveXML(IN xmlDoc LONGTEXT)
BEGIN
  DECLARE n INT DEFAULT ExtractValue(xmlDoc, 'count(/BolumKategorileri/BolumKategori)');
  DECLARE i INT DEFAULT 1;
  DECLARE p VARCHAR(60);
  WHILE i <= n DO
    SET p = CONCAT('/BolumKategorileri/BolumKategori[', i, ']/@');
    UPDATE SNV_BolumKategorileri bk
    SET bk.AritmetikOrtalama = ExtractValue(xmlDoc, CONCAT(p, 'AritmetikOrtalama')),
        bk.StandartSapma = ExtractValue(xmlDoc, CONCAT(p, 'StandartSapma'))
    WHERE bk.BolumKategoriID = ExtractValue(xmlDoc, CONCAT(p, 'BolumKategoriID'));
    SET i = i + 1;
  END WHILE;
END$$

-- BolumKategorileriDAL.Find_ForSinavBilgisi: the exam's categories (Bolumu) with their number of
-- questions and their share of the exam's questions in percent (Agirlik).
CREATE PROCEDURE PRC_SNV_BolumKategorileri_Find_ForSinavBilgisi(IN SinavID CHAR(36))
BEGIN
  DECLARE toplam INT DEFAULT (SELECT COALESCE(SUM(sd.DersSoruSayisi), 0) FROM SNV_SinavDersleri sd
                              JOIN SNV_SinavKategorileri k ON k.SinavKategoriID = sd.SinavKategoriID WHERE k.SinavID = SinavID);
  SELECT bk.BolumKategoriAdi AS Bolumu,
         COALESCE((SELECT SUM(sd.DersSoruSayisi) FROM SNV_SinavDersleri sd WHERE sd.SinavKategoriID = k.SinavKategoriID), 0) AS SoruSayisi,
         CASE WHEN toplam = 0 THEN 0
              ELSE ROUND(100 * COALESCE((SELECT SUM(sd.DersSoruSayisi) FROM SNV_SinavDersleri sd WHERE sd.SinavKategoriID = k.SinavKategoriID), 0) / toplam)
         END AS Agirlik
  FROM SNV_SinavKategorileri k JOIN SNV_BolumKategorileri bk ON bk.BolumKategoriID = k.BolumKategoriID
  WHERE k.SinavID = SinavID ORDER BY bk.BolumKategoriID;
END$$

-- SinavKategorileriDAL.SaveXml: the mean and deviation of each <SinavKategori SinavKategoriID
-- AritmetikOrtalama StandartSapma/> of <SinavKategorileri>.
CREATE PROCEDURE PRC_SNV_SinavKategorileri_SaveXML(IN xmlDoc LONGTEXT)
BEGIN
  DECLARE n INT DEFAULT ExtractValue(xmlDoc, 'count(/SinavKategorileri/SinavKategori)');
  DECLARE i INT DEFAULT 1;
  DECLARE p VARCHAR(60);
  WHILE i <= n DO
    SET p = CONCAT('/SinavKategorileri/SinavKategori[', i, ']/@');
    UPDATE SNV_SinavKategorileri k
    SET k.AritmetikOrtalama = ExtractValue(xmlDoc, CONCAT(p, 'AritmetikOrtalama')),
        k.StandartSapma = ExtractValue(xmlDoc, CONCAT(p, 'StandartSapma'))
    WHERE k.SinavKategoriID = ExtractValue(xmlDoc, CONCAT(p, 'SinavKategoriID'));
    SET i = i + 1;
  END WHILE;
END$$

-- SinavKategorileriDAL.UpdateWithDefaultValuesBySinavID: the exam's categories get the mean and
-- deviation of their section category.
CREATE PROCEDURE PRC_SNV_SinavKategorileri_UpdatedWithDefaultValuesBySinavID(IN SinavID CHAR(36))
BEGIN
  UPDATE SNV_SinavKategorileri k JOIN SNV_BolumKategorileri bk ON bk.BolumKategoriID = k.BolumKategoriID
  SET k.AritmetikOrtalama = bk.AritmetikOrtalama, k.StandartSapma = bk.StandartSapma
  WHERE k.SinavID = SinavID;
END$$

-- SinavDersleriDAL.checkSinavSoruSayilari: whether the exam still lacks question counts (1 when
-- it has no subject, or a subject without questions).
CREATE PROCEDURE PRC_SNV_SinavDersleri_CheckSinavSoruSayilari(IN SinavID CHAR(36))
BEGIN
  SELECT NOT EXISTS (SELECT 1 FROM SNV_SinavDersleri sd JOIN SNV_SinavKategorileri k ON k.SinavKategoriID = sd.SinavKategoriID
                     WHERE k.SinavID = SinavID)
      OR EXISTS (SELECT 1 FROM SNV_SinavDersleri sd JOIN SNV_SinavKategorileri k ON k.SinavKategoriID = sd.SinavKategoriID
                 WHERE k.SinavID = SinavID AND sd.DersSoruSayisi = 0);
END$$

-- SinavDersleriDAL.FindSinavDersleriWithBolumKategoriBySinavID: the exam's subjects with their
-- section category and question count.
CREATE PROCEDURE PRC_SNV_SinavDersleri_FindWithBolumKategoriBySinavID(IN SinavID CHAR(36))
BEGIN
  SELECT sd.SinavDersID, k.BolumKategoriID, sd.SinavDersSabitID, sd.DersSoruSayisi
  FROM SNV_SinavDersleri sd JOIN SNV_SinavKategorileri k ON k.SinavKategoriID = sd.SinavKategoriID
  WHERE k.SinavID = SinavID;
END$$

DELIMITER ;

-- The answer key: a booklet question's choices in the booklet's order (SinavKitapcikSoruCevap-
-- SiralariDAL; CevapSiklariSirasi 1 is A ... 5 is E). The key of a booklet is the place there of
-- the question's right choice (SB_SoruIcerikleri.SoruCevaplariID).
CREATE TABLE SNV_SinavKitapcikSoruCevapSiralari (
  SinavKitapcikSoruCevapSiraID CHAR(36) NOT NULL PRIMARY KEY,
  SinavKitapcikSoruID CHAR(36) NOT NULL,
  SoruCevaplariID CHAR(36) NOT NULL,
  CevapSiklariSirasi INT NOT NULL
);

-- Optical-form templates (OptikFormlarDAL) of an exam type; the program's own forms (isFenrario)
-- are 10 for the primary and 11 for the secondary schools (OkulDersleri puts each exam course
-- constant's answer field in them). Their fields are SNV_OptikFormDetaylari (above).
CREATE TABLE SNV_OptikFormlar (
  OptikFormID INT NOT NULL PRIMARY KEY,
  SinavTurID INT NOT NULL,
  OptikFormKodu VARCHAR(50) NOT NULL,
  OptikFormAdi VARCHAR(250) NULL,
  isFenrario TINYINT(1) NOT NULL DEFAULT 0
);

-- An exam's optical form's fields (SinavOptikFormDetaylariDAL): the template's field
-- (OptikFormDetayID) at the columns of the exam's reader files.
CREATE TABLE SNV_SinavOptikFormDetaylari (
  SinavOptikFormDetayID CHAR(36) NOT NULL PRIMARY KEY,
  SinavOptikFormID CHAR(36) NOT NULL,
  OptikFormDetayID INT NOT NULL,
  Sira INT NOT NULL DEFAULT 0,
  Baslangic INT NOT NULL DEFAULT 0,
  Bitis INT NOT NULL DEFAULT 0,
  Uzunluk INT AS (Bitis - Baslangic + 1) VIRTUAL
);

DELIMITER $$

-- OptikFormDetaylariDAL.Find_ByOptikFormID: a template's fields with their name (the subject's,
-- else the field's own), length and section.
CREATE PROCEDURE PRC_SNV_OptikFormDetaylari_FindByOptikFormID(IN OptikFormID INT)
BEGIN
  SELECT f.OptikFormDetayID, f.OptikFormID, f.OptikFormAlanTurID, f.SinavDersSabitID, f.OptikFormAlanDBKarsilikID, f.Sira,
         f.Baslangic, f.Bitis, f.BaslangicOrg, f.BitisOrg, f.Uzunluk, COALESCE(d.DersAdi, f.AlanAdi) AS AlanAdi,
         bs.BolumAdi, bk.BolumKategoriAdi
  FROM SNV_OptikFormDetaylari f
  LEFT JOIN SNV_SinavDersSabitleri dsb ON dsb.SinavDersSabitID = f.SinavDersSabitID
  LEFT JOIN GNL_Dersler d ON d.DersID = dsb.DersID
  LEFT JOIN SNV_BolumKategorileri bk ON bk.BolumKategoriID = dsb.BolumKategoriID
  LEFT JOIN SNV_BolumSabitleri bs ON bs.BolumSabitID = bk.BolumSabitID
  WHERE f.OptikFormID = OptikFormID
  ORDER BY f.Sira;
END$$

-- SinavOptikFormlariDAL.Save: an exam's optical form (its id is the page's).
CREATE PROCEDURE PRC_SNV_SinavOptikFormlari_Save(INOUT SinavOptikFormID CHAR(36), IN SinavID CHAR(36), IN OptikFormID INT)
BEGIN
  SET SinavOptikFormID = IFNULL(SinavOptikFormID, UUID());
  INSERT INTO SNV_SinavOptikFormlari (SinavOptikFormID, SinavID, OptikFormID) VALUES (SinavOptikFormID, SinavID, OptikFormID)
  ON DUPLICATE KEY UPDATE SinavID = VALUES(SinavID), OptikFormID = VALUES(OptikFormID);
END$$

-- SinavOptikFormDetaylariDAL.Save(xml): the fields of Nodes/Dugum (SNV_XMLConverter), each
-- written or updated.
CREATE PROCEDURE PRC_SNV_SinavOptikFormDetaylari_Save_Xml(IN XMLData LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT ExtractValue(XMLData, 'count(/Nodes/Dugum)');
  WHILE i <= n DO
    INSERT INTO SNV_SinavOptikFormDetaylari (SinavOptikFormDetayID, SinavOptikFormID, OptikFormDetayID, Sira, Baslangic, Bitis)
    VALUES (ExtractValue(XMLData, '/Nodes/Dugum[$i]/@SinavOptikFormDetayID'), ExtractValue(XMLData, '/Nodes/Dugum[$i]/@SinavOptikFormID'),
            ExtractValue(XMLData, '/Nodes/Dugum[$i]/@OptikFormDetayID'), ExtractValue(XMLData, '/Nodes/Dugum[$i]/@Sira'),
            ExtractValue(XMLData, '/Nodes/Dugum[$i]/@Baslangic'), ExtractValue(XMLData, '/Nodes/Dugum[$i]/@Bitis'))
    ON DUPLICATE KEY UPDATE Sira = VALUES(Sira), Baslangic = VALUES(Baslangic), Bitis = VALUES(Bitis);
    SET i = i + 1;
  END WHILE;
END$$

-- SinavOptikFormDetaylariDAL.FindBySinavOptikFormID: an exam form's fields with what the
-- template says of them (the field's meaning, subject, name, section).
CREATE PROCEDURE PRC_SNV_SinavOptikFormDetaylari_FindBySinavOptikFormID(IN SinavOptikFormID CHAR(36))
BEGIN
  SELECT sd.SinavOptikFormDetayID, sd.SinavOptikFormID, sd.OptikFormDetayID, sd.Sira, sd.Baslangic, sd.Bitis, sd.Uzunluk,
         f.OptikFormAlanDBKarsilikID, f.OptikFormAlanTurID, f.SinavDersSabitID, COALESCE(d.DersAdi, f.AlanAdi) AS AlanAdi,
         bs.BolumSabitID, bs.BolumAdi, bk.BolumKategoriID, bk.BolumKategoriAdi
  FROM SNV_SinavOptikFormDetaylari sd
  JOIN SNV_OptikFormDetaylari f ON f.OptikFormDetayID = sd.OptikFormDetayID
  LEFT JOIN SNV_SinavDersSabitleri dsb ON dsb.SinavDersSabitID = f.SinavDersSabitID
  LEFT JOIN GNL_Dersler d ON d.DersID = dsb.DersID
  LEFT JOIN SNV_BolumKategorileri bk ON bk.BolumKategoriID = dsb.BolumKategoriID
  LEFT JOIN SNV_BolumSabitleri bs ON bs.BolumSabitID = bk.BolumSabitID
  WHERE sd.SinavOptikFormID = SinavOptikFormID
  ORDER BY sd.Sira;
END$$

-- SinavDersleriDAL.FindBySinavOptikFormId: the courses of the form's exam.
CREATE PROCEDURE PRC_SNV_SinavDersleri_FindBySinavOptikFormID(IN SinavOptikFormID CHAR(36))
BEGIN
  SELECT sd.SinavDersID, sd.SinavDersSabitID, sd.SinavKategoriID
  FROM SNV_SinavOptikFormlari f
  JOIN SNV_SinavKategorileri k ON k.SinavID = f.SinavID
  JOIN SNV_SinavDersleri sd ON sd.SinavKategoriID = k.SinavKategoriID
  WHERE f.SinavOptikFormID = SinavOptikFormID;
END$$

-- SinavOgrenciSoruCevaplariDAL.Find: the answers the exam's students gave.
CREATE PROCEDURE PRC_SNV_SinavOgrenciSoruCevaplari_Find(IN SinavID CHAR(36))
BEGIN
  SELECT c.SinavOgrenciSoruCevapID, c.SinavKitapcikSoruCevapSiraID, c.SinavOgrenciID, c.SinavSoruID, c.AldigiPuan, c.isDogru,
         c.OgrenciYaniti, c.Sure
  FROM SNV_SinavOgrenciSoruCevaplari c
  JOIN SNV_SinavSorulari ss ON ss.SinavSoruID = c.SinavSoruID
  WHERE ss.SinavID = SinavID;
END$$

DELIMITER ;

DELIMITER $$

-- SinavOptikDosyalariDAL.AllFilesUploaded (the exam tabs): each of the exam's optical forms that a
-- school the user's school sees (its own; the exam's school sees all) has no file of; none: all in.
CREATE PROCEDURE PRC_SNV_SinavOptikDosyalari_AllFilesUploaded(IN SinavID CHAR(36), IN OkulID CHAR(36))
BEGIN
  SELECT sok.SinavOkulID, f.SinavOptikFormID
  FROM SNV_Sinavlar s
  JOIN SNV_SinavOptikFormlari f ON f.SinavID = s.SinavID
  JOIN SNV_SinavKurumlari sk ON sk.SinavID = s.SinavID
  JOIN SNV_SinavOkullari sok ON sok.SinavKurumID = sk.SinavKurumID
  WHERE s.SinavID = SinavID AND (sok.OkulID = OkulID OR s.OkulID = OkulID)
    AND NOT EXISTS (SELECT 1 FROM SNV_SinavOptikDosyalari d WHERE d.SinavOkulID = sok.SinavOkulID AND d.SinavOptikFormID = f.SinavOptikFormID);
END$$

-- SinavOptikDosyalariDAL.AllFilesIsDegerlendirildi (the exam tabs): the exam's stored files not yet
-- evaluated, or a row when it has none; none: all evaluated.
CREATE PROCEDURE PRC_SNV_SinavOptikDosyalari_AllFilesIsDegerlendirildi(IN SinavID CHAR(36))
BEGIN
  SELECT d.SinavOptikDosyaID
  FROM SNV_SinavOptikDosyalari d
  JOIN SNV_SinavOptikFormlari f ON f.SinavOptikFormID = d.SinavOptikFormID
  WHERE f.SinavID = SinavID AND d.isDegerlendirildi = 0
  UNION ALL
  SELECT NULL FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM SNV_SinavOptikDosyalari d JOIN SNV_SinavOptikFormlari f ON f.SinavOptikFormID = d.SinavOptikFormID
                    WHERE f.SinavID = SinavID);
END$$

-- SinavOgrenciSoruCevaplariDAL.Save: an exam student's answer to a question: the chosen choice of
-- his booklet (SinavKitapcikSoruCevapSiraID), whether it is right, its points, the answer as given
-- and the time; without an ID it replaces the student's answer to the question, if any.
CREATE PROCEDURE PRC_SNV_SinavOgrenciSoruCevaplari_Save(INOUT SinavOgrenciSoruCevapID CHAR(36), IN SinavKitapcikSoruCevapSiraID CHAR(36),
  IN SinavOgrenciID CHAR(36), IN SinavSoruID CHAR(36), IN AldigiPuan DECIMAL(10,4), IN isDogru TINYINT(1), IN OgrenciYaniti VARCHAR(50), IN Sure INT)
BEGIN
  SET SinavOgrenciSoruCevapID = COALESCE(SinavOgrenciSoruCevapID,
    (SELECT c.SinavOgrenciSoruCevapID FROM SNV_SinavOgrenciSoruCevaplari c WHERE c.SinavOgrenciID = SinavOgrenciID AND c.SinavSoruID = SinavSoruID LIMIT 1),
    UUID());
  INSERT INTO SNV_SinavOgrenciSoruCevaplari (SinavOgrenciSoruCevapID, SinavKitapcikSoruCevapSiraID, SinavOgrenciID, SinavSoruID, AldigiPuan,
    isDogru, OgrenciYaniti, Sure)
  VALUES (SinavOgrenciSoruCevapID, SinavKitapcikSoruCevapSiraID, SinavOgrenciID, SinavSoruID, AldigiPuan, isDogru, OgrenciYaniti, Sure)
  ON DUPLICATE KEY UPDATE SinavKitapcikSoruCevapSiraID = VALUES(SinavKitapcikSoruCevapSiraID), AldigiPuan = VALUES(AldigiPuan),
    isDogru = VALUES(isDogru), OgrenciYaniti = VALUES(OgrenciYaniti), Sure = VALUES(Sure);
END$$

DELIMITER ;

DELIMITER $$

-- SinavOptikFormlariDAL.Get: one exam form with its form's code.
CREATE PROCEDURE PRC_SNV_SinavOptikFormlari_Get(IN SinavOptikFormID CHAR(36))
BEGIN
  SELECT f.SinavOptikFormID, f.SinavID, f.OptikFormID, o.OptikFormKodu
  FROM SNV_SinavOptikFormlari f
  LEFT JOIN SNV_OptikFormlar o ON o.OptikFormID = f.OptikFormID
  WHERE f.SinavOptikFormID = SinavOptikFormID;
END$$

-- SinavKitapcikSorulariDAL.FindBySinavKitapcikIDUseReader: a booklet's questions in its order
-- (RowNumber), each with its course constant, state, right choice and points (the answers read
-- from an optical file or given online are scored against them).
CREATE PROCEDURE PRC_SNV_SinavKitapcikSorulari_FindBySinavKitapcikID(IN SinavKitapcikID CHAR(36))
BEGIN
  SELECT ks.SinavKitapcikSoruID, ks.SinavKitapcikID, ks.SinavSoruID, ks.Sira,
         ROW_NUMBER() OVER (ORDER BY ks.Sira) AS RowNumber, sd.SinavDersSabitID, ss.SinavSoruDurumID, i.SoruCevaplariID,
         COALESCE(ss.SoruPuani, 0) AS SoruPuani
  FROM SNV_SinavKitapcikSorulari ks
  JOIN SNV_SinavSorulari ss ON ss.SinavSoruID = ks.SinavSoruID
  JOIN SNV_SinavDersleri sd ON sd.SinavDersID = ss.SinavDersID
  LEFT JOIN SB_SoruIcerikleri i ON i.SoruID = ss.SoruID
  WHERE ks.SinavKitapcikID = SinavKitapcikID
  ORDER BY ks.Sira;
END$$

-- SinavKitapcikSoruCevapSiralariDAL.FindBySinavKitapcikIDUseReader: the choices of a booklet's
-- questions in the booklet's order (A first).
CREATE PROCEDURE PRC_SNV_SinavKitapcikSoruCevapSiralari_FindBySinavKitapcikID(IN SinavKitapcikID CHAR(36))
BEGIN
  SELECT c.SinavKitapcikSoruCevapSiraID, c.SinavKitapcikSoruID, c.SoruCevaplariID, c.CevapSiklariSirasi
  FROM SNV_SinavKitapcikSoruCevapSiralari c
  JOIN SNV_SinavKitapcikSorulari ks ON ks.SinavKitapcikSoruID = c.SinavKitapcikSoruID
  WHERE ks.SinavKitapcikID = SinavKitapcikID
  ORDER BY ks.Sira, c.CevapSiklariSirasi;
END$$

DELIMITER ;
