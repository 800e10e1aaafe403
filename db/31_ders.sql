-- Course catalogue (DersBilgisi.ascx: DersBLL / DersDAL, part 005): list, add/edit and delete
-- the rows of GNL_Dersler (02_gnl_portal.sql).

DELIMITER $$

-- DersDAL.Find: every course, by name (the module's grid).
CREATE OR REPLACE PROCEDURE PRC_GNL_Ders_Find()
BEGIN
  SELECT d.DersID, d.DersAdi, d.DersAciklama, d.DersKodu
  FROM GNL_Dersler d
  ORDER BY d.DersAdi;
END$$

-- DersDAL.Get (MaintainableDAL.GetByID): one course.
CREATE OR REPLACE PROCEDURE PRC_GNL_Ders_Get(IN DersID CHAR(36))
BEGIN
  SELECT d.DersID, d.DersAdi, d.DersAciklama, d.DersKodu
  FROM GNL_Dersler d
  WHERE d.DersID = DersID;
END$$

-- DersDAL.Save: a new course (DersID empty) gets its DersID here; else the course is updated.
CREATE OR REPLACE PROCEDURE PRC_GNL_Ders_Save(INOUT DersID CHAR(36), IN DersAdi VARCHAR(100),
  IN DersAciklama VARCHAR(250), IN DersKodu VARCHAR(20))
BEGIN
  IF DersID IS NULL OR NOT EXISTS (SELECT 1 FROM GNL_Dersler d WHERE d.DersID = DersID) THEN
    IF DersID IS NULL THEN
      SET DersID = UUID();
    END IF;
    INSERT INTO GNL_Dersler (DersID, DersAdi, DersAciklama, DersKodu)
    VALUES (DersID, DersAdi, DersAciklama, DersKodu);
  ELSE
    UPDATE GNL_Dersler d SET d.DersAdi = DersAdi, d.DersAciklama = DersAciklama, d.DersKodu = DersKodu
    WHERE d.DersID = DersID;
  END IF;
END$$

-- DersDAL.Delete (MaintainableDAL.Delete): removes one course.
CREATE OR REPLACE PROCEDURE PRC_GNL_Ders_Delete(IN DersID CHAR(36))
BEGIN
  DELETE FROM GNL_Dersler WHERE GNL_Dersler.DersID = DersID;
END$$

DELIMITER ;
