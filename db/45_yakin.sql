-- A student's relatives (OgrenciYakinlari.ascx, Menu_OgrenciYakinlari, a window from the student
-- page): the relative is a person (PRC_GNL_Kisi_Save) with a user (PRC_Portal_Users_Save), both in
-- 37_ogretmen.sql, addresses (Component_Kisi_KisiAdres: 36_okul.sql, 44_ogrenci.sql), the link to the
-- student (OgrenciYakinlariDAL, table GNL_OgrenciYakinlari in 44_ogrenci.sql) and the relative's
-- role Anne/Baba/Vasi (PortalRolesDAL.SaveForOgrenciYakinlari).

-- A student to add relatives to: Deneme Öğrenci in class 5-A (44_ogrenci.sql), with role Ogrenci.
INSERT IGNORE INTO GNL_Kisiler (KisiID, CinsiyetID, Adi, Soyadi, TCKimlikNo, EPosta, Yasamiyor) VALUES
  ('c4500000-0001-4c5e-8a9b-000000000001', 1, 'Deneme', 'Öğrenci', 10000000452, NULL, 0);
INSERT IGNORE INTO Portal_Users (UserID, KurumID, KisiID, KullaniciTurID, Password, UserName, IsActive, KayitTarihi) VALUES
  ('c4500000-0002-4c5e-8a9b-000000000001', '6b1d2f3a-0001-4c5e-8a9b-000000000001', 'c4500000-0001-4c5e-8a9b-000000000001',
   1, '', '10000000452', 1, '2011-09-01');
INSERT IGNORE INTO Portal_UserRoles (UserRoleID, UserID, RoleID) VALUES
  ('c4500000-0003-4c5e-8a9b-000000000001', 'c4500000-0002-4c5e-8a9b-000000000001', 3);
INSERT IGNORE INTO GNL_Ogrenciler (OgrenciID, UserID, SinifID, OgrenciNumarasi) VALUES
  ('c4500000-0004-4c5e-8a9b-000000000001', 'c4500000-0002-4c5e-8a9b-000000000001', '6b1d2f3a-4401-4c5e-8a9b-000000000001', 452);

DELIMITER $$

-- OgrenciYakinlariDAL.Save: inserts or updates one link; a new one gets its id here.
CREATE OR REPLACE PROCEDURE PRC_GNL_OgrenciYakinlari_Save(INOUT OgrenciYakinlariID CHAR(36), IN OgrenciID CHAR(36),
  IN KisiID CHAR(36), IN Veli TINYINT(1))
BEGIN
  IF OgrenciYakinlariID IS NULL THEN
    SET OgrenciYakinlariID = UUID();
    INSERT INTO GNL_OgrenciYakinlari (OgrenciYakinlariID, OgrenciID, KisiID, Veli)
    VALUES (OgrenciYakinlariID, OgrenciID, KisiID, Veli);
  ELSE
    UPDATE GNL_OgrenciYakinlari y SET y.OgrenciID = OgrenciID, y.KisiID = KisiID, y.Veli = Veli
    WHERE y.OgrenciYakinlariID = OgrenciYakinlariID;
  END IF;
END$$

-- OgrenciYakinlariDAL.GetByID (MaintainableDAL): one link.
CREATE OR REPLACE PROCEDURE PRC_GNL_OgrenciYakinlari_Get(IN OgrenciYakinlariID CHAR(36))
BEGIN
  SELECT y.OgrenciYakinlariID, y.OgrenciID, y.KisiID, y.Veli
  FROM GNL_OgrenciYakinlari y WHERE y.OgrenciYakinlariID = OgrenciYakinlariID;
END$$

-- OgrenciYakinlariDAL.Delete (MaintainableDAL; the student page's Delete): removes one link.
CREATE OR REPLACE PROCEDURE PRC_GNL_OgrenciYakinlari_Delete(IN OgrenciYakinlariID CHAR(36))
BEGIN
  DELETE FROM GNL_OgrenciYakinlari WHERE GNL_OgrenciYakinlari.OgrenciYakinlariID = OgrenciYakinlariID;
END$$

-- PortalRolesDAL.SaveForOgrenciYakinlari: the relative's degree as a role; an existing UserRoleID
-- has its role changed, else the user gets the role (once).
CREATE OR REPLACE PROCEDURE PRC_Portal_UserRoles_Save_For_OgrenciYakinlari(INOUT UserRoleID CHAR(36), IN UserID CHAR(36),
  IN RoleID INT)
BEGIN
  IF UserRoleID IS NOT NULL AND EXISTS (SELECT 1 FROM Portal_UserRoles r WHERE r.UserRoleID = UserRoleID) THEN
    UPDATE Portal_UserRoles r SET r.RoleID = RoleID WHERE r.UserRoleID = UserRoleID;
  ELSE
    SET UserRoleID = (SELECT r.UserRoleID FROM Portal_UserRoles r WHERE r.UserID = UserID AND r.RoleID = RoleID LIMIT 1);
    IF UserRoleID IS NULL THEN
      SET UserRoleID = UUID();
      INSERT INTO Portal_UserRoles (UserRoleID, UserID, RoleID, IlceID) VALUES (UserRoleID, UserID, RoleID, NULL);
    END IF;
  END IF;
END$$

-- PortalRolesDAL.FindByUserIdUseReader: a user's roles.
CREATE OR REPLACE PROCEDURE PRC_Portal_UserRoles_Find_ByUserID(IN UserID CHAR(36))
BEGIN
  SELECT r.UserRoleID, r.UserID, r.RoleID FROM Portal_UserRoles r WHERE r.UserID = UserID;
END$$

DELIMITER ;
