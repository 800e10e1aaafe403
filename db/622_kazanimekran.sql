-- Monitoring (IZL), job "the institution's success screen" (Reports/Izleme/KazanimAnalizleriEkran,
-- Menu_Izleme_KazanimEkranGenel): the success of the institution's schools in the exams, drilled
-- down by exam, class, student and course, by course, teaching year, class and student, and by
-- grade, class and student, with its charts. The results are the students' answers that the result
-- entry saves (OD_OgrenciSonuclari, 12_od.sql), in the class the student is in (GNL_Ogrenciler);
-- success is the share of right answers in the questions, in percent. Procedure names longer than
-- 64 characters are their first 64.

-- One student's result in one course of one exam, with the exam, the student's class, grade and
-- school, and the school's district and province.
CREATE OR REPLACE VIEW IZL_SinavSonuclari AS
  SELECT s.SinavID, s.SinavKodu, s.SinavTarihi, s.SinavTurID, s.EgitimYiliID, so.SinavOgrenciID, so.UserID,
         og.OgrenciID, og.OgrenciNumarasi, k.Adi, k.Soyadi, sf.SinifID, sf.SinifKodu, os.OkulID, os.SeviyeID,
         dsb.DersID, d.DersAdi, r.DogruSayisi, r.YanlisSayisi, r.BosSayisi, r.Net, sd.DersSoruSayisi,
         COALESCE(a.IlceID, 0) AS IlceID, COALESCE(ilce.IlID, 0) AS IlID
  FROM OD_OgrenciSonuclari r
  JOIN SNV_SinavOgrencileri so ON so.SinavOgrenciID = r.SinavOgrenciID
  JOIN SNV_SinavSiniflari ss ON ss.SinavSinifID = so.SinavSinifID
  JOIN SNV_Sinavlar s ON s.SinavID = ss.SinavID
  JOIN SNV_SinavDersleri sd ON sd.SinavDersID = r.SinavDersID
  JOIN SNV_SinavDersSabitleri dsb ON dsb.SinavDersSabitID = sd.SinavDersSabitID
  JOIN GNL_Dersler d ON d.DersID = dsb.DersID
  JOIN GNL_Ogrenciler og ON og.UserID = so.UserID
  JOIN Portal_Users u ON u.UserID = so.UserID
  JOIN GNL_Kisiler k ON k.KisiID = u.KisiID
  JOIN GNL_Siniflar sf ON sf.SinifID = og.SinifID
  JOIN GNL_OkulSeviyeleri os ON os.OkulSeviyeID = sf.OkulSeviyeID
  JOIN GNL_Okullar o ON o.OkulID = os.OkulID
  LEFT JOIN GNL_IletisimBilgileri ib ON ib.IletisimBilgiID = o.IletisimBilgiID
  LEFT JOIN GNL_Adresler a ON a.AdresID = ib.AdresID
  LEFT JOIN GNL_Ilceler ilce ON ilce.IlceID = a.IlceID;

DELIMITER $$

-- The success in percent of right answers in questions (0 when there were no questions).
CREATE OR REPLACE FUNCTION FN_IZL_BasariYuzde(Dogru DECIMAL(14,4), Soru DECIMAL(14,4)) RETURNS DECIMAL(10,2) DETERMINISTIC
  RETURN COALESCE(100 * Dogru / NULLIF(Soru, 0), 0)$$

-- How many classes of the school took the exam's course (an INT, as the charts read it).
CREATE OR REPLACE FUNCTION FN_IZL_SinifSayisi(pSinavID CHAR(36), pOkulID CHAR(36), pDersID CHAR(36)) RETURNS INT READS SQL DATA
  RETURN (SELECT COUNT(DISTINCT v.SinifID) FROM IZL_SinavSonuclari v WHERE v.SinavID = pSinavID AND v.OkulID = pOkulID AND v.DersID = pDersID)$$

