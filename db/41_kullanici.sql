-- Job "List institution users, pick one to edit" (KullaniciSecimi.ascx, Menu_Kullanicilar).

-- The user types (KullaniciTuru values) with the description the user list shows.
CREATE TABLE IF NOT EXISTS Portal_KullaniciTurleri (
  KullaniciTurID INT NOT NULL PRIMARY KEY,
  KullaniciTurAciklama VARCHAR(100) NOT NULL
);
INSERT IGNORE INTO Portal_KullaniciTurleri (KullaniciTurID, KullaniciTurAciklama) VALUES
  (1, 'Öğrenci'), (2, 'Öğretmen'), (3, 'Çalışan'), (4, 'Sınav Görevlisi'), (5, 'Ana Kurum');

DELIMITER $$

-- PortalUsersDAL.Find_ByKurumID (PortalUsersBLL.Find_ByKurumID): the users of an institution,
-- with the person's name and the user type's description.
CREATE OR REPLACE PROCEDURE PRC_Portal_Users_FindByKurumID(IN KurumID CHAR(36))
BEGIN
  SELECT u.UserID, u.KurumID, u.KisiID, u.KullaniciTurID, u.UserName, u.IsActive,
         u.KayitTarihi, ki.Adi, ki.Soyadi, kt.KullaniciTurAciklama
  FROM Portal_Users u
       JOIN GNL_Kisiler ki ON ki.KisiID = u.KisiID
       LEFT JOIN Portal_KullaniciTurleri kt ON kt.KullaniciTurID = u.KullaniciTurID
  WHERE u.KurumID = KurumID
  ORDER BY u.UserName;
END$$

DELIMITER ;
