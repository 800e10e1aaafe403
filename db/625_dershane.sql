-- Course-centre business calls that no page opens: a student's
-- payments (OgrenciOdemeleriBLL, part 001), the lesson hours of a year (DersSaatleriBLL), the kinds
-- of document (EvraklarBLL) and the documents a student has handed in (OgrenciEvraklariBLL). The
-- tables are in 02_drs.sql.

DELIMITER $$

-- OgrenciOdemeleriDAL.Save: adds (no ID yet, or an unknown one) or changes a payment; a new
-- payment takes the next collection number (TahsilatNo).
CREATE OR REPLACE PROCEDURE PRC_DRS_OgrenciOdemeleri_Save(INOUT OgrenciOdemeID CHAR(36), IN OgrenciAidatBilgiID CHAR(36),
  IN OgrenciOdemeTurID INT, IN AlacakTurID INT, IN KrediKartiTurID CHAR(36), IN FaturaNo VARCHAR(50),
  IN MakbuzNo VARCHAR(50), IN OdemeTarihi DATETIME, IN Tutar DECIMAL(18,2), IN Aciklama VARCHAR(500))
BEGIN
  IF OgrenciOdemeID IS NULL OR NOT EXISTS (SELECT 1 FROM DRS_OgrenciOdemeleri o WHERE o.OgrenciOdemeID = OgrenciOdemeID) THEN
    SET OgrenciOdemeID = COALESCE(OgrenciOdemeID, UUID());
    INSERT INTO DRS_OgrenciOdemeleri (OgrenciOdemeID, OgrenciAidatBilgiID, OgrenciOdemeTurID, AlacakTurID, KrediKartiTurID,
      TahsilatNo, FaturaNo, MakbuzNo, OdemeTarihi, Tutar, Aciklama)
    SELECT OgrenciOdemeID, OgrenciAidatBilgiID, OgrenciOdemeTurID, AlacakTurID, KrediKartiTurID,
      COALESCE(MAX(o.TahsilatNo), 0) + 1, FaturaNo, MakbuzNo, OdemeTarihi, Tutar, Aciklama
    FROM DRS_OgrenciOdemeleri o;
  ELSE
    UPDATE DRS_OgrenciOdemeleri o SET o.OgrenciAidatBilgiID = OgrenciAidatBilgiID, o.OgrenciOdemeTurID = OgrenciOdemeTurID,
      o.AlacakTurID = AlacakTurID, o.KrediKartiTurID = KrediKartiTurID, o.FaturaNo = FaturaNo, o.MakbuzNo = MakbuzNo,
      o.OdemeTarihi = OdemeTarihi, o.Tutar = Tutar, o.Aciklama = Aciklama
    WHERE o.OgrenciOdemeID = OgrenciOdemeID;
  END IF;
END$$

CREATE OR REPLACE PROCEDURE PRC_DRS_OgrenciOdemeleri_Get(IN OgrenciOdemeID CHAR(36))
  SELECT o.* FROM DRS_OgrenciOdemeleri o WHERE o.OgrenciOdemeID = OgrenciOdemeID$$

-- OgrenciOdemeleriDAL.Find: the payments of one fee record, in the order they were made.
CREATE OR REPLACE PROCEDURE PRC_DRS_OgrenciOdemeleri_FindByOgrenciAidatBilgiID(IN OgrenciAidatBilgiID CHAR(36))
  SELECT o.* FROM DRS_OgrenciOdemeleri o WHERE o.OgrenciAidatBilgiID = OgrenciAidatBilgiID
  ORDER BY o.OdemeTarihi, o.TahsilatNo$$

CREATE OR REPLACE PROCEDURE PRC_DRS_OgrenciOdemeleri_Delete(IN OgrenciOdemeID CHAR(36))
  DELETE FROM DRS_OgrenciOdemeleri WHERE DRS_OgrenciOdemeleri.OgrenciOdemeID = OgrenciOdemeID$$

-- DersSaatleriDAL.Save: the slot of a day and order in the year, added or given its new hours.
CREATE OR REPLACE PROCEDURE PRC_DRS_DersSaatleri_Save(IN DersSaatleriID CHAR(36), IN DersYiliID CHAR(36), IN Gun INT,
  IN Sira INT, IN BaslangicSaati DECIMAL(5,2), IN BitisSaati DECIMAL(5,2))
  INSERT INTO DRS_DersSaatleri (DersSaatleriID, DersYiliID, Gun, Sira, BaslangicSaati, BitisSaati)
  VALUES (COALESCE(DersSaatleriID, UUID()), DersYiliID, Gun, Sira, BaslangicSaati, BitisSaati)
  ON DUPLICATE KEY UPDATE Gun = VALUES(Gun), Sira = VALUES(Sira), BaslangicSaati = VALUES(BaslangicSaati),
    BitisSaati = VALUES(BitisSaati)$$

