-- Monitoring (IZL), jobs "a class's written and oral grades" (SinifDersNot, Menu_Izleme_SinifDersNot)
-- and "a student's grade card" (KisiselDersNot, Menu_Izleme_KisiselDersNot). The grades come from
-- outside the program (no page of it saves them): the tables hold them as the DALs read them,
-- without a key to a class or student of GNL; an empty grade is NULL.

-- OgretmenDersNotDAL: a class's students with their written (Yazili1-6) and oral (Sozlu1-6)
-- grades, homework, opinion and term grade.
CREATE TABLE IZL_OgretmenDersNotlari (
  Sinif VARCHAR(20) NOT NULL,
  OgrNo INT NOT NULL,
  AdSoyad VARCHAR(100) NOT NULL,
  Yazili1 INT NULL, Yazili2 INT NULL, Yazili3 INT NULL, Yazili4 INT NULL, Yazili5 INT NULL, Yazili6 INT NULL,
  Sozlu1 INT NULL, Sozlu2 INT NULL, Sozlu3 INT NULL, Sozlu4 INT NULL, Sozlu5 INT NULL, Sozlu6 INT NULL,
  Odev INT NULL,
  Kanaat INT NULL,
  DonemNot INT NULL,
  PRIMARY KEY (Sinif, OgrNo)
);

-- DersNotDAL: the grade card, one row per course: exam scores (Sinav1-4), projects, activities and
-- performance works, the grade (Not) and whether the student is exempt (Muaf).
CREATE TABLE IZL_DersNotlari (
  DersKodu VARCHAR(20) NOT NULL PRIMARY KEY,
  DersAdi VARCHAR(100) NOT NULL,
  Sinav1 INT NULL, Sinav2 INT NULL, Sinav3 INT NULL, Sinav4 INT NULL,
  Proje1 INT NULL, Proje2 INT NULL,
  Etkinlik1 INT NULL, Etkinlik2 INT NULL, Etkinlik3 INT NULL,
  Perf1 INT NULL, Perf2 INT NULL, Perf3 INT NULL, Perf4 INT NULL, Perf5 INT NULL,
  `Not` INT NULL,
  Muaf TINYINT(1) NOT NULL DEFAULT 0
);

DELIMITER $$

-- OgretmenDersNotDAL.FindSinif: the classes that have grades.
CREATE OR REPLACE PROCEDURE PRC_IZL_OgretmenDersNot_FindSinif()
BEGIN
  SELECT DISTINCT n.Sinif FROM IZL_OgretmenDersNotlari n ORDER BY n.Sinif;
END$$

-- OgretmenDersNotDAL.Find: the grades of the class's students by their number.
CREATE OR REPLACE PROCEDURE PRC_IZL_OgretmenDersNot_Find(IN Sinif VARCHAR(20))
BEGIN
  SELECT n.* FROM IZL_OgretmenDersNotlari n WHERE n.Sinif = Sinif ORDER BY n.OgrNo;
END$$

-- DersNotDAL.Find: the grade card's courses by their code.
CREATE OR REPLACE PROCEDURE PRC_IZL_DersNot_Find()
BEGIN
  SELECT n.* FROM IZL_DersNotlari n ORDER BY n.DersKodu;
END$$

DELIMITER ;
