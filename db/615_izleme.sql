-- Monitoring (IZL), jobs "a student's own exam results" (KisiselSinav) and "a school's exams"
-- (OkulSinav), Menu_Izleme_KisiselSinav / Menu_Izleme_OkulSinav, through OgrenciSonuclariDAL: the
-- exams with the results their students have (OD_OgrenciSonuclari, 12_od.sql), narrowed by an
-- exam type (SinavTurID; 0 for all). The exam-type list is PRC_SNV_SinavTurleri_Find_forRequest
-- (17_snv.sql).

DELIMITER $$

-- OgrenciSonuclariDAL.Izleme_KisiselSinav_Find: the exams the user sat, latest first, with his
-- exam-student record and his right and wrong answers and net over the exam's subjects.
CREATE OR REPLACE PROCEDURE PRC_IZL_KisiselSinav_Find(IN UserID CHAR(36), IN SinavTurID INT)
BEGIN
  SELECT so.SinavOgrenciID, s.SinavID, s.SinavKodu, s.SinavAciklamasi, s.SinavTarihi, st.SinavTurAdi,
         COALESCE(SUM(r.DogruSayisi), 0) AS DogruSayisi, COALESCE(SUM(r.YanlisSayisi), 0) AS YanlisSayisi,
         COALESCE(SUM(r.Net), 0) AS Net
  FROM SNV_SinavOgrencileri so
  JOIN SNV_SinavSiniflari ss ON ss.SinavSinifID = so.SinavSinifID
  JOIN SNV_Sinavlar s ON s.SinavID = ss.SinavID
  LEFT JOIN SNV_SinavTurleri st ON st.SinavTurID = s.SinavTurID
  LEFT JOIN OD_OgrenciSonuclari r ON r.SinavOgrenciID = so.SinavOgrenciID
  WHERE so.UserID = UserID AND (SinavTurID = 0 OR s.SinavTurID = SinavTurID)
  GROUP BY so.SinavOgrenciID, s.SinavID, s.SinavKodu, s.SinavAciklamasi, s.SinavTarihi, st.SinavTurAdi
  ORDER BY s.SinavTarihi DESC, s.SinavKodu;
END$$

-- OgrenciSonuclariDAL.Izleme_OkulSinav_Find: the exams the school made or takes part in, latest
-- first, with the number of its students in each and their mean net.
CREATE OR REPLACE PROCEDURE PRC_IZL_OkulSinav_Find(IN OkulID CHAR(36), IN SinavTurID INT)
BEGIN
  SELECT s.SinavID, s.SinavKodu, s.SinavAciklamasi, s.SinavTarihi, st.SinavTurAdi,
         (SELECT COUNT(*) FROM SNV_SinavOgrencileri so JOIN SNV_SinavOkullari sok ON sok.SinavOkulID = so.SinavOkulID
          JOIN SNV_SinavKurumlari sk ON sk.SinavKurumID = sok.SinavKurumID
          WHERE sk.SinavID = s.SinavID AND sok.OkulID = OkulID) AS OgrenciSayisi,
         COALESCE((SELECT ROUND(SUM(r.Net) / COUNT(DISTINCT so.SinavOgrenciID), 2) FROM SNV_SinavOgrencileri so
                   JOIN SNV_SinavOkullari sok ON sok.SinavOkulID = so.SinavOkulID
                   JOIN SNV_SinavKurumlari sk ON sk.SinavKurumID = sok.SinavKurumID
                   JOIN OD_OgrenciSonuclari r ON r.SinavOgrenciID = so.SinavOgrenciID
                   WHERE sk.SinavID = s.SinavID AND sok.OkulID = OkulID), 0) AS NetOrtalamasi
  FROM SNV_Sinavlar s
  LEFT JOIN SNV_SinavTurleri st ON st.SinavTurID = s.SinavTurID
  WHERE (s.OkulID = OkulID
         OR EXISTS (SELECT 1 FROM SNV_SinavKurumlari sk JOIN SNV_SinavOkullari sok ON sok.SinavKurumID = sk.SinavKurumID
                    WHERE sk.SinavID = s.SinavID AND sok.OkulID = OkulID))
    AND (SinavTurID = 0 OR s.SinavTurID = SinavTurID)
  ORDER BY s.SinavTarihi DESC, s.SinavKodu;
END$$

DELIMITER ;
