-- Guidance (YNL), job "the school's success bands" (module BasariSinirlariTanimlama,
-- DesktopModules/Yonlendirme/BasariSinirlariTanimlama.ascx, Menu_Yonlendirme_BasariSinirlariTanimlama):
-- OkulBasariYuzdesiAraliklariDAL Find / Save / Delete. The page edits the rows that Find gives and
-- has no add button: a school with no bands of its own for the year is offered the general bands
-- (rows with no OkulID, seeded here), which its first Save stores as the school's own.

CREATE TABLE IF NOT EXISTS YNL_OkulBasariYuzdesiAraliklari (
  OkulBasariYuzdesiAraliklariID CHAR(36) NOT NULL PRIMARY KEY,
  OkulID CHAR(36) NULL,
  EgitimYiliID INT NULL,
  Baslangic DECIMAL(5,2) NOT NULL,
  Bitis DECIMAL(5,2) NOT NULL,
  Aciklama VARCHAR(100) NOT NULL DEFAULT ''
);

-- The general bands: the five marks of the school grade scale.
INSERT IGNORE INTO YNL_OkulBasariYuzdesiAraliklari (OkulBasariYuzdesiAraliklariID, OkulID, EgitimYiliID, Baslangic, Bitis, Aciklama) VALUES
  ('6b1d2f3a-6241-4c5e-8a9b-000000000001', NULL, NULL, 0, 44.99, 'Geçmez'),
  ('6b1d2f3a-6241-4c5e-8a9b-000000000002', NULL, NULL, 45, 54.99, 'Geçer'),
  ('6b1d2f3a-6241-4c5e-8a9b-000000000003', NULL, NULL, 55, 69.99, 'Orta'),
  ('6b1d2f3a-6241-4c5e-8a9b-000000000004', NULL, NULL, 70, 84.99, 'İyi'),
  ('6b1d2f3a-6241-4c5e-8a9b-000000000005', NULL, NULL, 85, 100, 'Pekiyi');

DELIMITER $$

-- OkulBasariYuzdesiAraliklariDAL.Find: the school's bands in the year, lowest first; when it has
-- none, the general bands without their ID (so that Save adds them for the school).
CREATE OR REPLACE PROCEDURE PRC_YNL_FindOkulBasariYuzdesiAraliklari(IN OkulID CHAR(36), IN EgitimYiliID INT)
BEGIN
  IF EXISTS (SELECT 1 FROM YNL_OkulBasariYuzdesiAraliklari a WHERE a.OkulID = OkulID AND a.EgitimYiliID = EgitimYiliID) THEN
    SELECT a.OkulBasariYuzdesiAraliklariID, a.OkulID, a.EgitimYiliID, a.Baslangic, a.Bitis, a.Aciklama
    FROM YNL_OkulBasariYuzdesiAraliklari a
    WHERE a.OkulID = OkulID AND a.EgitimYiliID = EgitimYiliID
    ORDER BY a.Baslangic;
  ELSE
    SELECT CAST(NULL AS CHAR(36)) AS OkulBasariYuzdesiAraliklariID, OkulID, EgitimYiliID, a.Baslangic, a.Bitis, a.Aciklama
    FROM YNL_OkulBasariYuzdesiAraliklari a
    WHERE a.OkulID IS NULL
    ORDER BY a.Baslangic;
  END IF;
END$$

-- OkulBasariYuzdesiAraliklariDAL.Save: a band with no ID gets one here; an existing one is updated.
CREATE OR REPLACE PROCEDURE PRC_FindOkulBasariYuzdesiAraliklari_Save(INOUT OkulBasariYuzdesiAraliklariID CHAR(36),
  IN OkulID CHAR(36), IN EgitimYiliID INT, IN Baslangic DECIMAL(5,2), IN Bitis DECIMAL(5,2), IN Aciklama VARCHAR(100))
BEGIN
  IF OkulBasariYuzdesiAraliklariID IS NULL THEN
    SET OkulBasariYuzdesiAraliklariID = UUID();
    INSERT INTO YNL_OkulBasariYuzdesiAraliklari (OkulBasariYuzdesiAraliklariID, OkulID, EgitimYiliID, Baslangic, Bitis, Aciklama)
    VALUES (OkulBasariYuzdesiAraliklariID, OkulID, EgitimYiliID, Baslangic, Bitis, Aciklama);
  ELSE
    UPDATE YNL_OkulBasariYuzdesiAraliklari a SET a.Baslangic = Baslangic, a.Bitis = Bitis, a.Aciklama = Aciklama
    WHERE a.OkulBasariYuzdesiAraliklariID = OkulBasariYuzdesiAraliklariID;
  END IF;
END$$

-- OkulBasariYuzdesiAraliklariDAL.Delete (MaintainableDAL.Delete by the ID field).
CREATE OR REPLACE PROCEDURE PRC_OkulBasariYuzdesiAraliklari_Delete(IN OkulBasariYuzdesiAraliklariID CHAR(36))
BEGIN
  DELETE FROM YNL_OkulBasariYuzdesiAraliklari WHERE YNL_OkulBasariYuzdesiAraliklari.OkulBasariYuzdesiAraliklariID = OkulBasariYuzdesiAraliklariID;
END$$

DELIMITER ;
