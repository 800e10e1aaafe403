-- Guidance (YNL), jobs "a student's targets" and "the student's scores against the targets"
-- (module OgrenciHedefTanimlama, DesktopModules/Yonlendirme/OgrenciHedefTanimlama.ascx, with the
-- student picker Selectors/GenelOgrenciSelector.ascx). The catalogue and YNL_OgrenciOkulHedefleri
-- are in 20_ynl.sql, OD_OgrenciPuanlari in 12_od.sql. Here: the lookups of the new-target form,
-- the target's save / delete / list, the comparison, and the score of the seeded student
-- (db/47_duyuru.sql) in the seeded exam SNVLRM1 (db/43_sinavlarim.sql), which no page can compute.

INSERT INTO OD_OgrenciPuanlari (OgrenciPuanID, SinavPuanTipID, SinavOgrenciID, Puan) VALUES
  ('6b1d2f3a-6242-4c5e-8a9b-000000000001', NULL, 'c4700000-0007-4c5e-8a9b-000000000001', 461.2500);

DELIMITER $$

-- OgrenciOkulHedefleriDAL.FindHedefOkullar_ByIlIDHedefOkulTurIDMeslekID: the target schools of a
-- type in a province (0: every province) with a department for the profession (0: any).
CREATE OR REPLACE PROCEDURE PRC_YNL_FindHedefOkullar_ByIlIDHedefOkulTurIDMeslekID(IN IlID INT, IN HedefOkulTurID INT, IN MeslekID INT)
BEGIN
  SELECT h.HedefOkulID, h.HedefOkulAdi, h.IlID, h.HedefOkulTurID
  FROM YNL_HedefOkullar h
  WHERE (IlID = 0 OR h.IlID = IlID) AND h.HedefOkulTurID = HedefOkulTurID
    AND (MeslekID = 0 OR EXISTS (SELECT 1 FROM YNL_HedefOkulBolumleri b WHERE b.HedefOkulID = h.HedefOkulID AND b.MeslekID = MeslekID))
  ORDER BY h.HedefOkulAdi;
END$$

-- FakultelerDAL.Find_ByHedefOkulIDMeslekID: the faculties of the school's departments for the
-- profession (0: any).
CREATE OR REPLACE PROCEDURE PRC_YNL_Fakulteler_Find_ByHedefOkulIDMeslekID(IN HedefOkulID INT, IN MeslekID INT)
BEGIN
  SELECT DISTINCT f.FakulteID, f.FakulteAdi
  FROM YNL_HedefOkulBolumleri b JOIN YNL_Fakulteler f ON f.FakulteID = b.FakulteID
  WHERE b.HedefOkulID = HedefOkulID AND (MeslekID = 0 OR b.MeslekID = MeslekID)
  ORDER BY f.FakulteAdi;
END$$

-- HedefOkulBolumleriDAL.FindHedefOkulBolumleri_ByHedefOkulID: the school's departments, each with
-- its name and last lowest score as the list shows it (BolumAdi_Puani).
CREATE OR REPLACE PROCEDURE PRC_YNL_FindHedefOkulBolumleri_ByHedefOkulID(IN HedefOkulID INT)
BEGIN
  SELECT b.HedefOkulBolumID, b.BolumAdi, b.MinPuan, CONCAT(b.BolumAdi, ' (', FORMAT(b.MinPuan, 2), ')') AS BolumAdi_Puani
  FROM YNL_HedefOkulBolumleri b
  WHERE b.HedefOkulID = HedefOkulID
  ORDER BY b.BolumAdi;
END$$

