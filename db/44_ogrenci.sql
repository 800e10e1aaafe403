-- Student definitions (OgrenciTanimlari.ascx, Menu_SinavYonetimi_OgrenciTanimlari): a student is a
-- person (PRC_GNL_Kisi_Save), a user (PRC_Portal_Users_Save) with role Ogrenci
-- (PRC_Portal_UserRoles_Save), all in 37_ogretmen.sql, and a GNL_Ogrenciler row (02_gnl_portal.sql)
-- in a class; the class tree (OgrencilerDAL.Find / FindBySinifID), the student's home address
-- (Component_Kisi_OgrenciAdres: KisiAdresDAL, AdresDAL, IlceDAL) and relatives (OgrenciYakinlariDAL).

-- Province/district 0 is the empty choice (GNL_Il in 01_gnl.sql, GNL_Ilceler and the address
-- procedures in 36_okul.sql): an address never entered has IlceID 0, which Component_Addresser
-- selects as "no province".
INSERT IGNORE INTO GNL_Il (IlID, IlAdi) VALUES (0, '');
INSERT IGNORE INTO GNL_Ilceler (IlceID, IlID, IlceAdi) VALUES (0, 0, '');

-- A person's addresses by kind (KisiAdresDAL; KisiAdresTurID a KisiAdresTurleri value; AdresID a
-- GNL_Adresler row).
CREATE TABLE IF NOT EXISTS GNL_KisiAdres (
  KisiAdresID CHAR(36) NOT NULL PRIMARY KEY,
  KisiID CHAR(36) NOT NULL,
  KisiAdresTurID INT NOT NULL,
  AdresID CHAR(36) NOT NULL
);

-- A student's relatives (OgrenciYakinlariDAL): each a person, one of them the guardian (Veli).
CREATE TABLE IF NOT EXISTS GNL_OgrenciYakinlari (
  OgrenciYakinlariID CHAR(36) NOT NULL PRIMARY KEY,
  OgrenciID CHAR(36) NOT NULL,
  KisiID CHAR(36) NOT NULL,
  Veli TINYINT(1) NOT NULL DEFAULT 0
);

-- One class (5-A) in grade 5 of the seeded school (grades from 32_sinif.sql), to put students in.
INSERT IGNORE INTO GNL_Siniflar (SinifID, OkulSeviyeID, MekanID, SinifKodu, SinifKapasitesi, DersProgramiID)
VALUES ('6b1d2f3a-4401-4c5e-8a9b-000000000001', '6b1d2f3a-3201-4c5e-8a9b-000000000005', NULL, '5-A', 30, NULL);

DELIMITER $$

-- KisiAdresDAL.find / Save / Delete: the links of a person to its addresses.
CREATE OR REPLACE PROCEDURE PRC_GNL_KisiAdres_Find(IN KisiID CHAR(36), IN KisiAdresTurID INT)
BEGIN
  SELECT ka.KisiAdresID, ka.KisiID, ka.KisiAdresTurID, ka.AdresID
  FROM GNL_KisiAdres ka WHERE ka.KisiID = KisiID AND ka.KisiAdresTurID = KisiAdresTurID;
END$$

CREATE OR REPLACE PROCEDURE PRC_GNL_KisiAdres_Save(INOUT KisiAdresID CHAR(36), IN KisiID CHAR(36),
  IN KisiAdresTurID INT, IN AdresID CHAR(36))
BEGIN
  IF KisiAdresID IS NULL OR NOT EXISTS (SELECT 1 FROM GNL_KisiAdres ka WHERE ka.KisiAdresID = KisiAdresID) THEN
    IF KisiAdresID IS NULL THEN
      SET KisiAdresID = UUID();
    END IF;
    INSERT INTO GNL_KisiAdres (KisiAdresID, KisiID, KisiAdresTurID, AdresID)
    VALUES (KisiAdresID, KisiID, KisiAdresTurID, AdresID);
  ELSE
    UPDATE GNL_KisiAdres ka SET ka.KisiID = KisiID, ka.KisiAdresTurID = KisiAdresTurID, ka.AdresID = AdresID
    WHERE ka.KisiAdresID = KisiAdresID;
  END IF;
END$$

