-- Guidance (YNL), jobs "a student's ÖSYM scores and ranks", "the preference robot" and "the
-- preference list" (module OgrenciTercihRobotu, DesktopModules/Yonlendirme/OgrenciTercihRobotu.ascx).
-- The catalogue and the tables are in 20_ynl.sql. Lists of IDs come as comma-separated text
-- (YNL_XMLConverter.MakeListForId), department names separated by '@', XML as /Nodes/Dugum.
-- Procedure names longer than 64 characters are cut to 64.

DELIMITER $$

-- OsymOgrenciSonuclariPuanBasariSiralariDAL.FindByOgrenciIdOkulTurIdList: one row per score type
-- of the departments of the school types, with the student's saved scores and ranks (0 when none).
CREATE OR REPLACE PROCEDURE PRC_YNL_OsymOgrenciSonuclariPuanBasariSiralari_FindByOgrenciIDOk(IN OgrenciID CHAR(36), IN ListOkulTurID VARCHAR(1000))
BEGIN
  SELECT r.PuanBasariSiraID, p.PuanTipID, COALESCE(r.HamPuani, 0) AS HamPuani, COALESCE(r.HamBasariSirasi, 0) AS HamBasariSirasi,
         COALESCE(r.YerlestirmePuani, 0) AS YerlestirmePuani, COALESCE(r.YerlestirmeBasariSirasi, 0) AS YerlestirmeBasariSirasi,
         COALESCE(r.EkPuanliPuani, 0) AS EkPuanliPuani, COALESCE(r.EkPuanliBasariSirasi, 0) AS EkPuanliBasariSirasi
  FROM (SELECT DISTINCT b.PuanTipID FROM YNL_HedefOkulBolumleri b JOIN YNL_HedefOkullar h ON h.HedefOkulID = b.HedefOkulID
        WHERE FIND_IN_SET(h.HedefOkulTurID, ListOkulTurID) AND b.PuanTipID IS NOT NULL) p
  LEFT JOIN YNL_OsymOgrenciSonuclariPuanBasariSiralari r ON r.OgrenciID = OgrenciID AND r.PuanTipID = p.PuanTipID
  ORDER BY p.PuanTipID;
END$$

-- OsymOgrenciSonuclariPuanBasariSiralariDAL.SaveXml: the student's scores and ranks, one Dugum a
-- score type; a score type the student has is updated, another is added.
CREATE OR REPLACE PROCEDURE PRC_YNL_OsymOgrenciSonuclariPuanBasariSiralari_Save_Xml(IN OgrenciID CHAR(36), IN XMLData LONGTEXT)
BEGIN
  DECLARE n INT DEFAULT ExtractValue(XMLData, 'count(/Nodes/Dugum)');
  DECLARE i INT DEFAULT 1;
  DECLARE p VARCHAR(100);
  DECLARE tip INT;
  WHILE i <= n DO
    SET p = CONCAT('/Nodes/Dugum[', i, ']/@');
    SET tip = ExtractValue(XMLData, CONCAT(p, 'PuanTipID'));
    DELETE FROM YNL_OsymOgrenciSonuclariPuanBasariSiralari WHERE YNL_OsymOgrenciSonuclariPuanBasariSiralari.OgrenciID = OgrenciID
      AND YNL_OsymOgrenciSonuclariPuanBasariSiralari.PuanTipID = tip;
    INSERT INTO YNL_OsymOgrenciSonuclariPuanBasariSiralari (PuanBasariSiraID, OgrenciID, PuanTipID, HamPuani, HamBasariSirasi,
      YerlestirmePuani, YerlestirmeBasariSirasi, EkPuanliPuani, EkPuanliBasariSirasi)
    VALUES (UUID(), OgrenciID, tip, ExtractValue(XMLData, CONCAT(p, 'HamPuani')), ExtractValue(XMLData, CONCAT(p, 'HamBasariSirasi')),
      ExtractValue(XMLData, CONCAT(p, 'YerlestirmePuani')), ExtractValue(XMLData, CONCAT(p, 'YerlestirmeBasariSirasi')),
      ExtractValue(XMLData, CONCAT(p, 'EkPuanliPuani')), ExtractValue(XMLData, CONCAT(p, 'EkPuanliBasariSirasi')));
    SET i = i + 1;
  END WHILE;
