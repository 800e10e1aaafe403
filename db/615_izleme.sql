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

DELIMITER $$

-- The detail of one exam of the student (Menu_Izleme_KisiselSinavDetay, its PerformansTablosu of
-- the type SBS_Kisi): the exam's students with results, each with his exam class, school, and the
-- district and province of the school's address (none where the school has no address).

-- OgrenciPuanSiralariDAL.Izleme_OgrenciSinav_KatilimDetay_Find: how many of them sat the exam in
-- the exam student's exam class, school, district and province, and overall.
CREATE OR REPLACE PROCEDURE PRC_IZL_OgrenciSinav_KatilimDetay_Find(IN SinavID CHAR(36), IN SinavOgrenciID CHAR(36))
BEGIN
  WITH k AS (
    SELECT so.SinavOgrenciID, so.SinavSinifID, so.SinavaGirecegiOkulID AS OkulID, a.IlceID, ilce.IlID
    FROM SNV_SinavOgrencileri so
    JOIN SNV_SinavSiniflari sf ON sf.SinavSinifID = so.SinavSinifID
    LEFT JOIN GNL_Okullar o ON o.OkulID = so.SinavaGirecegiOkulID
    LEFT JOIN GNL_IletisimBilgileri ib ON ib.IletisimBilgiID = o.IletisimBilgiID
    LEFT JOIN GNL_Adresler a ON a.AdresID = ib.AdresID
    LEFT JOIN GNL_Ilceler ilce ON ilce.IlceID = a.IlceID
    WHERE sf.SinavID = SinavID AND EXISTS (SELECT 1 FROM OD_OgrenciSonuclari r WHERE r.SinavOgrenciID = so.SinavOgrenciID))
  SELECT SUM(k.SinavSinifID = b.SinavSinifID) AS Sinif, SUM(k.OkulID = b.OkulID) AS Okul,
         SUM(k.IlceID = b.IlceID) AS Ilce, SUM(k.IlID = b.IlID) AS Il, COUNT(*) AS Genel
  FROM k JOIN k b ON b.SinavOgrenciID = SinavOgrenciID;
END$$

-- SinavPerformansVeSiralariDAL.Izleme_KisiselSinavPerformansVeSiralari_Find: the exam student's
-- results, a row a course (Test: its name) and a last row of his totals with his score of the
-- exam's first score type, each with his rank by net among them in his exam class, school,
-- district, province and overall (no school has an education region here: EgtBolgeSira stays
-- empty).
CREATE OR REPLACE PROCEDURE PRC_OD_SinavPerformansVeSiralari_Find_BySinavIDSinavOgrenciID(IN SinavID CHAR(36), IN SinavOgrenciID CHAR(36))
BEGIN
  WITH k AS (
    SELECT so.SinavOgrenciID, so.SinavSinifID, so.SinavaGirecegiOkulID AS OkulID, a.IlceID, ilce.IlID,
           r.SinavDersID, r.DogruSayisi, r.YanlisSayisi, r.BosSayisi, r.Net
    FROM SNV_SinavOgrencileri so
    JOIN SNV_SinavSiniflari sf ON sf.SinavSinifID = so.SinavSinifID
    JOIN OD_OgrenciSonuclari r ON r.SinavOgrenciID = so.SinavOgrenciID
    LEFT JOIN GNL_Okullar o ON o.OkulID = so.SinavaGirecegiOkulID
    LEFT JOIN GNL_IletisimBilgileri ib ON ib.IletisimBilgiID = o.IletisimBilgiID
    LEFT JOIN GNL_Adresler a ON a.AdresID = ib.AdresID
    LEFT JOIN GNL_Ilceler ilce ON ilce.IlceID = a.IlceID
    WHERE sf.SinavID = SinavID),
  t AS (
    SELECT * FROM k
    UNION ALL
    SELECT k.SinavOgrenciID, k.SinavSinifID, k.OkulID, k.IlceID, k.IlID, NULL,
           SUM(k.DogruSayisi), SUM(k.YanlisSayisi), SUM(k.BosSayisi), SUM(k.Net)
    FROM k GROUP BY k.SinavOgrenciID, k.SinavSinifID, k.OkulID, k.IlceID, k.IlID),
  s AS (
    SELECT t.*,
           RANK() OVER (PARTITION BY t.SinavDersID, t.SinavSinifID ORDER BY t.Net DESC) AS SinifSira,
           RANK() OVER (PARTITION BY t.SinavDersID, t.OkulID ORDER BY t.Net DESC) AS OkulSira,
           IF(t.IlceID IS NULL, NULL, RANK() OVER (PARTITION BY t.SinavDersID, t.IlceID ORDER BY t.Net DESC)) AS IlceSira,
           IF(t.IlID IS NULL, NULL, RANK() OVER (PARTITION BY t.SinavDersID, t.IlID ORDER BY t.Net DESC)) AS IlSira,
           RANK() OVER (PARTITION BY t.SinavDersID ORDER BY t.Net DESC) AS GenelSira
    FROM t)
  SELECT IF(s.SinavDersID IS NULL, 'Toplam', d.DersAdi) AS Test, s.DogruSayisi + s.YanlisSayisi + s.BosSayisi AS SoruSayisi,
         s.DogruSayisi AS Dogru, s.YanlisSayisi AS Yanlis, s.BosSayisi AS Bos, s.Net,
         IF(s.SinavDersID IS NULL, (SELECT p.Puan FROM OD_OgrenciPuanlari p
                                    JOIN OD_SinavPuanTipleri spt ON spt.SinavPuanTipID = p.SinavPuanTipID
                                    WHERE p.SinavOgrenciID = s.SinavOgrenciID ORDER BY spt.PuanTipID LIMIT 1), NULL) AS Puan,
         s.SinifSira, s.OkulSira, s.IlceSira, s.IlSira, NULL AS EgtBolgeSira, s.GenelSira
  FROM s
  LEFT JOIN SNV_SinavDersleri sd ON sd.SinavDersID = s.SinavDersID
  LEFT JOIN SNV_SinavDersSabitleri ds ON ds.SinavDersSabitID = sd.SinavDersSabitID
  LEFT JOIN GNL_Dersler d ON d.DersID = ds.DersID
  WHERE s.SinavOgrenciID = SinavOgrenciID
  ORDER BY s.SinavDersID IS NULL, ds.Sira, d.DersAdi;
END$$

DELIMITER ;
