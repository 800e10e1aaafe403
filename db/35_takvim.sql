-- The school-year calendar (Sabitler > EgitimYiliTakvimi, also embedded in KA YillikPlan): one
-- row per day of a school's teaching year (DersYiliID) with its kind of day (TatilTurID), read
-- and saved through TakvimDAL (005). The page shows and sends the kinds by their letters
-- (TatilKodu): C Saturday, P Sunday, T holiday, blank a plain school day (stored as N).

-- Kinds of day (TakvimDAL.FIELD_TATILTURID); the page matches on TatilKodu.
CREATE TABLE GNL_TatilTurleri (
  TatilTurID INT NOT NULL PRIMARY KEY,
  TatilKodu CHAR(1) NOT NULL,
  TatilTuru VARCHAR(50) NOT NULL,
  UNIQUE KEY UX_GNL_TatilTurleri_TatilKodu (TatilKodu)
);

INSERT INTO GNL_TatilTurleri (TatilTurID, TatilKodu, TatilTuru) VALUES
  (1, 'N', 'Ders günü'), (2, 'C', 'Cumartesi'), (3, 'P', 'Pazar'), (4, 'T', 'Tatil');

-- The days of a teaching year (TakvimDAL, TABLE_NAME GNL_Takvimler).
CREATE TABLE GNL_Takvimler (
  TakvimID CHAR(36) NOT NULL PRIMARY KEY,
  DersYiliID CHAR(36) NOT NULL,
  TatilTurID INT NOT NULL,
  Tarih DATE NOT NULL,
  UNIQUE KEY UX_GNL_Takvimler_DersYiliID_Tarih (DersYiliID, Tarih)
);

DELIMITER $$

-- TakvimDAL.Find: the stored days of a teaching year with their letter (TatilKodu).
CREATE OR REPLACE PROCEDURE PRC_GNL_Takvim_Find(IN DersYiliID CHAR(36))
  SELECT t.TakvimID, t.DersYiliID, t.TatilTurID, t.Tarih, tt.TatilKodu
  FROM GNL_Takvimler t
  JOIN GNL_TatilTurleri tt ON tt.TatilTurID = t.TatilTurID
  WHERE t.DersYiliID = DersYiliID
  ORDER BY t.Tarih$$

-- TakvimDAL.SaveBatch: XMLData is <IDLIST><TAKVIM Tarih="dd.MM.yyyy" TatilTur="letter"/>...</IDLIST>
-- (the page's in-term days); each day is written (added or changed) for DersYiliID, a blank
-- letter as N. Result comes back true when all are written.
CREATE OR REPLACE PROCEDURE PRC_GNL_Takvim_SaveBatch(INOUT Result TINYINT(1), IN XMLData LONGTEXT, IN DersYiliID CHAR(36))
BEGIN
  DECLARE n INT DEFAULT ExtractValue(XMLData, 'count(/IDLIST/TAKVIM)');
  DECLARE i INT DEFAULT 1;
  DECLARE kod VARCHAR(1);
  WHILE i <= n DO
    SET kod = TRIM(ExtractValue(XMLData, CONCAT('/IDLIST/TAKVIM[', i, ']/@TatilTur')));
    INSERT INTO GNL_Takvimler (TakvimID, DersYiliID, TatilTurID, Tarih)
      SELECT UUID(), DersYiliID, tt.TatilTurID,
             STR_TO_DATE(ExtractValue(XMLData, CONCAT('/IDLIST/TAKVIM[', i, ']/@Tarih')), '%d.%m.%Y')
      FROM GNL_TatilTurleri tt WHERE tt.TatilKodu = IF(kod = '', 'N', kod)
      ON DUPLICATE KEY UPDATE TatilTurID = VALUES(TatilTurID);
    SET i = i + 1;
  END WHILE;
  SET Result = 1;
END$$

DELIMITER ;

-- A user who keeps the calendar: a school administrator who also teaches, in the seeded
-- institution and school (db/90_seed.sql). OkulYoneticisi opens the module (PortalCfg.xml's
-- VisibleRoles); the page enables its Save for the Ogretmen role only. Sign in on login.aspx
-- with: institution code 123456, user name takvim, password admin123 (the seed's stored value).
INSERT INTO GNL_Kisiler (KisiID, CinsiyetID, Adi, Soyadi, TCKimlikNo, EPosta, Yasamiyor) VALUES
  ('6b1d2f3a-0035-4c5e-8a9b-000000000001', 2, 'Takvim', 'Öğretmeni', 10000000218, 'takvim@belterio.example', 0);

INSERT INTO Portal_Users (UserID, KurumID, KisiID, KullaniciTurID, Password, UserName, IsActive, KayitTarihi) VALUES
  ('6b1d2f3a-0035-4c5e-8a9b-000000000002', '6b1d2f3a-0001-4c5e-8a9b-000000000001', '6b1d2f3a-0035-4c5e-8a9b-000000000001',
   3, '1u2T0dXgzKJOJFv6GQI9Gfw==', 'takvim', 1, '2011-09-01');

INSERT INTO Portal_UserRoles (UserRoleID, UserID, RoleID) VALUES
  ('6b1d2f3a-0035-4c5e-8a9b-000000000003', '6b1d2f3a-0035-4c5e-8a9b-000000000002', 17),
  ('6b1d2f3a-0035-4c5e-8a9b-000000000004', '6b1d2f3a-0035-4c5e-8a9b-000000000002', 2);