-- PerformansDAL.FindGenelSinavBasarilari_ByKurumID: the schools of the institution and of those
-- under it with their success in the exams (of the type, all when none), by name or by success.
CREATE OR REPLACE PROCEDURE PRC_IZL_FindGenelSinavBasarilari_ByKurumID(IN KurumID CHAR(36), IN isOkulSirali INT, IN SinavTurID INT)
BEGIN
  SELECT o.OkulID, o.OkulAdi, o.ALRINIAKodu, COUNT(DISTINCT v.SinavID) AS SinavSayisi,
         COUNT(DISTINCT v.UserID) AS OgrenciSayisi, FN_IZL_BasariYuzde(SUM(v.DogruSayisi), SUM(v.DersSoruSayisi)) AS BasariYuzde
  FROM GNL_Okullar o
  LEFT JOIN IZL_SinavSonuclari v ON v.OkulID = o.OkulID AND (COALESCE(SinavTurID, 0) = 0 OR v.SinavTurID = SinavTurID)
  WHERE o.KurumID = KurumID OR o.KurumID IN (SELECT b.KurumID FROM GNL_BagliKurumlar b WHERE b.UstKurumID = KurumID)
  GROUP BY o.OkulID, o.OkulAdi, o.ALRINIAKodu
  ORDER BY CASE WHEN isOkulSirali = 1 THEN o.OkulAdi END, BasariYuzde DESC, o.OkulAdi;
END$$

-- PerformansDAL.FindOkulSinavBasarilari_ByOkulID: the school's exams (of the type) with its success.
CREATE OR REPLACE PROCEDURE PRC_IZL_FindOkulSinavBasarilari_ByOkulID(IN OkulID CHAR(36), IN SinavTurID INT)
BEGIN
  SELECT v.OkulID, v.SinavID, v.SinavKodu, v.SinavTarihi, COUNT(DISTINCT v.UserID) AS OgrenciSayisi,
         FN_IZL_BasariYuzde(SUM(v.DogruSayisi), SUM(v.DersSoruSayisi)) AS BasariYuzde
  FROM IZL_SinavSonuclari v
  WHERE v.OkulID = OkulID AND (COALESCE(SinavTurID, 0) = 0 OR v.SinavTurID = SinavTurID)
  GROUP BY v.OkulID, v.SinavID, v.SinavKodu, v.SinavTarihi
  ORDER BY v.SinavTarihi, v.SinavKodu;
END$$

-- PerformansDAL.SinavSinifBasarilari_FindBySinavIDOkulID: the school's classes in the exam.
CREATE OR REPLACE PROCEDURE PRC_IZL_SinavSinifBasarilari_FindBySinavIDOkulID(IN SinavID CHAR(36), IN OkulID CHAR(36), IN isOkulSirali INT)
BEGIN
  SELECT v.OkulID, v.SinavID, v.SinifID, v.SinifKodu, COUNT(DISTINCT v.UserID) AS OgrenciSayisi,
         FN_IZL_BasariYuzde(SUM(v.DogruSayisi), SUM(v.DersSoruSayisi)) AS BasariYuzde
  FROM IZL_SinavSonuclari v
  WHERE v.SinavID = SinavID AND v.OkulID = OkulID
  GROUP BY v.OkulID, v.SinavID, v.SinifID, v.SinifKodu
  ORDER BY CASE WHEN isOkulSirali = 1 THEN v.SinifKodu END, BasariYuzde DESC, v.SinifKodu;
END$$

-- PerformansDAL.SinavSinifOgrenciBasarilari_FindBySinavIDOkulIDSinifID: the students of the class
-- (of every class of the school when none) in the exam.
CREATE OR REPLACE PROCEDURE PRC_IZL_SinavSinifOgrenciBasarilari_FindBySinavIDOkulIDSinifID(IN SinavID CHAR(36), IN OkulID CHAR(36),
  IN SinifID CHAR(36), IN isOkulSirali INT)