-- DersSaatleriDAL.Find: the year's lesson-hours table, one row per lesson order (Sira) and, for
-- each day j of the week, its slot (IDj) and hours (BaslangicSaatij, BitisSaatij).
CREATE OR REPLACE PROCEDURE PRC_DRS_DersSaatleri_Find_WithPivot(IN DersYiliID CHAR(36))
  SELECT d.Sira,
    MAX(CASE WHEN d.Gun = 1 THEN d.DersSaatleriID END) AS ID1, MAX(CASE WHEN d.Gun = 1 THEN d.BaslangicSaati END) AS BaslangicSaati1,
    MAX(CASE WHEN d.Gun = 1 THEN d.BitisSaati END) AS BitisSaati1,
    MAX(CASE WHEN d.Gun = 2 THEN d.DersSaatleriID END) AS ID2, MAX(CASE WHEN d.Gun = 2 THEN d.BaslangicSaati END) AS BaslangicSaati2,
    MAX(CASE WHEN d.Gun = 2 THEN d.BitisSaati END) AS BitisSaati2,
    MAX(CASE WHEN d.Gun = 3 THEN d.DersSaatleriID END) AS ID3, MAX(CASE WHEN d.Gun = 3 THEN d.BaslangicSaati END) AS BaslangicSaati3,
    MAX(CASE WHEN d.Gun = 3 THEN d.BitisSaati END) AS BitisSaati3,
    MAX(CASE WHEN d.Gun = 4 THEN d.DersSaatleriID END) AS ID4, MAX(CASE WHEN d.Gun = 4 THEN d.BaslangicSaati END) AS BaslangicSaati4,
    MAX(CASE WHEN d.Gun = 4 THEN d.BitisSaati END) AS BitisSaati4,
    MAX(CASE WHEN d.Gun = 5 THEN d.DersSaatleriID END) AS ID5, MAX(CASE WHEN d.Gun = 5 THEN d.BaslangicSaati END) AS BaslangicSaati5,
    MAX(CASE WHEN d.Gun = 5 THEN d.BitisSaati END) AS BitisSaati5,
    MAX(CASE WHEN d.Gun = 6 THEN d.DersSaatleriID END) AS ID6, MAX(CASE WHEN d.Gun = 6 THEN d.BaslangicSaati END) AS BaslangicSaati6,
    MAX(CASE WHEN d.Gun = 6 THEN d.BitisSaati END) AS BitisSaati6,
    MAX(CASE WHEN d.Gun = 7 THEN d.DersSaatleriID END) AS ID7, MAX(CASE WHEN d.Gun = 7 THEN d.BaslangicSaati END) AS BaslangicSaati7,
    MAX(CASE WHEN d.Gun = 7 THEN d.BitisSaati END) AS BitisSaati7
  FROM DRS_DersSaatleri d
  WHERE d.DersYiliID = DersYiliID
  GROUP BY d.Sira
  ORDER BY d.Sira$$

-- EvraklarDAL.Save: a new kind of document (no ID) or a new name for one.
CREATE OR REPLACE PROCEDURE PRC_DRS_Evraklar_Save(IN EvrakID CHAR(36), IN EvrakAdi VARCHAR(200))
  INSERT INTO DRS_Evraklar (EvrakID, EvrakAdi) VALUES (COALESCE(EvrakID, UUID()), EvrakAdi)
  ON DUPLICATE KEY UPDATE EvrakAdi = VALUES(EvrakAdi)$$

CREATE OR REPLACE PROCEDURE PRC_DRS_Evraklar_Get(IN EvrakID CHAR(36))
  SELECT e.EvrakID, e.EvrakAdi FROM DRS_Evraklar e WHERE e.EvrakID = EvrakID$$

CREATE OR REPLACE PROCEDURE PRC_DRS_Evraklar_Find()
  SELECT e.EvrakID, e.EvrakAdi FROM DRS_Evraklar e ORDER BY e.EvrakAdi$$

CREATE OR REPLACE PROCEDURE PRC_DRS_Evraklar_Delete(IN EvrakID CHAR(36))
  DELETE FROM DRS_Evraklar WHERE DRS_Evraklar.EvrakID = EvrakID$$

-- OgrenciEvraklariDAL.Save: records a document the student handed in (or changes the record).
CREATE OR REPLACE PROCEDURE PRC_DRS_OgrenciEvraklari_Save(INOUT OgrenciEvrakID CHAR(36), IN OgrenciID CHAR(36), IN EvrakID CHAR(36))
BEGIN
  SET OgrenciEvrakID = COALESCE(OgrenciEvrakID, UUID());
  INSERT INTO DRS_OgrenciEvraklari (OgrenciEvrakID, OgrenciID, EvrakID) VALUES (OgrenciEvrakID, OgrenciID, EvrakID)
  ON DUPLICATE KEY UPDATE OgrenciID = VALUES(OgrenciID), EvrakID = VALUES(EvrakID);
END$$

CREATE OR REPLACE PROCEDURE PRC_DRS_OgrenciEvraklari_Get(IN OgrenciEvrakID CHAR(36))
  SELECT oe.OgrenciEvrakID, oe.OgrenciID, oe.EvrakID FROM DRS_OgrenciEvraklari oe WHERE oe.OgrenciEvrakID = OgrenciEvrakID$$

-- OgrenciEvraklariDAL.Find: the documents the student has handed in, with their names.
CREATE OR REPLACE PROCEDURE PRC_DRS_OgrenciEvraklari_Find(IN OgrenciID CHAR(36))
  SELECT oe.OgrenciEvrakID, oe.OgrenciID, oe.EvrakID, e.EvrakAdi
  FROM DRS_OgrenciEvraklari oe
  JOIN DRS_Evraklar e ON e.EvrakID = oe.EvrakID
  WHERE oe.OgrenciID = OgrenciID
  ORDER BY e.EvrakAdi$$

CREATE OR REPLACE PROCEDURE PRC_DRS_OgrenciEvraklari_Delete(IN OgrenciEvrakID CHAR(36))
  DELETE FROM DRS_OgrenciEvraklari WHERE DRS_OgrenciEvraklari.OgrenciEvrakID = OgrenciEvrakID$$

DELIMITER ;
