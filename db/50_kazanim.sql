-- Learning outcomes per course and grade (KazanimIliskilendirme.ascx: KazanimlarBLL / KazanimlarDAL,
-- parts 009/010; the course list from DersHavuzlariDAL.FindForKazanimIliskilendirme, part 005).
-- Uses GNL_Dersler (02), GNL_OkulSeviyeleri (32), GNL_OkulDersleri / GNL_DersHavuzlari (34),
-- KA_Dugumler, KA_OgretimProgramlari (10).

-- Outcomes (KazanimlarDAL): one outcome of a course at a grade; isFenrario rows are the built-in ones.
CREATE TABLE IF NOT EXISTS KA_Kazanimlar (
  KazanimID CHAR(36) NOT NULL PRIMARY KEY,
  DersID CHAR(36) NOT NULL,
  SeviyeID INT NOT NULL,
  KazanimAciklama VARCHAR(1000) NOT NULL,
  KazanilanBeceri VARCHAR(1000) NULL,
  KazanimKodu VARCHAR(50) NULL,
  isFenrario TINYINT(1) NOT NULL DEFAULT 0
);

-- A course (Matematik) taught by the seeded school at its grades 1-8 in the seeded year (2011),
-- so the module has a course to pick.
INSERT IGNORE INTO GNL_Dersler (DersID, DersKodu, DersAdi, DersAciklama)
VALUES ('6b1d2f3a-5001-4c5e-8a9b-000000000001', 'MAT', 'Matematik', NULL);
INSERT IGNORE INTO GNL_OkulDersleri (OkulDersID, OkulID, DersID)
VALUES ('6b1d2f3a-5002-4c5e-8a9b-000000000001', '6b1d2f3a-0002-4c5e-8a9b-000000000001', '6b1d2f3a-5001-4c5e-8a9b-000000000001');
INSERT IGNORE INTO GNL_DersHavuzlari (DersHavuzuID, OkulSeviyeID, OkulDersID, HaftalikDersSaati)
SELECT CONCAT('6b1d2f3a-5003-4c5e-8a9b-00000000000', os.SeviyeID), os.OkulSeviyeID, '6b1d2f3a-5002-4c5e-8a9b-000000000001', 4
FROM GNL_OkulSeviyeleri os
WHERE os.OkulID = '6b1d2f3a-0002-4c5e-8a9b-000000000001' AND os.EgitimYiliID = 2011 AND os.SeviyeID BETWEEN 1 AND 8;

DELIMITER $$

