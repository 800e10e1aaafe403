-- Import and year-change jobs (issue 11): the year-change of students
-- (DesktopModules/Aktarim/YeniYilOgrenciAktarimIslemleri.ascx, Menu_YeniYilOgrenciAktarimIslemleri)
-- and institutions from a file (DesktopModules/Aktarim/DosyadanKurumAktarim.ascx,
-- Menu_DosyadanKurumAktarim). Tables GNL_OkulSeviyeleri, GNL_Siniflar, GNL_Ogrenciler, GNL_Kisiler,
-- Portal_Users, GNL_Kurumlar and GNL_BagliKurumlar are in 02_gnl_portal.sql, GNL_Adresler and
-- GNL_IletisimBilgileri in 36_okul.sql.

-- Last teaching year (2010-2011) of the seeded school, which no page makes (the pages work in the
-- current year): its grade 5, class 5-G and two students in it, to take into the new year.
INSERT INTO GNL_OkulSeviyeleri (OkulSeviyeID, OkulID, SeviyeID, EgitimYiliID) VALUES
  ('6b1d2f3a-6111-4c5e-8a9b-000000000001', '6b1d2f3a-0002-4c5e-8a9b-000000000001', 5, 2010);
INSERT INTO GNL_Siniflar (SinifID, OkulSeviyeID, SinifKodu, SinifKapasitesi) VALUES
  ('6b1d2f3a-6112-4c5e-8a9b-000000000001', '6b1d2f3a-6111-4c5e-8a9b-000000000001', '5-G', 30);
INSERT INTO GNL_Kisiler (KisiID, CinsiyetID, Adi, Soyadi, TCKimlikNo, Yasamiyor) VALUES
  ('6b1d2f3a-6113-4c5e-8a9b-000000000001', 1, 'Geçen', 'Yılın Birincisi', 61100000011, 0),
  ('6b1d2f3a-6113-4c5e-8a9b-000000000002', 2, 'Geçen', 'Yılın İkincisi', 61100000012, 0);
INSERT INTO Portal_Users (UserID, KurumID, KisiID, KullaniciTurID, Password, UserName, IsActive, KayitTarihi) VALUES
  ('6b1d2f3a-6114-4c5e-8a9b-000000000001', '6b1d2f3a-0001-4c5e-8a9b-000000000001', '6b1d2f3a-6113-4c5e-8a9b-000000000001',
   1, '1xbGz8kSzdFzOOS0eScbr+g==', '61100000011', 1, '2010-09-01'),
  ('6b1d2f3a-6114-4c5e-8a9b-000000000002', '6b1d2f3a-0001-4c5e-8a9b-000000000001', '6b1d2f3a-6113-4c5e-8a9b-000000000002',
   1, '1xbGz8kSzdFzOOS0eScbr+g==', '61100000012', 1, '2010-09-01');
INSERT INTO GNL_Ogrenciler (OgrenciID, UserID, SinifID, OgrenciNumarasi) VALUES
  ('6b1d2f3a-6115-4c5e-8a9b-000000000001', '6b1d2f3a-6114-4c5e-8a9b-000000000001', '6b1d2f3a-6112-4c5e-8a9b-000000000001', 6111),
  ('6b1d2f3a-6115-4c5e-8a9b-000000000002', '6b1d2f3a-6114-4c5e-8a9b-000000000002', '6b1d2f3a-6112-4c5e-8a9b-000000000001', 6112);

DELIMITER $$

-- SiniflarDAL.FindByOkulIDEgitimYiliID: the school's classes in a teaching year with their grade
-- (SeviyeID), lowest grade first.
CREATE OR REPLACE PROCEDURE PRC_GNL_Siniflar_FindByOkulIDEgitimYiliID(IN OkulID CHAR(36), IN EgitimYiliID INT)
BEGIN
  SELECT s.SinifID, s.OkulSeviyeID, os.SeviyeID, s.MekanID, s.SinifKodu, s.SinifKapasitesi
  FROM GNL_Siniflar s
  JOIN GNL_OkulSeviyeleri os ON os.OkulSeviyeID = s.OkulSeviyeID
  WHERE os.OkulID = OkulID AND os.EgitimYiliID = EgitimYiliID
  ORDER BY os.SeviyeID, s.SinifKodu;
END$$

-- OgrencilerDAL.FindByOkulIdEgitimYiliIdSeviyeIdTargetEgitimYiliIdSeviyeId (name cut to 64): the
-- students of the school's grade in a teaching year (person, number, class) who have no class
-- yet in the target year.
CREATE OR REPLACE PROCEDURE PRC_GNL_Ogrenciler_FindByOkulIDEgitimYiliIDSeviyeIDTargetEgitimY(IN OkulID CHAR(36),
  IN EgitimYiliID INT, IN SeviyeID INT, IN TargetEgitimYiliID INT, IN TargetSeviyeID INT)