CREATE OR REPLACE PROCEDURE PRC_GNL_KisiAdres_Delete(IN KisiAdresID CHAR(36))
BEGIN
  DELETE FROM GNL_KisiAdres WHERE GNL_KisiAdres.KisiAdresID = KisiAdresID;
END$$

-- KisilerDAL.Find (student search, and the TC number check of a new student): the institution's
-- students in the teaching year whose TC number (1), first name (2), surname (3) or number (4)
-- matches, or any of them equal (5) / containing the text (6: names containing it); names match from the start.
-- isAltKurumlar is passed false by this page; sub-institutions are not searched. The school's name
-- (OkulAdi) is for the guidance pages' student header.
CREATE OR REPLACE PROCEDURE PRC_GNL_Kisi_Find(IN AramaTipi INT, IN AramaKriteri INT, IN ArananDeger VARCHAR(100),
  IN KurumID CHAR(36), IN EgitimYiliID INT, IN isSadeceAktifOgrenciler TINYINT(1), IN isAltKurumlar TINYINT(1))
BEGIN
  SELECT o.OgrenciID, o.UserID, o.SinifID, o.OgrenciNumarasi, s.SinifKodu, os.OkulSeviyeID, os.SeviyeID,
         k.KisiID, k.Adi, k.Soyadi, k.TCKimlikNo, u.UserName, u.IsActive, ok.OkulAdi
  FROM GNL_Ogrenciler o
  JOIN GNL_Siniflar s ON s.SinifID = o.SinifID
  JOIN GNL_OkulSeviyeleri os ON os.OkulSeviyeID = s.OkulSeviyeID
  JOIN GNL_Okullar ok ON ok.OkulID = os.OkulID
  JOIN Portal_Users u ON u.UserID = o.UserID
  JOIN GNL_Kisiler k ON k.KisiID = u.KisiID
  WHERE u.KurumID = KurumID AND os.EgitimYiliID = EgitimYiliID
    AND (isSadeceAktifOgrenciler = 0 OR u.IsActive = 1)
    AND CASE AramaKriteri
          WHEN 1 THEN k.TCKimlikNo = ArananDeger
          WHEN 2 THEN k.Adi LIKE CONCAT(ArananDeger, '%')
          WHEN 3 THEN k.Soyadi LIKE CONCAT(ArananDeger, '%')
          WHEN 4 THEN o.OgrenciNumarasi = ArananDeger
          WHEN 5 THEN k.TCKimlikNo = ArananDeger OR k.Adi = ArananDeger OR k.Soyadi = ArananDeger OR o.OgrenciNumarasi = ArananDeger
          ELSE k.TCKimlikNo = ArananDeger OR k.Adi LIKE CONCAT('%', ArananDeger, '%')
            OR k.Soyadi LIKE CONCAT('%', ArananDeger, '%') OR o.OgrenciNumarasi = ArananDeger
        END
  ORDER BY k.Adi, k.Soyadi;
END$$

-- OgrencilerDAL.Save: inserts a new student (new id when none is given) or updates it.
CREATE OR REPLACE PROCEDURE PRC_GNL_Ogrenciler_Save(INOUT OgrenciID CHAR(36), IN UserID CHAR(36), IN SinifID CHAR(36),
  IN OgrenciNumarasi BIGINT, IN OsymSifre VARCHAR(50))
BEGIN
  IF OgrenciID IS NULL OR NOT EXISTS (SELECT 1 FROM GNL_Ogrenciler o WHERE o.OgrenciID = OgrenciID) THEN
    IF OgrenciID IS NULL THEN
      SET OgrenciID = UUID();
    END IF;
    INSERT INTO GNL_Ogrenciler (OgrenciID, UserID, SinifID, OgrenciNumarasi, OsymSifre)
    VALUES (OgrenciID, UserID, SinifID, OgrenciNumarasi, OsymSifre);
  ELSE
    UPDATE GNL_Ogrenciler o SET o.UserID = UserID, o.SinifID = SinifID, o.OgrenciNumarasi = OgrenciNumarasi,
      o.OsymSifre = OsymSifre
    WHERE o.OgrenciID = OgrenciID;
  END IF;
END$$

