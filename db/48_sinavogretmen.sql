-- Exam management (SNV), job "choose which teachers may see / change the exam" (module
-- SinaviGorebilecekOgretmenler, DesktopModules/SinaviGorebilecekOgretmenler.ascx,
-- SinaviGorebilecekOgretmenlerDAL). The table SNV_SinaviGorebilecekOgretmenler and the
-- Get(sinavID, okulOgretmenID) procedure are in 33_sinav.sql.

-- A second teacher of the seeded school (no user account), to whom the seeded teacher's exam
-- can be shown.
INSERT INTO GNL_Kisiler (KisiID, CinsiyetID, Adi, Soyadi, TCKimlikNo, EPosta, Yasamiyor) VALUES
  ('c4800000-0001-4c5e-8a9b-000000000001', 1, 'Ayşe', 'Yıldız', 10000000482, 'ikinci@belterio.example', 0);

INSERT INTO GNL_OkulOgretmenler (OkulOgretmenID, OkulID, OgretmenID, isKomisyonUyesi) VALUES
  ('c4800000-0004-4c5e-8a9b-000000000001', '6b1d2f3a-0002-4c5e-8a9b-000000000001', 'c4800000-0001-4c5e-8a9b-000000000001', 0);

DELIMITER $$

-- The teachers of the exam's institution's schools who have no right on the exam yet (the
-- exam's own teacher left out).
CREATE OR REPLACE PROCEDURE PRC_SNV_SinaviGorebilecekOgretmenler_YetkisiOlmayanlar(IN SinavID CHAR(36))
BEGIN
  SELECT oo.OkulOgretmenID, o.OkulAdi, CONCAT(k.Adi, ' ', k.Soyadi) AS OgretmenAdSoyad
  FROM SNV_Sinavlar s
  JOIN GNL_Okullar so ON so.OkulID = s.OkulID
  JOIN GNL_Okullar o ON o.KurumID = so.KurumID
  JOIN GNL_OkulOgretmenler oo ON oo.OkulID = o.OkulID
  JOIN GNL_Kisiler k ON k.KisiID = oo.OgretmenID
  LEFT JOIN Portal_Users u ON u.UserID = s.UserID
  WHERE s.SinavID = SinavID
    AND NOT (oo.OgretmenID <=> u.KisiID)
    AND NOT EXISTS (SELECT 1 FROM SNV_SinaviGorebilecekOgretmenler g
                    WHERE g.SinavID = s.SinavID AND g.OkulOgretmenID = oo.OkulOgretmenID)
  ORDER BY o.OkulAdi, k.Adi, k.Soyadi;
END$$

-- The teachers who may see the exam, and whether they may change it.
CREATE OR REPLACE PROCEDURE PRC_SNV_SinaviGorebilecekOgretmenler_FindBySinavID(IN SinavID CHAR(36))
BEGIN
  SELECT g.SinaviGorebilecekOgretmenID, g.SinavID, g.OkulOgretmenID, g.isDegistirebilir,
         o.OkulAdi, CONCAT(k.Adi, ' ', k.Soyadi) AS OgretmenAdSoyad
  FROM SNV_SinaviGorebilecekOgretmenler g
  JOIN GNL_OkulOgretmenler oo ON oo.OkulOgretmenID = g.OkulOgretmenID
  JOIN GNL_Okullar o ON o.OkulID = oo.OkulID
  JOIN GNL_Kisiler k ON k.KisiID = oo.OgretmenID
  WHERE g.SinavID = SinavID
  ORDER BY o.OkulAdi, k.Adi, k.Soyadi;
END$$

-- The exams a teacher may see.
CREATE OR REPLACE PROCEDURE PRC_SNV_SinaviGorebilecekOgretmenler_FindByOkulOgretmenID(IN OkulOgretmenID CHAR(36))
BEGIN
  SELECT g.SinaviGorebilecekOgretmenID, g.SinavID, g.OkulOgretmenID, g.isDegistirebilir
  FROM SNV_SinaviGorebilecekOgretmenler g
  WHERE g.OkulOgretmenID = OkulOgretmenID;
END$$

CREATE OR REPLACE PROCEDURE PRC_SNV_SinaviGorebilecekOgretmenler_Save(INOUT SinaviGorebilecekOgretmenID CHAR(36),
  IN SinavID CHAR(36), IN OkulOgretmenID CHAR(36))
BEGIN
  INSERT INTO SNV_SinaviGorebilecekOgretmenler (SinaviGorebilecekOgretmenID, SinavID, OkulOgretmenID)
  VALUES (SinaviGorebilecekOgretmenID, SinavID, OkulOgretmenID)
  ON DUPLICATE KEY UPDATE SinavID = VALUES(SinavID), OkulOgretmenID = VALUES(OkulOgretmenID);
END$$

CREATE OR REPLACE PROCEDURE PRC_SNV_SinaviGorebilecekOgretmenler_Delete(IN SinaviGorebilecekOgretmenID CHAR(36))
BEGIN
  DELETE g FROM SNV_SinaviGorebilecekOgretmenler g WHERE g.SinaviGorebilecekOgretmenID = SinaviGorebilecekOgretmenID;
END$$

-- The exam's teachers listed in the XML (<ID SinaviDegistirecekOgretmenID="..."/>, the
-- SinaviGorebilecekOgretmenID of each) may change it; the others of the exam may not.
CREATE OR REPLACE PROCEDURE PRC_SNV_SinaviDegistirecekOgretmenler_SaveXML(IN SinavID CHAR(36), IN xml LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT ExtractValue(xml, 'count(/SinaviDegistirenler/ID)');
  UPDATE SNV_SinaviGorebilecekOgretmenler g SET g.isDegistirebilir = 0 WHERE g.SinavID = SinavID;
  WHILE i <= n DO
    UPDATE SNV_SinaviGorebilecekOgretmenler g SET g.isDegistirebilir = 1
    WHERE g.SinavID = SinavID
      AND g.SinaviGorebilecekOgretmenID = ExtractValue(xml, CONCAT('/SinaviDegistirenler/ID[', i, ']/@SinaviDegistirecekOgretmenID'));
    SET i = i + 1;
  END WHILE;
END$$

DELIMITER ;