BEGIN
  SELECT v.SinavOgrenciID, v.OgrenciNumarasi, v.Adi, v.Soyadi, v.SinifKodu, SUM(v.DogruSayisi) AS Dogru,
         SUM(v.YanlisSayisi) AS Yanlis, SUM(v.BosSayisi) AS Bos, CAST(SUM(v.Net) AS DECIMAL(10,2)) AS Net,
         FN_IZL_BasariYuzde(SUM(v.DogruSayisi), SUM(v.DersSoruSayisi)) AS BasariYuzde
  FROM IZL_SinavSonuclari v
  WHERE v.SinavID = SinavID AND v.OkulID = OkulID AND (SinifID IS NULL OR v.SinifID = SinifID)
  GROUP BY v.SinavOgrenciID, v.OgrenciNumarasi, v.Adi, v.Soyadi, v.SinifKodu
  ORDER BY CASE WHEN isOkulSirali = 1 THEN v.OgrenciNumarasi END, BasariYuzde DESC, v.OgrenciNumarasi;
END$$

-- PerformansDAL.SinavOgrenciBasarisi_FindBySinavOgrenciID: the student's courses in the exam.
CREATE OR REPLACE PROCEDURE PRC_IZL_SinavOgrenciBasarisi_FindBySinavOgrenciID(IN SinavOgrenciID CHAR(36))
BEGIN
  SELECT v.DersID, v.DersAdi, v.DogruSayisi AS Dogru, v.YanlisSayisi AS Yanlis, v.BosSayisi AS Bos,
         CAST(v.Net AS DECIMAL(10,2)) AS Net, FN_IZL_BasariYuzde(v.DogruSayisi, v.DersSoruSayisi) AS BasariYuzde
  FROM IZL_SinavSonuclari v WHERE v.SinavOgrenciID = SinavOgrenciID ORDER BY v.DersAdi;
END$$

-- PerformansDAL.FindOkulDersBasarilari_ByOkulID: the school's courses over all exams.
CREATE OR REPLACE PROCEDURE PRC_IZL_FindOkulDersBasarilari_ByOkulID(IN OkulID CHAR(36))
BEGIN
  SELECT v.OkulID, v.DersID, v.DersAdi, COUNT(DISTINCT v.SinavID) AS SinavSayisi,
         FN_IZL_BasariYuzde(SUM(v.DogruSayisi), SUM(v.DersSoruSayisi)) AS BasariYuzde
  FROM IZL_SinavSonuclari v WHERE v.OkulID = OkulID
  GROUP BY v.OkulID, v.DersID, v.DersAdi ORDER BY v.DersAdi;
END$$

-- PerformansDAL.FindOkulDersEgitimYiliBasarilari_ByOkulIDDersID: the course's teaching years.
CREATE OR REPLACE PROCEDURE PRC_IZL_FindOkulDersEgitimYiliBasarilari_ByOkulIDDersID(IN OkulID CHAR(36), IN DersID CHAR(36))
BEGIN
  SELECT v.OkulID, v.DersID, v.EgitimYiliID, COUNT(DISTINCT v.SinavID) AS SinavSayisi,
         FN_IZL_BasariYuzde(SUM(v.DogruSayisi), SUM(v.DersSoruSayisi)) AS BasariYuzde
  FROM IZL_SinavSonuclari v WHERE v.OkulID = OkulID AND v.DersID = DersID
  GROUP BY v.OkulID, v.DersID, v.EgitimYiliID ORDER BY v.EgitimYiliID;
END$$

-- PerformansDAL.FindOkulDersEgitimYiliSinifBasarilari_ByOkulIDDersIDEgitimYiliID: the classes in
-- the course in the year.
CREATE OR REPLACE PROCEDURE PRC_IZL_FindOkulDersEgitimYiliSinifBasarilari_ByOkulIDDersIDEgit(IN OkulID CHAR(36),
  IN DersID CHAR(36), IN EgitimYiliID SMALLINT)
