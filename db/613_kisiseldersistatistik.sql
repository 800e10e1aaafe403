-- A student's success per course (Izleme/KisiselDersIstatistik.ascx, which the home page
-- shows too). The success over all courses is PRC_SNV_SinavOgrencileri_FindDersBasariIstatistikleri
-- (17_snv.sql); the results are OD_OgrenciSonuclari (12_od.sql).

DELIMITER $$

-- SinavOgrencileriDAL.FindDersBasariIstatistikleriGroupBySinavID (the name's first 64 characters):
-- the user's right and wrong answers in one course in each of the school's exams of the teaching
-- year, with the course's number of questions, in exam order.
CREATE PROCEDURE PRC_SNV_SinavOgrencileri_FindDersBasariIstatistikleriGroupBySina(IN OkulID CHAR(36), IN UserID CHAR(36),
  IN EgitimYiliID SMALLINT, IN DersID CHAR(36))
BEGIN
  SELECT s.SinavID, s.SinavAciklamasi, r.DogruSayisi, r.YanlisSayisi, sd.DersSoruSayisi AS ToplamSoruSayisi
  FROM SNV_SinavOgrencileri so
  JOIN SNV_SinavSiniflari ss ON ss.SinavSinifID = so.SinavSinifID
  JOIN SNV_Sinavlar s ON s.SinavID = ss.SinavID
  JOIN OD_OgrenciSonuclari r ON r.SinavOgrenciID = so.SinavOgrenciID
  JOIN SNV_SinavDersleri sd ON sd.SinavDersID = r.SinavDersID
  JOIN SNV_SinavDersSabitleri dsb ON dsb.SinavDersSabitID = sd.SinavDersSabitID
  WHERE so.UserID = UserID AND s.OkulID = OkulID AND s.EgitimYiliID = EgitimYiliID AND dsb.DersID = DersID
  ORDER BY s.SinavTarihi, s.SinavKodu;
END$$

DELIMITER ;
