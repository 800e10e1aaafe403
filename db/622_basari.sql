-- Monitoring (IZL), jobs "course success by level" (DersBasari, Menu_Izleme_DersBasari), "teacher
-- success" (OgretmenBasari, Menu_Izleme_OgretmenBasari) and "class success by level" (SinifBasari,
-- Menu_Izleme_SinifBasari). The counts come from outside the program (no page of it saves them):
-- the tables hold them as the DALs read them. Seviye is the level's SeviyeID less one (the pages'
-- level list, PRC_GNL_Seviye_Find_ByOkulID in 02_gnl_portal.sql); Ders is the course's code.

-- DersBasariAnaliziDAL: a course in a class, its teacher, its girls and boys and how many of them
-- passed.
CREATE TABLE IZL_DersBasariAnalizi (
  Seviye INT NOT NULL,
  Sinif VARCHAR(20) NOT NULL,
  Ders VARCHAR(20) NOT NULL,
  DersOgretmen VARCHAR(100) NOT NULL,
  Kiz INT NOT NULL DEFAULT 0,
  Erkek INT NOT NULL DEFAULT 0,
  BasKiz INT NOT NULL DEFAULT 0,
  BasErkek INT NOT NULL DEFAULT 0,
  PRIMARY KEY (Seviye, Sinif, Ders)
);

-- SeviyeDersDAL: the courses of a level with their names.
CREATE TABLE IZL_SeviyeDers (
  Seviye INT NOT NULL,
  DersKodu VARCHAR(20) NOT NULL,
  Ders_Ad VARCHAR(100) NOT NULL,
  PRIMARY KEY (Seviye, DersKodu)
);

-- SinifBasariAnaliziDAL: a class, its class teacher, its girls and boys and how many of them
-- passed.
CREATE TABLE IZL_SinifBasariAnalizi (
  Seviye INT NOT NULL,
  Sinif VARCHAR(20) NOT NULL PRIMARY KEY,
  SnfOgretmen VARCHAR(100) NOT NULL,
  TopKiz INT NOT NULL DEFAULT 0,
  TopErkek INT NOT NULL DEFAULT 0,
  BasKiz INT NOT NULL DEFAULT 0,
  BasErkek INT NOT NULL DEFAULT 0
);

DELIMITER $$

-- DersBasariAnaliziDAL.Find: every course of every class (the pages filter and sort them).
CREATE OR REPLACE PROCEDURE PRC_IZL_DersBasariAnalizi_Find()
BEGIN
  SELECT a.Seviye, a.Sinif, a.Ders, a.DersOgretmen, a.Kiz, a.Erkek, a.BasKiz, a.BasErkek FROM IZL_DersBasariAnalizi a;
END$$

-- SeviyeDersDAL.Find: the courses of every level.
CREATE OR REPLACE PROCEDURE PRC_IZL_SeviyeDers_Find()
BEGIN
  SELECT d.Seviye, d.DersKodu, d.Ders_Ad FROM IZL_SeviyeDers d;
END$$

-- SinifBasariAnaliziDAL.Find: every class.
CREATE OR REPLACE PROCEDURE PRC_IZL_SinifBasariAnalizi_Find()
BEGIN
  SELECT a.Seviye, a.Sinif, a.SnfOgretmen, a.TopKiz, a.TopErkek, a.BasKiz, a.BasErkek FROM IZL_SinifBasariAnalizi a;
END$$

DELIMITER ;
