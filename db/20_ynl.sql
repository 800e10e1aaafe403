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
