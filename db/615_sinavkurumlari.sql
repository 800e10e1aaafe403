-- Exam management (SNV), jobs of the institutions taking part in an exam (SinavKurumlari), the
-- announcements to them and their reading (SinavDuyurulari, SinavDuyuruDetayGoster): a main
-- institution with two institutions under it, as the institution definitions link them. The
-- exam tables and their procedures are in 17_snv.sql.
--  * "Merkez Deneme Kurumu" (institution code 615000) and its school; its user merkez (password
--    admin123, the same PortalSecurity.Encrypt text as the seeded administrator's) holds the roles
--    Admins and Admin, so that YeniSinav offers it the exam types;
--  * "Şube Bir" (615001) and "Şube İki" (615002) under it, each with its school, a class 5-A of
--    the teaching year 2011 and one student in it; Şube Bir's user sube (password admin123) reads
--    the announcements made to it;
--  * in the seeded institution 123456 a user yonetici (password admin123) of the roles Admins and
--    Admin, who announces to the exam staff, and one of them, gorevli (password admin123, role
--    SinavGorevlisi).

INSERT INTO GNL_Kurumlar (KurumID, KurumAdi, KurumTurID, AlriniaKurumTurID, YerlesimYerID, ALRINIAKodu, Acik, HizmeteGirisTarihi) VALUES
  ('6b1d2f3a-6150-4c5e-8a9b-000000000001', 'Merkez Deneme Kurumu', 2, 0, 0, 615000, 1, '2011-09-01'),
  ('6b1d2f3a-6150-4c5e-8a9b-000000000002', 'Şube Bir', 2, 0, 0, 615001, 1, '2011-09-01'),
  ('6b1d2f3a-6150-4c5e-8a9b-000000000003', 'Şube İki', 2, 0, 0, 615002, 1, '2011-09-01');

INSERT INTO GNL_Okullar (OkulID, OkulAdi, OgretimSuresi, KurumID, KurumTurID, AlriniaKurumTurID, ALRINIAKodu) VALUES
  ('6b1d2f3a-6151-4c5e-8a9b-000000000001', 'Merkez Deneme Okulu', 8, '6b1d2f3a-6150-4c5e-8a9b-000000000001', 2, 0, 615000),
  ('6b1d2f3a-6151-4c5e-8a9b-000000000002', 'Şube Bir Okulu', 8, '6b1d2f3a-6150-4c5e-8a9b-000000000002', 2, 0, 615001),
  ('6b1d2f3a-6151-4c5e-8a9b-000000000003', 'Şube İki Okulu', 8, '6b1d2f3a-6150-4c5e-8a9b-000000000003', 2, 0, 615002);

INSERT INTO GNL_BagliKurumlar (BagliKurumID, UstKurumID, KurumID) VALUES
  ('6b1d2f3a-6154-4c5e-8a9b-000000000002', '6b1d2f3a-6150-4c5e-8a9b-000000000001', '6b1d2f3a-6150-4c5e-8a9b-000000000002'),
  ('6b1d2f3a-6154-4c5e-8a9b-000000000003', '6b1d2f3a-6150-4c5e-8a9b-000000000001', '6b1d2f3a-6150-4c5e-8a9b-000000000003');

INSERT INTO GNL_DersYillari (DersYiliID, OkulID, EgitimYiliID)
SELECT CONCAT('6b1d2f3a-6152-4c5e-8a9b-00000000000', n.i), CONCAT('6b1d2f3a-6151-4c5e-8a9b-00000000000', n.i), 2011
FROM (SELECT 1 AS i UNION ALL SELECT 2 UNION ALL SELECT 3) n;

INSERT INTO GNL_EgitimDonemleri (EgitimDonemiID, OkulID, EgitimYiliID, DonemID, BaslangicTarihi, BitisTarihi, HaftaSayisi, Aktif)
SELECT CONCAT('6b1d2f3a-6153-4c5e-8a9b-00000000000', n.i), CONCAT('6b1d2f3a-6151-4c5e-8a9b-00000000000', n.i), 2011, 1,
       '2011-09-19', '2012-01-20', 18, 1
FROM (SELECT 1 AS i UNION ALL SELECT 2 UNION ALL SELECT 3) n;

-- The class 5-A of each institution under the main one, with one student.
INSERT INTO GNL_OkulSeviyeleri (OkulSeviyeID, OkulID, SeviyeID, EgitimYiliID) VALUES
  ('6b1d2f3a-6158-4c5e-8a9b-000000000002', '6b1d2f3a-6151-4c5e-8a9b-000000000002', 5, 2011),
  ('6b1d2f3a-6158-4c5e-8a9b-000000000003', '6b1d2f3a-6151-4c5e-8a9b-000000000003', 5, 2011);

INSERT INTO GNL_Siniflar (SinifID, OkulSeviyeID, MekanID, SinifKodu, SinifKapasitesi, DersProgramiID) VALUES
  ('6b1d2f3a-6159-4c5e-8a9b-000000000002', '6b1d2f3a-6158-4c5e-8a9b-000000000002', NULL, '5-A', 30, NULL),
  ('6b1d2f3a-6159-4c5e-8a9b-000000000003', '6b1d2f3a-6158-4c5e-8a9b-000000000003', NULL, '5-A', 30, NULL);

INSERT INTO GNL_Kisiler (KisiID, CinsiyetID, Adi, Soyadi, TCKimlikNo, EPosta, Yasamiyor) VALUES
  ('6b1d2f3a-6155-4c5e-8a9b-000000000001', 1, 'Merkez', 'Yönetici', 10000006151, NULL, 0),
  ('6b1d2f3a-6155-4c5e-8a9b-000000000002', 2, 'Şube', 'Yönetici', 10000006152, NULL, 0),
  ('6b1d2f3a-6155-4c5e-8a9b-000000000003', 1, 'Kurum', 'Yönetici', 10000006153, NULL, 0),
  ('6b1d2f3a-6155-4c5e-8a9b-000000000004', 1, 'Bir', 'Öğrenci', 10000006154, NULL, 0),
  ('6b1d2f3a-6155-4c5e-8a9b-000000000005', 2, 'İki', 'Öğrenci', 10000006155, NULL, 0),
  ('6b1d2f3a-6155-4c5e-8a9b-000000000006', 2, 'Görevli', 'Deneme', 10000006156, NULL, 0);

INSERT INTO Portal_Users (UserID, KurumID, KisiID, KullaniciTurID, Password, UserName, IsActive, KayitTarihi) VALUES
  ('6b1d2f3a-6156-4c5e-8a9b-000000000001', '6b1d2f3a-6150-4c5e-8a9b-000000000001', '6b1d2f3a-6155-4c5e-8a9b-000000000001',
   3, '1u2T0dXgzKJOJFv6GQI9Gfw==', 'merkez', 1, '2011-09-01'),
  ('6b1d2f3a-6156-4c5e-8a9b-000000000002', '6b1d2f3a-6150-4c5e-8a9b-000000000002', '6b1d2f3a-6155-4c5e-8a9b-000000000002',
   3, '1u2T0dXgzKJOJFv6GQI9Gfw==', 'sube', 1, '2011-09-01'),
  ('6b1d2f3a-6156-4c5e-8a9b-000000000003', '6b1d2f3a-0001-4c5e-8a9b-000000000001', '6b1d2f3a-6155-4c5e-8a9b-000000000003',
   3, '1u2T0dXgzKJOJFv6GQI9Gfw==', 'yonetici', 1, '2011-09-01'),
  ('6b1d2f3a-6156-4c5e-8a9b-000000000004', '6b1d2f3a-6150-4c5e-8a9b-000000000002', '6b1d2f3a-6155-4c5e-8a9b-000000000004',
   1, '1u2T0dXgzKJOJFv6GQI9Gfw==', '10000006154', 1, '2011-09-01'),
  ('6b1d2f3a-6156-4c5e-8a9b-000000000005', '6b1d2f3a-6150-4c5e-8a9b-000000000003', '6b1d2f3a-6155-4c5e-8a9b-000000000005',
   1, '1u2T0dXgzKJOJFv6GQI9Gfw==', '10000006155', 1, '2011-09-01'),
  ('6b1d2f3a-6156-4c5e-8a9b-000000000006', '6b1d2f3a-0001-4c5e-8a9b-000000000001', '6b1d2f3a-6155-4c5e-8a9b-000000000006',
   3, '1u2T0dXgzKJOJFv6GQI9Gfw==', 'gorevli', 1, '2011-09-01');

INSERT INTO Portal_UserRoles (UserRoleID, UserID, RoleID) VALUES
  ('6b1d2f3a-6157-4c5e-8a9b-000000000001', '6b1d2f3a-6156-4c5e-8a9b-000000000001', 1),
  ('6b1d2f3a-6157-4c5e-8a9b-000000000002', '6b1d2f3a-6156-4c5e-8a9b-000000000001', 14),
  ('6b1d2f3a-6157-4c5e-8a9b-000000000003', '6b1d2f3a-6156-4c5e-8a9b-000000000002', 1),
  ('6b1d2f3a-6157-4c5e-8a9b-000000000004', '6b1d2f3a-6156-4c5e-8a9b-000000000003', 14),
  ('6b1d2f3a-6157-4c5e-8a9b-000000000008', '6b1d2f3a-6156-4c5e-8a9b-000000000003', 1),
  ('6b1d2f3a-6157-4c5e-8a9b-000000000005', '6b1d2f3a-6156-4c5e-8a9b-000000000004', 3),
  ('6b1d2f3a-6157-4c5e-8a9b-000000000006', '6b1d2f3a-6156-4c5e-8a9b-000000000005', 3),
  ('6b1d2f3a-6157-4c5e-8a9b-000000000007', '6b1d2f3a-6156-4c5e-8a9b-000000000006', 5);

INSERT INTO GNL_Ogrenciler (OgrenciID, UserID, SinifID, OgrenciNumarasi, OsymSifre) VALUES
  ('6b1d2f3a-615a-4c5e-8a9b-000000000004', '6b1d2f3a-6156-4c5e-8a9b-000000000004', '6b1d2f3a-6159-4c5e-8a9b-000000000002', 61, NULL),
  ('6b1d2f3a-615a-4c5e-8a9b-000000000005', '6b1d2f3a-6156-4c5e-8a9b-000000000005', '6b1d2f3a-6159-4c5e-8a9b-000000000003', 62, NULL);

DELIMITER $$

-- SinavKurumlariDAL.FindBySinavIDBagliKurumID: the schools that may take part in the exam: those
-- of the exam's own institution (always taking part: isDeletable 0) and those of the institutions
-- linked under it, with the exam's records of them when they take part (isSelected -1, as the page
-- reads a true flag) and isDeletable -1 unless the school has students in the exam.
CREATE OR REPLACE PROCEDURE PRC_SNV_SinavKurumlari_FindBySinavIDBagliKurumID(IN SinavID CHAR(36))
BEGIN
  SELECT sok.SinavOkulID, o.OkulID, sk.SinavKurumID, b.BagliKurumID,
         CASE WHEN sok.SinavOkulID IS NULL THEN 0 ELSE -1 END AS isSelected,
         CASE WHEN b.BagliKurumID IS NULL
                OR EXISTS (SELECT 1 FROM SNV_SinavOgrencileri so WHERE so.SinavOkulID = sok.SinavOkulID) THEN 0
              ELSE -1 END AS isDeletable,
         COALESCE(il.IlAdi, '') AS IlAdi, COALESCE(ilce.IlceAdi, '') AS IlceAdi, o.ALRINIAKodu, o.OkulAdi
  FROM SNV_Sinavlar s
  JOIN GNL_Okullar eo ON eo.OkulID = s.OkulID
  JOIN (SELECT NULL AS BagliKurumID, k.KurumID, k.KurumID AS UstKurumID FROM GNL_Kurumlar k
        UNION ALL SELECT bk.BagliKurumID, bk.KurumID, bk.UstKurumID FROM GNL_BagliKurumlar bk) b ON b.UstKurumID = eo.KurumID
  JOIN GNL_Okullar o ON o.KurumID = b.KurumID
  LEFT JOIN SNV_SinavKurumlari sk ON sk.SinavID = s.SinavID AND sk.BagliKurumID <=> b.BagliKurumID
  LEFT JOIN SNV_SinavOkullari sok ON sok.SinavKurumID = sk.SinavKurumID AND sok.OkulID = o.OkulID
  LEFT JOIN GNL_IletisimBilgileri ib ON ib.IletisimBilgiID = o.IletisimBilgiID
  LEFT JOIN GNL_Adresler a ON a.AdresID = ib.AdresID
  LEFT JOIN GNL_Ilceler ilce ON ilce.IlceID = a.IlceID
  LEFT JOIN GNL_Il il ON il.IlID = ilce.IlID
  WHERE s.SinavID = SinavID
  ORDER BY b.BagliKurumID IS NOT NULL, o.OkulAdi;
