-- Connected schools (BagliOkullar.ascx, Menu_SinavYonetimi_BagliOkulTanimlari) and the
-- sub-institution definition it opens (KurumTanimlama.ascx): the links, institutions, schools,
-- users and contact records are in 02_gnl_portal.sql and 36_okul.sql; here what only this module
-- calls.

DELIMITER $$

-- BagliKurumDAL.DeleteAltKurumBosSinif: removes, in the sub-institutions of KurumID, the classes
-- of the teaching year that hold no student.
CREATE OR REPLACE PROCEDURE PRC_GNL_BagliKurum_DeleteAltKurumBosSinif(IN KurumID CHAR(36), IN EgitimYiliID INT)
BEGIN
  DELETE s FROM GNL_Siniflar s
  JOIN GNL_OkulSeviyeleri os ON os.OkulSeviyeID = s.OkulSeviyeID
  JOIN GNL_Okullar o ON o.OkulID = os.OkulID
  JOIN GNL_BagliKurumlar b ON b.KurumID = o.KurumID
  WHERE b.UstKurumID = KurumID AND os.EgitimYiliID = EgitimYiliID
    AND NOT EXISTS (SELECT 1 FROM GNL_Ogrenciler og WHERE og.SinifID = s.SinifID);
END$$

DELIMITER ;
