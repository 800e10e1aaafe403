-- Exam staff definitions (GorevliTanimlari.ascx, Menu_SinavYonetimi_GorevliTanimlari): the
-- institution's users in role SinavGorevlisi (PortalUsersDAL.Find_ByKurumIDRoleID). The rest of the
-- job's procedures stand in 37_ogretmen.sql: GorevlilerBLL.save (PRC_GNL_Kisi_Save,
-- PRC_Portal_Users_Save, PRC_Portal_UserRoles_Save/_Delete), the TC number and user name checks
-- (PRC_GNL_Kisi_FindByTcKimlikNo, PRC_Portal_Users_GetByKurumIDUserName); PRC_Portal_Users_Get and
-- PRC_GNL_Kisi_Get in 02_gnl_portal.sql. Tables are in 02_gnl_portal.sql.

DELIMITER $$

-- PortalUsersDAL.Find_ByKurumIDRoleID: the institution's users having the role, with the person's
-- TC number, names and e-mail (the staff grid's columns).
CREATE OR REPLACE PROCEDURE PRC_Portal_Users_FindByKurumIDRoleID(IN KurumID CHAR(36), IN RoleID INT)
BEGIN
  SELECT u.UserID, u.KurumID, u.KisiID, u.KullaniciTurID, u.UserName, u.IsActive, u.KayitTarihi,
         k.TCKimlikNo, k.Adi, k.Soyadi, k.EPosta
  FROM Portal_Users u
    JOIN GNL_Kisiler k ON k.KisiID = u.KisiID
    JOIN Portal_UserRoles r ON r.UserID = u.UserID
  WHERE u.KurumID = KurumID AND r.RoleID = RoleID
  ORDER BY k.Adi, k.Soyadi;
END$$

DELIMITER ;