END$$

-- HedefOkullarDAL.HedefOkulIlleriFindByHedefOkulTurIdList: the provinces of the target schools of
-- the school types.
CREATE OR REPLACE PROCEDURE PRC_YNL_HedefOkulIlleri_FindByHedefOkulTurIDList(IN ListOkulTurID VARCHAR(1000))
BEGIN
  SELECT DISTINCT i.IlID, i.IlAdi
  FROM YNL_HedefOkullar h JOIN GNL_Il i ON i.IlID = h.IlID
  WHERE FIND_IN_SET(h.HedefOkulTurID, ListOkulTurID)
  ORDER BY i.IlAdi;
END$$

-- HedefOkullarDAL.FindByHedefOkulTurIdIlIdList: the target schools of the types in the provinces.
CREATE OR REPLACE PROCEDURE PRC_YNL_HedefOkullar_FindByHedefOkulTurIDIlIDList(IN ListOkulTurID VARCHAR(1000), IN ListIlID VARCHAR(1000))
BEGIN
  SELECT h.HedefOkulID, h.HedefOkulAdi, h.IlID, h.HedefOkulTurID
  FROM YNL_HedefOkullar h
  WHERE FIND_IN_SET(h.HedefOkulTurID, ListOkulTurID) AND FIND_IN_SET(h.IlID, ListIlID)
  ORDER BY h.HedefOkulAdi;
END$$

-- MesleklerDAL.FindByOkulTurIDHedefOkulIdList: the professions of the departments of the schools.
CREATE OR REPLACE PROCEDURE PRC_YNL_Meslekler_FindByOkulTurIDHedefOkulIDList(IN ListOkulTurID VARCHAR(1000), IN ListOkulID VARCHAR(4000))
BEGIN
  SELECT DISTINCT m.MeslekID, m.MeslekAdi
  FROM YNL_HedefOkulBolumleri b
  JOIN YNL_HedefOkullar h ON h.HedefOkulID = b.HedefOkulID
  JOIN YNL_Meslekler m ON m.MeslekID = b.MeslekID
  WHERE FIND_IN_SET(h.HedefOkulTurID, ListOkulTurID) AND FIND_IN_SET(b.HedefOkulID, ListOkulID)
  ORDER BY m.MeslekAdi;
END$$

-- HedefOkulBolumleriDAL.FindByOkulIdMeslekIdList: the names of the departments of the schools for
-- the professions, each name once.
CREATE OR REPLACE PROCEDURE PRC_YNL_FindHedefOkulBolumleri_OkulIDMeslekIDList(IN ListOkulID VARCHAR(4000), IN ListMeslekID VARCHAR(4000))
BEGIN
  SELECT DISTINCT b.BolumAdi
  FROM YNL_HedefOkulBolumleri b
  WHERE FIND_IN_SET(b.HedefOkulID, ListOkulID) AND FIND_IN_SET(b.MeslekID, ListMeslekID)
  ORDER BY b.BolumAdi;
END$$

-- The student's preferences that are not deleted, in preference order, with their department (the
-- list of the robot's results and of tab 4).
CREATE OR REPLACE PROCEDURE PRC_YNL_OgrenciTercihleri_FindByOgrenciID(IN OgrenciID CHAR(36))
BEGIN
  SELECT t.OgrenciTercihID, t.OgrenciID, t.HedefOkulBolumID, t.TercihSirasi, h.HedefOkulID, h.HedefOkulAdi, i.IlAdi,
         b.BolumKodu, b.BolumAdi, b.PuanTipID, b.MinPuan, b.BasariSirasi, b.OgretimSuresi, b.Kontenjan, b.isNew, b.isQuotaFull
  FROM YNL_OgrenciTercihleri t
  JOIN YNL_HedefOkulBolumleri b ON b.HedefOkulBolumID = t.HedefOkulBolumID
  JOIN YNL_HedefOkullar h ON h.HedefOkulID = b.HedefOkulID
  LEFT JOIN GNL_Il i ON i.IlID = h.IlID
  WHERE t.OgrenciID = OgrenciID AND t.DeleteOrder IS NULL
  ORDER BY t.TercihSirasi, h.HedefOkulAdi, b.BolumAdi;
