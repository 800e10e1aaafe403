-- Exam management (SNV), job "create / edit / delete an exam": the tables and procedures that the
-- module YeniSinav (DesktopModules/Sinav/YeniSinav.ascx) and the exam tab strip it holds
-- (SinavTabs) reach through SinavlarDAL, SinavKategorileriDAL, SinavSiniflariDAL,
-- SinavKurumlariDAL, SinavOkullariDAL, SinaviGorebilecekOgretmenlerDAL, BagliKurumDAL and OD's
-- SinavBolumKategoriCarpimKatsayilariDAL. The exam tables themselves are in 17_snv.sql.
-- Procedure names longer than 64 characters (MariaDB's limit) bear their first 64 characters,
-- as the Enterprise Library stand-in calls them.

-- The columns that SinavlarBLL reads back as int enums (SoruNumaralandirmaBicimleri,
-- SinavSoruOlusturmaTurleri) and SinavKategorileriBLL as an int (BolumKategoriID).
ALTER TABLE SNV_Sinavlar MODIFY SoruNumaralandirmaBicimleriID INT NOT NULL DEFAULT 0;
ALTER TABLE SNV_Sinavlar MODIFY SinavSoruSecimTurID INT NOT NULL DEFAULT 0;
ALTER TABLE SNV_SinavKategorileri MODIFY BolumKategoriID INT NULL;
-- The exam's own institution takes part without a link (BagliKurumBLL finds none for a main
-- institution, and the page saves its empty BagliKurumID).
ALTER TABLE SNV_SinavKurumlari MODIFY BagliKurumID CHAR(36) NULL;

-- The exam types that the page offers (SinavTurleri values); KurumGrupID is the OkulGrup of the
-- type's AmbientValue (IO 1, LISE 2).
INSERT IGNORE INTO SNV_SinavTurleri (SinavTurID, KurumGrupID, SinavTurAdi, SinavTurAciklama, SecenekSayisi) VALUES
  (136, 1, 'IlkOgretim', 'İlköğretim sınavı', 4),
  (137, 2, 'OdpSchool', 'ODP sınavı', 5),
  (138, 1, 'AlistirmaSinavi', 'Alıştırma sınavı', 4),
  (139, 1, 'Dershane', 'Dershane sınavı', 4),
  (140, 1, 'TeogAlistirmaSinavi', 'TEOG alıştırma sınavı', 4),
  (141, 2, 'GenelSinav', 'Genel sınav', 5),
  (142, 1, 'TeogYgs', 'TEOG YGS', 4),
  (143, 1, 'IlkOgretimDegerlendirme', 'İlköğretim değerlendirme', 4),
  (144, 1, 'DorduncuSinifDegerlendirme', 'Dördüncü sınıf değerlendirme', 4),
  (145, 1, 'SenaryoSinav', 'Senaryo sınavı', 4),
  (146, 1, 'FenrarioDegerlendirme', 'Fenrario değerlendirme', 4),
  (147, 1, 'TeogSinav', 'TEOG sınavı', 4);

-- A teacher of the seeded school (role Ogretmen), the user who makes exams: sign in with
-- institution code 123456, user name ogretmen, password ogretmen123
-- (Password holds PortalSecurity.Encrypt("ogretmen123")).
INSERT INTO GNL_Kisiler (KisiID, CinsiyetID, Adi, Soyadi, TCKimlikNo, EPosta, Yasamiyor) VALUES
  ('c3300000-0001-4c5e-8a9b-000000000001', 2, 'Deneme', 'Öğretmen', 10000000214, 'ogretmen@belterio.example', 0);

INSERT INTO Portal_Users (UserID, KurumID, KisiID, KullaniciTurID, Password, UserName, IsActive, KayitTarihi) VALUES
  ('c3300000-0002-4c5e-8a9b-000000000001', '6b1d2f3a-0001-4c5e-8a9b-000000000001', 'c3300000-0001-4c5e-8a9b-000000000001',
   2, '1xbGz8kSzdFzOOS0eScbr+g==', 'ogretmen', 1, '2011-09-01');

INSERT INTO Portal_UserRoles (UserRoleID, UserID, RoleID) VALUES
  ('c3300000-0003-4c5e-8a9b-000000000001', 'c3300000-0002-4c5e-8a9b-000000000001', 2);

