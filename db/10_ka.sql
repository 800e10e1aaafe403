-- KA (kazanim, curricula) area: the teaching programmes and their trees of nodes (units, topics,
-- outcomes with hours) that the curriculum modules edit and the other areas read (DugumDAL,
-- OgretimProgramiDAL, ModelDuzeyDAL, ModelDetaylariDAL, ModellerDAL, KazanimlarDAL; part 010).

-- Curriculum nodes (DugumDAL): a unit, topic or outcome (isKazanim, KazanimID) of a programme;
-- DugumSure the hours, EgitimBaslangicTarihi the day the yearly plan starts it; a deleted node
-- stays with isAktif 0.
CREATE TABLE KA_Dugumler (
  DugumID CHAR(36) NOT NULL PRIMARY KEY,
  ParentDugumID CHAR(36) NULL,
  OgretimProgramiID CHAR(36) NULL,
  KazanimID CHAR(36) NULL,
  DugumAciklama VARCHAR(500) NOT NULL,
  DugumSira INT NOT NULL DEFAULT 0,
  isKazanim TINYINT(1) NOT NULL DEFAULT 0,
  DugumSure DECIMAL(10,2) NULL,
  EgitimBaslangicTarihi DATETIME NULL,
  DuzeyID CHAR(36) NULL,
  OncekiDugumID CHAR(36) NULL,
  isFenrario TINYINT(1) NOT NULL DEFAULT 0,
  isAktif TINYINT(1) NOT NULL DEFAULT 1,
  FenrarioDugumID CHAR(36) NULL
);

-- Teaching programmes (OgretimProgramiDAL): one per course pool (GNL_DersHavuzlari), built on a
-- model (KA_Modeller); hours are entered at the level SureGirilenDuzeyID.
CREATE TABLE KA_OgretimProgramlari (
  OgretimProgramiID CHAR(36) NOT NULL PRIMARY KEY,
  DersHavuzuID CHAR(36) NULL,
  ModelID CHAR(36) NULL,
  ToplamDersSaati DECIMAL(10,2) NULL,
  IsSecmeli TINYINT(1) NOT NULL DEFAULT 0,
  SureGirilenDuzeyID CHAR(36) NULL
);

-- Changes to a programme's nodes (OgretimProgramiDegisimleriDAL): the yearly plan logs a node moved
-- up or down (DegisimTurID 8) with what it was before.
CREATE TABLE KA_OgretimProgramiDegisimleri (
  OgretimProgramiDegisimID CHAR(36) NOT NULL PRIMARY KEY,
  OgretimProgramiID CHAR(36) NOT NULL,
  DugumID CHAR(36) NOT NULL,
  DegisimTurID INT NOT NULL,
  DegisimZamani DATETIME NOT NULL,
  DegisimOncesindekiAciklama VARCHAR(1000) NULL,
  DegisimOncesiDugumSira INT NULL,
  DegisimOncesiDugumSure DECIMAL(10,2) NULL,
  DegisimOncesiEgitimBaslangicTarihi DATETIME NULL
);

DELIMITER $$

-- OgretimProgramiDAL.FindByDersHavuzuID: the programme of a course pool.
CREATE OR REPLACE PROCEDURE PRC_KA_OgretimProgrami_FindbyDersHavuzuID(IN DersHavuzuID CHAR(36))
BEGIN
  SELECT o.OgretimProgramiID, o.DersHavuzuID, o.ModelID, o.ToplamDersSaati, o.IsSecmeli, o.SureGirilenDuzeyID
  FROM KA_OgretimProgramlari o
  WHERE o.DersHavuzuID = DersHavuzuID;
END$$

-- OgretimProgramiDAL.Get (MaintainableDAL.GetByID): one programme.
CREATE OR REPLACE PROCEDURE PRC_KA_OgretimProgrami_Get(IN OgretimProgramiID CHAR(36))
BEGIN
  SELECT o.OgretimProgramiID, o.DersHavuzuID, o.ModelID, o.ToplamDersSaati, o.IsSecmeli, o.SureGirilenDuzeyID
  FROM KA_OgretimProgramlari o
  WHERE o.OgretimProgramiID = OgretimProgramiID;
END$$

-- OgretimProgramiDAL.Save: an ID not yet stored (or none: a new one) inserts; else updates.
CREATE OR REPLACE PROCEDURE PRC_KA_OgretimProgrami_Save(INOUT OgretimProgramiID CHAR(36), IN DersHavuzuID CHAR(36),
  IN ModelID CHAR(36), IN ToplamDersSaati DECIMAL(10,2), IN IsSecmeli TINYINT(1), IN SureGirilenDuzeyID CHAR(36))
