-- Curriculum models (ModelEkleme.ascx: ModelDuzeyBLL / ModelDuzeyDAL, ModelDetaylariBLL /
-- ModelDetaylariDAL, OgretimProgramiBLL.FindByModelID; parts 009, 010): the levels (unit, topic,
-- outcome...), the models as ordered chains of levels, and the programmes that use a model
-- (KA_OgretimProgramlari, 10_ka.sql).

-- Levels (ModelDuzeyDAL): one is the outcome level (IsKazanim), which must end every model.
CREATE TABLE IF NOT EXISTS KA_ModelDuzeyler (
  DuzeyID CHAR(36) NOT NULL PRIMARY KEY,
  DuzeyAciklama VARCHAR(100) NOT NULL,
  IsKazanim TINYINT(1) NOT NULL DEFAULT 0
);

-- Models (ModellerDAL): the level count of each model.
CREATE TABLE IF NOT EXISTS KA_Modeller (
  ModelID CHAR(36) NOT NULL PRIMARY KEY,
  DuzeySayisi INT NOT NULL
);

-- A model's levels in order (ModelDetaylariDAL).
CREATE TABLE IF NOT EXISTS KA_ModelDetaylar (
  ModelDetayID CHAR(36) NOT NULL PRIMARY KEY,
  ModelID CHAR(36) NOT NULL,
  Sira INT NOT NULL,
  DuzeyID CHAR(36) NOT NULL
);

-- The outcome level: no page creates it (new levels are saved as not outcomes).
INSERT IGNORE INTO KA_ModelDuzeyler (DuzeyID, DuzeyAciklama, IsKazanim)
VALUES ('6b1f0c3e-5a2d-4c1e-9f00-000000000001', 'Kazanım', 1);

DELIMITER $$

-- ModelDuzeyDAL.Find: every level (the module's list of levels).
CREATE OR REPLACE PROCEDURE PRC_KA_ModelDuzey_Find()
BEGIN
  SELECT d.DuzeyID, d.DuzeyAciklama, d.IsKazanim
  FROM KA_ModelDuzeyler d
  ORDER BY d.IsKazanim, d.DuzeyAciklama;
END$$

-- ModelDuzeyDAL.Get (MaintainableDAL.GetByID): one level.
CREATE OR REPLACE PROCEDURE PRC_KA_ModelDuzey_Get(IN DuzeyID CHAR(36))
BEGIN
  SELECT d.DuzeyID, d.DuzeyAciklama, d.IsKazanim
  FROM KA_ModelDuzeyler d
  WHERE d.DuzeyID = DuzeyID;
END$$

-- ModelDuzeyDAL.Save: a new level (not an outcome); its DuzeyID comes back.
CREATE OR REPLACE PROCEDURE PRC_KA_ModelDuzey_Save(IN DuzeyAciklama VARCHAR(100), OUT DuzeyID CHAR(36))
BEGIN
  SET DuzeyID = UUID();
  INSERT INTO KA_ModelDuzeyler (DuzeyID, DuzeyAciklama, IsKazanim) VALUES (DuzeyID, DuzeyAciklama, 0);
END$$

-- ModelDetaylariDAL.FindAllModels: every model's levels, a model's rows together and in order.
CREATE OR REPLACE PROCEDURE PRC_KA_ModelDetay_FindWithModelID()
BEGIN
  SELECT md.ModelDetayID, md.ModelID, md.Sira, md.DuzeyID, d.DuzeyAciklama, d.IsKazanim
  FROM KA_ModelDetaylar md
  JOIN KA_ModelDuzeyler d ON d.DuzeyID = md.DuzeyID
  ORDER BY md.ModelID, md.Sira;
END$$

-- ModelDetaylariDAL.Save(modelID, duzeySayisi, xml): a new model (ModelID empty) gets its ID;
-- its levels are (re)written from <Model><Detay Sira=".." DuzeyID=".."/>...</Model>.
CREATE OR REPLACE PROCEDURE PRC_KA_ModelDetay_Save_Xml(INOUT ModelID CHAR(36), IN DuzeySayisi SMALLINT,
  IN XMLData LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT ExtractValue(XMLData, 'count(/Model/Detay)');
  IF ModelID IS NULL OR NOT EXISTS (SELECT 1 FROM KA_Modeller m WHERE m.ModelID = ModelID) THEN
    IF ModelID IS NULL THEN
      SET ModelID = UUID();
    END IF;
    INSERT INTO KA_Modeller (ModelID, DuzeySayisi) VALUES (ModelID, DuzeySayisi);
  ELSE
    UPDATE KA_Modeller m SET m.DuzeySayisi = DuzeySayisi WHERE m.ModelID = ModelID;
    DELETE FROM KA_ModelDetaylar WHERE KA_ModelDetaylar.ModelID = ModelID;
  END IF;
  WHILE i <= n DO
    INSERT INTO KA_ModelDetaylar (ModelDetayID, ModelID, Sira, DuzeyID)
    VALUES (UUID(), ModelID, ExtractValue(XMLData, '/Model/Detay[$i]/@Sira'),
            ExtractValue(XMLData, '/Model/Detay[$i]/@DuzeyID'));
    SET i = i + 1;
  END WHILE;
END$$

-- OgretimProgramiDAL.FindByModelID: the programmes built on a model.
CREATE OR REPLACE PROCEDURE PRC_KA_OgretimProgrami_FindByModelID(IN ModelID CHAR(36))
BEGIN
  SELECT o.OgretimProgramiID, o.DersHavuzuID, o.ModelID, o.ToplamDersSaati, o.IsSecmeli, o.SureGirilenDuzeyID
  FROM KA_OgretimProgramlari o
  WHERE o.ModelID = ModelID;
END$$

DELIMITER ;