BEGIN
  SELECT v.OkulID, v.DersID, v.EgitimYiliID, v.SinifID, v.SinifKodu, COUNT(DISTINCT v.SinavID) AS SinavSayisi,
         FN_IZL_BasariYuzde(SUM(v.DogruSayisi), SUM(v.DersSoruSayisi)) AS BasariYuzde
  FROM IZL_SinavSonuclari v WHERE v.OkulID = OkulID AND v.DersID = DersID AND v.EgitimYiliID = EgitimYiliID
  GROUP BY v.OkulID, v.DersID, v.EgitimYiliID, v.SinifID, v.SinifKodu ORDER BY v.SinifKodu;
END$$

-- PerformansDAL.FindOgrenciDersEgitimYiliBasarilari_ByOkulIDDersIDEgitimYiliIDSinifID: the students
-- of the class (of the school when none) in the course in the year.
CREATE OR REPLACE PROCEDURE PRC_IZL_FindOgrenciDersEgitimYiliBasarilari_ByOkulIDDersIDEgitim(IN OkulID CHAR(36),
  IN DersID CHAR(36), IN EgitimYiliID SMALLINT, IN SinifID CHAR(36), IN isOkulSirali INT)
BEGIN
  SELECT v.OkulID, v.DersID, v.EgitimYiliID, v.UserID, v.OgrenciNumarasi, v.Adi, v.Soyadi, v.SinifKodu,
         FN_IZL_BasariYuzde(SUM(v.DogruSayisi), SUM(v.DersSoruSayisi)) AS BasariYuzde
  FROM IZL_SinavSonuclari v
  WHERE v.OkulID = OkulID AND v.DersID = DersID AND v.EgitimYiliID = EgitimYiliID AND (SinifID IS NULL OR v.SinifID = SinifID)
  GROUP BY v.OkulID, v.DersID, v.EgitimYiliID, v.UserID, v.OgrenciNumarasi, v.Adi, v.Soyadi, v.SinifKodu
  ORDER BY CASE WHEN isOkulSirali = 1 THEN v.OgrenciNumarasi END, BasariYuzde DESC, v.OgrenciNumarasi;
END$$

-- PerformansDAL.FindOgrenciDersEgitimYiliSinavlari_ByDersIDEgitimYiliIDUserID: the student's exams
-- in the course in the year.
CREATE OR REPLACE PROCEDURE PRC_IZL_FindOgrenciDersEgitimYiliSinavlari_ByDersIDEgitimYiliIDU(IN DersID CHAR(36),
  IN EgitimYiliID SMALLINT, IN UserID CHAR(36))
BEGIN
  SELECT v.SinavOgrenciID, v.SinavKodu, v.SinavTarihi, v.DogruSayisi AS Dogru, v.YanlisSayisi AS Yanlis,
         v.BosSayisi AS Bos, CAST(v.Net AS DECIMAL(10,2)) AS Net, FN_IZL_BasariYuzde(v.DogruSayisi, v.DersSoruSayisi) AS BasariYuzde
  FROM IZL_SinavSonuclari v WHERE v.DersID = DersID AND v.EgitimYiliID = EgitimYiliID AND v.UserID = UserID
  ORDER BY v.SinavTarihi, v.SinavKodu;
END$$

-- PerformansDAL.FindOkulDersEgitimYiliSinavBasarilari_ByOkulIDDersIDEgitimYiliID: the school's
-- exams in the course in the year, with its rank among the schools of the exam, of its province
-- and of its district, and how many of its classes took it.
CREATE OR REPLACE PROCEDURE PRC_IZL_FindOkulDersEgitimYiliSinavBasarilari_ByOkulIDDersIDEgit(IN OkulID CHAR(36),
  IN DersID CHAR(36), IN EgitimYiliID SMALLINT)
