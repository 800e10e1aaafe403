-- The school's courses (OkulDersleri.ascx, Menu_OkulDersBilgisi): courses of the catalogue
-- (GNL_Dersler) given to the school (GNL_OkulDersleri, 34_komisyon.sql), each with its exam course
-- constant of the school group's category (SNV_SinavDersSabitleri) and that constant's optical
-- form field (SNV_OptikFormDetaylari, 17_snv.sql).

-- SinavDersSabitleriBLL reads and writes the category as an int (BolumKategorileri: 30, 40).
ALTER TABLE SNV_SinavDersSabitleri MODIFY BolumKategoriID INT NULL;

DELIMITER $$

-- OkulDersleriDAL.Find_ByOkulIDNotInOkulDersleri: catalogue courses the school has not taken yet.
CREATE OR REPLACE PROCEDURE PRC_GNL_OkulDersleri_FindByOkulIDNotInOkulDersleri(IN OkulID CHAR(36))
BEGIN
  SELECT d.DersID, d.DersAdi, d.DersKodu
  FROM GNL_Dersler d
  WHERE NOT EXISTS (SELECT 1 FROM GNL_OkulDersleri od WHERE od.OkulID = OkulID AND od.DersID = d.DersID)
  ORDER BY d.DersAdi;
END$$

-- OkulDersleriDAL.Find_ByOkulID: the school's courses with their names.
CREATE OR REPLACE PROCEDURE PRC_GNL_OkulDersleri_FindByOkulID(IN OkulID CHAR(36))
BEGIN
  SELECT od.OkulDersID, od.OkulID, od.DersID, d.DersAdi, d.DersKodu
  FROM GNL_OkulDersleri od
  JOIN GNL_Dersler d ON d.DersID = od.DersID
  WHERE od.OkulID = OkulID
  ORDER BY d.DersAdi;
END$$

-- OkulDersleriDAL.Get (MaintainableDAL.GetByID): one school course.
CREATE OR REPLACE PROCEDURE PRC_GNL_OkulDersleri_Get(IN OkulDersID CHAR(36))
BEGIN
  SELECT od.OkulDersID, od.OkulID, od.DersID FROM GNL_OkulDersleri od WHERE od.OkulDersID = OkulDersID;
END$$

-- OkulDersleriDAL.Save: a new school course gets its id here; else it is updated.
CREATE OR REPLACE PROCEDURE PRC_GNL_OkulDersleri_Save(INOUT OkulDersID CHAR(36), IN OkulID CHAR(36), IN DersID CHAR(36))
BEGIN
  IF OkulDersID IS NULL OR NOT EXISTS (SELECT 1 FROM GNL_OkulDersleri od WHERE od.OkulDersID = OkulDersID) THEN
    IF OkulDersID IS NULL THEN
      SET OkulDersID = UUID();
    END IF;
    INSERT INTO GNL_OkulDersleri (OkulDersID, OkulID, DersID) VALUES (OkulDersID, OkulID, DersID);
  ELSE
    UPDATE GNL_OkulDersleri od SET od.OkulID = OkulID, od.DersID = DersID WHERE od.OkulDersID = OkulDersID;
  END IF;
END$$

-- OkulDersleriDAL.Delete (MaintainableDAL.Delete): removes the school course.
CREATE OR REPLACE PROCEDURE PRC_GNL_OkulDersleri_Delete(IN OkulDersID CHAR(36))
BEGIN
  DELETE FROM GNL_OkulDersleri WHERE GNL_OkulDersleri.OkulDersID = OkulDersID;
END$$

-- SinavDersSabitleriDAL.FindByBolumKategoriIdDersId: the constant of the category and course.
CREATE OR REPLACE PROCEDURE PRC_SNV_SinavDersSabitleri_FindByBolumKategoriIDDersID(IN BolumKategoriID INT, IN DersID CHAR(36))
BEGIN
  SELECT s.SinavDersSabitID, s.BolumKategoriID, s.DersID, s.Sira, s.SoruSayisi, s.DersKodu
  FROM SNV_SinavDersSabitleri s
  WHERE s.BolumKategoriID = BolumKategoriID AND s.DersID = DersID;
END$$

-- SinavDersSabitleriDAL.GetMaxSinavDersSabitIDSira: the category's highest id and order number
-- (0 when it has none), in one row.
CREATE OR REPLACE PROCEDURE PRC_SNV_SinavDersSabitleri_GetMaxSinavDersSabitIDSira(IN BolumKategoriID INT)
BEGIN
  SELECT IFNULL(MAX(s.SinavDersSabitID), 0) AS SinavDersSabitID, IFNULL(MAX(s.Sira), 0) AS Sira
  FROM SNV_SinavDersSabitleri s
  WHERE s.BolumKategoriID = BolumKategoriID;
END$$

-- SinavDersSabitleriDAL.Save: inserts the constant with the given id or updates it.
CREATE OR REPLACE PROCEDURE PRC_SNV_SinavDersSabitleri_Save(INOUT SinavDersSabitID INT, IN BolumKategoriID INT,
  IN DersID CHAR(36), IN Sira INT, IN SoruSayisi INT, IN DersKodu VARCHAR(20))
BEGIN
  INSERT INTO SNV_SinavDersSabitleri (SinavDersSabitID, BolumKategoriID, DersID, Sira, SoruSayisi, DersKodu)
  VALUES (SinavDersSabitID, BolumKategoriID, DersID, Sira, SoruSayisi, DersKodu)
  ON DUPLICATE KEY UPDATE BolumKategoriID = VALUES(BolumKategoriID), DersID = VALUES(DersID), Sira = VALUES(Sira),
    SoruSayisi = VALUES(SoruSayisi), DersKodu = VALUES(DersKodu);
END$$

-- SinavDersSabitleriDAL.DeleteByBolumKategoriIdDersId: removes the constant of the category and course.
CREATE OR REPLACE PROCEDURE PRC_SNV_SinavDersSabitleri_DeleteByBolumKategoriIDDersID(IN BolumKategoriID INT, IN DersID CHAR(36))
BEGIN
  DELETE FROM SNV_SinavDersSabitleri
  WHERE SNV_SinavDersSabitleri.BolumKategoriID = BolumKategoriID AND SNV_SinavDersSabitleri.DersID = DersID;
END$$

DELIMITER ;
