-- Import and year-change jobs (issue 11): the year-change of students
-- (DesktopModules/Aktarim/YeniYilOgrenciAktarimIslemleri.ascx, Menu_YeniYilOgrenciAktarimIslemleri)
-- and institutions from a file (DesktopModules/Aktarim/DosyadanKurumAktarim.ascx,
-- Menu_DosyadanKurumAktarim) and exam students from a file
-- (DesktopModules/Aktarim/DosyadanSinavOgrencisiAktarim.ascx, Menu_DosyadanSinavOgrencisiAktarim).
-- The exam tables are in 17_snv.sql. Tables GNL_OkulSeviyeleri, GNL_Siniflar, GNL_Ogrenciler, GNL_Kisiler,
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

-- SinavOgrencileriDAL.CsvSinavOgrencileriFindXml: one row for each student of the file
-- (<Nodes><Dugum Sira TCKimlikNo Adi Soyadi OgrenciNumarasi SinifKodu EPosta CepTelefonu CinsiyetID
-- Sifre/></Nodes>) with where the person of that TC number stands: already an exam student at this
-- school or at another school of the exam, a new person, or else a person the system knows (a
-- known person shows the registered name).
CREATE OR REPLACE PROCEDURE PRC_SNV_SinavOgrencileri_CsvOgrencileri_Find_Xml(IN XMLData LONGTEXT, IN SinavID CHAR(36),
  IN OkulID CHAR(36))
BEGIN
  DECLARE n INT DEFAULT ExtractValue(XMLData, 'count(/Nodes/Dugum)');
  DECLARE i INT DEFAULT 1;
  DROP TEMPORARY TABLE IF EXISTS TMP_CsvOgrencileri;
  CREATE TEMPORARY TABLE TMP_CsvOgrencileri (Sira INT, TCKimlikNo VARCHAR(20), Adi VARCHAR(100), Soyadi VARCHAR(100),
    OgrenciNumarasi VARCHAR(20), SinifKodu VARCHAR(20), EPosta VARCHAR(100), CepTelefonu VARCHAR(20), CinsiyetID VARCHAR(10));
  WHILE i <= n DO
    INSERT INTO TMP_CsvOgrencileri VALUES (
      ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@Sira')), ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@TCKimlikNo')),
      ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@Adi')), ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@Soyadi')),
      ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@OgrenciNumarasi')), ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@SinifKodu')),
      ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@EPosta')), ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@CepTelefonu')),
      ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@CinsiyetID')));
    SET i = i + 1;
  END WHILE;
  SELECT x.Sira, x.TCKimlikNo, COALESCE(k.Adi, x.Adi) AS Adi, COALESCE(k.Soyadi, x.Soyadi) AS Soyadi, x.OgrenciNumarasi,
         x.SinifKodu, x.EPosta, x.CepTelefonu, COALESCE(k.CinsiyetID, x.CinsiyetID) AS CinsiyetID, '' AS Sifre,
         CASE WHEN sok.OkulID = OkulID THEN 1 ELSE 0 END AS isSinavOkulundaSinavOgrencisiOlarakKayitli,
         CASE WHEN sok.OkulID <> OkulID THEN 1 ELSE 0 END AS isSinavOkullariFarkliOkulSinavOgrencisiOlarakKayitli,
         CASE WHEN k.KisiID IS NULL THEN 1 ELSE 0 END AS isSinavOkulundaKayitliOlmayanYeniSinavOgrencisi
  FROM TMP_CsvOgrencileri x
  LEFT JOIN GNL_Kisiler k ON k.KisiID = (SELECT MIN(k2.KisiID) FROM GNL_Kisiler k2 WHERE k2.TCKimlikNo = x.TCKimlikNo)
  LEFT JOIN SNV_SinavOgrencileri so ON so.SinavOgrenciID = (
    SELECT MIN(so2.SinavOgrenciID) FROM SNV_SinavOgrencileri so2
    JOIN SNV_SinavSiniflari ss ON ss.SinavSinifID = so2.SinavSinifID
    JOIN Portal_Users u ON u.UserID = so2.UserID
    WHERE ss.SinavID = SinavID AND u.KisiID = k.KisiID)
  LEFT JOIN SNV_SinavOkullari sok ON sok.SinavOkulID = so.SinavOkulID
  ORDER BY x.Sira;
  DROP TEMPORARY TABLE TMP_CsvOgrencileri;
END$$

-- SinavOgrencileriDAL.CsvSinavOgrencileriSaveXml: each <Nodes><Dugum CinsiyetID Adi Soyadi TCKimlikNo
-- EPosta CepTelefonu OgrenciNumarasi SinifKodu Password/></Nodes> becomes a person, a student user
-- of the school's institution (user name the TC number, role Ogrenci) and a student of the exam at
-- the school, in the exam class of that code (made when the exam has none).
CREATE OR REPLACE PROCEDURE PRC_SNV_SinavOgrencileri_CsvOgrencileri_Save_XML(IN XMLData LONGTEXT, IN OkulID CHAR(36),
  IN SinavID CHAR(36))
BEGIN
  DECLARE n INT DEFAULT ExtractValue(XMLData, 'count(/Nodes/Dugum)');
  DECLARE i INT DEFAULT 1;
  DECLARE kisiID, userID, sinavSinifID CHAR(36);
  DECLARE sinifKodu VARCHAR(20);
  DECLARE kurumID CHAR(36) DEFAULT (SELECT o.KurumID FROM GNL_Okullar o WHERE o.OkulID = OkulID);
  DECLARE sinavOkulID CHAR(36) DEFAULT (SELECT MIN(sok.SinavOkulID) FROM SNV_SinavOkullari sok
    JOIN SNV_SinavKurumlari sk ON sk.SinavKurumID = sok.SinavKurumID WHERE sk.SinavID = SinavID AND sok.OkulID = OkulID);
  WHILE i <= n DO
    SET kisiID = UUID(), userID = UUID(), sinifKodu = ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@SinifKodu'));
    INSERT INTO GNL_Kisiler (KisiID, CinsiyetID, Adi, Soyadi, TCKimlikNo, EPosta, CepTelefonu)
    VALUES (kisiID, ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@CinsiyetID')),
            ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@Adi')), ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@Soyadi')),
            ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@TCKimlikNo')), ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@EPosta')),
            ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@CepTelefonu')));
    INSERT INTO Portal_Users (UserID, KurumID, KisiID, KullaniciTurID, Password, UserName, IsActive, KayitTarihi)
    VALUES (userID, kurumID, kisiID, 1, ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@Password')),
            ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@TCKimlikNo')), 1, NOW());
    INSERT INTO Portal_UserRoles (UserRoleID, UserID, RoleID) VALUES (UUID(), userID, 3);
    SET sinavSinifID = (SELECT MIN(ss.SinavSinifID) FROM SNV_SinavSiniflari ss WHERE ss.SinavID = SinavID AND ss.SinifKodu = sinifKodu);
    IF sinavSinifID IS NULL THEN
      SET sinavSinifID = UUID();
      INSERT INTO SNV_SinavSiniflari (SinavSinifID, SinavID, SinifKodu) VALUES (sinavSinifID, SinavID, sinifKodu);
    END IF;
    INSERT INTO SNV_SinavOgrencileri (SinavOgrenciID, SinavSinifID, UserID, SinavaGirecegiOkulID, SinavOkulID, OgrenciNumarasi)
    VALUES (UUID(), sinavSinifID, userID, OkulID, sinavOkulID, ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@OgrenciNumarasi')));
    SET i = i + 1;
  END WHILE;
END$$

DELIMITER ;