BEGIN
  SELECT t.DersAdi, t.SinavID, t.SinavTarihi, t.SinavTurID, FN_IZL_SinifSayisi(t.SinavID, t.OkulID, t.DersID) AS SinifSayisi,
         t.BasariYuzde, t.GenelSira, t.IlSira, t.IlceSira
  FROM (SELECT b.*, RANK() OVER (PARTITION BY b.SinavID ORDER BY b.BasariYuzde DESC) AS GenelSira,
               RANK() OVER (PARTITION BY b.SinavID, b.IlID ORDER BY b.BasariYuzde DESC) AS IlSira,
               RANK() OVER (PARTITION BY b.SinavID, b.IlceID ORDER BY b.BasariYuzde DESC) AS IlceSira
        FROM (SELECT v.OkulID, v.DersID, v.DersAdi, v.SinavID, v.SinavKodu, v.SinavTarihi, v.SinavTurID, v.IlID, v.IlceID,
                     FN_IZL_BasariYuzde(SUM(v.DogruSayisi), SUM(v.DersSoruSayisi)) AS BasariYuzde
              FROM IZL_SinavSonuclari v WHERE v.DersID = DersID AND v.EgitimYiliID = EgitimYiliID
              GROUP BY v.OkulID, v.DersID, v.DersAdi, v.SinavID, v.SinavKodu, v.SinavTarihi, v.SinavTurID, v.IlID, v.IlceID) b) t
  WHERE t.OkulID = OkulID
  ORDER BY t.SinavTarihi, t.SinavKodu;
END$$

-- PerformansDAL.FindOkulDersEgitimYiliSinifSinavBasarilari_ByOkulIDDersIDSinifIDEgitimYiliID: the
-- class's exams in the course in the year, with its rank among the classes of the exam, of its
-- district and of its school.
CREATE OR REPLACE PROCEDURE PRC_IZL_FindOkulDersEgitimYiliSinifSinavBasarilari_ByOkulIDDersI(IN OkulID CHAR(36),
  IN DersID CHAR(36), IN SinifID CHAR(36), IN EgitimYiliID SMALLINT)
BEGIN
  SELECT t.SinifKodu, t.DersAdi, t.SinavID, t.SinavTarihi, t.SinavTurID, FN_IZL_SinifSayisi(t.SinavID, t.OkulID, t.DersID) AS SinifSayisi,
         t.BasariYuzde, t.GenelSira, t.IlceSira, t.OkulSira
  FROM (SELECT b.*, RANK() OVER (PARTITION BY b.SinavID ORDER BY b.BasariYuzde DESC) AS GenelSira,
               RANK() OVER (PARTITION BY b.SinavID, b.IlceID ORDER BY b.BasariYuzde DESC) AS IlceSira,
               RANK() OVER (PARTITION BY b.SinavID, b.OkulID ORDER BY b.BasariYuzde DESC) AS OkulSira
        FROM (SELECT v.OkulID, v.SinifID, v.SinifKodu, v.DersID, v.DersAdi, v.SinavID, v.SinavKodu, v.SinavTarihi, v.SinavTurID, v.IlceID,
                     FN_IZL_BasariYuzde(SUM(v.DogruSayisi), SUM(v.DersSoruSayisi)) AS BasariYuzde
              FROM IZL_SinavSonuclari v WHERE v.DersID = DersID AND v.EgitimYiliID = EgitimYiliID
              GROUP BY v.OkulID, v.SinifID, v.SinifKodu, v.DersID, v.DersAdi, v.SinavID, v.SinavKodu, v.SinavTarihi, v.SinavTurID, v.IlceID) b) t
  WHERE t.OkulID = OkulID AND t.SinifID = SinifID
  ORDER BY t.SinavTarihi, t.SinavKodu;
END$$