INSERT INTO GNL_OkulOgretmenler (OkulOgretmenID, OkulID, OgretmenID, isKomisyonUyesi) VALUES
  ('c3300000-0004-4c5e-8a9b-000000000001', '6b1d2f3a-0002-4c5e-8a9b-000000000001', 'c3300000-0001-4c5e-8a9b-000000000001', 0);

-- The exam-type constants the new exam takes its defaults from: the sections of a type
-- (BolumSabitleriDAL), their categories with the default mean and deviation
-- (BolumKategorileriDAL) and the categories' multipliers per score type
-- (BolumKategoriCarpimKatsayilariDAL).
CREATE TABLE IF NOT EXISTS SNV_BolumSabitleri (
  BolumSabitID INT NOT NULL PRIMARY KEY,
  SinavTurID INT NOT NULL,
  BolumKodu VARCHAR(20) NULL,
  BolumAdi VARCHAR(100) NOT NULL
);

CREATE TABLE IF NOT EXISTS SNV_BolumKategorileri (
  BolumKategoriID INT NOT NULL PRIMARY KEY,
  BolumSabitID INT NOT NULL,
  BolumKategoriAdi VARCHAR(100) NOT NULL,
  AritmetikOrtalama DECIMAL(10,4) NULL,
  StandartSapma DECIMAL(10,4) NULL
);

CREATE TABLE IF NOT EXISTS OD_BolumKategoriCarpimKatsayilari (
  BolumKategoriCarpimKatsayiID INT NOT NULL PRIMARY KEY,
  BolumKategoriID INT NOT NULL,
  PuanTipID INT NOT NULL,
  Katsayi DECIMAL(10,4) NOT NULL DEFAULT 0
);

-- An exam's multipliers (SinavBolumKategoriCarpimKatsayilariDAL), per category of the exam.
CREATE TABLE IF NOT EXISTS OD_SinavBolumKategoriCarpimKatsayilari (
  SinavBolumKategoriCarpimKatsayiID CHAR(36) NOT NULL PRIMARY KEY,
  BolumKategoriCarpimKatsayiID INT NOT NULL,
  SinavKategoriID CHAR(36) NOT NULL,
  Katsayi DECIMAL(10,4) NOT NULL DEFAULT 0
);

-- The teachers who may see an exam, and whether they may change it
-- (SinaviGorebilecekOgretmenlerDAL).
CREATE TABLE IF NOT EXISTS SNV_SinaviGorebilecekOgretmenler (
  SinaviGorebilecekOgretmenID CHAR(36) NOT NULL PRIMARY KEY,
  SinavID CHAR(36) NOT NULL,
  OkulOgretmenID CHAR(36) NOT NULL,
  isDegistirebilir TINYINT(1) NOT NULL DEFAULT 0
);

-- The optical reader files of an exam's schools (SinavOptikDosyalariDAL), which the forced
-- delete of an exam removes.
CREATE TABLE IF NOT EXISTS SNV_SinavOptikDosyalari (
  SinavOptikDosyaID CHAR(36) NOT NULL PRIMARY KEY,
  SinavOkulID CHAR(36) NOT NULL,
  SinavOptikFormID CHAR(36) NULL,
  OptikDosyaAdi VARCHAR(250) NULL,
  OptikDosya LONGBLOB NULL,
  isDegerlendirildi TINYINT(1) NOT NULL DEFAULT 0
);

DELIMITER $$

-- SinavlarDAL.GetByID (SinavlarBLL.Get): one exam, every column SinavlarBLL reads.
CREATE OR REPLACE PROCEDURE PRC_SNV_Sinavlar_Get(IN SinavID CHAR(36))
BEGIN
  SELECT s.SinavID, s.OkulID, s.UserID, s.SinavTurID, s.SeviyeID, s.SinavUygulamaSekliID, s.KitapcikTurID,
         s.SinavKodu, s.SinavAciklamasi, s.SinavTarihi, s.SinavBitisTarihi, s.SinavSuresi, s.KitapcikSayisi,
         s.DogruSilenYanlisSayisi, s.PuanlarYuvarlansinMi, s.OrtalamaVeSapmaHesaplansinMi,
         s.SiralamadaYasKontroluYapilsinMi, s.isDegerlendirildi, s.isAlistirma, s.OptikFormGirisiYapilabilirMi,
         s.YGSSinavID, s.isOtherTeachers, s.isOgrenciSinavSoruVisible, s.isKayitliSoru, s.isKayitliKonu,
         s.SoruNumaralandirmaBicimleriID, s.EgitimYiliID, s.isOgrenciVeliSinavVisible,
         s.isSinavOgrencisiToOgrenciSave, s.isVeliSiralamaHidden, s.isPuanaGoreSiralama, s.SinavSoruSecimTurID,
         s.isAltKurumHidden, s.sonBasilabilirOnayTarihi
  FROM SNV_Sinavlar s
  WHERE s.SinavID = SinavID;