END$$

-- SinavKurumlariDAL.SaveXML: the schools of <SinavKurumlari><ID SinavKurumID SinavID BagliKurumID
-- OkulID SinavOkulID/>...</SinavKurumlari> take part in the exam (new ones get their records);
-- the exam's other schools without students in it leave it, with their institutions' records.
CREATE OR REPLACE PROCEDURE PRC_SNV_SinavKurumlari_SaveXML(IN `xml` LONGTEXT)
BEGIN
  DECLARE n INT DEFAULT ExtractValue(`xml`, 'count(/SinavKurumlari/ID)');
  DECLARE i INT DEFAULT 1;
  DECLARE p VARCHAR(100);
  DECLARE vSinavID, vSinavKurumID, vOkulID CHAR(36);
  DROP TEMPORARY TABLE IF EXISTS TMP_SinavOkullari;
  CREATE TEMPORARY TABLE TMP_SinavOkullari (SinavKurumID CHAR(36) NOT NULL, OkulID CHAR(36) NOT NULL);
  WHILE i <= n DO
    SET p = CONCAT('/SinavKurumlari/ID[', i, ']/@');
    SET vSinavID = ExtractValue(`xml`, CONCAT(p, 'SinavID'));
    SET vSinavKurumID = ExtractValue(`xml`, CONCAT(p, 'SinavKurumID'));
    SET vOkulID = ExtractValue(`xml`, CONCAT(p, 'OkulID'));
    IF NOT EXISTS (SELECT 1 FROM SNV_SinavKurumlari sk WHERE sk.SinavKurumID = vSinavKurumID) THEN
      INSERT INTO SNV_SinavKurumlari (SinavKurumID, SinavID, BagliKurumID)
      VALUES (vSinavKurumID, vSinavID, NULLIF(ExtractValue(`xml`, CONCAT(p, 'BagliKurumID')), ''));
    END IF;
    IF NOT EXISTS (SELECT 1 FROM SNV_SinavOkullari sok WHERE sok.SinavKurumID = vSinavKurumID AND sok.OkulID = vOkulID) THEN
      INSERT INTO SNV_SinavOkullari (SinavOkulID, SinavKurumID, OkulID) VALUES (UUID(), vSinavKurumID, vOkulID);
    END IF;
    INSERT INTO TMP_SinavOkullari (SinavKurumID, OkulID) VALUES (vSinavKurumID, vOkulID);
    SET i = i + 1;
  END WHILE;
  IF n > 0 THEN
    DELETE sok FROM SNV_SinavOkullari sok
      JOIN SNV_SinavKurumlari sk ON sk.SinavKurumID = sok.SinavKurumID
    WHERE sk.SinavID = vSinavID
      AND NOT EXISTS (SELECT 1 FROM TMP_SinavOkullari t WHERE t.SinavKurumID = sok.SinavKurumID AND t.OkulID = sok.OkulID)
      AND NOT EXISTS (SELECT 1 FROM SNV_SinavOgrencileri so WHERE so.SinavOkulID = sok.SinavOkulID);
    DELETE sk FROM SNV_SinavKurumlari sk
    WHERE sk.SinavID = vSinavID
      AND NOT EXISTS (SELECT 1 FROM SNV_SinavOkullari sok WHERE sok.SinavKurumID = sk.SinavKurumID);
  END IF;
  DROP TEMPORARY TABLE TMP_SinavOkullari;
END$$

-- SinavKurumlariDAL.FindBySinavIDUstKurumID (SinavDuyurulari's institutions): the exam's schools
-- of the institutions linked under UstKurumID, with their code and kind.
CREATE OR REPLACE PROCEDURE PRC_SNV_SinavKurumlari_FindBySinavIDUstKurumID(IN SinavID CHAR(36), IN UstKurumID CHAR(36))
BEGIN
  SELECT o.ALRINIAKodu, kt.KurumTuru AS AlriniaKurumTuru, o.OkulAdi, sok.SinavOkulID, o.OkulID
  FROM SNV_SinavKurumlari sk
  JOIN GNL_BagliKurumlar b ON b.BagliKurumID = sk.BagliKurumID
  JOIN SNV_SinavOkullari sok ON sok.SinavKurumID = sk.SinavKurumID
  JOIN GNL_Okullar o ON o.OkulID = sok.OkulID
  LEFT JOIN GNL_KurumTur kt ON kt.KurumTurID = o.KurumTurID
  WHERE sk.SinavID = SinavID AND b.UstKurumID = UstKurumID
  ORDER BY o.OkulAdi;
END$$

DELIMITER ;