END$$

-- HedefOkulBolumleriDAL.FindAndSaveByHedefOkulIdBolumAdiListOgretimSuresiIsNewIsQuotaFullPuanSira
-- AraliklariOgrenciId: the departments of the schools with the names, filtered by study length
-- (none: any), newly opened (IsNew true: only those), quota not filled (IsQuotaFull true: only
-- departments that did not fill it) and, per score type of PuanSiraAraliklari, the rank between
-- Minimum and Maximum; the hits the student has not yet are added after the student's last
-- preference; the student's preferences are returned.
CREATE OR REPLACE PROCEDURE PRC_YNL_FindAndSaveHedefOkulBolumleri_ByHedefOkulIdBolumAdiListO(IN ListHedefOkulID VARCHAR(4000),
  IN ListBolumAdi TEXT, IN ListOgretimSuresi VARCHAR(100), IN IsNew TINYINT(1), IN IsQuotaFull TINYINT(1),
  IN PuanSiraAraliklari LONGTEXT, IN OgrenciID CHAR(36))
BEGIN
  DECLARE son INT;
  SELECT COALESCE(MAX(t.TercihSirasi), 0) INTO son FROM YNL_OgrenciTercihleri t WHERE t.OgrenciID = OgrenciID AND t.DeleteOrder IS NULL;
  DROP TEMPORARY TABLE IF EXISTS tmp_Araliklar;
  CREATE TEMPORARY TABLE tmp_Araliklar (PuanTipID INT, Minimum INT, Maximum INT);
  IF PuanSiraAraliklari IS NOT NULL THEN
    BEGIN
      DECLARE n INT DEFAULT ExtractValue(PuanSiraAraliklari, 'count(/Nodes/Dugum)');
      DECLARE i INT DEFAULT 1;
      WHILE i <= n DO
        INSERT INTO tmp_Araliklar VALUES (ExtractValue(PuanSiraAraliklari, CONCAT('/Nodes/Dugum[', i, ']/@PuanTipID')),
          ExtractValue(PuanSiraAraliklari, CONCAT('/Nodes/Dugum[', i, ']/@Minimum')),
          ExtractValue(PuanSiraAraliklari, CONCAT('/Nodes/Dugum[', i, ']/@Maximum')));
        SET i = i + 1;
      END WHILE;
    END;
  END IF;
  -- A deleted preference that the search finds again comes back at the end of the list.
  DELETE FROM YNL_OgrenciTercihleri WHERE YNL_OgrenciTercihleri.OgrenciID = OgrenciID AND DeleteOrder IS NOT NULL
    AND HedefOkulBolumID IN (SELECT b.HedefOkulBolumID FROM YNL_HedefOkulBolumleri b WHERE FIND_IN_SET(b.HedefOkulID, ListHedefOkulID));
  INSERT INTO YNL_OgrenciTercihleri (OgrenciTercihID, OgrenciID, HedefOkulBolumID, TercihSirasi, DeleteOrder)
  SELECT UUID(), OgrenciID, x.HedefOkulBolumID, son + ROW_NUMBER() OVER (ORDER BY x.HedefOkulAdi, x.BolumAdi), NULL
  FROM (SELECT b.HedefOkulBolumID, h.HedefOkulAdi, b.BolumAdi
        FROM YNL_HedefOkulBolumleri b JOIN YNL_HedefOkullar h ON h.HedefOkulID = b.HedefOkulID
        WHERE FIND_IN_SET(b.HedefOkulID, ListHedefOkulID)
          AND FIND_IN_SET(REPLACE(b.BolumAdi, ',', ' '), REPLACE(REPLACE(ListBolumAdi, ',', ' '), '@', ','))
          AND (ListOgretimSuresi IS NULL OR FIND_IN_SET(b.OgretimSuresi, ListOgretimSuresi))
          AND (IsNew IS NULL OR b.isNew = 1)
          AND (IsQuotaFull IS NULL OR b.isQuotaFull = 0)
          AND NOT EXISTS (SELECT 1 FROM tmp_Araliklar a WHERE a.PuanTipID = b.PuanTipID
                          AND (b.BasariSirasi IS NULL OR b.BasariSirasi NOT BETWEEN a.Minimum AND a.Maximum))
          AND NOT EXISTS (SELECT 1 FROM YNL_OgrenciTercihleri t WHERE t.OgrenciID = OgrenciID AND t.HedefOkulBolumID = b.HedefOkulBolumID)) x;
  CALL PRC_YNL_OgrenciTercihleri_FindByOgrenciID(OgrenciID);