END$$

-- SinavlarDAL.Save: writes the exam (a new one, or the one with this SinavID); a new exam
-- without an id gets one here.
CREATE OR REPLACE PROCEDURE PRC_SNV_Sinavlar_Save(
  INOUT SinavID CHAR(36), IN OkulID CHAR(36), IN UserID CHAR(36), IN SinavTurID INT, IN SeviyeID INT,
  IN SinavUygulamaSekliID INT, IN KitapcikTurID INT, IN SinavKodu VARCHAR(50), IN SinavAciklamasi VARCHAR(250),
  IN SinavTarihi DATETIME, IN SinavBitisTarihi DATETIME, IN SinavSuresi INT, IN KitapcikSayisi SMALLINT,
  IN DogruSilenYanlisSayisi SMALLINT, IN PuanlarYuvarlansinMi TINYINT(1), IN OrtalamaVeSapmaHesaplansinMi TINYINT(1),
  IN SiralamadaYasKontroluYapilsinMi TINYINT(1), IN isDegerlendirildi TINYINT(1), IN isAlistirma TINYINT(1),
  IN OptikFormGirisiYapilabilirMi TINYINT(1), IN YGSSinavID CHAR(36), IN isOtherTeachers TINYINT(1),
  IN isOgrenciSinavSoruVisible TINYINT(1), IN isKayitliSoru TINYINT(1), IN isKayitliKonu TINYINT(1),
  IN SoruNumaralandirmaBicimleriID SMALLINT, IN EgitimYiliID INT, IN isOgrenciVeliSinavVisible TINYINT(1),
  IN isSinavOgrencisiToOgrenciSave TINYINT(1), IN isVeliSiralamaHidden TINYINT(1), IN isPuanaGoreSiralama TINYINT(1),
  IN SinavSoruSecimTurID SMALLINT, IN isAltKurumHidden TINYINT(1), IN sonBasilabilirOnayTarihi DATETIME)
