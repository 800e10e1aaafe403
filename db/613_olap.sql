-- The analysis cubes that KonuAnalizleriGenelIstatistikleri.ascx asks in MDX (AdomdNetDAL through
-- the AdomdClient) and that the stand-in for Analysis Services' HTTP access point answers
-- (stubs/msmdpump): the cube [X] is the procedure PRC_OLAP_X, called with the keys of the MDX
-- statement's slicer in their order, its columns named as the cellset's.

DELIMITER $$

-- Cube [DersYillari] (open and holiday days) for the slicer's teaching year and school: the year
-- with its school days and its other days (Saturdays, Sundays, holidays) in the school-year
-- calendar (GNL_Takvimler, 35_takvim.sql).
CREATE OR REPLACE PROCEDURE PRC_OLAP_DersYillari(IN EgitimYiliID INT, IN OkulID CHAR(36))
  SELECT CONCAT(dy.EgitimYiliID, '-', dy.EgitimYiliID + 1)
           AS `[Dim Egitim Yillari].[Egitim Yili Aciklama].[Egitim Yili Aciklama].[MEMBER_CAPTION]`,
         SUM(t.TatilTurID = 1) AS `[Measures].[Acik Gun Sayisi]`,
         SUM(t.TatilTurID <> 1) AS `[Measures].[Tatil Gun Sayisi]`
  FROM GNL_DersYillari dy
  JOIN GNL_Takvimler t ON t.DersYiliID = dy.DersYiliID
  WHERE dy.EgitimYiliID = EgitimYiliID AND dy.OkulID = OkulID
  GROUP BY dy.EgitimYiliID$$

-- Cube [OgretimProgramlari] (teaching hours) for the slicer's teaching year, school and school
-- grade: each course that has a curriculum at the grade, with its curricula's total hours.
CREATE OR REPLACE PROCEDURE PRC_OLAP_OgretimProgramlari(IN EgitimYiliID INT, IN OkulID CHAR(36), IN OkulSeviyeID CHAR(36))
  SELECT d.DersAdi AS `[Dim Okul Dersleri OP].[Ders Adi].[Ders Adi].[MEMBER_CAPTION]`,
         CAST(ROUND(SUM(o.ToplamDersSaati)) AS SIGNED) AS `[Measures].[Toplam Ders Saati]`
  FROM KA_OgretimProgramlari o
  JOIN GNL_DersHavuzlari dh ON dh.DersHavuzuID = o.DersHavuzuID
  JOIN GNL_OkulSeviyeleri os ON os.OkulSeviyeID = dh.OkulSeviyeID
  JOIN GNL_OkulDersleri od ON od.OkulDersID = dh.OkulDersID
  JOIN GNL_Dersler d ON d.DersID = od.DersID
  WHERE os.OkulSeviyeID = OkulSeviyeID AND os.EgitimYiliID = EgitimYiliID AND os.OkulID = OkulID
    AND o.ToplamDersSaati IS NOT NULL
  GROUP BY d.DersID, d.DersAdi
  ORDER BY d.DersAdi$$

DELIMITER ;
