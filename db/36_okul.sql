-- School info (OkulBilgisi.ascx, Menu_OkulBilgisi): the school's teaching length (OkulDAL.Get /
-- Save), its contact record (IletisimBilgiDAL) and address (AdresDAL) with the province /
-- district lists (IlDAL, IlceDAL) and settlement types (YerlesimYeriDAL), and its phones
-- (OkulTelefonlariDAL Find / Get / Save / Delete, phone types from OkulTelefonTuruDAL).
-- Tables GNL_Il and GNL_Okullar are in 01_gnl.sql / 02_gnl_portal.sql.

-- Districts (IlceDAL through LookupDAL): a few for each province of GNL_Il.
CREATE TABLE IF NOT EXISTS GNL_Ilceler (
  IlceID INT NOT NULL PRIMARY KEY,
  IlID INT NOT NULL,
  IlceAdi VARCHAR(50) NOT NULL
);

INSERT IGNORE INTO GNL_Ilceler (IlceID, IlID, IlceAdi) VALUES
  (101, 1, 'Seyhan'), (102, 1, 'Çukurova'),
  (601, 6, 'Çankaya'), (602, 6, 'Keçiören'), (603, 6, 'Yenimahalle'),
  (701, 7, 'Muratpaşa'), (702, 7, 'Konyaaltı'),
  (1601, 16, 'Nilüfer'), (1602, 16, 'Osmangazi'),
  (3401, 34, 'Kadıköy'), (3402, 34, 'Beşiktaş'), (3403, 34, 'Üsküdar'),
  (3501, 35, 'Konak'), (3502, 35, 'Karşıyaka');

-- Settlement types (YerlesimYeriDAL through LookupDAL).
CREATE TABLE IF NOT EXISTS GNL_YerlesimYerleri (
  YerlesimYerID INT NOT NULL PRIMARY KEY,
  YerlesimYeri VARCHAR(50) NOT NULL
);

INSERT IGNORE INTO GNL_YerlesimYerleri (YerlesimYerID, YerlesimYeri) VALUES
  (1, 'İl Merkezi'), (2, 'İlçe Merkezi'), (3, 'Belde'), (4, 'Köy');

-- Addresses (AdresDAL).
CREATE TABLE IF NOT EXISTS GNL_Adresler (
  AdresID CHAR(36) NOT NULL PRIMARY KEY,
  IlceID INT NOT NULL,
  Adres VARCHAR(500) NOT NULL DEFAULT '',
  PostaKodu VARCHAR(10) NOT NULL DEFAULT '',
  Semt VARCHAR(100) NOT NULL DEFAULT '',
  BeldeAdi VARCHAR(100) NOT NULL DEFAULT '',
  KoyAdi VARCHAR(100) NOT NULL DEFAULT '',
  Irtibat TINYINT(1) NOT NULL DEFAULT 0
);

-- Contact records (IletisimBilgiDAL): an address, an e-mail and a web address.
CREATE TABLE IF NOT EXISTS GNL_IletisimBilgileri (
  IletisimBilgiID CHAR(36) NOT NULL PRIMARY KEY,
  AdresID CHAR(36) NULL,
  ePosta VARCHAR(100) NOT NULL DEFAULT '',
  WebAdresi VARCHAR(250) NOT NULL DEFAULT ''
);