-- PerformansDAL.FindOkulEgitimYiliSeviyeBasarilari_ByOkulIDEgitimYiliID: the school's grades in the year.
CREATE OR REPLACE PROCEDURE PRC_IZL_FindOkulEgitimYiliSeviyeBasarilari_ByOkulIDEgitimYiliID(IN OkulID CHAR(36), IN EgitimYiliID SMALLINT)
BEGIN
  SELECT v.OkulID, v.SeviyeID, sv.SeviyeKodu, FN_IZL_BasariYuzde(SUM(v.DogruSayisi), SUM(v.DersSoruSayisi)) AS BasariYuzde
  FROM IZL_SinavSonuclari v JOIN GNL_Seviyeler sv ON sv.SeviyeID = v.SeviyeID
  WHERE v.OkulID = OkulID AND v.EgitimYiliID = EgitimYiliID
  GROUP BY v.OkulID, v.SeviyeID, sv.SeviyeKodu ORDER BY v.SeviyeID;
END$$

-- PerformansDAL.FindOkulEgitimYiliSeviyeSinifBasarilari_ByOkulIDEgitimYiliIDSeviyeID: the grade's
-- classes in the year.
CREATE OR REPLACE PROCEDURE PRC_IZL_FindOkulEgitimYiliSeviyeSinifBasarilari_ByOkulIDEgitimYi(IN OkulID CHAR(36),
  IN EgitimYiliID SMALLINT, IN SeviyeID SMALLINT)
BEGIN
  SELECT v.OkulID, v.SeviyeID, v.SinifID, v.SinifKodu, FN_IZL_BasariYuzde(SUM(v.DogruSayisi), SUM(v.DersSoruSayisi)) AS BasariYuzde
  FROM IZL_SinavSonuclari v WHERE v.OkulID = OkulID AND v.EgitimYiliID = EgitimYiliID AND v.SeviyeID = SeviyeID
  GROUP BY v.OkulID, v.SeviyeID, v.SinifID, v.SinifKodu ORDER BY v.SinifKodu;
END$$

-- PerformansDAL.FindSinifOgrencileri_BySinifIDEgitimYiliID: the class's students in the year.
CREATE OR REPLACE PROCEDURE PRC_IZL_FindSinifOgrencileri_BySinifIDEgitimYiliID(IN SinifID CHAR(36), IN EgitimYiliID SMALLINT, IN isOkulSirali INT)
BEGIN
  SELECT v.SinifID, v.OgrenciID, v.OgrenciNumarasi, v.Adi, v.Soyadi, FN_IZL_BasariYuzde(SUM(v.DogruSayisi), SUM(v.DersSoruSayisi)) AS BasariYuzde
  FROM IZL_SinavSonuclari v WHERE v.SinifID = SinifID AND v.EgitimYiliID = EgitimYiliID
  GROUP BY v.SinifID, v.OgrenciID, v.OgrenciNumarasi, v.Adi, v.Soyadi
  ORDER BY CASE WHEN isOkulSirali = 1 THEN v.OgrenciNumarasi END, BasariYuzde DESC, v.OgrenciNumarasi;
END$$

-- PerformansDAL.FindSinifDersBasarilari_BySinifIDEgitimYiliID: the class's courses in the year.
CREATE OR REPLACE PROCEDURE PRC_IZL_FindSinifDersBasarilari_BySinifIDEgitimYiliID(IN SinifID CHAR(36), IN EgitimYiliID SMALLINT, IN isOkulSirali INT)
BEGIN
  SELECT v.DersID, v.DersAdi, FN_IZL_BasariYuzde(SUM(v.DogruSayisi), SUM(v.DersSoruSayisi)) AS BasariYuzde
  FROM IZL_SinavSonuclari v WHERE v.SinifID = SinifID AND v.EgitimYiliID = EgitimYiliID
  GROUP BY v.DersID, v.DersAdi
  ORDER BY CASE WHEN isOkulSirali = 1 THEN v.DersAdi END, BasariYuzde DESC, v.DersAdi;
END$$

DELIMITER ;
