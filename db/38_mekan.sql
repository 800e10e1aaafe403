-- Buildings / floors / rooms of the institution (MekanTanimlari.ascx, Menu_SinavYonetimi_OkulMekanBilgileri):
-- the tree of the institution's buildings, their floors and the floors' rooms (BinalarDAL.FindByKurumID),
-- save and delete of a building (BinalarDAL), a floor (KatlarDAL) and a room (MekanlarDAL), and the
-- schools of the active exam that use a room (MekanlarDAL.Find_BySinavIDMekanID / SaveXML_SinavOkulMekan).
-- The rooms table SNV_Mekanlar and PRC_SNV_Mekanlar_Get are in 32_sinif.sql.

-- Buildings (BinalarDAL): a building of an institution (KurumID).
CREATE TABLE IF NOT EXISTS SNV_Binalar (
  BinaID CHAR(36) NOT NULL PRIMARY KEY,
  KurumID CHAR(36) NOT NULL,
  Aciklama VARCHAR(250) NOT NULL DEFAULT ''
);

-- Floors (KatlarDAL): a floor of a building (BinaID).
CREATE TABLE IF NOT EXISTS SNV_Katlar (
  KatID CHAR(36) NOT NULL PRIMARY KEY,
  BinaID CHAR(36) NOT NULL,
  Aciklama VARCHAR(250) NOT NULL DEFAULT ''
);

-- The schools of an exam that sit in a room (MekanlarDAL.SaveXML_SinavOkulMekan).
CREATE TABLE IF NOT EXISTS SNV_SinavOkulMekanlari (
  SinavID CHAR(36) NOT NULL,
  MekanID CHAR(36) NOT NULL,
  OkulID CHAR(36) NOT NULL,
  PRIMARY KEY (SinavID, MekanID, OkulID)
);

DELIMITER $$

-- BinalarDAL.FindByKurumID: one tree of ID / ParentID rows; TIP is the node's BinaKatMekan level
-- (1 building, 2 floor, 3 room), Aciklama its text.
CREATE OR REPLACE PROCEDURE PRC_SNV_Binalar_FindByKurumID(IN KurumID CHAR(36))
BEGIN
  SELECT b.BinaID AS ID, NULL AS ParentID, b.Aciklama, 1 AS TIP
  FROM SNV_Binalar b
  WHERE b.KurumID = KurumID
  UNION ALL
  SELECT k.KatID, k.BinaID, k.Aciklama, 2
  FROM SNV_Katlar k JOIN SNV_Binalar b ON b.BinaID = k.BinaID
  WHERE b.KurumID = KurumID
  UNION ALL
  SELECT m.MekanID, m.KatID, m.MekanAciklama, 3
  FROM SNV_Mekanlar m JOIN SNV_Katlar k ON k.KatID = m.KatID JOIN SNV_Binalar b ON b.BinaID = k.BinaID
  WHERE b.KurumID = KurumID
  ORDER BY TIP, Aciklama;
END$$

-- BinalarDAL.Save: writes a building; a new one gets its key here when none is given.
CREATE OR REPLACE PROCEDURE PRC_SNV_Binalar_Save(INOUT BinaID CHAR(36), IN KurumID CHAR(36), IN Aciklama VARCHAR(250))
BEGIN
  IF BinaID IS NULL THEN
    SET BinaID = UUID();
  END IF;
  INSERT INTO SNV_Binalar (BinaID, KurumID, Aciklama)
  VALUES (BinaID, KurumID, Aciklama)
  ON DUPLICATE KEY UPDATE KurumID = VALUES(KurumID), Aciklama = VALUES(Aciklama);
END$$

-- BinalarDAL.Delete: a building.
CREATE OR REPLACE PROCEDURE PRC_SNV_Binalar_Delete(IN BinaID CHAR(36))
BEGIN
  DELETE FROM SNV_Binalar WHERE SNV_Binalar.BinaID = BinaID;
END$$

-- KatlarDAL.Save: writes a floor of a building.
CREATE OR REPLACE PROCEDURE PRC_SNV_Katlar_Save(INOUT KatID CHAR(36), IN BinaID CHAR(36), IN Aciklama VARCHAR(250))
BEGIN
  IF KatID IS NULL THEN
    SET KatID = UUID();
  END IF;
  INSERT INTO SNV_Katlar (KatID, BinaID, Aciklama)
  VALUES (KatID, BinaID, Aciklama)
  ON DUPLICATE KEY UPDATE BinaID = VALUES(BinaID), Aciklama = VALUES(Aciklama);
