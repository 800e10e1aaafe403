-- Exam management (SNV), job "register exam students by hand" (SinavBilgiToplama with its panels
-- SinavOgrencileri, SistemdekiOgrencilerdenAktarma, SinavDahaOnceSinavaGirmisOgrenciler,
-- SinavYeniKayit): the school students offered for an exam and the T.C. number check of a new
-- registration (OgrencilerDAL). The exam students' procedures are in 17_snv.sql; the main
-- institution 615000 in 615_sinavkurumlari.sql. Here: its class 5-A with two students, and its
-- user kayit (password admin123) of the roles Admins, Admin and SuperAdmin, which SinavBilgiToplama
-- offers the ways of registration.

INSERT INTO GNL_OkulSeviyeleri (OkulSeviyeID, OkulID, SeviyeID, EgitimYiliID) VALUES
  ('6b1d2f3a-6158-4c5e-8a9b-000000000001', '6b1d2f3a-6151-4c5e-8a9b-000000000001', 5, 2011);

INSERT INTO GNL_Siniflar (SinifID, OkulSeviyeID, MekanID, SinifKodu, SinifKapasitesi, DersProgramiID) VALUES
  ('6b1d2f3a-6159-4c5e-8a9b-000000000001', '6b1d2f3a-6158-4c5e-8a9b-000000000001', NULL, '5-A', 30, NULL);

INSERT INTO GNL_Kisiler (KisiID, CinsiyetID, Adi, Soyadi, TCKimlikNo, EPosta, Yasamiyor) VALUES
  ('6b1d2f3a-6155-4c5e-8a9b-000000000011', 1, 'Kayıt', 'Sorumlusu', 10000006157, NULL, 0),
  ('6b1d2f3a-6155-4c5e-8a9b-000000000012', 1, 'Üç', 'Öğrenci', 10000006158, NULL, 0),
  ('6b1d2f3a-6155-4c5e-8a9b-000000000013', 2, 'Dört', 'Öğrenci', 10000006159, NULL, 0);

INSERT INTO Portal_Users (UserID, KurumID, KisiID, KullaniciTurID, Password, UserName, IsActive, KayitTarihi) VALUES
  ('6b1d2f3a-6156-4c5e-8a9b-000000000011', '6b1d2f3a-6150-4c5e-8a9b-000000000001', '6b1d2f3a-6155-4c5e-8a9b-000000000011',
   3, '1u2T0dXgzKJOJFv6GQI9Gfw==', 'kayit', 1, '2011-09-01'),
  ('6b1d2f3a-6156-4c5e-8a9b-000000000012', '6b1d2f3a-6150-4c5e-8a9b-000000000001', '6b1d2f3a-6155-4c5e-8a9b-000000000012',
   1, '1u2T0dXgzKJOJFv6GQI9Gfw==', '10000006158', 1, '2011-09-01'),
  ('6b1d2f3a-6156-4c5e-8a9b-000000000013', '6b1d2f3a-6150-4c5e-8a9b-000000000001', '6b1d2f3a-6155-4c5e-8a9b-000000000013',
   1, '1u2T0dXgzKJOJFv6GQI9Gfw==', '10000006159', 1, '2011-09-01');

INSERT INTO Portal_UserRoles (UserRoleID, UserID, RoleID) VALUES
  ('6b1d2f3a-6157-4c5e-8a9b-000000000011', '6b1d2f3a-6156-4c5e-8a9b-000000000011', 1),
  ('6b1d2f3a-6157-4c5e-8a9b-000000000012', '6b1d2f3a-6156-4c5e-8a9b-000000000011', 14),
  ('6b1d2f3a-6157-4c5e-8a9b-000000000013', '6b1d2f3a-6156-4c5e-8a9b-000000000011', 25),
  ('6b1d2f3a-6157-4c5e-8a9b-000000000014', '6b1d2f3a-6156-4c5e-8a9b-000000000012', 3),
  ('6b1d2f3a-6157-4c5e-8a9b-000000000015', '6b1d2f3a-6156-4c5e-8a9b-000000000013', 3);

INSERT INTO GNL_Ogrenciler (OgrenciID, UserID, SinifID, OgrenciNumarasi, OsymSifre) VALUES
  ('6b1d2f3a-615a-4c5e-8a9b-000000000012', '6b1d2f3a-6156-4c5e-8a9b-000000000012', '6b1d2f3a-6159-4c5e-8a9b-000000000001', 63, NULL),
  ('6b1d2f3a-615a-4c5e-8a9b-000000000013', '6b1d2f3a-6156-4c5e-8a9b-000000000013', '6b1d2f3a-6159-4c5e-8a9b-000000000001', 64, NULL);

DELIMITER $$

-- OgrencilerDAL.FindForSinavaSistemdekiOgrencileriAktarmak: the students of a class, with Sec 1
-- for those already in the exam, and their school.
CREATE OR REPLACE PROCEDURE PRC_GNL_Ogrenciler_FindForSinavOgrenciAktarimiBy_SinifIDSinavID(IN SinifID CHAR(36), IN SinavID CHAR(36))
BEGIN
  SELECT CASE WHEN EXISTS (SELECT 1 FROM SNV_SinavOgrencileri x JOIN SNV_SinavSiniflari xs ON xs.SinavSinifID = x.SinavSinifID
                           WHERE xs.SinavID = SinavID AND x.UserID = o.UserID) THEN 1 ELSE 0 END AS Sec,
         o.OgrenciID, o.UserID, sf.SinifKodu, o.OgrenciNumarasi, u.UserName, k.TCKimlikNo, k.Adi, k.Soyadi, k.EPosta, os.OkulID
  FROM GNL_Ogrenciler o
  JOIN GNL_Siniflar sf ON sf.SinifID = o.SinifID
  JOIN GNL_OkulSeviyeleri os ON os.OkulSeviyeID = sf.OkulSeviyeID
  JOIN Portal_Users u ON u.UserID = o.UserID
  JOIN GNL_Kisiler k ON k.KisiID = u.KisiID
  WHERE o.SinifID = SinifID
  ORDER BY o.OgrenciNumarasi, k.Adi, k.Soyadi;
END$$

-- OgrencilerDAL.FindByTcKimlikNoEgitimYiliSeviyeOkulId: the school's student of that T.C. number
-- in a class of the level in the teaching year, if any.
CREATE OR REPLACE PROCEDURE PRC_GNL_Ogrenciler_FindByTcKimlikNoEgitimYiliSeviyeOkul(IN TCKimlikNo BIGINT, IN EgitimYiliID INT,
  IN SeviyeID INT, IN OkulID CHAR(36))
BEGIN
  SELECT k.Adi, k.Soyadi, sf.SinifKodu, COALESCE(o.OgrenciNumarasi, 0) AS OgrenciNumarasi
  FROM GNL_Kisiler k
  JOIN Portal_Users u ON u.KisiID = k.KisiID
  JOIN GNL_Ogrenciler o ON o.UserID = u.UserID
  JOIN GNL_Siniflar sf ON sf.SinifID = o.SinifID
  JOIN GNL_OkulSeviyeleri os ON os.OkulSeviyeID = sf.OkulSeviyeID
  WHERE k.TCKimlikNo = TCKimlikNo AND os.EgitimYiliID = EgitimYiliID AND os.SeviyeID = SeviyeID AND os.OkulID = OkulID
  LIMIT 1;
END$$

DELIMITER ;
