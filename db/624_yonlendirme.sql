-- Guidance (YNL): the regional course-success pages (Il_Ders_Ilce_Okullar, SinifDersler) read their
-- results from XML files beside them (DesktopModules/Yonlendirme/*.xml) and list the grade levels
-- to tick from the database (SeviyeBLL.Find, SeviyeDAL through LookupDAL).

DELIMITER $$

-- SeviyeDAL.Find: every grade level with its code (the level filter's values).
CREATE OR REPLACE PROCEDURE PRC_GNL_Seviye_Find()
BEGIN
  SELECT s.SeviyeID, s.SeviyeAciklama, s.SeviyeKodu FROM GNL_Seviyeler s ORDER BY s.SeviyeID;
END$$

DELIMITER ;
