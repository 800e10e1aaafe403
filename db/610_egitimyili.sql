-- The teaching year's terms and the per-grade course pool (EgitimYiliBilgisi.ascx,
-- Menu_EgitimYiliBilgisi, and its window DersHavuzuEdit.ascx, Menu_DersHavuzuEdit): the terms,
-- teaching years, grades and pools are saved by the procedures of 02_gnl_portal.sql; here the
-- lists only these modules read and the blank programme of a new pool.

-- The module opens for the school manager (PortalCfg.xml's VisibleRoles) and enables its saves
-- for the Admin role, which no page gives: the seeded school manager who keeps the calendar
-- (takvim, 35_takvim.sql) keeps the teaching year too.
INSERT INTO Portal_UserRoles (UserRoleID, UserID, RoleID) VALUES
  ('6b1d2f3a-6101-4c5e-8a9b-000000000001', '6b1d2f3a-0035-4c5e-8a9b-000000000002', 14);

DELIMITER $$

-- DersHavuzlariDAL.FindUsingOgretmenDersYetkileri: the course pool of the school's grade in the
-- teaching year; a person who holds course permissions in the school sees the courses of those.
CREATE OR REPLACE PROCEDURE PRC_GNL_DersHavuzlari_FindUsingOgretmenDersYetkileri(IN KisiID CHAR(36), IN OkulID CHAR(36),
  IN EgitimYiliID SMALLINT, IN SeviyeID SMALLINT)
BEGIN
  SELECT dh.DersHavuzuID, dh.OkulSeviyeID, dh.OkulDersID, dh.HaftalikDersSaati, dh.isWebServiceVisible,
         IF(dh.DersAdi = '', d.DersAdi, dh.DersAdi) AS DersAdi, os.SeviyeID
  FROM GNL_DersHavuzlari dh
  JOIN GNL_OkulSeviyeleri os ON os.OkulSeviyeID = dh.OkulSeviyeID
  JOIN GNL_OkulDersleri od ON od.OkulDersID = dh.OkulDersID
  JOIN GNL_Dersler d ON d.DersID = od.DersID
  WHERE os.OkulID = OkulID AND os.EgitimYiliID = EgitimYiliID AND os.SeviyeID = SeviyeID
    AND (NOT EXISTS (SELECT 1 FROM SB_OgretmenDersYetkileri y JOIN GNL_OkulOgretmenler oo ON oo.OkulOgretmenID = y.OkulOgretmenID
                     WHERE oo.OgretmenID = KisiID AND oo.OkulID = OkulID)
         OR dh.OkulDersID IN (SELECT y.OkulDersID FROM SB_OgretmenDersYetkileri y
                              JOIN GNL_OkulOgretmenler oo ON oo.OkulOgretmenID = y.OkulOgretmenID
                              WHERE oo.OgretmenID = KisiID AND oo.OkulID = OkulID))
  ORDER BY DersAdi;
END$$

-- OkulDersleriDAL.FindByOkulIdKisiId: the school's courses a person may put in a pool: those of
-- the person's course permissions, or all when the person holds none.
CREATE OR REPLACE PROCEDURE PRC_GNL_OkulDersleri_FindByOkulIDKisiID(IN OkulID CHAR(36), IN KisiID CHAR(36))
BEGIN
  SELECT od.OkulDersID, od.OkulID, od.DersID, d.DersAdi
  FROM GNL_OkulDersleri od
  JOIN GNL_Dersler d ON d.DersID = od.DersID
  WHERE od.OkulID = OkulID
    AND (NOT EXISTS (SELECT 1 FROM SB_OgretmenDersYetkileri y JOIN GNL_OkulOgretmenler oo ON oo.OkulOgretmenID = y.OkulOgretmenID
                     WHERE oo.OgretmenID = KisiID AND oo.OkulID = OkulID)
         OR od.OkulDersID IN (SELECT y.OkulDersID FROM SB_OgretmenDersYetkileri y
                              JOIN GNL_OkulOgretmenler oo ON oo.OkulOgretmenID = y.OkulOgretmenID
                              WHERE oo.OgretmenID = KisiID AND oo.OkulID = OkulID))
  ORDER BY d.DersAdi;
END$$

-- OgretimProgramiDAL.SaveWithBlankOgretimProgrami: a new pool's empty teaching programme of the
-- chosen model (none when no model is chosen).
CREATE OR REPLACE PROCEDURE PRC_GNL_DersHavuzlari_SaveWithBlankOgretimProgrami(IN DersHavuzuID CHAR(36), IN ModelID CHAR(36))
BEGIN
  INSERT INTO KA_OgretimProgramlari (OgretimProgramiID, DersHavuzuID, ModelID, ToplamDersSaati, IsSecmeli)
  VALUES (UUID(), DersHavuzuID, ModelID, 0, 0);
END$$

DELIMITER ;