END$$

-- OgrenciTercihleriDAL.UpdateTercihSiralariXml: the preference order typed in the list (a Dugum
-- with no TercihSirasi keeps its place).
CREATE OR REPLACE PROCEDURE PRC_YNL_OgrenciTercihleri_UpdateTercihSiralari_Xml(IN XMLData LONGTEXT)
BEGIN
  DECLARE n INT DEFAULT ExtractValue(XMLData, 'count(/Nodes/Dugum)');
  DECLARE i INT DEFAULT 1;
  WHILE i <= n DO
    IF ExtractValue(XMLData, CONCAT('count(/Nodes/Dugum[', i, ']/@TercihSirasi)')) > 0 THEN
      UPDATE YNL_OgrenciTercihleri t SET t.TercihSirasi = ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@TercihSirasi'))
      WHERE t.OgrenciTercihID = ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@OgrenciTercihID'));
    END IF;
    SET i = i + 1;
  END WHILE;
END$$

-- OgrenciTercihleriDAL.DeleteSelectedBolumler: the departments leave the student's list, marked
-- with the number of this delete (one more than the last).
CREATE OR REPLACE PROCEDURE PRC_YNL_OgrenciTercihleri_DeleteByOgrenciIDHedefOkulBolumIDList(IN OgrenciID CHAR(36), IN ListHedefOkulBolumID VARCHAR(4000))
BEGIN
  DECLARE sira INT;
  SELECT COALESCE(MAX(t.DeleteOrder), 0) + 1 INTO sira FROM YNL_OgrenciTercihleri t WHERE t.OgrenciID = OgrenciID;
  UPDATE YNL_OgrenciTercihleri t SET t.DeleteOrder = sira
  WHERE t.OgrenciID = OgrenciID AND t.DeleteOrder IS NULL AND FIND_IN_SET(t.HedefOkulBolumID, ListHedefOkulBolumID);
END$$

-- OgrenciTercihleriDAL.DeleteSelectedOkullar: every department of the schools of the departments
-- leaves the student's list, marked as one delete.
CREATE OR REPLACE PROCEDURE PRC_YNL_OgrenciTercihleri_DeleteByOgrenciIDHedefOkulBolumIDListF(IN OgrenciID CHAR(36), IN ListHedefOkulBolumID VARCHAR(4000))
BEGIN
  DECLARE sira INT;
  SELECT COALESCE(MAX(t.DeleteOrder), 0) + 1 INTO sira FROM YNL_OgrenciTercihleri t WHERE t.OgrenciID = OgrenciID;
  UPDATE YNL_OgrenciTercihleri t JOIN YNL_HedefOkulBolumleri b ON b.HedefOkulBolumID = t.HedefOkulBolumID
  SET t.DeleteOrder = sira
  WHERE t.OgrenciID = OgrenciID AND t.DeleteOrder IS NULL
    AND b.HedefOkulID IN (SELECT s.HedefOkulID FROM YNL_HedefOkulBolumleri s WHERE FIND_IN_SET(s.HedefOkulBolumID, ListHedefOkulBolumID));