-- OgrencilerDAL.Get (GetByID).
CREATE OR REPLACE PROCEDURE PRC_GNL_Ogrenciler_Get(IN OgrenciID CHAR(36))
BEGIN
  SELECT o.OgrenciID, o.UserID, o.SinifID, o.OgrenciNumarasi, o.OsymSifre
  FROM GNL_Ogrenciler o WHERE o.OgrenciID = OgrenciID;
END$$

-- OgrencilerDAL.Delete (the page's Delete): removes the student row; the person and user stay.
CREATE OR REPLACE PROCEDURE PRC_GNL_Ogrenciler_Delete(IN OgrenciID CHAR(36))
BEGIN
  DELETE FROM GNL_Ogrenciler WHERE GNL_Ogrenciler.OgrenciID = OgrenciID;
END$$

-- OgrencilerDAL.GetByUserID: the student row of a user.
CREATE OR REPLACE PROCEDURE PRC_GNL_Ogrenciler_GetByUserID(IN UserID CHAR(36))
BEGIN
  SELECT o.OgrenciID, o.UserID, o.SinifID, o.OgrenciNumarasi, o.OsymSifre
  FROM GNL_Ogrenciler o WHERE o.UserID = UserID;
END$$

-- A class's number of students as INT (the page reads it as an int, as SQL Server's COUNT gives it;
-- MariaDB's COUNT is BIGINT).
CREATE OR REPLACE FUNCTION FN_GNL_SinifOgrenciSayisi(pSinifID CHAR(36)) RETURNS INT READS SQL DATA
BEGIN
  RETURN (SELECT COUNT(*) FROM GNL_Ogrenciler o WHERE o.SinifID = pSinifID);
END$$

-- OgrencilerDAL.Find: the school's classes in the teaching year, one row per class, with the number
-- of students (the class tree of OgrenciTanimlari).
CREATE OR REPLACE PROCEDURE PRC_GNL_Ogrenciler_Find(IN OkulID CHAR(36), IN EgitimYiliID INT)
BEGIN
  SELECT s.SinifID, s.SinifKodu, s.OkulSeviyeID, os.SeviyeID, FN_GNL_SinifOgrenciSayisi(s.SinifID) AS SinifOgrenciSayisi
  FROM GNL_Siniflar s
  JOIN GNL_OkulSeviyeleri os ON os.OkulSeviyeID = s.OkulSeviyeID
  WHERE os.OkulID = OkulID AND os.EgitimYiliID = EgitimYiliID
  ORDER BY os.SeviyeID, s.SinifKodu;
END$$

-- OgrencilerDAL.FindBySinifID: the students of a class (person, number, grade); only active users
-- when SinifSadeceActifOgrenciler.
CREATE OR REPLACE PROCEDURE PRC_GNL_Ogrenciler_FindBy_SinifID(IN SinifID CHAR(36), IN SinifSadeceActifOgrenciler TINYINT(1))
BEGIN
  SELECT o.OgrenciID, o.UserID, o.SinifID, o.OgrenciNumarasi, s.OkulSeviyeID, s.SinifKodu,
         k.KisiID, k.Adi, k.Soyadi, k.TCKimlikNo, k.CinsiyetID, u.UserName, u.IsActive
  FROM GNL_Ogrenciler o
  JOIN GNL_Siniflar s ON s.SinifID = o.SinifID
  JOIN Portal_Users u ON u.UserID = o.UserID
  JOIN GNL_Kisiler k ON k.KisiID = u.KisiID
  WHERE o.SinifID = SinifID AND (SinifSadeceActifOgrenciler = 0 OR u.IsActive = 1)
  ORDER BY o.OgrenciNumarasi;
END$$

-- OgrenciYakinlariDAL.FindByOgrenciId: the student's relatives.
CREATE OR REPLACE PROCEDURE PRC_GNL_OgrenciYakinlari_FindByOgrenciID(IN OgrenciID CHAR(36))
BEGIN
  SELECT y.OgrenciYakinlariID, y.OgrenciID, y.KisiID, y.Veli, k.Adi, k.Soyadi, k.TCKimlikNo, u.UserID
  FROM GNL_OgrenciYakinlari y
  JOIN GNL_Kisiler k ON k.KisiID = y.KisiID
  LEFT JOIN Portal_Users u ON u.KisiID = y.KisiID
  WHERE y.OgrenciID = OgrenciID;
END$$

DELIMITER ;