BEGIN
  IF SinavID IS NULL THEN
    SET SinavID = UUID();
  END IF;
  IF EXISTS (SELECT 1 FROM SNV_Sinavlar s WHERE s.SinavID = SinavID) THEN
    UPDATE SNV_Sinavlar s
    SET s.OkulID = OkulID, s.UserID = UserID, s.SinavTurID = SinavTurID, s.SeviyeID = SeviyeID,
        s.SinavUygulamaSekliID = SinavUygulamaSekliID, s.KitapcikTurID = KitapcikTurID, s.SinavKodu = SinavKodu,
        s.SinavAciklamasi = SinavAciklamasi, s.SinavTarihi = SinavTarihi, s.SinavBitisTarihi = SinavBitisTarihi,
        s.SinavSuresi = SinavSuresi, s.KitapcikSayisi = KitapcikSayisi, s.DogruSilenYanlisSayisi = DogruSilenYanlisSayisi,
        s.PuanlarYuvarlansinMi = PuanlarYuvarlansinMi, s.OrtalamaVeSapmaHesaplansinMi = OrtalamaVeSapmaHesaplansinMi,
        s.SiralamadaYasKontroluYapilsinMi = SiralamadaYasKontroluYapilsinMi, s.isDegerlendirildi = isDegerlendirildi,
        s.isAlistirma = isAlistirma, s.OptikFormGirisiYapilabilirMi = OptikFormGirisiYapilabilirMi,
        s.YGSSinavID = YGSSinavID, s.isOtherTeachers = isOtherTeachers, s.isOgrenciSinavSoruVisible = isOgrenciSinavSoruVisible,
        s.isKayitliSoru = isKayitliSoru, s.isKayitliKonu = isKayitliKonu,
        s.SoruNumaralandirmaBicimleriID = SoruNumaralandirmaBicimleriID, s.EgitimYiliID = EgitimYiliID,
        s.isOgrenciVeliSinavVisible = isOgrenciVeliSinavVisible, s.isSinavOgrencisiToOgrenciSave = isSinavOgrencisiToOgrenciSave,
        s.isVeliSiralamaHidden = isVeliSiralamaHidden, s.isPuanaGoreSiralama = isPuanaGoreSiralama,
        s.SinavSoruSecimTurID = SinavSoruSecimTurID, s.isAltKurumHidden = isAltKurumHidden,
        s.sonBasilabilirOnayTarihi = sonBasilabilirOnayTarihi
    WHERE s.SinavID = SinavID;
  ELSE
    INSERT INTO SNV_Sinavlar (SinavID, OkulID, UserID, SinavTurID, SeviyeID, SinavUygulamaSekliID, KitapcikTurID,
      SinavKodu, SinavAciklamasi, SinavTarihi, SinavBitisTarihi, SinavSuresi, KitapcikSayisi, DogruSilenYanlisSayisi,
      PuanlarYuvarlansinMi, OrtalamaVeSapmaHesaplansinMi, SiralamadaYasKontroluYapilsinMi, isDegerlendirildi,
      isAlistirma, OptikFormGirisiYapilabilirMi, YGSSinavID, isOtherTeachers, isOgrenciSinavSoruVisible,
      isKayitliSoru, isKayitliKonu, SoruNumaralandirmaBicimleriID, EgitimYiliID, isOgrenciVeliSinavVisible,
      isSinavOgrencisiToOgrenciSave, isVeliSiralamaHidden, isPuanaGoreSiralama, SinavSoruSecimTurID,
      isAltKurumHidden, sonBasilabilirOnayTarihi)
    VALUES (SinavID, OkulID, UserID, SinavTurID, SeviyeID, SinavUygulamaSekliID, KitapcikTurID,
      SinavKodu, SinavAciklamasi, SinavTarihi, SinavBitisTarihi, SinavSuresi, KitapcikSayisi, DogruSilenYanlisSayisi,
      PuanlarYuvarlansinMi, OrtalamaVeSapmaHesaplansinMi, SiralamadaYasKontroluYapilsinMi, isDegerlendirildi,
      isAlistirma, OptikFormGirisiYapilabilirMi, YGSSinavID, isOtherTeachers, isOgrenciSinavSoruVisible,
      isKayitliSoru, isKayitliKonu, SoruNumaralandirmaBicimleriID, EgitimYiliID, isOgrenciVeliSinavVisible,
      isSinavOgrencisiToOgrenciSave, isVeliSiralamaHidden, isPuanaGoreSiralama, SinavSoruSecimTurID,
      isAltKurumHidden, sonBasilabilirOnayTarihi);
  END IF;
END$$

-- SinavlarDAL.Delete: deletes the exam with what saving it made (its classes, institutions,
-- schools, categories and their multipliers, the teachers who may see it). An exam that holds
-- students, questions or optical files is refused, as a key would refuse it; the page then
-- offers the forced delete (the *_DeleteBySinavID procedures first).
CREATE OR REPLACE PROCEDURE PRC_SNV_Sinavlar_Delete(IN SinavID CHAR(36))
BEGIN
  IF EXISTS (SELECT 1 FROM SNV_SinavOgrencileri so JOIN SNV_SinavSiniflari ss ON ss.SinavSinifID = so.SinavSinifID
             WHERE ss.SinavID = SinavID)
     OR EXISTS (SELECT 1 FROM SNV_SinavSorulari sso WHERE sso.SinavID = SinavID)
     OR EXISTS (SELECT 1 FROM SNV_SinavOptikDosyalari od
                JOIN SNV_SinavOkullari sok ON sok.SinavOkulID = od.SinavOkulID
                JOIN SNV_SinavKurumlari sk ON sk.SinavKurumID = sok.SinavKurumID
                WHERE sk.SinavID = SinavID) THEN
    SIGNAL SQLSTATE '23000' SET MESSAGE_TEXT = 'The exam has students, questions or optical files';
  END IF;
  DELETE c FROM OD_SinavBolumKategoriCarpimKatsayilari c
    JOIN SNV_SinavKategorileri k ON k.SinavKategoriID = c.SinavKategoriID WHERE k.SinavID = SinavID;
  DELETE k FROM SNV_SinavKategorileri k WHERE k.SinavID = SinavID;
  DELETE sok FROM SNV_SinavOkullari sok
    JOIN SNV_SinavKurumlari sk ON sk.SinavKurumID = sok.SinavKurumID WHERE sk.SinavID = SinavID;
  DELETE sk FROM SNV_SinavKurumlari sk WHERE sk.SinavID = SinavID;
  DELETE ss FROM SNV_SinavSiniflari ss WHERE ss.SinavID = SinavID;
  DELETE g FROM SNV_SinaviGorebilecekOgretmenler g WHERE g.SinavID = SinavID;
  DELETE s FROM SNV_Sinavlar s WHERE s.SinavID = SinavID;
