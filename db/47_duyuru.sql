-- Exam management (SNV), job "announce the exam" (module SinavDuyurulari,
-- DesktopModules/Sinav/SinavDuyurulari.ascx). The table SNV_SinavDuyurulari and the home page's
-- PRC_SNV_SinavDuyurulari_Find are in 17_snv.sql. Here: the student list of the active exam
-- (SinavOgrencileriDAL.FindByOkulIDSinavIDDersYiliID), the save of the announcements as XML
-- (SinavDuyurulariDAL.SaveXML), and one student of class 5-A (db/44_ogrenci.sql) who takes the
-- seeded exam SNVLRM1 (db/43_sinavlarim.sql): user ogrenci, password ogretmen123 (the same
-- PortalSecurity.Encrypt text as the teacher's in 33_sinav.sql), with a parent's e-mail.

INSERT INTO GNL_Kisiler (KisiID, CinsiyetID, Adi, Soyadi, TCKimlikNo, EPosta, Yasamiyor) VALUES
  ('c4700000-0001-4c5e-8a9b-000000000001', 1, 'Duyuru', 'Öğrenci', 10000000478, 'ogrenci@belterio.example', 0),
  ('c4700000-0001-4c5e-8a9b-000000000002', 2, 'Duyuru', 'Veli', 10000000486, 'veli@belterio.example', 0);

INSERT INTO Portal_Users (UserID, KurumID, KisiID, KullaniciTurID, Password, UserName, IsActive, KayitTarihi) VALUES
  ('c4700000-0002-4c5e-8a9b-000000000001', '6b1d2f3a-0001-4c5e-8a9b-000000000001', 'c4700000-0001-4c5e-8a9b-000000000001',
   1, '1xbGz8kSzdFzOOS0eScbr+g==', 'ogrenci', 1, '2011-09-01');

INSERT INTO Portal_UserRoles (UserRoleID, UserID, RoleID) VALUES
  ('c4700000-0003-4c5e-8a9b-000000000001', 'c4700000-0002-4c5e-8a9b-000000000001', 3);

INSERT INTO GNL_Ogrenciler (OgrenciID, UserID, SinifID, OgrenciNumarasi, OsymSifre) VALUES
  ('c4700000-0004-4c5e-8a9b-000000000001', 'c4700000-0002-4c5e-8a9b-000000000001', '6b1d2f3a-4401-4c5e-8a9b-000000000001', 47, NULL);

INSERT INTO GNL_OgrenciYakinlari (OgrenciYakinlariID, OgrenciID, KisiID, Veli) VALUES
  ('c4700000-0005-4c5e-8a9b-000000000001', 'c4700000-0004-4c5e-8a9b-000000000001', 'c4700000-0001-4c5e-8a9b-000000000002', 1);

-- The seeded school's part in the exam (as YeniSinav writes it for a new exam).
INSERT INTO SNV_SinavKurumlari (SinavKurumID, SinavID, BagliKurumID) VALUES
  ('c4700000-0008-4c5e-8a9b-000000000001', 'c4300000-0001-4c5e-8a9b-000000000001', '6b1d2f3a-0001-4c5e-8a9b-000000000001');
INSERT INTO SNV_SinavOkullari (SinavOkulID, SinavKurumID, OkulID) VALUES
  ('c4700000-0009-4c5e-8a9b-000000000001', 'c4700000-0008-4c5e-8a9b-000000000001', '6b1d2f3a-0002-4c5e-8a9b-000000000001');

INSERT INTO SNV_SinavSiniflari (SinavSinifID, SinavID, MekanID, SinifKodu, Aciklama, SinavTarihi) VALUES
  ('c4700000-0006-4c5e-8a9b-000000000001', 'c4300000-0001-4c5e-8a9b-000000000001', NULL, '5-A', NULL, '2012-04-10 09:30:00');

INSERT INTO SNV_SinavOgrencileri (SinavOgrenciID, SinavSinifID, UserID, SinavKitapcikID, SinavaGirecegiOkulID, SinavOkulID, OgrenciNumarasi, MekanYeriSiraNo) VALUES
  ('c4700000-0007-4c5e-8a9b-000000000001', 'c4700000-0006-4c5e-8a9b-000000000001', 'c4700000-0002-4c5e-8a9b-000000000001',
   NULL, '6b1d2f3a-0002-4c5e-8a9b-000000000001', 'c4700000-0009-4c5e-8a9b-000000000001', 47, NULL);

DELIMITER $$

-- SinavOgrencileriDAL.FindByOkulIDSinavIDDersYiliID: the exam's students of the school with the
-- columns the announcement grid shows (class, number, name, e-mail, the parent's e-mail) and
-- their OgrenciID, UserID and SinavOkulID.
CREATE OR REPLACE PROCEDURE PRC_SNV_SinavOgrencileri_Find_ByOkulIDSinavIDDersYiliID(IN OkulID CHAR(36), IN SinavID CHAR(36), IN DersYiliID CHAR(36))
BEGIN
  SELECT ss.SinifKodu, o.OgrenciNumarasi, k.Adi, k.Soyadi, k.EPosta,
         COALESCE((SELECT vk.EPosta FROM GNL_OgrenciYakinlari y JOIN GNL_Kisiler vk ON vk.KisiID = y.KisiID
                   WHERE y.OgrenciID = o.OgrenciID AND y.Veli = 1 LIMIT 1), '') AS VeliEPosta,
         o.OgrenciID, so.UserID, so.SinavOkulID
  FROM SNV_SinavOgrencileri so
  JOIN SNV_SinavSiniflari ss ON ss.SinavSinifID = so.SinavSinifID
  JOIN Portal_Users u ON u.UserID = so.UserID
  JOIN GNL_Kisiler k ON k.KisiID = u.KisiID
  LEFT JOIN GNL_Ogrenciler o ON o.UserID = so.UserID
  WHERE ss.SinavID = SinavID AND (so.SinavaGirecegiOkulID = OkulID OR so.SinavaGirecegiOkulID IS NULL)
  ORDER BY ss.SinifKodu, o.OgrenciNumarasi, k.Adi, k.Soyadi;
END$$

-- SinavDuyurulariDAL.SaveXML: one announcement per <Duyuru> of <SinavDuyurulari>; an empty ID
-- gets a new one, an empty date today's, empty IDs are stored as NULL.
CREATE OR REPLACE PROCEDURE PRC_SNV_SinavDuyurulari_Save_XML(IN SinavDuyurulariXML LONGTEXT)
BEGIN
  DECLARE n INT DEFAULT ExtractValue(SinavDuyurulariXML, 'count(/SinavDuyurulari/Duyuru)');
  DECLARE i INT DEFAULT 1;
  DECLARE p VARCHAR(100);
  WHILE i <= n DO
    SET p = CONCAT('/SinavDuyurulari/Duyuru[', i, ']/@');
    INSERT INTO SNV_SinavDuyurulari (SinavDuyuruID, KurumID, SinavOkulID, UserID, SinavDuyuruTuruID, Mesaj, Baslik, isAktif, DuyuruTarihi)
    VALUES (COALESCE(NULLIF(ExtractValue(SinavDuyurulariXML, CONCAT(p, 'SinavDuyuruID')), ''), UUID()),
            NULLIF(ExtractValue(SinavDuyurulariXML, CONCAT(p, 'KurumID')), ''),
            NULLIF(ExtractValue(SinavDuyurulariXML, CONCAT(p, 'SinavOkulID')), ''),
            NULLIF(ExtractValue(SinavDuyurulariXML, CONCAT(p, 'UserID')), ''),
            ExtractValue(SinavDuyurulariXML, CONCAT(p, 'SinavDuyuruTuruID')),
            ExtractValue(SinavDuyurulariXML, CONCAT(p, 'Mesaj')),
            ExtractValue(SinavDuyurulariXML, CONCAT(p, 'Baslik')),
            ExtractValue(SinavDuyurulariXML, CONCAT(p, 'isAktif')) = 'True',
            COALESCE(NULLIF(ExtractValue(SinavDuyurulariXML, CONCAT(p, 'DuyuruTarihi')), ''), NOW()));
    SET i = i + 1;
  END WHILE;
END$$

DELIMITER ;