-- DersHavuzlariDAL.FindForKazanimIliskilendirme: the school's courses at a grade in the year
-- (the module's course list: DersID, DersAdi).
CREATE OR REPLACE PROCEDURE PRC_GNL_DersHavuzlari_FindForKazanimIliskilendirme(IN OkulID CHAR(36),
  IN EgitimYiliID INT, IN SeviyeID INT)
BEGIN
  SELECT DISTINCT d.DersID, d.DersAdi
  FROM GNL_DersHavuzlari dh
  JOIN GNL_OkulSeviyeleri os ON os.OkulSeviyeID = dh.OkulSeviyeID
  JOIN GNL_OkulDersleri od ON od.OkulDersID = dh.OkulDersID
  JOIN GNL_Dersler d ON d.DersID = od.DersID
  WHERE os.OkulID = OkulID AND os.EgitimYiliID = EgitimYiliID AND os.SeviyeID = SeviyeID
  ORDER BY d.DersAdi;
END$$

-- KazanimlarDAL.Find: the outcomes of a course at a grade.
CREATE OR REPLACE PROCEDURE PRC_KA_Kazanimlar_Find(IN DersID CHAR(36), IN SeviyeID INT)
BEGIN
  SELECT k.KazanimID, k.DersID, k.SeviyeID, k.KazanimKodu, k.KazanimAciklama, k.KazanilanBeceri, k.isFenrario
  FROM KA_Kazanimlar k
  WHERE k.DersID = DersID AND k.SeviyeID = SeviyeID
  ORDER BY k.KazanimKodu, k.KazanimAciklama;
END$$

-- KazanimlarDAL.FindByDersIDSeviyeIDKeyword: the same, whose code, text or skill holds the keyword.
CREATE OR REPLACE PROCEDURE PRC_KA_Kazanimlar_Find_ByDersIDSeviyeIDKeyword(IN DersID CHAR(36), IN SeviyeID INT,
  IN Keyword VARCHAR(1000))
BEGIN
  SELECT k.KazanimID, k.DersID, k.SeviyeID, k.KazanimKodu, k.KazanimAciklama, k.KazanilanBeceri, k.isFenrario
  FROM KA_Kazanimlar k
  WHERE k.DersID = DersID AND k.SeviyeID = SeviyeID
    AND (k.KazanimKodu LIKE CONCAT('%', Keyword, '%') OR k.KazanimAciklama LIKE CONCAT('%', Keyword, '%')
         OR k.KazanilanBeceri LIKE CONCAT('%', Keyword, '%'))
  ORDER BY k.KazanimKodu, k.KazanimAciklama;
END$$

-- KazanimlarDAL.Get (MaintainableDAL.GetByID): one outcome.
CREATE OR REPLACE PROCEDURE PRC_KA_Kazanimlar_Get(IN KazanimID CHAR(36))
BEGIN
  SELECT k.KazanimID, k.DersID, k.SeviyeID, k.KazanimKodu, k.KazanimAciklama, k.KazanilanBeceri, k.isFenrario
  FROM KA_Kazanimlar k WHERE k.KazanimID = KazanimID;
END$$

-- KazanimlarDAL.Save: a KazanimID not yet stored (the page makes a new Guid) inserts; else updates.
CREATE OR REPLACE PROCEDURE PRC_KA_Kazanimlar_Save(INOUT KazanimID CHAR(36), IN DersID CHAR(36), IN SeviyeID INT,
  IN KazanimAciklama VARCHAR(1000), IN KazanilanBeceri VARCHAR(1000), IN KazanimKodu VARCHAR(50),
  IN isFenrario TINYINT(1))
BEGIN
  IF KazanimID IS NULL OR NOT EXISTS (SELECT 1 FROM KA_Kazanimlar k WHERE k.KazanimID = KazanimID) THEN
    IF KazanimID IS NULL THEN
      SET KazanimID = UUID();
    END IF;
    INSERT INTO KA_Kazanimlar (KazanimID, DersID, SeviyeID, KazanimAciklama, KazanilanBeceri, KazanimKodu, isFenrario)
    VALUES (KazanimID, DersID, SeviyeID, KazanimAciklama, KazanilanBeceri, KazanimKodu, isFenrario);
  ELSE
    UPDATE KA_Kazanimlar k SET k.DersID = DersID, k.SeviyeID = SeviyeID, k.KazanimAciklama = KazanimAciklama,
      k.KazanilanBeceri = KazanilanBeceri, k.KazanimKodu = KazanimKodu
    WHERE k.KazanimID = KazanimID;
  END IF;
END$$

-- KazanimlarDAL.Delete (MaintainableDAL.Delete): removes an outcome; one a curriculum node uses
-- is refused (the page then lists the uses through FindForDelete).
CREATE OR REPLACE PROCEDURE PRC_KA_Kazanimlar_Delete(IN KazanimID CHAR(36))
BEGIN
  IF EXISTS (SELECT 1 FROM KA_Dugumler dg WHERE dg.KazanimID = KazanimID) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'KA_Kazanimlar row is in use';
  END IF;
  DELETE FROM KA_Kazanimlar WHERE KA_Kazanimlar.KazanimID = KazanimID;
END$$

-- KazanimlarDAL.FindForDelete: where an outcome is used (OgretimProgrami = 1: a curriculum node),
-- with the year, course and node text.
CREATE OR REPLACE PROCEDURE PRC_KA_Kazanimlar_FindForDelete(IN KazanimID CHAR(36))
BEGIN
  SELECT 1 AS OgretimProgrami, os.EgitimYiliID, d.DersAdi, dg.DugumAciklama
  FROM KA_Dugumler dg
  LEFT JOIN KA_OgretimProgramlari op ON op.OgretimProgramiID = dg.OgretimProgramiID
  LEFT JOIN GNL_DersHavuzlari dh ON dh.DersHavuzuID = op.DersHavuzuID
  LEFT JOIN GNL_OkulSeviyeleri os ON os.OkulSeviyeID = dh.OkulSeviyeID
  LEFT JOIN GNL_OkulDersleri od ON od.OkulDersID = dh.OkulDersID
  LEFT JOIN GNL_Dersler d ON d.DersID = od.DersID
  WHERE dg.KazanimID = KazanimID;
END$$

DELIMITER ;