END$$

-- SinavlarDAL.FindForLYS: the school's YGS exams (SinavTurleri.YGS), which an exam of type
-- TeogYgs takes its YGS scores from.
CREATE OR REPLACE PROCEDURE PRC_SNV_Sinavlar_FindForLYS(IN OkulID CHAR(36))
BEGIN
  SELECT s.SinavID, s.SinavKodu, s.SinavAciklamasi, s.SinavTarihi
  FROM SNV_Sinavlar s
  WHERE s.OkulID = OkulID AND s.SinavTurID = 36
  ORDER BY s.SinavTarihi DESC;
END$$

-- SinavlarDAL.CheckForSinavTabs: which steps of the exam hold data, as "1" or "0": its
-- questions (SinavKitapcikSorulari), its students in the school (SinavOgrencileri) and their
-- results (SinavOgrenciCevaplari).
CREATE OR REPLACE PROCEDURE PRC_SNV_Sinavlar_CheckForSinavTabs(IN SinavID CHAR(36), IN OkulID CHAR(36))
BEGIN
  SELECT
    CASE WHEN EXISTS (SELECT 1 FROM SNV_SinavSorulari sso WHERE sso.SinavID = SinavID) THEN '1' ELSE '0' END
      AS SinavKitapcikSorulari,
    CASE WHEN EXISTS (SELECT 1 FROM SNV_SinavOgrencileri so JOIN SNV_SinavSiniflari ss ON ss.SinavSinifID = so.SinavSinifID
                      JOIN SNV_SinavOkullari sok ON sok.SinavOkulID = so.SinavOkulID
                      WHERE ss.SinavID = SinavID AND sok.OkulID = OkulID) THEN '1' ELSE '0' END
      AS SinavOgrencileri,
    CASE WHEN EXISTS (SELECT 1 FROM OD_OgrenciSonuclari r JOIN SNV_SinavOgrencileri so ON so.SinavOgrenciID = r.SinavOgrenciID
                      JOIN SNV_SinavSiniflari ss ON ss.SinavSinifID = so.SinavSinifID
                      WHERE ss.SinavID = SinavID) THEN '1' ELSE '0' END
      AS SinavOgrenciCevaplari;
END$$

-- SinavKategorileriDAL.SaveWithDefaultValuesBySinavIDSinavTurID: the categories of the exam
-- type's sections, with their default mean and deviation, as the exam's categories (those it
-- has already are kept).
CREATE OR REPLACE PROCEDURE PRC_SNV_SinavKategorileri_SaveWithDefaultValuesBySinavIDSinavTur(IN SinavID CHAR(36), IN SinavTurID INT)
BEGIN
  INSERT INTO SNV_SinavKategorileri (SinavKategoriID, SinavID, BolumKategoriID, AritmetikOrtalama, StandartSapma)
  SELECT UUID(), SinavID, bk.BolumKategoriID, bk.AritmetikOrtalama, bk.StandartSapma
  FROM SNV_BolumKategorileri bk
  JOIN SNV_BolumSabitleri b ON b.BolumSabitID = bk.BolumSabitID
  WHERE b.SinavTurID = SinavTurID
    AND NOT EXISTS (SELECT 1 FROM SNV_SinavKategorileri k WHERE k.SinavID = SinavID AND k.BolumKategoriID = bk.BolumKategoriID);
END$$

