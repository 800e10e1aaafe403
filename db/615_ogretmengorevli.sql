-- Exam management (SNV), job "give teachers the exam-proctor role" (OgretmenSinavGorevlisiSecimi,
-- the teacher picker of the exam staff page): the institution's teachers who are no exam staff
-- yet (OgretmenDAL). The saves of a user's person, user and roles are in 37_ogretmen.sql. Here:
-- two teachers (role Ogretmen) of the main institution 615000 (615_sinavkurumlari.sql), to be made
-- exam staff.

INSERT INTO GNL_Kisiler (KisiID, CinsiyetID, Adi, Soyadi, TCKimlikNo, EPosta, Yasamiyor) VALUES
  ('6b1d2f3a-6155-4c5e-8a9b-000000000021', 2, 'Birinci', 'Öğretmen', 10000006211, 'birinci@belterio.example', 0),
  ('6b1d2f3a-6155-4c5e-8a9b-000000000022', 1, 'İkinci', 'Öğretmen', 10000006212, 'ikinci@belterio.example', 0);

INSERT INTO Portal_Users (UserID, KurumID, KisiID, KullaniciTurID, Password, UserName, IsActive, KayitTarihi) VALUES
  ('6b1d2f3a-6156-4c5e-8a9b-000000000021', '6b1d2f3a-6150-4c5e-8a9b-000000000001', '6b1d2f3a-6155-4c5e-8a9b-000000000021',
   2, '1u2T0dXgzKJOJFv6GQI9Gfw==', 'birinci', 1, '2011-09-01'),
  ('6b1d2f3a-6156-4c5e-8a9b-000000000022', '6b1d2f3a-6150-4c5e-8a9b-000000000001', '6b1d2f3a-6155-4c5e-8a9b-000000000022',
   2, '1u2T0dXgzKJOJFv6GQI9Gfw==', 'ikinci', 1, '2011-09-01');

INSERT INTO Portal_UserRoles (UserRoleID, UserID, RoleID) VALUES
  ('6b1d2f3a-6157-4c5e-8a9b-000000000021', '6b1d2f3a-6156-4c5e-8a9b-000000000021', 2),
  ('6b1d2f3a-6157-4c5e-8a9b-000000000022', '6b1d2f3a-6156-4c5e-8a9b-000000000022', 2);

DELIMITER $$

-- OgretmenDAL.Find_NotSinavGorevlisi: the users of the institution with the role Ogretmen that
-- have not the role SinavGorevlisi.
CREATE OR REPLACE PROCEDURE PRC_SB_Ogretmen_FindNotSinavGorevlisi(IN KurumID CHAR(36))
BEGIN
  SELECT u.UserID, u.UserName, k.TCKimlikNo, k.Adi, k.Soyadi, k.EPosta
  FROM Portal_Users u JOIN GNL_Kisiler k ON k.KisiID = u.KisiID
  WHERE u.KurumID = KurumID
    AND EXISTS (SELECT 1 FROM Portal_UserRoles r WHERE r.UserID = u.UserID AND r.RoleID = 2)
    AND NOT EXISTS (SELECT 1 FROM Portal_UserRoles r WHERE r.UserID = u.UserID AND r.RoleID = 5)
  ORDER BY k.Adi, k.Soyadi;
END$$

DELIMITER ;
