-- Scores (OD), issue 19: the score simulator (SinavSonuclariHesaplama), the score calculation and
-- its cancel (SinavPuanHesaplama), the result messages and report cards. The score procedures
-- that other modules share (the calculation, the simulator, the standard score) are in 12_od.sql.

-- Exam course constants of the type İlköğretim (136) in its two scored categories (615_sinavsabitleri.sql):
-- Türkçe (611_aktarim.sql) in "Türkçe ve sosyal", Matematik (50_kazanim.sql) in "Matematik ve
-- fen", after the category İlköğretim's own constants (Sira). An exam of the type that takes
-- Matematik in "Matematik ve fen" gets scores by its answers. No page of the program makes
-- constants in these categories (OkulDersleri puts a school's courses in its group's category).
INSERT INTO SNV_SinavDersSabitleri (SinavDersSabitID, BolumKategoriID, DersID, Sira, SoruSayisi, DersKodu) VALUES
  (61901, 1360101, '6b1d2f3a-611a-4c5e-8a9b-000000000001', 2, 20, 'TRK'),
  (61902, 1360201, '6b1d2f3a-5001-4c5e-8a9b-000000000001', 3, 20, 'MAT');

DELIMITER $$

-- SinavDersleriDAL.FindSinavDersleriWithBolumKategoriBySinavTurID: the course constants of the
-- exam type's categories with their section and category (the score simulator's courses).
CREATE PROCEDURE PRC_SNV_SinavDersleri_FindWithBolumKategoriBySinavTurID(IN SinavTurID INT)
BEGIN
  SELECT dsb.SinavDersSabitID, b.BolumSabitID, bk.BolumKategoriID, bk.BolumKategoriAdi, d.DersAdi, dsb.SoruSayisi
  FROM SNV_SinavDersSabitleri dsb
  JOIN SNV_BolumKategorileri bk ON bk.BolumKategoriID = dsb.BolumKategoriID
  JOIN SNV_BolumSabitleri b ON b.BolumSabitID = bk.BolumSabitID
  JOIN GNL_Dersler d ON d.DersID = dsb.DersID
  WHERE b.SinavTurID = SinavTurID
  ORDER BY dsb.Sira, d.DersAdi;
END$$

DELIMITER ;