-- HedefOkulBolumleriDAL.FindHedefOkulBolumleri_ByHedefOkulIDMeslekIDFakulteID: the same, for the
-- profession (0: any) and the faculty.
CREATE OR REPLACE PROCEDURE PRC_YNL_FindHedefOkulBolumleri_ByHedefOkulIDMeslekIDFakulteID(IN HedefOkulID INT, IN MeslekID INT, IN FakulteID INT)
BEGIN
  SELECT b.HedefOkulBolumID, b.BolumAdi, b.MinPuan, CONCAT(b.BolumAdi, ' (', FORMAT(b.MinPuan, 2), ')') AS BolumAdi_Puani
  FROM YNL_HedefOkulBolumleri b
  WHERE b.HedefOkulID = HedefOkulID AND (MeslekID = 0 OR b.MeslekID = MeslekID) AND b.FakulteID = FakulteID
  ORDER BY b.BolumAdi;
END$$

-- OgrenciOkulHedefleriDAL.Save: a target with a new ID is added; an existing one is updated.
CREATE OR REPLACE PROCEDURE PRC_YNL_OgrenciOkulHedefleri_Save(INOUT OgrenciOkulHedefID CHAR(36), IN UserID CHAR(36),
  IN HedefOkulBolumID INT, IN OkulHedefSinavTurID INT, IN PuanTipID INT, IN MinPuan DECIMAL(10,4), IN Sira INT)
BEGIN
  IF OgrenciOkulHedefID IS NULL OR NOT EXISTS (SELECT 1 FROM YNL_OgrenciOkulHedefleri t WHERE t.OgrenciOkulHedefID = OgrenciOkulHedefID) THEN
    IF OgrenciOkulHedefID IS NULL THEN
      SET OgrenciOkulHedefID = UUID();
    END IF;
    INSERT INTO YNL_OgrenciOkulHedefleri (OgrenciOkulHedefID, UserID, HedefOkulBolumID, OkulHedefSinavTurID, PuanTipID, MinPuan, Sira)
    VALUES (OgrenciOkulHedefID, UserID, HedefOkulBolumID, OkulHedefSinavTurID, PuanTipID, MinPuan, Sira);
  ELSE
    UPDATE YNL_OgrenciOkulHedefleri t SET t.HedefOkulBolumID = HedefOkulBolumID, t.OkulHedefSinavTurID = OkulHedefSinavTurID,
      t.PuanTipID = PuanTipID, t.MinPuan = MinPuan, t.Sira = Sira
    WHERE t.OgrenciOkulHedefID = OgrenciOkulHedefID;
  END IF;
END$$

-- OgrenciOkulHedefleriDAL.Delete (MaintainableDAL.Delete by the ID field).
CREATE OR REPLACE PROCEDURE PRC_YNL_OgrenciOkulHedefleri_Delete(IN OgrenciOkulHedefID CHAR(36))
BEGIN
  DELETE FROM YNL_OgrenciOkulHedefleri WHERE YNL_OgrenciOkulHedefleri.OgrenciOkulHedefID = OgrenciOkulHedefID;
END$$

-- OgrenciOkulHedefleriDAL.FindOgrenciOkulHedefleri_ByUserID: the student's targets with their
-- school, faculty and department.
CREATE OR REPLACE PROCEDURE PRC_YNL_FindOgrenciOkulHedefleri_ByUserID(IN UserID CHAR(36))
BEGIN
  SELECT t.OgrenciOkulHedefID, t.UserID, t.HedefOkulBolumID, t.OkulHedefSinavTurID, t.PuanTipID, t.MinPuan, t.Sira,
         h.HedefOkulID, h.HedefOkulAdi, f.FakulteAdi, b.BolumAdi
  FROM YNL_OgrenciOkulHedefleri t
  JOIN YNL_HedefOkulBolumleri b ON b.HedefOkulBolumID = t.HedefOkulBolumID
  JOIN YNL_HedefOkullar h ON h.HedefOkulID = b.HedefOkulID
  LEFT JOIN YNL_Fakulteler f ON f.FakulteID = b.FakulteID
  WHERE t.UserID = UserID
  ORDER BY h.HedefOkulAdi, b.BolumAdi;
END$$

