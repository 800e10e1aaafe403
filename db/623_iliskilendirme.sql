-- Linking content to teaching programmes (KA/OgretimProgramiIliskilendirme.ascx,
-- Menu_OgretimProgramiIliskilendirme) and a node's content and time slots
-- (KA/OgretimProgramiIliskiIcerikZamanlari.ascx): areas (IliskiAciklama) and features with an
-- icon, the features of an area for a course pool, and content items (HTML as bytes) linked to
-- programme nodes (KA_Dugumler, 10_ka.sql), to features of areas, and to month/week/hour slots.

-- Areas (OgretimProgramiIliskileriDAL).
CREATE TABLE KA_OgretimProgramiIliskileri (
  IliskiID CHAR(36) NOT NULL PRIMARY KEY,
  IliskiAciklama VARCHAR(250) NOT NULL
);

-- Features with their icon (OgretimProgramiIcerikOzellikleriDAL, KA/DownloadImage.aspx).
CREATE TABLE KA_OgretimProgramiIcerikOzellikleri (
  OzellikID CHAR(36) NOT NULL PRIMARY KEY,
  OzellikAciklama VARCHAR(250) NOT NULL,
  OzellikImage LONGBLOB NULL
);

-- The features of an area for a course pool (OgretimProgramiIliskiOzellikleriDAL).
CREATE TABLE KA_OgretimProgramiIliskiOzellikleri (
  IliskiOzellikID CHAR(36) NOT NULL PRIMARY KEY,
  DersHavuzuID CHAR(36) NOT NULL,
  IliskiID CHAR(36) NOT NULL,
  OzellikID CHAR(36) NOT NULL
);

-- Content items, a tree of them (OgretimProgramiIliskiIcerikleriDAL), and what each is linked to:
-- programme nodes, area features, time slots.
CREATE TABLE KA_OgretimProgramiIliskiIcerikleri (
  IliskiIcerikID CHAR(36) NOT NULL PRIMARY KEY,
  ParentIliskiIcerikID CHAR(36) NULL,
  IliskiIcerikSira INT NOT NULL DEFAULT 0,
  IliskiIcerik LONGBLOB NULL
);

CREATE TABLE KA_OgretimProgramiIliskiIcerikDugumleri (
  IliskiIcerikDugumID CHAR(36) NOT NULL PRIMARY KEY,
  IliskiIcerikID CHAR(36) NOT NULL,
  DugumID CHAR(36) NOT NULL
);

CREATE TABLE KA_OgretimProgramiIliskiIcerikOzellikleri (
  IliskiIcerikOzellikID CHAR(36) NOT NULL PRIMARY KEY,
  IliskiIcerikID CHAR(36) NOT NULL,
  IliskiOzellikID CHAR(36) NOT NULL
);

CREATE TABLE KA_OgretimProgramiIliskiIcerikZamanlari (
  IliskiIcerikZamanlariID CHAR(36) NOT NULL PRIMARY KEY,
  IliskiIcerikID CHAR(36) NOT NULL,
  Ay SMALLINT NOT NULL,
  Hafta SMALLINT NOT NULL,
  Saat DECIMAL(5,2) NOT NULL
);

DELIMITER $$

-- OgretimProgramiIliskileriDAL.Find / .Save: the areas; a new one is inserted, a stored one renamed.
CREATE OR REPLACE PROCEDURE PRC_KA_OgretimProgramiIliskileri_Find()
BEGIN
  SELECT i.IliskiID, i.IliskiAciklama FROM KA_OgretimProgramiIliskileri i ORDER BY i.IliskiAciklama;
END$$

CREATE OR REPLACE PROCEDURE PRC_KA_OgretimProgramiIliskileri_Save(INOUT IliskiID CHAR(36), IN IliskiAciklama VARCHAR(250))
BEGIN
  SET IliskiID = IFNULL(IliskiID, UUID());
  INSERT INTO KA_OgretimProgramiIliskileri (IliskiID, IliskiAciklama) VALUES (IliskiID, IliskiAciklama)
  ON DUPLICATE KEY UPDATE IliskiAciklama = VALUES(IliskiAciklama);
END$$

