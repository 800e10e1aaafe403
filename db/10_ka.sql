-- KA (kazanim, curricula) area: the curriculum tree's nodes (topics and outcomes) that the main
-- page's exam lists filter by (DugumDAL, part 010).

-- Curriculum nodes (DugumDAL): a topic or an outcome (isKazanim) of a curriculum.
CREATE TABLE KA_Dugumler (
  DugumID CHAR(36) NOT NULL PRIMARY KEY,
  ParentDugumID CHAR(36) NULL,
  OgretimProgramiID CHAR(36) NULL,
  KazanimID CHAR(36) NULL,
  DugumAciklama VARCHAR(500) NOT NULL,
  DugumSira INT NOT NULL DEFAULT 0,
  isKazanim TINYINT(1) NOT NULL DEFAULT 0,
  DugumSure INT NULL,
  EgitimBaslangicTarihi DATETIME NULL,
  DuzeyID CHAR(36) NULL,
  OncekiDugumID CHAR(36) NULL,
  isFenrario TINYINT(1) NOT NULL DEFAULT 0,
  isAktif TINYINT(1) NOT NULL DEFAULT 1,
  FenrarioDugumID CHAR(36) NULL
);