BEGIN
  SELECT o.OgrenciID, o.UserID, o.OgrenciNumarasi, s.SinifID, s.SinifKodu, k.Adi, k.Soyadi, k.TCKimlikNo
  FROM GNL_Ogrenciler o
  JOIN GNL_Siniflar s ON s.SinifID = o.SinifID
  JOIN GNL_OkulSeviyeleri os ON os.OkulSeviyeID = s.OkulSeviyeID
  JOIN Portal_Users u ON u.UserID = o.UserID
  JOIN GNL_Kisiler k ON k.KisiID = u.KisiID
  WHERE os.OkulID = OkulID AND os.EgitimYiliID = EgitimYiliID AND os.SeviyeID = SeviyeID
    AND NOT EXISTS (SELECT 1 FROM GNL_Ogrenciler yo
                    JOIN GNL_Siniflar ys ON ys.SinifID = yo.SinifID
                    JOIN GNL_OkulSeviyeleri yos ON yos.OkulSeviyeID = ys.OkulSeviyeID
                    WHERE yo.UserID = o.UserID AND yos.OkulID = OkulID AND yos.EgitimYiliID = TargetEgitimYiliID)
  ORDER BY o.OgrenciNumarasi;
END$$

-- OgrencilerDAL.SaveYeniYilOgrencileri: each <Nodes><Dugum SinifID UserID OgrenciNumarasi/></Nodes>
-- puts the user with the number into the chosen class of the new year.
CREATE OR REPLACE PROCEDURE PRC_GNL_Ogrenciler_Save_YeniYilOgrencileri_XML(IN OkulID CHAR(36), IN EgitimYiliID INT,
  IN SeviyeID INT, IN XMLData LONGTEXT)
BEGIN
  DECLARE n INT DEFAULT ExtractValue(XMLData, 'count(/Nodes/Dugum)');
  DECLARE i INT DEFAULT 1;
  WHILE i <= n DO
    INSERT INTO GNL_Ogrenciler (OgrenciID, UserID, SinifID, OgrenciNumarasi)
    VALUES (UUID(), ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@UserID')),
            ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@SinifID')),
            NULLIF(ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@OgrenciNumarasi')), ''));
    SET i = i + 1;
  END WHILE;
END$$

-- KurumDAL.DosyaKurumlariSaveXml: each <Nodes><Dugum ALRINIAKodu KurumAdi IlceID AlriniaKurumTurID/>
-- </Nodes> not yet known by its code becomes an institution of type KurumTurID under UstKurumID,
-- with a contact record whose address is in the district.
CREATE OR REPLACE PROCEDURE PRC_GNL_Kurumlar_DosyaKurumlari_Save_Xml(IN UstKurumID CHAR(36), IN KurumTurID INT,
  IN XMLData LONGTEXT)
BEGIN
  DECLARE n INT DEFAULT ExtractValue(XMLData, 'count(/Nodes/Dugum)');
  DECLARE i INT DEFAULT 1;
  DECLARE kod BIGINT;
  DECLARE kurumID, adresID, iletisimBilgiID CHAR(36);
  WHILE i <= n DO
    SET kod = ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@ALRINIAKodu'));
    IF NOT EXISTS (SELECT 1 FROM GNL_Kurumlar k WHERE k.ALRINIAKodu = kod) THEN
      SET kurumID = UUID(), adresID = UUID(), iletisimBilgiID = UUID();
      INSERT INTO GNL_Adresler (AdresID, IlceID)
      VALUES (adresID, ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@IlceID')));
      INSERT INTO GNL_IletisimBilgileri (IletisimBilgiID, AdresID) VALUES (iletisimBilgiID, adresID);
      INSERT INTO GNL_Kurumlar (KurumID, KurumAdi, KurumTurID, AlriniaKurumTurID, IletisimBilgiID, ALRINIAKodu)
      VALUES (kurumID, ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@KurumAdi')), KurumTurID,
              ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@AlriniaKurumTurID')), iletisimBilgiID, kod);
      INSERT INTO GNL_BagliKurumlar (BagliKurumID, UstKurumID, KurumID) VALUES (UUID(), UstKurumID, kurumID);
    END IF;
    SET i = i + 1;
  END WHILE;
END$$

-- KurumDAL.Remove (KurumBLL.Remove): an institution with its links, contact record and address.
CREATE OR REPLACE PROCEDURE PRC_UTL_Kurum_Remove(IN KurumID CHAR(36))
BEGIN
  DECLARE iletisimBilgiID CHAR(36) DEFAULT (SELECT k.IletisimBilgiID FROM GNL_Kurumlar k WHERE k.KurumID = KurumID);
  DELETE FROM GNL_BagliKurumlar WHERE GNL_BagliKurumlar.KurumID = KurumID OR GNL_BagliKurumlar.UstKurumID = KurumID;
  DELETE FROM GNL_Kurumlar WHERE GNL_Kurumlar.KurumID = KurumID;
  DELETE FROM GNL_Adresler WHERE AdresID = (SELECT b.AdresID FROM GNL_IletisimBilgileri b WHERE b.IletisimBilgiID = iletisimBilgiID);
  DELETE FROM GNL_IletisimBilgileri WHERE IletisimBilgiID = iletisimBilgiID;
END$$

DELIMITER ;