-- OgretimProgramiIcerikOzellikleriDAL.Find / .Get / .Save: the features with their icons.
CREATE OR REPLACE PROCEDURE PRC_KA_OgretimProgramiIcerikOzellikleri_Find()
BEGIN
  SELECT o.OzellikID, o.OzellikAciklama, o.OzellikImage FROM KA_OgretimProgramiIcerikOzellikleri o ORDER BY o.OzellikAciklama;
END$$

CREATE OR REPLACE PROCEDURE PRC_KA_OgretimProgramiIcerikOzellikleri_Get(IN OzellikID CHAR(36))
BEGIN
  SELECT o.OzellikID, o.OzellikAciklama, o.OzellikImage FROM KA_OgretimProgramiIcerikOzellikleri o WHERE o.OzellikID = OzellikID;
END$$

CREATE OR REPLACE PROCEDURE PRC_KA_OgretimProgramiIcerikOzellikleri_Save(INOUT OzellikID CHAR(36), IN OzellikAciklama VARCHAR(250),
  IN OzellikImage LONGBLOB)
BEGIN
  SET OzellikID = IFNULL(OzellikID, UUID());
  INSERT INTO KA_OgretimProgramiIcerikOzellikleri (OzellikID, OzellikAciklama, OzellikImage) VALUES (OzellikID, OzellikAciklama, OzellikImage)
  ON DUPLICATE KEY UPDATE OzellikAciklama = VALUES(OzellikAciklama), OzellikImage = VALUES(OzellikImage);
END$$