BEGIN
  IF OgretimProgramiID IS NULL OR NOT EXISTS (SELECT 1 FROM KA_OgretimProgramlari o WHERE o.OgretimProgramiID = OgretimProgramiID) THEN
    SET OgretimProgramiID = IFNULL(OgretimProgramiID, UUID());
    INSERT INTO KA_OgretimProgramlari (OgretimProgramiID, DersHavuzuID, ModelID, ToplamDersSaati, IsSecmeli, SureGirilenDuzeyID)
    VALUES (OgretimProgramiID, DersHavuzuID, ModelID, ToplamDersSaati, IFNULL(IsSecmeli, 0), SureGirilenDuzeyID);
  ELSE
    UPDATE KA_OgretimProgramlari o SET o.DersHavuzuID = DersHavuzuID, o.ModelID = ModelID, o.ToplamDersSaati = ToplamDersSaati,
      o.IsSecmeli = IFNULL(IsSecmeli, 0), o.SureGirilenDuzeyID = SureGirilenDuzeyID
    WHERE o.OgretimProgramiID = OgretimProgramiID;
  END IF;
END$$

-- OgretimProgramiDAL.Delete: a programme with built-in (isFenrario) nodes or with questions on its
-- nodes is kept (Silinemez 1); else it goes with its nodes.
CREATE OR REPLACE PROCEDURE PRC_KA_OgretimProgrami_Delete(IN OgretimProgramiID CHAR(36), OUT Silinemez TINYINT(1))
BEGIN
  SET Silinemez = EXISTS (SELECT 1 FROM KA_Dugumler dg LEFT JOIN SB_Sorular s ON s.DugumID = dg.DugumID
                          WHERE dg.OgretimProgramiID = OgretimProgramiID AND (dg.isFenrario = 1 OR s.SoruID IS NOT NULL));
  IF Silinemez = 0 THEN
    DELETE FROM KA_OgretimProgramiDegisimleri WHERE KA_OgretimProgramiDegisimleri.OgretimProgramiID = OgretimProgramiID;
    DELETE FROM KA_Dugumler WHERE KA_Dugumler.OgretimProgramiID = OgretimProgramiID;
    DELETE FROM KA_OgretimProgramlari WHERE KA_OgretimProgramlari.OgretimProgramiID = OgretimProgramiID;
  END IF;
END$$

-- DugumDAL.Find_ByOgretimProgramiID: a programme's nodes in tree order (parents first, then by
-- DugumSira), the deleted ones too when SilinenleriGetir; DugumBilgisi packs a node for the
-- programme editor's tree ("D=id||IK=True/False||DZ=level||S=hours||K=outcome||O=previous||IB=0/1||IA=0/1").
CREATE OR REPLACE PROCEDURE PRC_KA_Dugum_FindByOgretimProgramiID(IN OgretimProgramiID CHAR(36), IN SilinenleriGetir TINYINT(1))
BEGIN
  WITH RECURSIVE agac AS (
    SELECT dg.DugumID, CAST(LPAD(dg.DugumSira, 6, '0') AS CHAR(1000)) AS Yol
    FROM KA_Dugumler dg
    WHERE dg.OgretimProgramiID = OgretimProgramiID AND dg.ParentDugumID IS NULL
    UNION ALL
    SELECT c.DugumID, CONCAT(a.Yol, '.', LPAD(c.DugumSira, 6, '0'))
    FROM KA_Dugumler c JOIN agac a ON c.ParentDugumID = a.DugumID
  )
  SELECT dg.DugumID, dg.ParentDugumID, dg.OgretimProgramiID, dg.KazanimID, dg.DugumAciklama, dg.DugumSira, dg.isKazanim,
         dg.DugumSure, dg.EgitimBaslangicTarihi, dg.DuzeyID, dg.OncekiDugumID, dg.isFenrario, dg.isAktif, dg.FenrarioDugumID,
         CONCAT('D=', dg.DugumID, '||IK=', IF(dg.isKazanim, 'True', 'False'), '||DZ=', IFNULL(dg.DuzeyID, ''),
                '||S=', IFNULL(TRIM(TRAILING '.' FROM TRIM(TRAILING '0' FROM dg.DugumSure)), '0'), '||K=', IFNULL(dg.KazanimID, ''),
                '||O=', IFNULL(dg.OncekiDugumID, ''), '||IB=', dg.isFenrario, '||IA=', dg.isAktif) AS DugumBilgisi
  FROM agac a JOIN KA_Dugumler dg ON dg.DugumID = a.DugumID
  WHERE dg.isAktif = 1 OR SilinenleriGetir = 1
  ORDER BY a.Yol;
