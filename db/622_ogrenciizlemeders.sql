-- Monitoring (IZL), job "a student's exam-success charts" (Ogrenci/OgrenciIzlemeDers, also shown in
-- the institution success screen): the student's results (OD_OgrenciSonuclari, 12_od.sql) in the
-- exams of a teaching year, over all courses, per course and in the SBS exams. Success is the share
-- of right answers in the questions, in percent.

DELIMITER $$

-- PerformansDAL.OgrenciEgitimYiliSinavlari_ByOgrenciIDEgitimYiliID: the student's right, wrong and
-- blank answers, net and success in each exam of the year (all courses), by date.
CREATE OR REPLACE PROCEDURE PRC_IZL_OgrenciEgitimYiliSinavlari_ByOgrenciIDEgitimYiliID(IN OgrenciID CHAR(36), IN EgitimYiliID SMALLINT)
BEGIN
  SELECT s.SinavID, s.SinavTarihi, s.SinavTurID, CAST(SUM(r.DogruSayisi) AS DECIMAL(10,2)) AS Dogru,
         CAST(SUM(r.YanlisSayisi) AS DECIMAL(10,2)) AS Yanlis, CAST(SUM(r.BosSayisi) AS DECIMAL(10,2)) AS Bos,
         CAST(SUM(r.Net) AS DECIMAL(10,2)) AS Net,
         CAST(COALESCE(100 * SUM(r.DogruSayisi) / NULLIF(SUM(sd.DersSoruSayisi), 0), 0) AS DECIMAL(10,2)) AS BasariYuzde
  FROM GNL_Ogrenciler o
  JOIN SNV_SinavOgrencileri so ON so.UserID = o.UserID
  JOIN SNV_SinavSiniflari ss ON ss.SinavSinifID = so.SinavSinifID
  JOIN SNV_Sinavlar s ON s.SinavID = ss.SinavID
  JOIN OD_OgrenciSonuclari r ON r.SinavOgrenciID = so.SinavOgrenciID
  JOIN SNV_SinavDersleri sd ON sd.SinavDersID = r.SinavDersID
  WHERE o.OgrenciID = OgrenciID AND s.EgitimYiliID = EgitimYiliID
  GROUP BY s.SinavID, s.SinavTarihi, s.SinavTurID, s.SinavKodu
  ORDER BY s.SinavTarihi, s.SinavKodu;
END$$

-- PerformansDAL.OgrenciEgitimYiliDersSBSSinavBasarilari_ByOgrenciIDEgitimYiliID (the name's first 64
-- characters): the student's net in each course of the year's SBS exams (SinavTurleri SBS*), an
-- exam's courses in their order.
CREATE OR REPLACE PROCEDURE PRC_IZL_OgrenciEgitimYiliDersSBSSinavBasarilari_ByOgrenciIDEgiti(IN OgrenciID CHAR(36), IN EgitimYiliID SMALLINT)
BEGIN
  SELECT s.SinavID, s.SinavTarihi, dsb.DersID, CAST(r.Net AS DECIMAL(10,2)) AS Net
  FROM GNL_Ogrenciler o
  JOIN SNV_SinavOgrencileri so ON so.UserID = o.UserID
  JOIN SNV_SinavSiniflari ss ON ss.SinavSinifID = so.SinavSinifID
  JOIN SNV_Sinavlar s ON s.SinavID = ss.SinavID
  JOIN OD_OgrenciSonuclari r ON r.SinavOgrenciID = so.SinavOgrenciID
  JOIN SNV_SinavDersleri sd ON sd.SinavDersID = r.SinavDersID
  JOIN SNV_SinavDersSabitleri dsb ON dsb.SinavDersSabitID = sd.SinavDersSabitID
  WHERE o.OgrenciID = OgrenciID AND s.EgitimYiliID = EgitimYiliID
    AND s.SinavTurID IN (18, 19, 29, 30, 31, 32, 40, 41, 56, 57)
  ORDER BY s.SinavTarihi, s.SinavID, sd.SinavDersSabitID;
END$$

-- PerformansDAL.FindOgrenciDersleri_ByOgrenciIDEgitimYiliID: the courses the student has results
-- in in the year's exams.
CREATE OR REPLACE PROCEDURE PRC_IZL_FindOgrenciDersleri_ByOgrenciIDEgitimYiliID(IN OgrenciID CHAR(36), IN EgitimYiliID SMALLINT)
BEGIN
  SELECT DISTINCT d.DersID, d.DersAdi
  FROM GNL_Ogrenciler o
  JOIN SNV_SinavOgrencileri so ON so.UserID = o.UserID
  JOIN SNV_SinavSiniflari ss ON ss.SinavSinifID = so.SinavSinifID
  JOIN SNV_Sinavlar s ON s.SinavID = ss.SinavID
  JOIN OD_OgrenciSonuclari r ON r.SinavOgrenciID = so.SinavOgrenciID
  JOIN SNV_SinavDersleri sd ON sd.SinavDersID = r.SinavDersID
  JOIN SNV_SinavDersSabitleri dsb ON dsb.SinavDersSabitID = sd.SinavDersSabitID
  JOIN GNL_Dersler d ON d.DersID = dsb.DersID
  WHERE o.OgrenciID = OgrenciID AND s.EgitimYiliID = EgitimYiliID
  ORDER BY d.DersAdi;
END$$

-- PerformansDAL.OgrenciDersEgitimYiliSinavlari_ByOgrenciIDDersIDEgitimYiliID (the name's first 64
-- characters): the student's right, wrong and blank answers, net and success in one course in
-- each exam of the year, by date.
CREATE OR REPLACE PROCEDURE PRC_IZL_OgrenciDersEgitimYiliSinavlari_ByOgrenciIDDersIDEgitimYi(IN OgrenciID CHAR(36), IN DersID CHAR(36), IN EgitimYiliID SMALLINT)
BEGIN
  SELECT s.SinavID, s.SinavTarihi, s.SinavTurID, CAST(r.DogruSayisi AS DECIMAL(10,2)) AS Dogru,
         CAST(r.YanlisSayisi AS DECIMAL(10,2)) AS Yanlis, CAST(r.BosSayisi AS DECIMAL(10,2)) AS Bos,
         CAST(r.Net AS DECIMAL(10,2)) AS Net,
         CAST(COALESCE(100 * r.DogruSayisi / NULLIF(sd.DersSoruSayisi, 0), 0) AS DECIMAL(10,2)) AS BasariYuzde
  FROM GNL_Ogrenciler o
  JOIN SNV_SinavOgrencileri so ON so.UserID = o.UserID
  JOIN SNV_SinavSiniflari ss ON ss.SinavSinifID = so.SinavSinifID
  JOIN SNV_Sinavlar s ON s.SinavID = ss.SinavID
  JOIN OD_OgrenciSonuclari r ON r.SinavOgrenciID = so.SinavOgrenciID
  JOIN SNV_SinavDersleri sd ON sd.SinavDersID = r.SinavDersID
  JOIN SNV_SinavDersSabitleri dsb ON dsb.SinavDersSabitID = sd.SinavDersSabitID
  WHERE o.OgrenciID = OgrenciID AND dsb.DersID = DersID AND s.EgitimYiliID = EgitimYiliID
  ORDER BY s.SinavTarihi, s.SinavKodu;
END$$

DELIMITER ;