END$$

-- KatlarDAL.Delete: a floor.
CREATE OR REPLACE PROCEDURE PRC_SNV_Katlar_Delete(IN KatID CHAR(36))
BEGIN
  DELETE FROM SNV_Katlar WHERE SNV_Katlar.KatID = KatID;
END$$

-- MekanlarDAL.Save: writes a room of a floor.
CREATE OR REPLACE PROCEDURE PRC_SNV_Mekanlar_Save(INOUT MekanID CHAR(36), IN KatID CHAR(36), IN MekanTurID INT,
  IN MekanKodu VARCHAR(50), IN MekanAciklama VARCHAR(250), IN Kapasite SMALLINT)
BEGIN
  IF MekanID IS NULL THEN
    SET MekanID = UUID();
  END IF;
  INSERT INTO SNV_Mekanlar (MekanID, KatID, MekanTurID, MekanKodu, MekanAciklama, Kapasite)
  VALUES (MekanID, KatID, MekanTurID, MekanKodu, MekanAciklama, Kapasite)
  ON DUPLICATE KEY UPDATE KatID = VALUES(KatID), MekanTurID = VALUES(MekanTurID), MekanKodu = VALUES(MekanKodu),
    MekanAciklama = VALUES(MekanAciklama), Kapasite = VALUES(Kapasite);
END$$

-- MekanlarDAL.Delete: a room, with its exam schools.
CREATE OR REPLACE PROCEDURE PRC_SNV_Mekanlar_Delete(IN MekanID CHAR(36))
BEGIN
  DELETE FROM SNV_SinavOkulMekanlari WHERE SNV_SinavOkulMekanlari.MekanID = MekanID;
  DELETE FROM SNV_Mekanlar WHERE SNV_Mekanlar.MekanID = MekanID;
END$$

-- MekanlarDAL.Find_BySinavIDMekanID: the schools taking part in the exam (KurumAdi, OkulAdi, OkulID),
-- with MekanID set where the school sits in the given room.
CREATE OR REPLACE PROCEDURE PRC_SNV_Mekanlar_Find_BySinavIDMekanID(IN SinavID CHAR(36), IN MekanID CHAR(36))
BEGIN
  SELECT ku.KurumAdi, o.OkulAdi, o.OkulID, som.MekanID, IF(som.MekanID IS NULL, 0, 1) AS SEC
  FROM SNV_SinavKurumlari sk
  JOIN SNV_SinavOkullari sok ON sok.SinavKurumID = sk.SinavKurumID
  JOIN GNL_Okullar o ON o.OkulID = sok.OkulID
  JOIN GNL_Kurumlar ku ON ku.KurumID = o.KurumID
  LEFT JOIN SNV_SinavOkulMekanlari som ON som.SinavID = sk.SinavID AND som.OkulID = o.OkulID AND som.MekanID = MekanID
  WHERE sk.SinavID = SinavID
  ORDER BY ku.KurumAdi, o.OkulAdi;
END$$

-- MekanlarDAL.SaveXML_SinavOkulMekan: the room's schools in the exam become those of
-- <SinavMekanOkul><MekanOkulID OkulID="..."/>...</SinavMekanOkul>.
CREATE OR REPLACE PROCEDURE PRC_SNV_Mekanlar_SaveXML_SinavOkulMekan(IN SinavID CHAR(36), IN MekanID CHAR(36), IN OkulXML LONGTEXT)
BEGIN
  DELETE FROM SNV_SinavOkulMekanlari
  WHERE SNV_SinavOkulMekanlari.SinavID = SinavID AND SNV_SinavOkulMekanlari.MekanID = MekanID;
  IF SinavID IS NOT NULL THEN
    INSERT IGNORE INTO SNV_SinavOkulMekanlari (SinavID, MekanID, OkulID)
    SELECT SinavID, MekanID, o.OkulID
    FROM GNL_Okullar o
    WHERE FIND_IN_SET(o.OkulID, REPLACE(ExtractValue(OkulXML, '/SinavMekanOkul/MekanOkulID/@OkulID'), ' ', ',')) > 0;
  END IF;
END$$

DELIMITER ;