-- SinavBolumKategoriCarpimKatsayilariDAL.SaveWithDefaultValuesBySinavID: the default multipliers
-- of the exam's categories (those it has already are kept).
CREATE OR REPLACE PROCEDURE PRC_OD_SinavBolumKategoriCarpimKatsayilari_SaveWithDefaultValues(IN SinavID CHAR(36), IN SinavTurID INT)
BEGIN
  INSERT INTO OD_SinavBolumKategoriCarpimKatsayilari (SinavBolumKategoriCarpimKatsayiID, BolumKategoriCarpimKatsayiID, SinavKategoriID, Katsayi)
  SELECT UUID(), c.BolumKategoriCarpimKatsayiID, k.SinavKategoriID, c.Katsayi
  FROM SNV_SinavKategorileri k
  JOIN OD_BolumKategoriCarpimKatsayilari c ON c.BolumKategoriID = k.BolumKategoriID
  WHERE k.SinavID = SinavID
    AND NOT EXISTS (SELECT 1 FROM OD_SinavBolumKategoriCarpimKatsayilari x
                    WHERE x.SinavKategoriID = k.SinavKategoriID AND x.BolumKategoriCarpimKatsayiID = c.BolumKategoriCarpimKatsayiID);
END$$

-- SinavBolumKategoriCarpimKatsayilariDAL.DeleteBySinavID: the exam's multipliers.
CREATE OR REPLACE PROCEDURE PRC_OD_SinavBolumKategoriCarpimKatsayilari_DeleteBySinavID(IN SinavID CHAR(36))
BEGIN
  DELETE c FROM OD_SinavBolumKategoriCarpimKatsayilari c
    JOIN SNV_SinavKategorileri k ON k.SinavKategoriID = c.SinavKategoriID WHERE k.SinavID = SinavID;
END$$

-- SinavOptikDosyalariDAL.DeleteBySinavID: the optical files of the exam's schools.
CREATE OR REPLACE PROCEDURE PRC_SNV_SinavOptikDosyalari_DeleteBySinavID(IN SinavID CHAR(36))
BEGIN
  DELETE od FROM SNV_SinavOptikDosyalari od
    JOIN SNV_SinavOkullari sok ON sok.SinavOkulID = od.SinavOkulID
    JOIN SNV_SinavKurumlari sk ON sk.SinavKurumID = sok.SinavKurumID
  WHERE sk.SinavID = SinavID;
END$$

-- SinavOgrencileriDAL.DeleteBySinavID: the exam's students, with their results.
CREATE OR REPLACE PROCEDURE PRC_SNV_SinavOgrencileri_DeleteBySinavID(IN SinavID CHAR(36))
BEGIN
  DELETE r FROM OD_OgrenciSonuclari r
    JOIN SNV_SinavOgrencileri so ON so.SinavOgrenciID = r.SinavOgrenciID
    JOIN SNV_SinavSiniflari ss ON ss.SinavSinifID = so.SinavSinifID
  WHERE ss.SinavID = SinavID;
  DELETE so FROM SNV_SinavOgrencileri so
    JOIN SNV_SinavSiniflari ss ON ss.SinavSinifID = so.SinavSinifID
  WHERE ss.SinavID = SinavID;
END$$

-- SinavSorulariDAL.DeleteBySinavID: the exam's questions.
CREATE OR REPLACE PROCEDURE PRC_SNV_SinavSorulari_DeleteBySinavID(IN SinavID CHAR(36))
BEGIN
  DELETE sso FROM SNV_SinavSorulari sso WHERE sso.SinavID = SinavID;
END$$

-- SinavSiniflariDAL.Find: the exam's classes.
CREATE OR REPLACE PROCEDURE PRC_SNV_SinavSiniflari_Find(IN SinavID CHAR(36))
BEGIN
  SELECT ss.SinavSinifID, ss.SinavID, ss.MekanID, ss.SinifKodu, ss.Aciklama, ss.SinavTarihi
  FROM SNV_SinavSiniflari ss
  WHERE ss.SinavID = SinavID
  ORDER BY ss.SinifKodu;
END$$

-- SinavSiniflariDAL.Save: writes a class of the exam.
CREATE OR REPLACE PROCEDURE PRC_SNV_SinavSiniflari_Save(INOUT SinavSinifID CHAR(36), IN SinavID CHAR(36), IN MekanID CHAR(36),
  IN SinifKodu VARCHAR(20), IN Aciklama VARCHAR(250), IN SinavTarihi DATETIME)
BEGIN
  IF SinavSinifID IS NULL THEN
    SET SinavSinifID = UUID();
  END IF;
  INSERT INTO SNV_SinavSiniflari (SinavSinifID, SinavID, MekanID, SinifKodu, Aciklama, SinavTarihi)
  VALUES (SinavSinifID, SinavID, MekanID, SinifKodu, Aciklama, SinavTarihi)
  ON DUPLICATE KEY UPDATE SinavID = VALUES(SinavID), MekanID = VALUES(MekanID), SinifKodu = VALUES(SinifKodu),
    Aciklama = VALUES(Aciklama), SinavTarihi = VALUES(SinavTarihi);