-- OgretimProgramiIliskiOzellikleriDAL.Save(xml): links features to an area for a course pool
-- (<Nodes><Dugum IliskiOzellikID DersHavuzuID IliskiID OzellikID/></Nodes>); a link already there
-- is kept once.
CREATE OR REPLACE PROCEDURE PRC_KA_OgretimProgramiIliskiOzellikleri_Save_Xml(IN XMLData LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT ExtractValue(XMLData, 'count(/Nodes/Dugum)');
  WHILE i <= n DO
    INSERT INTO KA_OgretimProgramiIliskiOzellikleri (IliskiOzellikID, DersHavuzuID, IliskiID, OzellikID)
    SELECT ExtractValue(XMLData, '/Nodes/Dugum[$i]/@IliskiOzellikID'), ExtractValue(XMLData, '/Nodes/Dugum[$i]/@DersHavuzuID'),
           ExtractValue(XMLData, '/Nodes/Dugum[$i]/@IliskiID'), ExtractValue(XMLData, '/Nodes/Dugum[$i]/@OzellikID')
    FROM DUAL
    WHERE NOT EXISTS (SELECT 1 FROM KA_OgretimProgramiIliskiOzellikleri io
                      WHERE io.DersHavuzuID = ExtractValue(XMLData, '/Nodes/Dugum[$i]/@DersHavuzuID')
                        AND io.IliskiID = ExtractValue(XMLData, '/Nodes/Dugum[$i]/@IliskiID')
                        AND io.OzellikID = ExtractValue(XMLData, '/Nodes/Dugum[$i]/@OzellikID'));
    SET i = i + 1;
  END WHILE;
END$$

-- OgretimProgramiIliskiOzellikleriDAL.FindByDersHavuzuId: the areas that have features for the pool.
CREATE OR REPLACE PROCEDURE PRC_KA_OgretimProgramiIliskiOzellikleri_FindByDersHavuzuID(IN DersHavuzuID CHAR(36))
BEGIN
  SELECT DISTINCT i.IliskiID, i.IliskiAciklama
  FROM KA_OgretimProgramiIliskiOzellikleri io
  JOIN KA_OgretimProgramiIliskileri i ON i.IliskiID = io.IliskiID
  WHERE io.DersHavuzuID = DersHavuzuID
  ORDER BY i.IliskiAciklama;
END$$

-- OgretimProgramiIliskiOzellikleriDAL.FindByDersHavuzuIdIliskiId: an area's features for the pool.
CREATE OR REPLACE PROCEDURE PRC_KA_OgretimProgramiIliskiOzellikleri_FindByDersHavuzuIDIliski(IN DersHavuzuID CHAR(36), IN IliskiID CHAR(36))
BEGIN
  SELECT io.IliskiOzellikID, io.DersHavuzuID, io.IliskiID, io.OzellikID, o.OzellikAciklama
  FROM KA_OgretimProgramiIliskiOzellikleri io
  JOIN KA_OgretimProgramiIcerikOzellikleri o ON o.OzellikID = io.OzellikID
  WHERE io.DersHavuzuID = DersHavuzuID AND io.IliskiID = IliskiID
  ORDER BY o.OzellikAciklama;
END$$

-- OgretimProgramiIliskiOzellikleriDAL.FindWithIliskiOzellikAciklamaByDersHavuzuId: every feature
-- link of the pool with its area's and feature's names.
CREATE OR REPLACE PROCEDURE PRC_KA_OgretimProgramiIliskiOzellikleri_FindWithIliskiOzellikAci(IN DersHavuzuID CHAR(36))
BEGIN
  SELECT io.IliskiOzellikID, io.DersHavuzuID, io.IliskiID, io.OzellikID, i.IliskiAciklama, o.OzellikAciklama
  FROM KA_OgretimProgramiIliskiOzellikleri io
  JOIN KA_OgretimProgramiIliskileri i ON i.IliskiID = io.IliskiID
  JOIN KA_OgretimProgramiIcerikOzellikleri o ON o.OzellikID = io.OzellikID
  WHERE io.DersHavuzuID = DersHavuzuID;
END$$

-- OgretimProgramiIliskiIcerikleriDAL.Find / .Get / .Save: content items (a new one is inserted).
CREATE OR REPLACE PROCEDURE PRC_KA_OgretimProgramiIliskiIcerikleri_Find()
BEGIN
  SELECT c.IliskiIcerikID, c.ParentIliskiIcerikID, c.IliskiIcerikSira, c.IliskiIcerik FROM KA_OgretimProgramiIliskiIcerikleri c;
END$$

CREATE OR REPLACE PROCEDURE PRC_KA_OgretimProgramiIliskiIcerikleri_Get(IN IliskiIcerikID CHAR(36))
BEGIN
  SELECT c.IliskiIcerikID, c.ParentIliskiIcerikID, c.IliskiIcerikSira, c.IliskiIcerik
  FROM KA_OgretimProgramiIliskiIcerikleri c WHERE c.IliskiIcerikID = IliskiIcerikID;
END$$

CREATE OR REPLACE PROCEDURE PRC_KA_OgretimProgramiIliskiIcerikleri_Save(INOUT IliskiIcerikID CHAR(36), IN ParentIliskiIcerikID VARCHAR(36),
  IN IliskiIcerikSira INT, IN IliskiIcerik LONGBLOB)
BEGIN
  SET IliskiIcerikID = IFNULL(IliskiIcerikID, UUID());
  INSERT INTO KA_OgretimProgramiIliskiIcerikleri (IliskiIcerikID, ParentIliskiIcerikID, IliskiIcerikSira, IliskiIcerik)
  VALUES (IliskiIcerikID, NULLIF(ParentIliskiIcerikID, ''), IliskiIcerikSira, IliskiIcerik)
  ON DUPLICATE KEY UPDATE ParentIliskiIcerikID = VALUES(ParentIliskiIcerikID), IliskiIcerikSira = VALUES(IliskiIcerikSira),
    IliskiIcerik = VALUES(IliskiIcerik);
END$$

-- OgretimProgramiIliskiIcerikleriDAL.DeleteOzellikZamanDugumByIliskiIcerikId: an item's links,
-- before Save All writes them again.
CREATE OR REPLACE PROCEDURE PRC_KA_OgretimProgramiIliskiIcerikleri_DeleteOzellikZamanDugumBy(IN IliskiIcerikID CHAR(36))
BEGIN
  DELETE FROM KA_OgretimProgramiIliskiIcerikOzellikleri WHERE KA_OgretimProgramiIliskiIcerikOzellikleri.IliskiIcerikID = IliskiIcerikID;
  DELETE FROM KA_OgretimProgramiIliskiIcerikZamanlari WHERE KA_OgretimProgramiIliskiIcerikZamanlari.IliskiIcerikID = IliskiIcerikID;
  DELETE FROM KA_OgretimProgramiIliskiIcerikDugumleri WHERE KA_OgretimProgramiIliskiIcerikDugumleri.IliskiIcerikID = IliskiIcerikID;
END$$

-- OgretimProgramiIliskiIcerikleriDAL.DeleteXml: the listed items (<Nodes><Dugum IliskiIcerikID/></Nodes>)
-- with their links.
CREATE OR REPLACE PROCEDURE PRC_KA_OgretimProgramiIliskiIcerikleri_Delete_Xml(IN XMLData LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT ExtractValue(XMLData, 'count(/Nodes/Dugum)');
  WHILE i <= n DO
    CALL PRC_KA_OgretimProgramiIliskiIcerikleri_DeleteOzellikZamanDugumBy(ExtractValue(XMLData, '/Nodes/Dugum[$i]/@IliskiIcerikID'));
    DELETE FROM KA_OgretimProgramiIliskiIcerikleri WHERE IliskiIcerikID = ExtractValue(XMLData, '/Nodes/Dugum[$i]/@IliskiIcerikID');
    SET i = i + 1;
  END WHILE;
END$$

-- The links of the items, each from <Nodes><Dugum .../></Nodes> (the ...DAL.Save(xml) of each), and
-- the node links and time slots as lists (their DAL.Find).
CREATE OR REPLACE PROCEDURE PRC_KA_OgretimProgramiIliskiIcerikDugumleri_Save_Xml(IN XMLData LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT ExtractValue(XMLData, 'count(/Nodes/Dugum)');
  WHILE i <= n DO
    INSERT INTO KA_OgretimProgramiIliskiIcerikDugumleri (IliskiIcerikDugumID, IliskiIcerikID, DugumID)
    VALUES (ExtractValue(XMLData, '/Nodes/Dugum[$i]/@IliskiIcerikDugumID'), ExtractValue(XMLData, '/Nodes/Dugum[$i]/@IliskiIcerikID'),
            ExtractValue(XMLData, '/Nodes/Dugum[$i]/@DugumID'));
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE PRC_KA_OgretimProgramiIliskiIcerikOzellikleri_Save_Xml(IN XMLData LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT ExtractValue(XMLData, 'count(/Nodes/Dugum)');
  WHILE i <= n DO
    INSERT INTO KA_OgretimProgramiIliskiIcerikOzellikleri (IliskiIcerikOzellikID, IliskiIcerikID, IliskiOzellikID)
    VALUES (ExtractValue(XMLData, '/Nodes/Dugum[$i]/@IliskiIcerikOzellikID'), ExtractValue(XMLData, '/Nodes/Dugum[$i]/@IliskiIcerikID'),
            ExtractValue(XMLData, '/Nodes/Dugum[$i]/@IliskiOzellikID'));
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE PRC_KA_OgretimProgramiIliskiIcerikZamanlari_Save_Xml(IN XMLData LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT ExtractValue(XMLData, 'count(/Nodes/Dugum)');
  WHILE i <= n DO
    INSERT INTO KA_OgretimProgramiIliskiIcerikZamanlari (IliskiIcerikZamanlariID, IliskiIcerikID, Ay, Hafta, Saat)
    VALUES (ExtractValue(XMLData, '/Nodes/Dugum[$i]/@IliskiIcerikZamanlariID'), ExtractValue(XMLData, '/Nodes/Dugum[$i]/@IliskiIcerikID'),
            ExtractValue(XMLData, '/Nodes/Dugum[$i]/@Ay'), ExtractValue(XMLData, '/Nodes/Dugum[$i]/@Hafta'),
            ExtractValue(XMLData, '/Nodes/Dugum[$i]/@Saat'));
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE PRC_KA_OgretimProgramiIliskiIcerikDugumleri_Find()
BEGIN
  SELECT d.IliskiIcerikDugumID, d.IliskiIcerikID, d.DugumID FROM KA_OgretimProgramiIliskiIcerikDugumleri d;
END$$

CREATE OR REPLACE PROCEDURE PRC_KA_OgretimProgramiIliskiIcerikZamanlari_Find()
BEGIN
  SELECT z.IliskiIcerikZamanlariID, z.IliskiIcerikID, z.Ay, z.Hafta, z.Saat FROM KA_OgretimProgramiIliskiIcerikZamanlari z;
END$$

DELIMITER ;