-- Phone numbers (TelefonDAL) and the school's phones (OkulTelefonlariDAL) with their type.
CREATE TABLE IF NOT EXISTS GNL_Telefonlar (
  TelefonID CHAR(36) NOT NULL PRIMARY KEY,
  UlkeKodu VARCHAR(10) NOT NULL DEFAULT '',
  AlanKodu VARCHAR(10) NOT NULL DEFAULT '',
  Telefon VARCHAR(20) NOT NULL DEFAULT '',
  Irtibat TINYINT(1) NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS GNL_OkulTelefonTurleri (
  OkulTelefonTurID INT NOT NULL PRIMARY KEY,
  OkulTelefonTuru VARCHAR(50) NOT NULL,
  OkulTelefonTuruAciklama VARCHAR(100) NOT NULL
);

INSERT IGNORE INTO GNL_OkulTelefonTurleri (OkulTelefonTurID, OkulTelefonTuru, OkulTelefonTuruAciklama) VALUES
  (1, 'Santral', 'Santral'), (2, 'Müdür', 'Müdür Odası'), (3, 'Müdür Yardımcısı', 'Müdür Yardımcısı Odası'),
  (4, 'Faks', 'Faks');

CREATE TABLE IF NOT EXISTS GNL_OkulTelefonlari (
  TelefonID CHAR(36) NOT NULL PRIMARY KEY,
  OkulID CHAR(36) NOT NULL,
  OkulTelefonTurID INT NOT NULL
);

DELIMITER $$

-- OkulDAL.GetByID (OkulBLL.Get): the school's row.
CREATE OR REPLACE PROCEDURE PRC_GNL_Okul_Get(IN OkulID CHAR(36))
BEGIN
  SELECT o.OkulID, o.OkulAdi, o.OgretimSuresi, o.KurumID, o.KurumTurID, o.AlriniaKurumTurID,
         o.ALRINIAKodu, o.IletisimBilgiID
  FROM GNL_Okullar o WHERE o.OkulID = OkulID;
END$$

-- OkulDAL.Save: a new school (OkulID empty) gets its OkulID here; else the school is updated.
CREATE OR REPLACE PROCEDURE PRC_GNL_Okul_Save(INOUT OkulID CHAR(36), IN KurumID CHAR(36), IN KurumTurID INT,
  IN AlriniaKurumTurID INT, IN OkulAdi VARCHAR(250), IN ALRINIAKodu BIGINT, IN OgretimSuresi INT,
  IN IletisimBilgiID CHAR(36))
BEGIN
  IF OkulID IS NULL OR NOT EXISTS (SELECT 1 FROM GNL_Okullar o WHERE o.OkulID = OkulID) THEN
    IF OkulID IS NULL THEN
      SET OkulID = UUID();
    END IF;
    INSERT INTO GNL_Okullar (OkulID, OkulAdi, OgretimSuresi, KurumID, KurumTurID, AlriniaKurumTurID, ALRINIAKodu, IletisimBilgiID)
    VALUES (OkulID, OkulAdi, OgretimSuresi, KurumID, KurumTurID, AlriniaKurumTurID, ALRINIAKodu, IletisimBilgiID);
  ELSE
    UPDATE GNL_Okullar o SET o.OkulAdi = OkulAdi, o.OgretimSuresi = OgretimSuresi, o.KurumID = KurumID,
      o.KurumTurID = KurumTurID, o.AlriniaKurumTurID = AlriniaKurumTurID, o.ALRINIAKodu = ALRINIAKodu,
      o.IletisimBilgiID = IletisimBilgiID
    WHERE o.OkulID = OkulID;
  END IF;
END$$

-- IlceDAL.Find (LookupDAL.Find): every district, by name.
CREATE OR REPLACE PROCEDURE PRC_GNL_Ilce_Find()
BEGIN
  SELECT i.IlceID, i.IlID, i.IlceAdi FROM GNL_Ilceler i ORDER BY i.IlceAdi;
END$$

-- IlceDAL.Find_ByIlID: the province's districts, by name.
CREATE OR REPLACE PROCEDURE PRC_GNL_Ilce_Find_ByIlID(IN IlID INT)
BEGIN
  SELECT i.IlceID, i.IlID, i.IlceAdi FROM GNL_Ilceler i WHERE i.IlID = IlID ORDER BY i.IlceAdi;
END$$

-- IlceDAL.Get (LookupDAL.Get, IlceBLL.Get): one district with its province.
CREATE OR REPLACE PROCEDURE PRC_GNL_Ilce_Get(IN IlceID INT)
BEGIN
  SELECT i.IlceID, i.IlID, i.IlceAdi FROM GNL_Ilceler i WHERE i.IlceID = IlceID;
END$$

-- YerlesimYeriDAL.Find (LookupDAL.Find).
CREATE OR REPLACE PROCEDURE PRC_GNL_YerlesimYeri_Find()
BEGIN
  SELECT y.YerlesimYerID, y.YerlesimYeri FROM GNL_YerlesimYerleri y ORDER BY y.YerlesimYerID;
END$$

-- AdresDAL.GetByID (AdresBLL.Get).
CREATE OR REPLACE PROCEDURE PRC_GNL_Adres_Get(IN AdresID CHAR(36))
BEGIN
  SELECT a.AdresID, a.IlceID, a.Adres, a.PostaKodu, a.Semt, a.BeldeAdi, a.KoyAdi, a.Irtibat
  FROM GNL_Adresler a WHERE a.AdresID = AdresID;
END$$

-- AdresDAL.Save: a new address (AdresID empty) gets its AdresID here; else it is updated.
CREATE OR REPLACE PROCEDURE PRC_GNL_Adres_Save(INOUT AdresID CHAR(36), IN IlceID INT, IN Adres VARCHAR(500),
  IN PostaKodu VARCHAR(10), IN Semt VARCHAR(100), IN BeldeAdi VARCHAR(100), IN KoyAdi VARCHAR(100), IN Irtibat TINYINT(1))
BEGIN
  IF AdresID IS NULL OR NOT EXISTS (SELECT 1 FROM GNL_Adresler a WHERE a.AdresID = AdresID) THEN
    IF AdresID IS NULL THEN
      SET AdresID = UUID();
    END IF;
    INSERT INTO GNL_Adresler (AdresID, IlceID, Adres, PostaKodu, Semt, BeldeAdi, KoyAdi, Irtibat)
    VALUES (AdresID, IlceID, Adres, PostaKodu, Semt, BeldeAdi, KoyAdi, Irtibat);
  ELSE
    UPDATE GNL_Adresler a SET a.IlceID = IlceID, a.Adres = Adres, a.PostaKodu = PostaKodu, a.Semt = Semt,
      a.BeldeAdi = BeldeAdi, a.KoyAdi = KoyAdi, a.Irtibat = Irtibat
    WHERE a.AdresID = AdresID;
  END IF;
END$$

-- IletisimBilgiDAL.GetByID (IletisimBilgiBLL.Get).
CREATE OR REPLACE PROCEDURE PRC_GNL_IletisimBilgi_Get(IN IletisimBilgiID CHAR(36))
BEGIN
  SELECT ib.IletisimBilgiID, ib.AdresID, ib.ePosta, ib.WebAdresi
  FROM GNL_IletisimBilgileri ib WHERE ib.IletisimBilgiID = IletisimBilgiID;
END$$

-- IletisimBilgiDAL.Save: a new record (IletisimBilgiID empty) gets its id here; else it is updated.
CREATE OR REPLACE PROCEDURE PRC_GNL_IletisimBilgi_Save(INOUT IletisimBilgiID CHAR(36), IN AdresID CHAR(36),
  IN ePosta VARCHAR(100), IN WebAdresi VARCHAR(250))
BEGIN
  IF IletisimBilgiID IS NULL OR NOT EXISTS (SELECT 1 FROM GNL_IletisimBilgileri ib WHERE ib.IletisimBilgiID = IletisimBilgiID) THEN
    IF IletisimBilgiID IS NULL THEN
      SET IletisimBilgiID = UUID();
    END IF;
    INSERT INTO GNL_IletisimBilgileri (IletisimBilgiID, AdresID, ePosta, WebAdresi)
    VALUES (IletisimBilgiID, AdresID, ePosta, WebAdresi);
  ELSE
    UPDATE GNL_IletisimBilgileri ib SET ib.AdresID = AdresID, ib.ePosta = ePosta, ib.WebAdresi = WebAdresi
    WHERE ib.IletisimBilgiID = IletisimBilgiID;
  END IF;
END$$

-- OkulTelefonTuruDAL.Find (LookupDAL.Find).
CREATE OR REPLACE PROCEDURE PRC_GNL_OkulTelefonTurleri_Find()
BEGIN
  SELECT t.OkulTelefonTurID, t.OkulTelefonTuru, t.OkulTelefonTuruAciklama
  FROM GNL_OkulTelefonTurleri t ORDER BY t.OkulTelefonTurID;
END$$

-- OkulTelefonlariDAL.FindByOkulID: the school's phones, with the type's text and the whole
-- number (TelefonTam) for the grid.
CREATE OR REPLACE PROCEDURE PRC_GNL_OkulTelefon_Find(IN OkulID CHAR(36))
BEGIN
  SELECT ot.TelefonID, ot.OkulID, ot.OkulTelefonTurID, t.OkulTelefonTuru, t.OkulTelefonTuruAciklama,
         tf.UlkeKodu, tf.AlanKodu, tf.Telefon, tf.Irtibat,
         TRIM(CONCAT_WS(' ', NULLIF(CONCAT('+', tf.UlkeKodu), '+'), NULLIF(CONCAT('(', tf.AlanKodu, ')'), '()'), tf.Telefon)) AS TelefonTam
  FROM GNL_OkulTelefonlari ot
  JOIN GNL_Telefonlar tf ON tf.TelefonID = ot.TelefonID
  LEFT JOIN GNL_OkulTelefonTurleri t ON t.OkulTelefonTurID = ot.OkulTelefonTurID
  WHERE ot.OkulID = OkulID
  ORDER BY ot.OkulTelefonTurID, tf.Telefon;
END$$

-- OkulTelefonlariDAL.GetByID (OkulTelefonlariBLL.Get).
CREATE OR REPLACE PROCEDURE PRC_GNL_OkulTelefon_Get(IN TelefonID CHAR(36))
BEGIN
  SELECT ot.TelefonID, ot.OkulID, ot.OkulTelefonTurID, tf.UlkeKodu, tf.AlanKodu, tf.Telefon, tf.Irtibat
  FROM GNL_OkulTelefonlari ot
  JOIN GNL_Telefonlar tf ON tf.TelefonID = ot.TelefonID
  WHERE ot.TelefonID = TelefonID;
END$$

-- OkulTelefonlariDAL.Save: a new phone (TelefonID empty) gets its TelefonID here; else the
-- number and its type are updated.
CREATE OR REPLACE PROCEDURE PRC_GNL_OkulTelefon_Save(INOUT TelefonID CHAR(36), IN OkulID CHAR(36),
  IN OkulTelefonTurID INT, IN AlanKodu VARCHAR(10), IN Telefon VARCHAR(20), IN UlkeKodu VARCHAR(10), IN Irtibat TINYINT(1))
BEGIN
  IF TelefonID IS NULL OR NOT EXISTS (SELECT 1 FROM GNL_OkulTelefonlari ot WHERE ot.TelefonID = TelefonID) THEN
    IF TelefonID IS NULL THEN
      SET TelefonID = UUID();
    END IF;
    INSERT INTO GNL_Telefonlar (TelefonID, UlkeKodu, AlanKodu, Telefon, Irtibat)
    VALUES (TelefonID, UlkeKodu, AlanKodu, Telefon, Irtibat);
    INSERT INTO GNL_OkulTelefonlari (TelefonID, OkulID, OkulTelefonTurID) VALUES (TelefonID, OkulID, OkulTelefonTurID);
  ELSE
    UPDATE GNL_Telefonlar tf SET tf.UlkeKodu = UlkeKodu, tf.AlanKodu = AlanKodu, tf.Telefon = Telefon, tf.Irtibat = Irtibat
    WHERE tf.TelefonID = TelefonID;
    UPDATE GNL_OkulTelefonlari ot SET ot.OkulID = OkulID, ot.OkulTelefonTurID = OkulTelefonTurID
    WHERE ot.TelefonID = TelefonID;
  END IF;
END$$

-- OkulTelefonlariDAL.Delete (MaintainableDAL): the school's phone and its number.
CREATE OR REPLACE PROCEDURE PRC_GNL_OkulTelefon_Delete(IN TelefonID CHAR(36))
BEGIN
  DELETE FROM GNL_OkulTelefonlari WHERE GNL_OkulTelefonlari.TelefonID = TelefonID;
  DELETE FROM GNL_Telefonlar WHERE GNL_Telefonlar.TelefonID = TelefonID;
END$$

DELIMITER ;
