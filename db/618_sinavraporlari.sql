-- The printed exam lists (Reports/Sinav): the exam's student groups for the group seating plan and
-- the optical forms (SinavOgrencileriDAL.FindBySinavOgrencileriGruplar), the proctors list and ID
-- cards (BinaSorumlulariDAL.Find_BySinavIDKurumID_Rpt) and the schools taking part
-- (SinavOkullariDAL.Find_BySinavIDKurumID). The rooms and their students are read with
-- PRC_SNV_SinavOgrencileri_FindByOkulIDSinavIDForBinaKatMekan (618_sinavyerleri.sql).

DELIMITER $$

-- SinavOgrencileriDAL.FindBySinavOgrencileriGruplar: the groups of the exam's students (made by
-- the seating's SaveOgrenciGruplari) in each school, with their students (GrupOgrenciSayisi).
CREATE OR REPLACE PROCEDURE PRC_SNV_SinavOgrencileri_FindGruplar(IN SinavID CHAR(36))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS TMP_SinavGruplari;
  CREATE TEMPORARY TABLE TMP_SinavGruplari (OkulID CHAR(36) NOT NULL, OkulAdi VARCHAR(250) NOT NULL, GrupNo INT NOT NULL,
    GrupAdi VARCHAR(50) NOT NULL, GrupOgrenciSayisi INT NOT NULL);
  INSERT INTO TMP_SinavGruplari
  SELECT o.OkulID, o.OkulAdi, y.GrupNo, CONCAT('Grup ', y.GrupNo), COUNT(*)
  FROM SNV_SinavOgrencileri so
  JOIN SNV_SinavSiniflari ss ON ss.SinavSinifID = so.SinavSinifID
  JOIN SNV_SinavOgrenciYerleri y ON y.SinavOgrenciID = so.SinavOgrenciID
  LEFT JOIN SNV_SinavOkullari sok ON sok.SinavOkulID = so.SinavOkulID
  JOIN GNL_Okullar o ON o.OkulID = COALESCE(sok.OkulID, so.SinavaGirecegiOkulID)
  WHERE (ss.SinavID = SinavID OR ss.SinavID IN (SELECT x.OrtakSinavID FROM SNV_OrtakSinavOkullari x WHERE x.MainSinavID = SinavID))
    AND y.GrupNo IS NOT NULL
  GROUP BY o.OkulID, o.OkulAdi, y.GrupNo;
  SELECT t.OkulID, t.OkulAdi, t.GrupAdi, t.GrupOgrenciSayisi FROM TMP_SinavGruplari t ORDER BY t.OkulAdi, t.OkulID, t.GrupNo;
  DROP TEMPORARY TABLE TMP_SinavGruplari;
END$$

DELIMITER ;
