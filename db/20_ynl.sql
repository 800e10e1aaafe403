-- YNL (yonlendirme, guidance) area: the catalogue tables of parts 019/020 that the guidance calls
-- share (target schools, professions, faculties, ÖSYM's special notes of departments).

-- Target schools (HedefOkullarDAL).
CREATE TABLE YNL_HedefOkullar (
  HedefOkulID INT NOT NULL PRIMARY KEY,
  HedefOkulAdi VARCHAR(250) NOT NULL,
  IlID INT NULL,
  HedefOkulTurID INT NULL,
  WebSiteUrl VARCHAR(250) NULL
);

-- Professions (MesleklerDAL).
CREATE TABLE YNL_Meslekler (
  MeslekID INT NOT NULL PRIMARY KEY,
  MeslekAdi VARCHAR(250) NOT NULL
);

-- Faculties (FakultelerDAL).
CREATE TABLE YNL_Fakulteler (
  FakulteID INT NOT NULL PRIMARY KEY,
  FakulteAdi VARCHAR(250) NOT NULL
);

-- ÖSYM's numbered special notes (OzelAciklamalarDAL), and the notes each target school
-- department carries.
CREATE TABLE YNL_OzelAciklamalar (
  OzelAciklamaID INT NOT NULL PRIMARY KEY,
  No INT NOT NULL,
  Aciklama TEXT NOT NULL
);

CREATE TABLE YNL_HedefOkulBolumOzelAciklamalari (
  HedefOkulBolumID INT NOT NULL,
  OzelAciklamaID INT NOT NULL,
  PRIMARY KEY (HedefOkulBolumID, OzelAciklamaID)
);

-- The departments (programmes) of a target school (HedefOkulBolumleriDAL), with last year's
-- lowest score (MinPuan) and rank in their score type (PuanTipID, a PuanTipleri value), the study
-- length in years, whether newly opened (isNew) and whether the quota was filled (isQuotaFull).
CREATE TABLE YNL_HedefOkulBolumleri (
  HedefOkulBolumID INT NOT NULL PRIMARY KEY,
  HedefOkulID INT NOT NULL,
  FakulteID INT NULL,
  MeslekID INT NULL,
  BolumKodu VARCHAR(20) NOT NULL,
  BolumAdi VARCHAR(250) NOT NULL,
  PuanTipID INT NULL,
  MinPuan DECIMAL(10,4) NOT NULL DEFAULT 0,
  BasariSirasi INT NULL,
  OgretimSuresi INT NOT NULL,
  Kontenjan INT NULL,
  isNew TINYINT(1) NOT NULL DEFAULT 0,
  isQuotaFull TINYINT(1) NOT NULL DEFAULT 0
);

-- A student's targets (OgrenciOkulHedefleriDAL), by the student's portal user.
CREATE TABLE YNL_OgrenciOkulHedefleri (
  OgrenciOkulHedefID CHAR(36) NOT NULL PRIMARY KEY,
  UserID CHAR(36) NOT NULL,
  HedefOkulBolumID INT NOT NULL,
  OkulHedefSinavTurID INT NOT NULL,
  PuanTipID INT NULL,
  MinPuan DECIMAL(10,4) NOT NULL DEFAULT 0,
  Sira INT NULL
);

-- A student's ÖSYM scores and ranks per score type (OsymOgrenciSonuclariPuanBasariSiralariDAL).
CREATE TABLE YNL_OsymOgrenciSonuclariPuanBasariSiralari (
  PuanBasariSiraID CHAR(36) NOT NULL PRIMARY KEY,
  OgrenciID CHAR(36) NOT NULL,
  PuanTipID INT NOT NULL,
  HamPuani DECIMAL(10,4) NOT NULL DEFAULT 0,
  HamBasariSirasi INT NOT NULL DEFAULT 0,
  YerlestirmePuani DECIMAL(10,4) NOT NULL DEFAULT 0,
  YerlestirmeBasariSirasi INT NOT NULL DEFAULT 0,
  EkPuanliPuani DECIMAL(10,4) NOT NULL DEFAULT 0,
  EkPuanliBasariSirasi INT NOT NULL DEFAULT 0
);

-- A student's preferences (OgrenciTercihleriDAL): TercihSirasi orders them; a deleted one keeps its
-- row with the number of the delete that removed it (DeleteOrder), so that it can be undone.
CREATE TABLE YNL_OgrenciTercihleri (
  OgrenciTercihID CHAR(36) NOT NULL PRIMARY KEY,
  OgrenciID CHAR(36) NOT NULL,
  HedefOkulBolumID INT NOT NULL,
  TercihSirasi INT NULL,
  DeleteOrder INT NULL
);

-- A small part of ÖSYM's catalogue, which no page makes: high schools that an ilkogretim school's
-- students aim at, with their departments.
INSERT INTO YNL_HedefOkullar (HedefOkulID, HedefOkulAdi, IlID, HedefOkulTurID, WebSiteUrl) VALUES
  (2401, 'Ankara Fen Lisesi', 6, 2, NULL),
  (2402, 'Ankara Atatürk Anadolu Lisesi', 6, 1, NULL),
  (2403, 'İstanbul Kabataş Erkek Lisesi', 34, 1, NULL),
  (2404, 'Ankara Sosyal Bilimler Lisesi', 6, 4, NULL),
  (2405, 'Ankara Mesleki ve Teknik Anadolu Lisesi', 6, 3, NULL);

INSERT INTO YNL_Meslekler (MeslekID, MeslekAdi) VALUES
  (2401, 'Mühendislik'), (2402, 'Sağlık'), (2403, 'Öğretmenlik'), (2404, 'Hukuk'), (2405, 'Bilişim');

INSERT INTO YNL_Fakulteler (FakulteID, FakulteAdi) VALUES
  (2401, 'Mühendislik Fakültesi'), (2402, 'Tıp Fakültesi');

INSERT INTO YNL_HedefOkulBolumleri (HedefOkulBolumID, HedefOkulID, FakulteID, MeslekID, BolumKodu, BolumAdi, PuanTipID,
  MinPuan, BasariSirasi, OgretimSuresi, Kontenjan, isNew, isQuotaFull) VALUES
  (24101, 2401, NULL, 2401, '06010101', 'Fen Bilimleri', 2, 487.5200, 350, 4, 150, 0, 1),
  (24102, 2402, NULL, 2403, '06020101', 'İngilizce Ağırlıklı', 2, 452.3000, 2100, 5, 120, 0, 1),
  (24103, 2402, NULL, 2404, '06020102', 'Almanca Ağırlıklı', 2, 440.8000, 3200, 5, 60, 1, 0),
  (24104, 2403, NULL, 2403, '34030101', 'İngilizce Ağırlıklı', 2, 478.9000, 700, 5, 180, 0, 1),
  (24105, 2404, NULL, 2404, '06040101', 'Sosyal Bilimler', 5, 465.0000, 1500, 4, 90, 1, 1),
  (24106, 2405, NULL, 2405, '06050101', 'Bilişim Teknolojileri', 5, 380.2000, 9800, 4, 200, 0, 0);

DELIMITER $$

-- MesleklerDAL.Find: every profession by name.
CREATE OR REPLACE PROCEDURE PRC_YNL_Meslekler_Find()
BEGIN
  SELECT m.MeslekID, m.MeslekAdi FROM YNL_Meslekler m ORDER BY m.MeslekAdi;
END$$

-- HedefOkulBolumleriDAL.Get: one department with its school's type.
CREATE OR REPLACE PROCEDURE PRC_YNL_HedefOkulBolumleri_Get(IN HedefOkulBolumID INT)
BEGIN
  SELECT b.HedefOkulBolumID, b.HedefOkulID, h.HedefOkulTurID, b.FakulteID, b.MeslekID, b.BolumKodu, b.BolumAdi,
         b.PuanTipID, b.MinPuan, b.BasariSirasi, b.OgretimSuresi, b.Kontenjan, b.isNew, b.isQuotaFull
  FROM YNL_HedefOkulBolumleri b JOIN YNL_HedefOkullar h ON h.HedefOkulID = b.HedefOkulID
  WHERE b.HedefOkulBolumID = HedefOkulBolumID;
END$$

DELIMITER ;
