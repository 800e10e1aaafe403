-- Exam management (SNV): the optical-form templates (OptikFormTanimlari) and the forms of
-- an exam with their field positions (OpticFormDefinitions). The tables are in 17_snv.sql, the
-- program's own form IOTC in 617_optikformlar.sql.

DELIMITER $$

-- OptikFormlarDAL.Find: every template (OptikFormTanimlari's list).
CREATE PROCEDURE PRC_SNV_OptikFormlar_Find()
BEGIN
  SELECT o.OptikFormID, o.SinavTurID, o.OptikFormKodu, o.OptikFormAdi, o.isFenrario
  FROM SNV_OptikFormlar o
  ORDER BY o.OptikFormKodu;
END$$

-- OptikFormlarDAL.FindBySinavTurID: the templates of an exam type (the forms an exam may take).
CREATE PROCEDURE PRC_SNV_OptikFormlar_FindBySinavTurID(IN SinavTurID INT)
BEGIN
  SELECT o.OptikFormID, o.SinavTurID, o.OptikFormKodu, o.OptikFormAdi, o.isFenrario
  FROM SNV_OptikFormlar o
  WHERE o.SinavTurID = SinavTurID
  ORDER BY o.OptikFormKodu;
END$$

-- OptikFormDetaylariDAL.Save(optikFormID, xml): the start and end of each field of Nodes/Dugum
-- (SNV_XMLConverter.MakeXmlForOptikFormDetaylari) of the form.
CREATE PROCEDURE PRC_SNV_OptikFormDetaylari_Save_Xml(IN OptikFormID INT, IN XMLData LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT ExtractValue(XMLData, 'count(/Nodes/Dugum)');
  WHILE i <= n DO
    UPDATE SNV_OptikFormDetaylari f
    SET f.Baslangic = ExtractValue(XMLData, '/Nodes/Dugum[$i]/@Baslangic'), f.Bitis = ExtractValue(XMLData, '/Nodes/Dugum[$i]/@Bitis')
    WHERE f.OptikFormID = OptikFormID AND f.OptikFormDetayID = ExtractValue(XMLData, '/Nodes/Dugum[$i]/@OptikFormDetayID');
    SET i = i + 1;
  END WHILE;
END$$

-- OptikFormDetaylariDAL.UpdateWithDefaultValuesByOptikFormId: each field of the form back at its
-- default columns.
CREATE PROCEDURE PRC_SNV_OptikFormDetaylari_UpdateWithDefaultValuesByOptikFormID(IN OptikFormID INT)
BEGIN
  UPDATE SNV_OptikFormDetaylari f SET f.Baslangic = f.BaslangicOrg, f.Bitis = f.BitisOrg WHERE f.OptikFormID = OptikFormID;
END$$

-- OptikFormlarDAL.Copy: a new form (the next number) with the fields of Nodes/Dugum, each under
-- the next field number; a field that is no subject's takes the name other forms give its meaning
-- (OptikFormAlanDBKarsilikID). Gives back the new form's id.
CREATE PROCEDURE PRC_SNV_OptikFormlar_Copy(INOUT OptikFormID INT, IN SinavTurID INT, IN OptikFormKodu VARCHAR(50),
  IN OptikFormAdi VARCHAR(250), IN isFenrario TINYINT(1), IN XMLData LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT ExtractValue(XMLData, 'count(/Nodes/Dugum)');
  DECLARE vDetayID INT;
  DECLARE vKarsilik INT;
  SET OptikFormID = (SELECT IFNULL(MAX(o.OptikFormID), 0) + 1 FROM SNV_OptikFormlar o);
  INSERT INTO SNV_OptikFormlar (OptikFormID, SinavTurID, OptikFormKodu, OptikFormAdi, isFenrario)
  VALUES (OptikFormID, SinavTurID, OptikFormKodu, OptikFormAdi, isFenrario);
  WHILE i <= n DO
    SET vDetayID = (SELECT IFNULL(MAX(f.OptikFormDetayID), 0) + 1 FROM SNV_OptikFormDetaylari f);
    SET vKarsilik = NULLIF(ExtractValue(XMLData, '/Nodes/Dugum[$i]/@OptikFormAlanDBKarsilikID'), '');
    INSERT INTO SNV_OptikFormDetaylari (OptikFormDetayID, OptikFormID, OptikFormAlanTurID, SinavDersSabitID, OptikFormAlanDBKarsilikID,
      Sira, Baslangic, Bitis, BaslangicOrg, BitisOrg, AlanAdi)
    VALUES (vDetayID, OptikFormID, ExtractValue(XMLData, '/Nodes/Dugum[$i]/@OptikFormAlanTurID'),
            NULLIF(ExtractValue(XMLData, '/Nodes/Dugum[$i]/@SinavDersSabitID'), ''), vKarsilik,
            ExtractValue(XMLData, '/Nodes/Dugum[$i]/@Sira'), ExtractValue(XMLData, '/Nodes/Dugum[$i]/@Baslangic'),
            ExtractValue(XMLData, '/Nodes/Dugum[$i]/@Bitis'), ExtractValue(XMLData, '/Nodes/Dugum[$i]/@BaslangicOrg'),
            ExtractValue(XMLData, '/Nodes/Dugum[$i]/@BitisOrg'),
            (SELECT MIN(f.AlanAdi) FROM SNV_OptikFormDetaylari f WHERE f.OptikFormAlanDBKarsilikID = vKarsilik));
    SET i = i + 1;
  END WHILE;
END$$

-- OptikFormlarDAL.Delete: the form with its fields.
CREATE PROCEDURE PRC_SNV_OptikFormlar_Delete(IN OptikFormID INT)
BEGIN
  DELETE FROM SNV_OptikFormDetaylari WHERE SNV_OptikFormDetaylari.OptikFormID = OptikFormID;
  DELETE FROM SNV_OptikFormlar WHERE SNV_OptikFormlar.OptikFormID = OptikFormID;
END$$

-- SinavOptikFormDetaylariDAL.DeleteBySinavOptikFormID: the fields of an exam's form.
CREATE PROCEDURE PRC_SNV_SinavOptikFormDetaylari_DeleteBySinavOptikFormID(IN SinavOptikFormID CHAR(36))
BEGIN
  DELETE FROM SNV_SinavOptikFormDetaylari WHERE SNV_SinavOptikFormDetaylari.SinavOptikFormID = SinavOptikFormID;
END$$

-- SinavOptikFormlariDAL.Delete: an exam's form (its fields go first, SinavOptikFormlariBLL.Delete).
CREATE PROCEDURE PRC_SNV_SinavOptikFormlari_Delete(IN SinavOptikFormID CHAR(36))
BEGIN
  DELETE FROM SNV_SinavOptikFormlari WHERE SNV_SinavOptikFormlari.SinavOptikFormID = SinavOptikFormID;
END$$

DELIMITER ;
