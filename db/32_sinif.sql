-- Class definitions (SinifTanimlari.ascx, Menu_SinavYonetimi_SinifTanimlari): a school's grades
-- in the teaching year (OkulSeviyeleriDAL.Find_ByOkulID), the classes of a grade
-- (SiniflarDAL.FindByOkulSeviyeID / Get / Save / Delete) with their room (MekanlarDAL.GetByID).
-- Tables GNL_OkulSeviyeleri, GNL_Siniflar, GNL_Seviyeler and GNL_Ogrenciler are in 02_gnl_portal.sql.

-- Rooms (MekanlarDAL): a room on a floor (KatID); MekanTurID is a MekanTurleri value.
CREATE TABLE IF NOT EXISTS SNV_Mekanlar (
  MekanID CHAR(36) NOT NULL PRIMARY KEY,
  KatID CHAR(36) NULL,
  MekanTurID INT NOT NULL DEFAULT 0,
  MekanKodu VARCHAR(50) NOT NULL DEFAULT '',
  MekanAciklama VARCHAR(250) NOT NULL DEFAULT '',
  Kapasite SMALLINT NOT NULL DEFAULT 0
);

-- The grade levels (Seviyeler values 1-8, the grades of an ilkogretim school).
INSERT IGNORE INTO GNL_Seviyeler (SeviyeID, SeviyeAciklama, SeviyeKodu) VALUES
  (1, '1. Sınıf', '1'), (2, '2. Sınıf', '2'), (3, '3. Sınıf', '3'), (4, '4. Sınıf', '4'),
  (5, '5. Sınıf', '5'), (6, '6. Sınıf', '6'), (7, '7. Sınıf', '7'), (8, '8. Sınıf', '8');

-- The seeded school's grades 1-8 in the seeded teaching year (2011), unless already there.
INSERT INTO GNL_OkulSeviyeleri (OkulSeviyeID, OkulID, SeviyeID, EgitimYiliID)
SELECT CONCAT('6b1d2f3a-3201-4c5e-8a9b-00000000000', s.SeviyeID), '6b1d2f3a-0002-4c5e-8a9b-000000000001', s.SeviyeID, 2011
FROM GNL_Seviyeler s
WHERE s.SeviyeID BETWEEN 1 AND 8
  AND NOT EXISTS (SELECT 1 FROM GNL_OkulSeviyeleri os WHERE os.OkulID = '6b1d2f3a-0002-4c5e-8a9b-000000000001'
                  AND os.EgitimYiliID = 2011 AND os.SeviyeID = s.SeviyeID);

DELIMITER $$

-- OkulSeviyeleriDAL.Find_ByOkulID (OkulSeviyeleriBLL.Find_ByOkulIDEgitimYiliID): the school's
-- grades in the teaching year, with the grade's text (SeviyeAciklama), lowest grade first.
CREATE OR REPLACE PROCEDURE PRC_GNL_OkulSeviyeleri_FindByOkulID(IN OkulID CHAR(36), IN EgitimYiliID INT)
BEGIN
  SELECT os.OkulSeviyeID, os.OkulID, os.SeviyeID, os.EgitimYiliID, sv.SeviyeAciklama, sv.SeviyeKodu
  FROM GNL_OkulSeviyeleri os
  LEFT JOIN GNL_Seviyeler sv ON sv.SeviyeID = os.SeviyeID
  WHERE os.OkulID = OkulID AND os.EgitimYiliID = EgitimYiliID
  ORDER BY os.SeviyeID;
END$$

-- SiniflarDAL.FindByOkulSeviyeID: the classes of a grade, with the grade (SeviyeID), the number
-- of students (SinifOgrenciSayisi), the room's text (MekanAciklama) and the class's text
-- (SP_SINIFACIKLAMA, SinifAciklama) that the student pages' class lists show.
CREATE OR REPLACE PROCEDURE PRC_GNL_Siniflar_FindByOkulSeviyeID(IN OkulSeviyeID CHAR(36))
BEGIN
  SELECT s.SinifID, s.OkulSeviyeID, os.SeviyeID, s.MekanID, s.SinifKodu, s.SinifKapasitesi, s.DersProgramiID,
         (SELECT COUNT(*) FROM GNL_Ogrenciler o WHERE o.SinifID = s.SinifID) AS SinifOgrenciSayisi,
         m.MekanAciklama, s.SinifKodu AS SinifAciklama
  FROM GNL_Siniflar s
  JOIN GNL_OkulSeviyeleri os ON os.OkulSeviyeID = s.OkulSeviyeID
  LEFT JOIN SNV_Mekanlar m ON m.MekanID = s.MekanID
  WHERE s.OkulSeviyeID = OkulSeviyeID
  ORDER BY s.SinifKodu;
END$$

-- SiniflarDAL.Get (GetByID).
CREATE OR REPLACE PROCEDURE PRC_GNL_Siniflar_Get(IN SinifID CHAR(36))
BEGIN
  SELECT s.SinifID, s.OkulSeviyeID, s.MekanID, s.SinifKodu, s.SinifKapasitesi, s.DersProgramiID
  FROM GNL_Siniflar s
  WHERE s.SinifID = SinifID;
END$$

-- SiniflarDAL.Save: a new class (no SinifID) gets its SinifID here; an existing one is updated.
CREATE OR REPLACE PROCEDURE PRC_GNL_Siniflar_Save(INOUT SinifID CHAR(36), IN OkulSeviyeID CHAR(36),
  IN MekanID CHAR(36), IN SinifKodu VARCHAR(20), IN SinifKapasitesi INT, IN DersProgramiID CHAR(36))
BEGIN
  IF SinifID IS NULL OR NOT EXISTS (SELECT 1 FROM GNL_Siniflar s WHERE s.SinifID = SinifID) THEN
    IF SinifID IS NULL THEN
      SET SinifID = UUID();
    END IF;
    INSERT INTO GNL_Siniflar (SinifID, OkulSeviyeID, MekanID, SinifKodu, SinifKapasitesi, DersProgramiID)
    VALUES (SinifID, OkulSeviyeID, MekanID, SinifKodu, SinifKapasitesi, DersProgramiID);
  ELSE
    UPDATE GNL_Siniflar s SET s.OkulSeviyeID = OkulSeviyeID, s.MekanID = MekanID, s.SinifKodu = SinifKodu,
      s.SinifKapasitesi = SinifKapasitesi, s.DersProgramiID = DersProgramiID
    WHERE s.SinifID = SinifID;
  END IF;
END$$

-- SiniflarDAL.Delete (MaintainableDAL.Delete).
CREATE OR REPLACE PROCEDURE PRC_GNL_Siniflar_Delete(IN SinifID CHAR(36))
BEGIN
  DELETE FROM GNL_Siniflar WHERE GNL_Siniflar.SinifID = SinifID;
END$$

-- MekanlarDAL.GetByID (MekanlarBLL.Get): a room.
CREATE OR REPLACE PROCEDURE PRC_SNV_Mekanlar_Get(IN MekanID CHAR(36))
BEGIN
  SELECT m.MekanID, m.KatID, m.MekanTurID, m.MekanKodu, m.MekanAciklama, m.Kapasite
  FROM SNV_Mekanlar m
  WHERE m.MekanID = MekanID;
END$$

DELIMITER ;
