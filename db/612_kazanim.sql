-- A question's outcomes (SB/SoruKazanimlariSecme.ascx with SB/KazanimSecimi.ascx, opened
-- from the question entry): the outcomes of its topic, the programme's tree to pick others from,
-- and the saved choice. The list (PRC_SB_SoruKazanimlari_Find) is in 14_sb.sql, the tree's
-- children (PRC_KA_Dugum_FindByParentDugumID) in 10_ka.sql.

DELIMITER $$

-- SorularDAL.FindSoruKazanimlariForSoruIdKeyword: as PRC_SB_SoruKazanimlari_Find, the outcomes
-- whose text or code holds the keyword.
CREATE PROCEDURE PRC_SB_SoruKazanimlari_FindForSoruIDKeyword(IN SoruID CHAR(36), IN Keyword VARCHAR(250))
BEGIN
  SELECT dg.DugumID, dg.KazanimID, COALESCE(k.KazanimAciklama, dg.DugumAciklama) AS KazanimAciklama, k.KazanimKodu,
    IF(EXISTS (SELECT 1 FROM SB_SoruKazanimlari sk WHERE sk.SoruID = s.SoruID AND sk.KazanimID = dg.KazanimID), -1, 0) AS isSelected
  FROM SB_Sorular s
  JOIN KA_Dugumler dg ON dg.ParentDugumID = s.DugumID AND dg.isKazanim = 1 AND dg.isAktif = 1
  LEFT JOIN KA_Kazanimlar k ON k.KazanimID = dg.KazanimID
  WHERE s.SoruID = SoruID
    AND CONCAT_WS(' ', COALESCE(k.KazanimAciklama, dg.DugumAciklama), k.KazanimKodu) LIKE CONCAT('%', IFNULL(Keyword, ''), '%')
  ORDER BY dg.DugumSira, KazanimAciklama;
END$$

-- OgretimProgramiDAL.FindByDugumIDForKazanimSecimi: the tops of the topic's programme.
CREATE PROCEDURE PRC_KA_OgretimProgrami_FindByDugumIDForKazanimSecimi(IN DugumID CHAR(36))
BEGIN
  SELECT dg.DugumID, dg.DugumAciklama
  FROM KA_Dugumler dg JOIN KA_Dugumler a ON a.OgretimProgramiID = dg.OgretimProgramiID
  WHERE a.DugumID = DugumID AND dg.ParentDugumID IS NULL AND dg.isAktif = 1
  ORDER BY dg.DugumSira;
END$$

-- DugumDAL.Find_ByKazanimID: the topic that holds the outcome in the programme of DugumID.
CREATE PROCEDURE PRC_KA_Dugum_FindByKazanimID(IN DugumID CHAR(36), IN KazanimID CHAR(36))
BEGIN
  SELECT p.DugumID, p.DugumAciklama
  FROM KA_Dugumler k
  JOIN KA_Dugumler p ON p.DugumID = k.ParentDugumID
  JOIN KA_Dugumler a ON a.OgretimProgramiID = k.OgretimProgramiID
  WHERE a.DugumID = DugumID AND k.KazanimID = KazanimID AND k.isKazanim = 1 AND k.isAktif = 1;
END$$

-- SoruKazanimlariDAL.DeleteSoruKazanimlari / Save(xml): the question's outcomes are chosen again
-- (<Nodes><Dugum SoruKazanimID SoruID KazanimID/></Nodes>).
CREATE PROCEDURE PRC_SB_SoruKazanimlariSoru_Delete(IN SoruID CHAR(36))
BEGIN
  DELETE FROM SB_SoruKazanimlari WHERE SB_SoruKazanimlari.SoruID = SoruID;
END$$

CREATE PROCEDURE PRC_SB_SoruKazanimlari_Save_XML(IN XMLData LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT ExtractValue(XMLData, 'count(/Nodes/Dugum)');
  WHILE i <= n DO
    INSERT INTO SB_SoruKazanimlari (SoruKazanimID, SoruID, KazanimID)
    VALUES (ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@SoruKazanimID')), ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@SoruID')),
      ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@KazanimID')));
    SET i = i + 1;
  END WHILE;
END$$

DELIMITER ;