END$$

-- BagliKurumDAL.findByAltKurumID: the link of an institution to the one above it (none for a
-- main institution).
CREATE OR REPLACE PROCEDURE PRC_GNL_BagliKurum_Find_ByAltKurumID(IN KurumID CHAR(36))
BEGIN
  SELECT b.BagliKurumID, b.UstKurumID, b.KurumID
  FROM GNL_BagliKurumlar b
  WHERE b.KurumID = KurumID;
END$$

-- SinavKurumlariDAL.FindBySinavIDKurumID: the institution's part in the exam: through its link,
-- or, for the institution whose school made the exam, the part without a link.
CREATE OR REPLACE PROCEDURE PRC_SNV_SinavKurumlari_FindBySinavIDKurumID(IN SinavID CHAR(36), IN KurumID CHAR(36))
BEGIN
  SELECT sk.SinavKurumID, sk.SinavID, sk.BagliKurumID
  FROM SNV_SinavKurumlari sk
  LEFT JOIN GNL_BagliKurumlar b ON b.BagliKurumID = sk.BagliKurumID
  WHERE sk.SinavID = SinavID
    AND (b.KurumID = KurumID
         OR (sk.BagliKurumID IS NULL AND EXISTS (SELECT 1 FROM SNV_Sinavlar s JOIN GNL_Okullar o ON o.OkulID = s.OkulID
                                                 WHERE s.SinavID = sk.SinavID AND o.KurumID = KurumID)));
END$$

-- SinavKurumlariDAL.Save: writes an institution's part in the exam.
CREATE OR REPLACE PROCEDURE PRC_SNV_SinavKurumlari_Save(INOUT SinavKurumID CHAR(36), IN SinavID CHAR(36), IN BagliKurumID CHAR(36))
BEGIN
  IF SinavKurumID IS NULL THEN
    SET SinavKurumID = UUID();
  END IF;
  INSERT INTO SNV_SinavKurumlari (SinavKurumID, SinavID, BagliKurumID)
  VALUES (SinavKurumID, SinavID, BagliKurumID)
  ON DUPLICATE KEY UPDATE SinavID = VALUES(SinavID), BagliKurumID = VALUES(BagliKurumID);
END$$

-- SinavOkullariDAL.GetBySinavKurumIDOkulID: the school's row in the institution's part.
CREATE OR REPLACE PROCEDURE PRC_SNV_SinavOkullari_GetBySinavKurumIDOkulID(IN SinavKurumID CHAR(36), IN OkulID CHAR(36))
BEGIN
  SELECT sok.SinavOkulID, sok.SinavKurumID, sok.OkulID
  FROM SNV_SinavOkullari sok
  WHERE sok.SinavKurumID = SinavKurumID AND sok.OkulID = OkulID;
END$$

-- SinavOkullariDAL.Save: writes a school taking part in the exam.
CREATE OR REPLACE PROCEDURE PRC_SNV_SinavOkullari_Save(INOUT SinavOkulID CHAR(36), IN SinavKurumID CHAR(36), IN OkulID CHAR(36))
BEGIN
  IF SinavOkulID IS NULL THEN
    SET SinavOkulID = UUID();
  END IF;
  INSERT INTO SNV_SinavOkullari (SinavOkulID, SinavKurumID, OkulID)
  VALUES (SinavOkulID, SinavKurumID, OkulID)
  ON DUPLICATE KEY UPDATE SinavKurumID = VALUES(SinavKurumID), OkulID = VALUES(OkulID);
END$$

-- SinaviGorebilecekOgretmenlerDAL.Get(sinavID, okulOgretmenID): the teacher's right on the exam.
CREATE OR REPLACE PROCEDURE PRC_SNV_SinaviGorebilecekOgretmenler_Get(IN SinavID CHAR(36), IN OkulOgretmenID CHAR(36))
BEGIN
  SELECT g.SinaviGorebilecekOgretmenID, g.SinavID, g.OkulOgretmenID, g.isDegistirebilir
  FROM SNV_SinaviGorebilecekOgretmenler g
  WHERE g.SinavID = SinavID AND g.OkulOgretmenID = OkulOgretmenID;
END$$

DELIMITER ;