END$$

-- DugumDAL.Save(xml): writes the nodes of <Nodes><Dugum DugumID=".." ParentDugumID=".." .../></Nodes>
-- (a programme's whole tree as a page holds it): a node not yet stored is inserted, a stored one
-- updated; the programme's other active nodes were deleted on the page and become inactive.
-- ilkDugum gives the first node back. ExtractValue leaves the entities XmlWriter wrote: the text
-- is read back from them.
CREATE OR REPLACE PROCEDURE PRC_KA_Dugum_Save_Xml(IN XmlData LONGTEXT, OUT ilkDugum CHAR(36))
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT ExtractValue(XmlData, 'count(/Nodes/Dugum)');
  DECLARE programID, nodeID CHAR(36);
  CREATE OR REPLACE TEMPORARY TABLE tmp_Dugumler (DugumID CHAR(36) NOT NULL PRIMARY KEY);
  WHILE i <= n DO
    SET nodeID = ExtractValue(XmlData, '/Nodes/Dugum[$i]/@DugumID');
    SET programID = NULLIF(ExtractValue(XmlData, '/Nodes/Dugum[$i]/@OgretimProgramiID'), '');
    IF i = 1 THEN
      SET ilkDugum = nodeID;
    END IF;
    INSERT INTO tmp_Dugumler (DugumID) VALUES (nodeID);
    INSERT INTO KA_Dugumler (DugumID, ParentDugumID, OgretimProgramiID, KazanimID, DugumAciklama, DugumSira, isKazanim,
      DugumSure, EgitimBaslangicTarihi, DuzeyID, OncekiDugumID, isFenrario, isAktif)
    VALUES (nodeID,
      NULLIF(ExtractValue(XmlData, '/Nodes/Dugum[$i]/@ParentDugumID'), ''),
      programID,
      NULLIF(ExtractValue(XmlData, '/Nodes/Dugum[$i]/@KazanimID'), ''),
      REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(ExtractValue(XmlData, '/Nodes/Dugum[$i]/@DugumAciklama'),
        '&#xA;', '\n'), '&#xD;', '\r'), '&quot;', '"'), '&apos;', ''''), '&lt;', '<'), '&gt;', '>'), '&amp;', '&'),
      IFNULL(NULLIF(ExtractValue(XmlData, '/Nodes/Dugum[$i]/@DugumSira'), ''), 0),
      ExtractValue(XmlData, '/Nodes/Dugum[$i]/@isKazanim') IN ('True', 'true', '1'),
      NULLIF(ExtractValue(XmlData, '/Nodes/Dugum[$i]/@DugumSure'), ''),
      STR_TO_DATE(NULLIF(ExtractValue(XmlData, '/Nodes/Dugum[$i]/@EgitimBaslangicTarihi'), ''), '%Y%m%d'),
      NULLIF(ExtractValue(XmlData, '/Nodes/Dugum[$i]/@DuzeyID'), ''),
      NULLIF(ExtractValue(XmlData, '/Nodes/Dugum[$i]/@OncekiDugumID'), ''),
      ExtractValue(XmlData, '/Nodes/Dugum[$i]/@isFenrario') IN ('True', 'true', '1'),
      ExtractValue(XmlData, '/Nodes/Dugum[$i]/@isAktif') NOT IN ('False', 'false', '0'))
    ON DUPLICATE KEY UPDATE ParentDugumID = VALUES(ParentDugumID), OgretimProgramiID = VALUES(OgretimProgramiID),
      KazanimID = VALUES(KazanimID), DugumAciklama = VALUES(DugumAciklama), DugumSira = VALUES(DugumSira),
      isKazanim = VALUES(isKazanim), DugumSure = VALUES(DugumSure), EgitimBaslangicTarihi = VALUES(EgitimBaslangicTarihi),
      DuzeyID = VALUES(DuzeyID), OncekiDugumID = VALUES(OncekiDugumID), isFenrario = VALUES(isFenrario), isAktif = VALUES(isAktif);
    SET i = i + 1;
  END WHILE;
  UPDATE KA_Dugumler dg SET dg.isAktif = 0
  WHERE dg.OgretimProgramiID = programID AND dg.isAktif = 1
    AND NOT EXISTS (SELECT 1 FROM tmp_Dugumler t WHERE t.DugumID = dg.DugumID);
  DROP TEMPORARY TABLE tmp_Dugumler;
END$$

-- OgretimProgramiDegisimleriDAL.Save: logs a change (a new ID, or none: a new one).
CREATE OR REPLACE PROCEDURE PRC_KA_OgretimProgramiDegisimleri_Save(INOUT OgretimProgramiDegisimID CHAR(36),
  IN OgretimProgramiID CHAR(36), IN DugumID CHAR(36), IN DegisimTurID INT, IN DegisimZamani DATETIME,
  IN DegisimOncesindekiAciklama VARCHAR(1000), IN DegisimOncesiDugumSira INT, IN DegisimOncesiDugumSure DECIMAL(10,2),
  IN DegisimOncesiEgitimBaslangicTarihi DATETIME)
BEGIN
  SET OgretimProgramiDegisimID = IFNULL(OgretimProgramiDegisimID, UUID());
  INSERT INTO KA_OgretimProgramiDegisimleri (OgretimProgramiDegisimID, OgretimProgramiID, DugumID, DegisimTurID, DegisimZamani,
    DegisimOncesindekiAciklama, DegisimOncesiDugumSira, DegisimOncesiDugumSure, DegisimOncesiEgitimBaslangicTarihi)
  VALUES (OgretimProgramiDegisimID, OgretimProgramiID, DugumID, DegisimTurID, DegisimZamani,
    DegisimOncesindekiAciklama, DegisimOncesiDugumSira, DegisimOncesiDugumSure, DegisimOncesiEgitimBaslangicTarihi);
END$$

-- DugumDAL.HasSoru: whether a question of the bank is written on the node.
CREATE OR REPLACE PROCEDURE PRC_KA_Dugum_HasSoru(IN DugumID CHAR(36), OUT HasSoru TINYINT(1))
BEGIN
  SET HasSoru = EXISTS (SELECT 1 FROM SB_Sorular s WHERE s.DugumID = DugumID);
END$$

-- ModelDuzeyDAL.Find_ByModelID: a model's levels in order.
CREATE OR REPLACE PROCEDURE PRC_KA_ModelDuzey_FindByModelID(IN ModelID CHAR(36))
BEGIN
  SELECT d.DuzeyID, d.DuzeyAciklama, d.IsKazanim
  FROM KA_ModelDetaylar md
  JOIN KA_ModelDuzeyler d ON d.DuzeyID = md.DuzeyID
  WHERE md.ModelID = ModelID
  ORDER BY md.Sira;
END$$

-- ModelDetaylariDAL.Find(modelID): a model's levels in order, with their names.
CREATE OR REPLACE PROCEDURE PRC_KA_ModelDetay_FindByModelID(IN ModelID CHAR(36))
BEGIN
  SELECT md.ModelDetayID, md.ModelID, md.Sira, md.DuzeyID, d.DuzeyAciklama, d.IsKazanim
  FROM KA_ModelDetaylar md
  JOIN KA_ModelDuzeyler d ON d.DuzeyID = md.DuzeyID
  WHERE md.ModelID = ModelID
  ORDER BY md.Sira;
END$$

-- ModellerDAL.Get (MaintainableDAL.GetByID): one model.
CREATE OR REPLACE PROCEDURE PRC_KA_Model_Get(IN ModelID CHAR(36))
BEGIN
  SELECT m.ModelID, m.DuzeySayisi FROM KA_Modeller m WHERE m.ModelID = ModelID;
END$$

-- KazanimlarDAL.KazanimKodGuncelle: renumbers the codes of the outcomes on the active nodes of a
-- programme (of every programme when OgretimProgramiID is NULL) from their place in the tree:
-- course code, grade, then the order of each node below the programme's root, e.g. MAT.5.2.1.3
-- for the 3rd outcome of the 1st topic of the 2nd unit. UpdateState 1 writes them.
CREATE OR REPLACE PROCEDURE PRC_KA_Kazanim_KazanimKodu_Update(IN OgretimProgramiID CHAR(36), IN UpdateState TINYINT)
BEGIN
  CREATE OR REPLACE TEMPORARY TABLE tmp_KazanimKodlari AS
  WITH RECURSIVE agac AS (
    SELECT dg.DugumID, CAST('' AS CHAR(1000)) AS Yol
    FROM KA_Dugumler dg
    WHERE dg.ParentDugumID IS NULL AND dg.isAktif = 1
      AND (OgretimProgramiID IS NULL OR dg.OgretimProgramiID = OgretimProgramiID)
    UNION ALL
    SELECT c.DugumID, CONCAT(a.Yol, '.', c.DugumSira)
    FROM KA_Dugumler c JOIN agac a ON c.ParentDugumID = a.DugumID
    WHERE c.isAktif = 1
  )
  SELECT dg.KazanimID, CONCAT(d.DersKodu, '.', k.SeviyeID, a.Yol) AS KazanimKodu
  FROM agac a
  JOIN KA_Dugumler dg ON dg.DugumID = a.DugumID
  JOIN KA_Kazanimlar k ON k.KazanimID = dg.KazanimID
  JOIN GNL_Dersler d ON d.DersID = k.DersID
  WHERE dg.isKazanim = 1;
  IF UpdateState = 1 THEN
    UPDATE KA_Kazanimlar k JOIN tmp_KazanimKodlari t ON t.KazanimID = k.KazanimID SET k.KazanimKodu = t.KazanimKodu;
  END IF;
  SELECT t.KazanimID, t.KazanimKodu FROM tmp_KazanimKodlari t;
  DROP TEMPORARY TABLE tmp_KazanimKodlari;
END$$

DELIMITER ;

DELIMITER $$

-- DugumDAL.Find_ParentDugumID: a node's active children in order (the outcome trees that open
-- level by level: SB/KazanimSecimi, the student's topic tree).
CREATE PROCEDURE PRC_KA_Dugum_FindByParentDugumID(IN ParentDugumID CHAR(36))
BEGIN
  SELECT dg.DugumID, dg.ParentDugumID, dg.OgretimProgramiID, dg.KazanimID, dg.DugumAciklama, dg.DugumSira, dg.isKazanim
  FROM KA_Dugumler dg
  WHERE dg.ParentDugumID = ParentDugumID AND dg.isAktif = 1
  ORDER BY dg.DugumSira, dg.DugumAciklama;
END$$

-- DugumDAL.GetFullDugumName: a node's path from its curriculum's top, "Top -> Unit -> Topic".
CREATE PROCEDURE PRC_KA_GetFullDugumName(IN DugumID CHAR(36))
BEGIN
  WITH RECURSIVE yol (DugumID, ParentDugumID, Ad) AS (
    SELECT dg.DugumID, dg.ParentDugumID, CAST(dg.DugumAciklama AS CHAR(4000)) FROM KA_Dugumler dg WHERE dg.DugumID = DugumID
    UNION ALL
    SELECT p.DugumID, p.ParentDugumID, CONCAT(p.DugumAciklama, ' -> ', y.Ad) FROM yol y JOIN KA_Dugumler p ON p.DugumID = y.ParentDugumID)
  SELECT y.Ad AS FullDugumName FROM yol y WHERE y.ParentDugumID IS NULL;
END$$

-- DugumDAL.FindParentDugumlerByDugumId: a node's ancestors from the top down, each with whether
-- it is a topic to enter questions in (isSelectable: no sub-topics).
CREATE PROCEDURE PRC_KA_Dugum_FindParentDugumlerByDugumID(IN DugumID CHAR(36))
BEGIN
  WITH RECURSIVE ust (DugumID, ParentDugumID, Derinlik) AS (
    SELECT p.DugumID, p.ParentDugumID, 1 FROM KA_Dugumler dg JOIN KA_Dugumler p ON p.DugumID = dg.ParentDugumID WHERE dg.DugumID = DugumID
    UNION ALL
    SELECT p.DugumID, p.ParentDugumID, u.Derinlik + 1 FROM ust u JOIN KA_Dugumler p ON p.DugumID = u.ParentDugumID)
  SELECT u.DugumID, u.ParentDugumID,
    IF(EXISTS (SELECT 1 FROM KA_Dugumler c WHERE c.ParentDugumID = u.DugumID AND c.isKazanim = 0), 0, 1) AS isSelectable
  FROM ust u ORDER BY u.Derinlik DESC;
END$$

-- OgretimProgramiDAL.FindByOkulDersIdXml: the topic trees (as PRC_SB_OgretmenDugumleri gives them)
-- of the courses listed (<Nodes><Dugum OkulDersID=".."/></Nodes>).
CREATE PROCEDURE PRC_KA_OgretimProgrami_FindByOkulDersID_Xml(IN XMLData LONGTEXT, IN OkulSoruBankaID VARCHAR(36),
  IN OgretmenID VARCHAR(36), IN EgitimYiliID INT)
BEGIN
  CALL PRC_SB_OgretmenDugumleri(OkulSoruBankaID, OgretmenID, EgitimYiliID, NULL, NULL);
  SELECT t.* FROM tmp_OgretmenDugumleri t
  WHERE FIND_IN_SET(t.OkulDersID, REPLACE(ExtractValue(XMLData, '/Nodes/Dugum/@OkulDersID'), ' ', ',')) > 0
  ORDER BY t.DugumSira, t.DugumAciklama;
  DROP TEMPORARY TABLE tmp_OgretmenDugumleri;
END$$

DELIMITER ;
