-- A teacher's course permissions (Default.ascx.cs, the DersYetkileri panel of
-- DesktopModules/SB/Ogretmenler.ascx, Menu_OgretmenTanimlari): the school's courses with the
-- teacher's permission on each (SB_OgretmenDersYetkileri, 14_sb.sql) and the questions written
-- under it; a ticked course is granted, an unticked one taken back.

DELIMITER $$

-- OgretmenDersYetkileriDAL.Find: every course of the teacher's school, with the teacher's
-- permission id (NULL when not granted) and the number of questions written under it.
CREATE OR REPLACE PROCEDURE PRC_SB_OgretmenDersYetkileri_Find(IN OkulOgretmenID CHAR(36))
BEGIN
  SELECT y.OgretmenDersYetkiID, oo.OkulOgretmenID, od.OkulDersID, d.DersAdi,
         (SELECT COUNT(*) FROM SB_Sorular s WHERE s.OgretmenDersYetkiID = y.OgretmenDersYetkiID) AS SoruSayisi
  FROM GNL_OkulOgretmenler oo
  JOIN GNL_OkulDersleri od ON od.OkulID = oo.OkulID
  JOIN GNL_Dersler d ON d.DersID = od.DersID
  LEFT JOIN SB_OgretmenDersYetkileri y ON y.OkulOgretmenID = oo.OkulOgretmenID AND y.OkulDersID = od.OkulDersID
  WHERE oo.OkulOgretmenID = OkulOgretmenID
  ORDER BY d.DersAdi;
END$$

-- OgretmenDersYetkileriDAL.Save: grants the course (once); the id of the permission comes back.
CREATE OR REPLACE PROCEDURE PRC_SB_OgretmenDersYetkileri_Save(INOUT OgretmenDersYetkiID CHAR(36), IN OkulOgretmenID CHAR(36), IN OkulDersID CHAR(36))
BEGIN
  DECLARE mevcut CHAR(36) DEFAULT NULL;
  SELECT y.OgretmenDersYetkiID INTO mevcut FROM SB_OgretmenDersYetkileri y
  WHERE y.OkulOgretmenID = OkulOgretmenID AND y.OkulDersID = OkulDersID;
  IF mevcut IS NULL THEN
    SET OgretmenDersYetkiID = IFNULL(OgretmenDersYetkiID, UUID());
    INSERT INTO SB_OgretmenDersYetkileri (OgretmenDersYetkiID, OkulOgretmenID, OkulDersID)
    VALUES (OgretmenDersYetkiID, OkulOgretmenID, OkulDersID);
  ELSE
    SET OgretmenDersYetkiID = mevcut;
  END IF;
END$$

-- OgretmenDersYetkileriDAL.Delete: takes the course from the teacher.
CREATE OR REPLACE PROCEDURE PRC_SB_OgretmenDersYetkileri_Delete(IN OkulOgretmenID CHAR(36), IN OkulDersID CHAR(36))
BEGIN
  DELETE FROM SB_OgretmenDersYetkileri
  WHERE SB_OgretmenDersYetkileri.OkulOgretmenID = OkulOgretmenID AND SB_OgretmenDersYetkileri.OkulDersID = OkulDersID;
END$$

DELIMITER ;