-- The student's exam scores that a tracking method (SBSHedefIzlemeYontemleri) compares: the last
-- exam's (1) or every exam's (2, averaged by the callers), as a temporary table.
CREATE OR REPLACE PROCEDURE PRC_YNL_OgrenciHedefPuanlari(IN UserID CHAR(36), IN HedefIzlemeYontemID INT)
BEGIN
  DECLARE son DATETIME;
  DROP TEMPORARY TABLE IF EXISTS tmp_OgrenciHedefPuanlari;
  CREATE TEMPORARY TABLE tmp_OgrenciHedefPuanlari AS
    SELECT s.SinavID, s.SinavAciklamasi, s.SinavTarihi, p.Puan
    FROM OD_OgrenciPuanlari p
    JOIN SNV_SinavOgrencileri so ON so.SinavOgrenciID = p.SinavOgrenciID
    JOIN SNV_SinavSiniflari ss ON ss.SinavSinifID = so.SinavSinifID
    JOIN SNV_Sinavlar s ON s.SinavID = ss.SinavID
    WHERE so.UserID = UserID;
  IF HedefIzlemeYontemID = 1 THEN
    SELECT MAX(t.SinavTarihi) INTO son FROM tmp_OgrenciHedefPuanlari t;
    DELETE FROM tmp_OgrenciHedefPuanlari WHERE SinavTarihi < son;
  END IF;
END$$

-- OgrenciOkulHedefleriDAL.PRC_YNL_FindOgrenciOkulHedefleri_ByUserIDHedefIzlemeYontemID: the
-- student's targets with the score the tracking method gives (OgrenciPuani; 0 with no exam).
CREATE OR REPLACE PROCEDURE PRC_YNL_FindOgrenciOkulHedefleri_ByUserIDHedefIzlemeYontemID(IN UserID CHAR(36), IN HedefIzlemeYontemID INT)
BEGIN
  DECLARE puan DECIMAL(10,4);
  CALL PRC_YNL_OgrenciHedefPuanlari(UserID, HedefIzlemeYontemID);
  SELECT COALESCE(ROUND(AVG(t.Puan), 4), 0) INTO puan FROM tmp_OgrenciHedefPuanlari t;
  SELECT t.OgrenciOkulHedefID, t.HedefOkulBolumID, t.MinPuan, puan AS OgrenciPuani, h.HedefOkulAdi, f.FakulteAdi, b.BolumAdi
  FROM YNL_OgrenciOkulHedefleri t
  JOIN YNL_HedefOkulBolumleri b ON b.HedefOkulBolumID = t.HedefOkulBolumID
  JOIN YNL_HedefOkullar h ON h.HedefOkulID = b.HedefOkulID
  LEFT JOIN YNL_Fakulteler f ON f.FakulteID = b.FakulteID
  WHERE t.UserID = UserID
  ORDER BY h.HedefOkulAdi, b.BolumAdi;
END$$

-- OgrenciOkulHedefleriDAL.FindOgrenciOkulHedefleri_ByOgrenciOkulHedefIDHedefIzlemeYontemID (its
-- procedure's name cut to 64 characters): the
-- exams whose scores the comparison of one target used, latest first.
CREATE OR REPLACE PROCEDURE PRC_YNL_FindOgrenciOkulHedefleri_ByOgrenciOkulHedefIDHedefIzleme(IN OgrenciOkulHedefID CHAR(36), IN HedefIzlemeYontemID INT)
BEGIN
  DECLARE kullanici CHAR(36);
  SELECT t.UserID INTO kullanici FROM YNL_OgrenciOkulHedefleri t WHERE t.OgrenciOkulHedefID = OgrenciOkulHedefID;
  CALL PRC_YNL_OgrenciHedefPuanlari(kullanici, HedefIzlemeYontemID);
  SELECT t.SinavID, t.SinavAciklamasi, t.SinavTarihi, t.Puan FROM tmp_OgrenciHedefPuanlari t ORDER BY t.SinavTarihi DESC;
END$$

DELIMITER ;
