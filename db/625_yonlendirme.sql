-- Guidance business calls that no page opens: the ÖSYM catalogue
-- import helpers that match school, profession and faculty names to their IDs (XMLData is
-- <Nodes><Dugum .../></Nodes> from YNL_XMLConverter.MakeXmlForFindBy...AdiXml) and give the
-- highest ID in use, and the special notes of a department (OzelAciklamalarBLL). The tables are
-- in 20_ynl.sql.

DELIMITER $$

-- The values of one attribute of the nodes of XMLData (<Nodes><Dugum .../></Nodes>), as a JSON
-- array (ExtractValue leaves the XML entities that XmlWriter wrote in them: they are read back).
CREATE OR REPLACE FUNCTION FN_YNL_Dugum_Degerleri(XMLData LONGTEXT, Alan VARCHAR(64)) RETURNS LONGTEXT
BEGIN
  DECLARE n INT DEFAULT ExtractValue(XMLData, 'count(/Nodes/Dugum)');
  DECLARE i INT DEFAULT 1;
  DECLARE deger, degerler LONGTEXT DEFAULT '[]';
  WHILE i <= n DO
    SET deger = ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@', Alan));
    SET degerler = JSON_ARRAY_APPEND(degerler, '$', REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(deger,
      '&quot;', '"'), '&apos;', ''''), '&lt;', '<'), '&gt;', '>'), '&amp;', '&'));
    SET i = i + 1;
  END WHILE;
  RETURN degerler;
END$$

-- HedefOkullarDAL.FindByOkulAdiXml: the target schools named by a node's HedefOkulAdi.
CREATE OR REPLACE PROCEDURE PRC_YNL_HedefOkullar_FindByOkulAdi_Xml(IN XMLData LONGTEXT)
BEGIN
  DECLARE adlar LONGTEXT DEFAULT FN_YNL_Dugum_Degerleri(XMLData, 'HedefOkulAdi');
  SELECT h.HedefOkulID, h.HedefOkulAdi, h.IlID, h.HedefOkulTurID, h.WebSiteUrl
  FROM YNL_HedefOkullar h
  WHERE JSON_CONTAINS(adlar, JSON_QUOTE(h.HedefOkulAdi))
  ORDER BY h.HedefOkulAdi;
END$$

-- MesleklerDAL.FindByMeslekAdiXml: the professions named by a node's MeslekAdi.
CREATE OR REPLACE PROCEDURE PRC_YNL_Meslekler_FindByMeslekAdi_Xml(IN XMLData LONGTEXT)
BEGIN
  DECLARE adlar LONGTEXT DEFAULT FN_YNL_Dugum_Degerleri(XMLData, 'MeslekAdi');
  SELECT m.MeslekID, m.MeslekAdi
  FROM YNL_Meslekler m
  WHERE JSON_CONTAINS(adlar, JSON_QUOTE(m.MeslekAdi))
  ORDER BY m.MeslekAdi;
END$$

CREATE OR REPLACE PROCEDURE PRC_YNL_Meslekler_GetMaxMeslekID()
  SELECT MAX(m.MeslekID) AS MeslekID FROM YNL_Meslekler m$$

-- FakultelerDAL.Find: all faculties by name.
CREATE OR REPLACE PROCEDURE PRC_YNL_Fakulteler_Find()
  SELECT f.FakulteID, f.FakulteAdi FROM YNL_Fakulteler f ORDER BY f.FakulteAdi$$

-- FakultelerDAL.FindByFakulteAdiXml: the faculties named by a node's FakulteAdi.
CREATE OR REPLACE PROCEDURE PRC_YNL_Fakulteler_FindByFakulteAdi_Xml(IN XMLData LONGTEXT)
BEGIN
  DECLARE adlar LONGTEXT DEFAULT FN_YNL_Dugum_Degerleri(XMLData, 'FakulteAdi');
  SELECT f.FakulteID, f.FakulteAdi
  FROM YNL_Fakulteler f
  WHERE JSON_CONTAINS(adlar, JSON_QUOTE(f.FakulteAdi))
  ORDER BY f.FakulteAdi;
END$$

CREATE OR REPLACE PROCEDURE PRC_YNL_Fakulteler_GetMaxFakulteID()
  SELECT MAX(f.FakulteID) AS FakulteID FROM YNL_Fakulteler f$$

-- OzelAciklamalarDAL.FindByHedefOkulBolumId: the department's special notes by their number.
CREATE OR REPLACE PROCEDURE PRC_YNL_OzelAciklamalar_FindByHedefOkulBolumId(IN HedefOkulBolumID INT)
  SELECT o.OzelAciklamaID, o.No, o.Aciklama
  FROM YNL_OzelAciklamalar o
  JOIN YNL_HedefOkulBolumOzelAciklamalari ho ON ho.OzelAciklamaID = o.OzelAciklamaID
  WHERE ho.HedefOkulBolumID = HedefOkulBolumID
  ORDER BY o.No$$

DELIMITER ;