END$$

-- OgrenciTercihleriDAL.UndoMaxDeleteOrder: the last delete is undone.
CREATE OR REPLACE PROCEDURE PRC_YNL_OgrenciTercihleri_UndoMaxDeleteOrderByOgrenciID(IN OgrenciID CHAR(36))
BEGIN
  DECLARE sira INT;
  SELECT MAX(t.DeleteOrder) INTO sira FROM YNL_OgrenciTercihleri t WHERE t.OgrenciID = OgrenciID;
  UPDATE YNL_OgrenciTercihleri t SET t.DeleteOrder = NULL WHERE t.OgrenciID = OgrenciID AND t.DeleteOrder = sira;
END$$

-- OgrenciTercihleriDAL.UndoAllDeleteOrder: every deleted preference comes back.
CREATE OR REPLACE PROCEDURE PRC_YNL_OgrenciTercihleri_UndoAllDeleteOrderByOgrenciID(IN OgrenciID CHAR(36))
BEGIN
  UPDATE YNL_OgrenciTercihleri t SET t.DeleteOrder = NULL WHERE t.OgrenciID = OgrenciID;
END$$

-- OgrenciTercihleriDAL.GetAllOrderByTercihSirasi: the preference list with the columns of the
-- Excel sheet (ExcelHelper.ExportExcelForOgrenciTercihleri), with the student's placement score
-- and rank of the department's score type, the numbers of its special notes (OzelKosullar);
-- Girebilir when that score reaches the lowest score.
CREATE OR REPLACE PROCEDURE PRC_YNL_OgrenciTercihleri_GetAllOrderByTercihSirasi(IN OgrenciID CHAR(36))
BEGIN
  SELECT t.TercihSirasi, i.IlAdi, h.HedefOkulAdi, h.HedefOkulTurID AS HedefOkulTurAdi, f.FakulteAdi, b.BolumKodu, b.BolumAdi,
         b.OgretimSuresi, b.PuanTipID AS PuanTipAdi, b.Kontenjan AS GenelKontenjan, r.YerlestirmePuani,
         (SELECT GROUP_CONCAT(o.No ORDER BY o.No) FROM YNL_HedefOkulBolumOzelAciklamalari ho
          JOIN YNL_OzelAciklamalar o ON o.OzelAciklamaID = ho.OzelAciklamaID WHERE ho.HedefOkulBolumID = b.HedefOkulBolumID) AS OzelKosullar,
         b.BasariSirasi AS BasariSirasi015, b.MinPuan AS GenelEnKucukPuan, r.YerlestirmeBasariSirasi,
         CASE WHEN r.YerlestirmePuani >= b.MinPuan THEN 'Evet' ELSE 'Hayır' END AS Girebilir,
         CASE WHEN b.isNew = 1 THEN 'Evet' ELSE 'Hayır' END AS YeniAcilanBolum
  FROM YNL_OgrenciTercihleri t
  JOIN YNL_HedefOkulBolumleri b ON b.HedefOkulBolumID = t.HedefOkulBolumID
  JOIN YNL_HedefOkullar h ON h.HedefOkulID = b.HedefOkulID
  LEFT JOIN GNL_Il i ON i.IlID = h.IlID
  LEFT JOIN YNL_Fakulteler f ON f.FakulteID = b.FakulteID
  LEFT JOIN YNL_OsymOgrenciSonuclariPuanBasariSiralari r ON r.OgrenciID = t.OgrenciID AND r.PuanTipID = b.PuanTipID
  WHERE t.OgrenciID = OgrenciID AND t.DeleteOrder IS NULL
  ORDER BY t.TercihSirasi;
END$$

DELIMITER ;
