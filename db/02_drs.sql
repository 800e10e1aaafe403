-- DRS (dershane, course-centre) area: tables of parts 001/002 (BelteRio.DRS and
-- FENRARIO.WEBDershane business and data classes) that the course-centre calls share.

-- Payments recorded against a student's fee record (OgrenciOdemeleriDAL). TahsilatNo is the
-- collection number that the save gives a new payment.
CREATE TABLE DRS_OgrenciOdemeleri (
  OgrenciOdemeID CHAR(36) NOT NULL PRIMARY KEY,
  OgrenciAidatBilgiID CHAR(36) NOT NULL,
  OgrenciOdemeTurID INT NOT NULL,
  AlacakTurID INT NOT NULL,
  KrediKartiTurID CHAR(36) NULL,
  TahsilatNo INT NOT NULL,
  FaturaNo VARCHAR(50) NULL,
  MakbuzNo VARCHAR(50) NULL,
  OdemeTarihi DATETIME NOT NULL,
  Tutar DECIMAL(18,2) NOT NULL,
  Aciklama VARCHAR(500) NULL,
  KEY IX_DRS_OgrenciOdemeleri_OgrenciAidatBilgiID (OgrenciAidatBilgiID)
);

-- The lesson hours of a course-centre year (DersSaatleriDAL): one slot per day of the week (Gun
-- 1-7) and lesson order (Sira).
CREATE TABLE DRS_DersSaatleri (
  DersSaatleriID CHAR(36) NOT NULL PRIMARY KEY,
  DersYiliID CHAR(36) NOT NULL,
  Gun INT NOT NULL,
  Sira INT NOT NULL,
  BaslangicSaati DECIMAL(5,2) NULL,
  BitisSaati DECIMAL(5,2) NULL,
  UNIQUE KEY UX_DRS_DersSaatleri_DersYiliID_Gun_Sira (DersYiliID, Gun, Sira)
);

-- The kinds of document a student hands in (EvraklarDAL).
CREATE TABLE DRS_Evraklar (
  EvrakID CHAR(36) NOT NULL PRIMARY KEY,
  EvrakAdi VARCHAR(200) NOT NULL
);

-- The documents a student has handed in (OgrenciEvraklariDAL).
CREATE TABLE DRS_OgrenciEvraklari (
  OgrenciEvrakID CHAR(36) NOT NULL PRIMARY KEY,
  OgrenciID CHAR(36) NOT NULL,
  EvrakID CHAR(36) NOT NULL,
  KEY IX_DRS_OgrenciEvraklari_OgrenciID (OgrenciID)
);
