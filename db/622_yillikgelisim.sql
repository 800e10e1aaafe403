-- Monitoring (IZL), job "a student's yearly progress" (KisiselYillikGelisim,
-- Menu_Izleme_KisiselYillikGelisim): each course's averages by grade level, as PerformansDAL.Find
-- reads them. They come from outside the program (no page of it saves them); a missing average is
-- NULL.

-- PerformansDAL (Find): a course's exam, project, activity, performance and overall average in a
-- grade (Seviye, the grade's number).
CREATE TABLE IZL_Performanslar (
  DersKodu VARCHAR(20) NOT NULL,
  DersAdi VARCHAR(100) NOT NULL,
  Seviye INT NOT NULL,
  Sinav DECIMAL(5,2) NULL,
  Proje DECIMAL(5,2) NULL,
  Etkinlik DECIMAL(5,2) NULL,
  Performans DECIMAL(5,2) NULL,
  Ortalama DECIMAL(5,2) NULL,
  PRIMARY KEY (DersKodu, Seviye)
);

DELIMITER $$

-- PerformansDAL.Find: every course's averages in every grade.
CREATE OR REPLACE PROCEDURE PRC_IZL_Performans_Find()
BEGIN
  SELECT p.DersKodu, p.DersAdi, p.Seviye, p.Sinav, p.Proje, p.Etkinlik, p.Performans, p.Ortalama
  FROM IZL_Performanslar p ORDER BY p.DersKodu, p.Seviye;
END$$

DELIMITER ;
