-- Import and year-change jobs: the year-change of students
-- (DesktopModules/Aktarim/YeniYilOgrenciAktarimIslemleri.ascx, Menu_YeniYilOgrenciAktarimIslemleri)
-- and institutions from a file (DesktopModules/Aktarim/DosyadanKurumAktarim.ascx,
-- Menu_DosyadanKurumAktarim) and exam students from a file
-- (DesktopModules/Aktarim/DosyadanSinavOgrencisiAktarim.ascx, Menu_DosyadanSinavOgrencisiAktarim).
-- The exam tables are in 17_snv.sql. Also the copy of teachers' questions into the new year
-- (DesktopModules/Aktarim/YeniYilSoruAktarimIslemleri.ascx, Menu_YeniYilSoruAktarimIslemleri;
-- question tables in 14_sb.sql, curricula in 10_ka.sql) and the copy of course pools with their
-- programmes from a linked institution or an earlier year (DesktopModules/KA/OgretimProgramiAktarim.ascx,
-- Menu_OgretimProgramiKopyalama) and the national programmes from the curriculum service
-- (DesktopModules/Aktarim/YeniOgretimProgramlari.ascx, Menu_YeniOgretimProgramlari; the service's
-- stand-in is stubs/ws.evrorio.com), and a student's own exam results (DesktopModules/Ogrenci/OgrenciListeleri.ascx,
-- SinavDetay; its procedures are in 17_snv.sql and 12_od.sql). Tables GNL_OkulSeviyeleri, GNL_Siniflar, GNL_Ogrenciler, GNL_Kisiler,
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

-- The years the question copy takes (fixed in the page: 2009-2010 into 2010-2011): the seeded
-- school's grade 5 in 2009 and its Matematik course pool (50_kazanim.sql) in both years, each with
-- its programme and a topic, the 2010 topic made from the 2009 one (OncekiDugumID), and two
-- questions of the seeded teacher (db/33_sinav.sql) under the course permission of 612_soru.sql on
-- the 2009 topic, with what the question entry saves for a new question (answers on separate
-- lines, Bilgi, Sayısal, Orta, 0); the pages make questions only in the current year.
INSERT INTO GNL_OkulSeviyeleri (OkulSeviyeID, OkulID, SeviyeID, EgitimYiliID) VALUES
  ('6b1d2f3a-6111-4c5e-8a9b-000000000002', '6b1d2f3a-0002-4c5e-8a9b-000000000001', 5, 2009);
INSERT INTO GNL_DersHavuzlari (DersHavuzuID, OkulSeviyeID, OkulDersID, HaftalikDersSaati, DersAdi) VALUES
  ('6b1d2f3a-6116-4c5e-8a9b-000000000001', '6b1d2f3a-6111-4c5e-8a9b-000000000001', '6b1d2f3a-5002-4c5e-8a9b-000000000001', 4, 'Matematik'),
  ('6b1d2f3a-6116-4c5e-8a9b-000000000002', '6b1d2f3a-6111-4c5e-8a9b-000000000002', '6b1d2f3a-5002-4c5e-8a9b-000000000001', 4, 'Matematik');
INSERT INTO KA_OgretimProgramlari (OgretimProgramiID, DersHavuzuID, ToplamDersSaati, IsSecmeli) VALUES
  ('6b1d2f3a-6117-4c5e-8a9b-000000000001', '6b1d2f3a-6116-4c5e-8a9b-000000000001', 144, 0),
  ('6b1d2f3a-6117-4c5e-8a9b-000000000002', '6b1d2f3a-6116-4c5e-8a9b-000000000002', 144, 0);
INSERT INTO KA_Dugumler (DugumID, OgretimProgramiID, DugumAciklama, DugumSira, OncekiDugumID) VALUES
  ('6b1d2f3a-6118-4c5e-8a9b-000000000001', '6b1d2f3a-6117-4c5e-8a9b-000000000001', 'Doğal Sayılar', 1, '6b1d2f3a-6118-4c5e-8a9b-000000000002'),
  ('6b1d2f3a-6118-4c5e-8a9b-000000000002', '6b1d2f3a-6117-4c5e-8a9b-000000000002', 'Doğal Sayılar', 1, NULL);
INSERT INTO SB_Sorular (SoruID, OkulSoruBankaID, SoruTurID, SoruDurumID, OgretmenDersYetkiID, DugumID, SoruTarihi, OgretmenID,
  CevapYerlesimSekilID, SoruSinifID, SoruGrupID, ZorlukDerecesi, AyirtEtmeGuclugu) VALUES
  ('6b1d2f3a-6119-4c5e-8a9b-000000000001', '6b1d2f3a-0034-4c5e-8a9b-000000000001', 1, 1, '6b1d2f3a-6121-4c5e-8a9b-000000000001',
   '6b1d2f3a-6118-4c5e-8a9b-000000000002', '2010-03-01', 'c3300000-0001-4c5e-8a9b-000000000001', 1, 1, 1, 60, 0),
  ('6b1d2f3a-6119-4c5e-8a9b-000000000002', '6b1d2f3a-0034-4c5e-8a9b-000000000001', 1, 1, '6b1d2f3a-6121-4c5e-8a9b-000000000001',
   '6b1d2f3a-6118-4c5e-8a9b-000000000002', '2010-03-02', 'c3300000-0001-4c5e-8a9b-000000000001', 1, 1, 1, 60, 0);
INSERT INTO SB_SoruCevaplari (SoruCevaplariID, SoruID, Sira, CevapIcerik) VALUES
  ('6b1d2f3a-6119-4c5e-8a9b-000000000011', '6b1d2f3a-6119-4c5e-8a9b-000000000001', 1, '12'),
  ('6b1d2f3a-6119-4c5e-8a9b-000000000012', '6b1d2f3a-6119-4c5e-8a9b-000000000001', 2, '21');
INSERT INTO SB_SoruIcerikleri (SoruID, SoruCevaplariID, SoruIcerik) VALUES
  ('6b1d2f3a-6119-4c5e-8a9b-000000000001', '6b1d2f3a-6119-4c5e-8a9b-000000000012', 'Yedi ile üçün çarpımı kaçtır?'),
  ('6b1d2f3a-6119-4c5e-8a9b-000000000002', NULL, 'En küçük doğal sayı hangisidir?');

-- The earlier year that Şube Bir (615_sinavkurumlari.sql: a school under a main institution, its
-- user sube) copies its course pools from: its grade 5 in 2010-2011 with the courses Matematik
-- (50_kazanim.sql) and Türkçe, Matematik's programme with a unit and a topic in it; the pages
-- make course pools only in the current year.
INSERT INTO GNL_Dersler (DersID, DersKodu, DersAdi) VALUES ('6b1d2f3a-611a-4c5e-8a9b-000000000001', 'TRK', 'Türkçe');
INSERT INTO GNL_OkulDersleri (OkulDersID, OkulID, DersID) VALUES
  ('6b1d2f3a-611b-4c5e-8a9b-000000000001', '6b1d2f3a-6151-4c5e-8a9b-000000000002', '6b1d2f3a-5001-4c5e-8a9b-000000000001'),
  ('6b1d2f3a-611b-4c5e-8a9b-000000000002', '6b1d2f3a-6151-4c5e-8a9b-000000000002', '6b1d2f3a-611a-4c5e-8a9b-000000000001');
INSERT INTO GNL_OkulSeviyeleri (OkulSeviyeID, OkulID, SeviyeID, EgitimYiliID) VALUES
  ('6b1d2f3a-6111-4c5e-8a9b-000000000003', '6b1d2f3a-6151-4c5e-8a9b-000000000002', 5, 2010);
INSERT INTO GNL_DersHavuzlari (DersHavuzuID, OkulSeviyeID, OkulDersID, HaftalikDersSaati, DersAdi) VALUES
  ('6b1d2f3a-611c-4c5e-8a9b-000000000001', '6b1d2f3a-6111-4c5e-8a9b-000000000003', '6b1d2f3a-611b-4c5e-8a9b-000000000001', 4, 'Matematik'),
  ('6b1d2f3a-611c-4c5e-8a9b-000000000002', '6b1d2f3a-6111-4c5e-8a9b-000000000003', '6b1d2f3a-611b-4c5e-8a9b-000000000002', 6, 'Türkçe');
INSERT INTO KA_OgretimProgramlari (OgretimProgramiID, DersHavuzuID, ToplamDersSaati, IsSecmeli) VALUES
  ('6b1d2f3a-611d-4c5e-8a9b-000000000001', '6b1d2f3a-611c-4c5e-8a9b-000000000001', 144, 0);
INSERT INTO KA_Dugumler (DugumID, ParentDugumID, OgretimProgramiID, DugumAciklama, DugumSira) VALUES
  ('6b1d2f3a-611e-4c5e-8a9b-000000000001', NULL, '6b1d2f3a-611d-4c5e-8a9b-000000000001', 'Sayılar', 1),
  ('6b1d2f3a-611e-4c5e-8a9b-000000000002', '6b1d2f3a-611e-4c5e-8a9b-000000000001', '6b1d2f3a-611d-4c5e-8a9b-000000000001', 'Doğal Sayılar', 1);

-- A student's evaluated exam, which no page here can evaluate: the student ogrenci611 (password
-- ogretmen123, the PortalSecurity.Encrypt text of 33_sinav.sql's teacher; in no class) took the
-- seeded school's exam OGRSNC1 of 4 Matematik questions (2 right, 1 wrong, 1 left empty, in 300
-- seconds) and has a score of the type TAM (12_od.sql) with its school and country ranks;
-- OGRSNC2, not evaluated yet, holds him too. Both dated before the other exams of the school (the
-- main page takes the latest).
INSERT INTO GNL_Kisiler (KisiID, CinsiyetID, Adi, Soyadi, TCKimlikNo, Yasamiyor) VALUES
  ('6b1d2f3a-611f-4c5e-8a9b-000000000001', 1, 'Sonuç', 'Öğrencisi', 61100000611, 0);
INSERT INTO Portal_Users (UserID, KurumID, KisiID, KullaniciTurID, Password, UserName, IsActive, KayitTarihi) VALUES
  ('6b1d2f3a-611f-4c5e-8a9b-000000000002', '6b1d2f3a-0001-4c5e-8a9b-000000000001', '6b1d2f3a-611f-4c5e-8a9b-000000000001',
   1, '1xbGz8kSzdFzOOS0eScbr+g==', 'ogrenci611', 1, '2011-09-01');
INSERT INTO Portal_UserRoles (UserRoleID, UserID, RoleID) VALUES
  ('6b1d2f3a-611f-4c5e-8a9b-000000000003', '6b1d2f3a-611f-4c5e-8a9b-000000000002', 3);
INSERT INTO SNV_Sinavlar (SinavID, OkulID, UserID, SinavTurID, SeviyeID, SinavUygulamaSekliID, KitapcikTurID, SinavKodu,
  SinavAciklamasi, SinavTarihi, SinavBitisTarihi, SinavSuresi, KitapcikSayisi, DogruSilenYanlisSayisi, isDegerlendirildi, EgitimYiliID) VALUES
  ('6b1d2f3a-611f-4c5e-8a9b-000000000004', '6b1d2f3a-0002-4c5e-8a9b-000000000001', '6b1d2f3a-0006-4c5e-8a9b-000000000001', 136, 5, 6, 2,
   'OGRSNC1', 'Öğrenci sonuç sınavı', '2011-10-05 09:30:00', '2011-10-05 10:10:00', 40, 2, 3, 1, 2011),
  ('6b1d2f3a-611f-4c5e-8a9b-000000000014', '6b1d2f3a-0002-4c5e-8a9b-000000000001', '6b1d2f3a-0006-4c5e-8a9b-000000000001', 136, 5, 6, 2,
   'OGRSNC2', 'Öğrenci sonuç sınavı (değerlendirilmedi)', '2011-10-04 09:30:00', '2011-10-04 10:10:00', 40, 2, 3, 0, 2011);
INSERT INTO SNV_SinavSiniflari (SinavSinifID, SinavID, SinifKodu, SinavTarihi) VALUES
  ('6b1d2f3a-611f-4c5e-8a9b-000000000005', '6b1d2f3a-611f-4c5e-8a9b-000000000004', '5-A', '2011-10-05 09:30:00'),
  ('6b1d2f3a-611f-4c5e-8a9b-000000000015', '6b1d2f3a-611f-4c5e-8a9b-000000000014', '5-A', '2011-10-04 09:30:00');
INSERT INTO SNV_SinavOgrencileri (SinavOgrenciID, SinavSinifID, UserID, SinavaGirecegiOkulID, OgrenciNumarasi) VALUES
  ('6b1d2f3a-611f-4c5e-8a9b-000000000006', '6b1d2f3a-611f-4c5e-8a9b-000000000005', '6b1d2f3a-611f-4c5e-8a9b-000000000002',
   '6b1d2f3a-0002-4c5e-8a9b-000000000001', 611),
  ('6b1d2f3a-611f-4c5e-8a9b-000000000016', '6b1d2f3a-611f-4c5e-8a9b-000000000015', '6b1d2f3a-611f-4c5e-8a9b-000000000002',
   '6b1d2f3a-0002-4c5e-8a9b-000000000001', 611);
-- (a section of no exam type, so that new exams do not take it)
INSERT INTO SNV_BolumSabitleri (BolumSabitID, SinavTurID, BolumKodu, BolumAdi) VALUES (61101, 0, 'SAY', 'Sayısal');
INSERT INTO SNV_BolumKategorileri (BolumKategoriID, BolumSabitID, BolumKategoriAdi) VALUES (61101, 61101, 'Sayısal');
INSERT INTO SNV_SinavDersSabitleri (SinavDersSabitID, BolumKategoriID, DersID, Sira, SoruSayisi, DersKodu) VALUES
  (61101, 61101, '6b1d2f3a-5001-4c5e-8a9b-000000000001', 1, 4, 'MAT');
INSERT INTO SNV_SinavKategorileri (SinavKategoriID, SinavID, BolumKategoriID) VALUES
  ('6b1d2f3a-611f-4c5e-8a9b-000000000007', '6b1d2f3a-611f-4c5e-8a9b-000000000004', 61101);
INSERT INTO SNV_SinavDersleri (SinavDersID, SinavKategoriID, SinavDersSabitID, DersSoruSayisi) VALUES
  ('6b1d2f3a-611f-4c5e-8a9b-000000000008', '6b1d2f3a-611f-4c5e-8a9b-000000000007', 61101, 4);
INSERT INTO SNV_SinavSorulari (SinavSoruID, SinavID, SoruID, SinavDersID, SoruPuani)
SELECT CONCAT('6b1d2f3a-611f-4c5e-8a9b-00000000002', n.i), '6b1d2f3a-611f-4c5e-8a9b-000000000004',
       CONCAT('6b1d2f3a-611f-4c5e-8a9b-00000000003', n.i), '6b1d2f3a-611f-4c5e-8a9b-000000000008', 25
FROM (SELECT 1 AS i UNION ALL SELECT 2 UNION ALL SELECT 3 UNION ALL SELECT 4) n;
INSERT INTO SNV_SinavOgrenciSoruCevaplari (SinavOgrenciSoruCevapID, SinavOgrenciID, SinavSoruID, AldigiPuan, isDogru, OgrenciYaniti, Sure) VALUES
  ('6b1d2f3a-611f-4c5e-8a9b-000000000041', '6b1d2f3a-611f-4c5e-8a9b-000000000006', '6b1d2f3a-611f-4c5e-8a9b-000000000021', 25, 1, 'A', 60),
  ('6b1d2f3a-611f-4c5e-8a9b-000000000042', '6b1d2f3a-611f-4c5e-8a9b-000000000006', '6b1d2f3a-611f-4c5e-8a9b-000000000022', 25, 1, 'B', 90),
  ('6b1d2f3a-611f-4c5e-8a9b-000000000043', '6b1d2f3a-611f-4c5e-8a9b-000000000006', '6b1d2f3a-611f-4c5e-8a9b-000000000023', 0, 0, 'C', 120),
  ('6b1d2f3a-611f-4c5e-8a9b-000000000044', '6b1d2f3a-611f-4c5e-8a9b-000000000006', '6b1d2f3a-611f-4c5e-8a9b-000000000024', 0, NULL, NULL, 30);
INSERT INTO OD_SinavPuanTipleri (SinavPuanTipID, SinavID, PuanTipID) VALUES
  ('6b1d2f3a-611f-4c5e-8a9b-000000000051', '6b1d2f3a-611f-4c5e-8a9b-000000000004', 3);
INSERT INTO OD_OgrenciPuanlari (OgrenciPuanID, SinavPuanTipID, SinavOgrenciID, Puan) VALUES
  ('6b1d2f3a-611f-4c5e-8a9b-000000000052', '6b1d2f3a-611f-4c5e-8a9b-000000000051', '6b1d2f3a-611f-4c5e-8a9b-000000000006', 412.5);
INSERT INTO OD_OgrenciPuanSiralari (OgrenciPuanID, PuanSiralamaTipID, Sira) VALUES
  ('6b1d2f3a-611f-4c5e-8a9b-000000000052', 1, 3), ('6b1d2f3a-611f-4c5e-8a9b-000000000052', 5, 1250);

DELIMITER $$

-- SiniflarDAL.FindByOkulIDEgitimYiliID: the school's classes in a teaching year with their grade
-- (SeviyeID) and students (SinifOgrenciSayisi), lowest grade first.
CREATE OR REPLACE PROCEDURE PRC_GNL_Siniflar_FindByOkulIDEgitimYiliID(IN OkulID CHAR(36), IN EgitimYiliID INT)
BEGIN
  SELECT s.SinifID, s.OkulSeviyeID, os.SeviyeID, s.MekanID, s.SinifKodu, s.SinifKapasitesi,
         (SELECT COUNT(*) FROM GNL_Ogrenciler o WHERE o.SinifID = s.SinifID) AS SinifOgrenciSayisi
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

-- SorularDAL.OncekiYilaAitSorulariYeniYilaAktar: the questions of the teachers of
-- <Nodes><Dugum OkulOgretmenID/></Nodes> (by their course permission) on the school's topics of the
-- source year are copied, with their text and choices, onto the topics of the target year made from
-- those (OncekiDugumID); a copy keeps its question as OncekiYilSoruID, and a question already
-- copied is left alone.
CREATE OR REPLACE PROCEDURE PRC_SB_Sorular_OncekiYilaAitSorulariYeniYilaAktar(IN OkulID CHAR(36), IN SourceEgitimYiliID INT,
  IN TargetEgitimYiliID INT, IN XMLData LONGTEXT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS TMP_YeniYilSorulari;
  CREATE TEMPORARY TABLE TMP_YeniYilSorulari AS
  SELECT s.SoruID AS EskiSoruID, UUID() AS YeniSoruID, yd.DugumID AS YeniDugumID
  FROM SB_Sorular s
  JOIN SB_OgretmenDersYetkileri y ON y.OgretmenDersYetkiID = s.OgretmenDersYetkiID
  JOIN KA_Dugumler d ON d.DugumID = s.DugumID
  JOIN KA_OgretimProgramlari op ON op.OgretimProgramiID = d.OgretimProgramiID
  JOIN GNL_DersHavuzlari dh ON dh.DersHavuzuID = op.DersHavuzuID
  JOIN GNL_OkulSeviyeleri os ON os.OkulSeviyeID = dh.OkulSeviyeID
  JOIN KA_Dugumler yd ON yd.OncekiDugumID = d.DugumID
  JOIN KA_OgretimProgramlari yop ON yop.OgretimProgramiID = yd.OgretimProgramiID
  JOIN GNL_DersHavuzlari ydh ON ydh.DersHavuzuID = yop.DersHavuzuID
  JOIN GNL_OkulSeviyeleri yos ON yos.OkulSeviyeID = ydh.OkulSeviyeID
  WHERE os.OkulID = OkulID AND os.EgitimYiliID = SourceEgitimYiliID
    AND yos.OkulID = OkulID AND yos.EgitimYiliID = TargetEgitimYiliID
    AND FIND_IN_SET(y.OkulOgretmenID, REPLACE(ExtractValue(XMLData, '/Nodes/Dugum/@OkulOgretmenID'), ' ', ',')) > 0
    AND NOT EXISTS (SELECT 1 FROM SB_Sorular c WHERE c.OncekiYilSoruID = s.SoruID);

  INSERT INTO SB_Sorular (SoruID, OkulSoruBankaID, SoruTurID, SoruDurumID, CevapYerlesimSekilID, SoruSinifID, SoruGrupID,
    OgretmenDersYetkiID, DugumID, isAktif, ZorlukDerecesi, AyirtEtmeGuclugu, SoruTarihi, SoruKodu, AnahtarKelimeler,
    TasnifNo, BagliSoruID, isFenrario, CevapSikHizalama, OgretmenID, OncekiYilSoruID)
  SELECT t.YeniSoruID, s.OkulSoruBankaID, s.SoruTurID, s.SoruDurumID, s.CevapYerlesimSekilID, s.SoruSinifID, s.SoruGrupID,
    s.OgretmenDersYetkiID, t.YeniDugumID, s.isAktif, s.ZorlukDerecesi, s.AyirtEtmeGuclugu, s.SoruTarihi, s.SoruKodu,
    s.AnahtarKelimeler, s.TasnifNo, s.BagliSoruID, s.isFenrario, s.CevapSikHizalama, s.OgretmenID, s.SoruID
  FROM TMP_YeniYilSorulari t JOIN SB_Sorular s ON s.SoruID = t.EskiSoruID;

  INSERT INTO SB_SoruCevaplari (SoruCevaplariID, SoruID, Sira, CevapIcerik)
  SELECT UUID(), t.YeniSoruID, c.Sira, c.CevapIcerik
  FROM TMP_YeniYilSorulari t JOIN SB_SoruCevaplari c ON c.SoruID = t.EskiSoruID;

  -- The copy's correct choice is its own choice in the same place.
  INSERT INTO SB_SoruIcerikleri (SoruID, SoruCevaplariID, SoruIcerik, SoruCozumu, isDogru)
  SELECT t.YeniSoruID,
         (SELECT yc.SoruCevaplariID FROM SB_SoruCevaplari yc JOIN SB_SoruCevaplari ec ON ec.SoruCevaplariID = i.SoruCevaplariID
          WHERE yc.SoruID = t.YeniSoruID AND yc.Sira = ec.Sira),
         i.SoruIcerik, i.SoruCozumu, i.isDogru
  FROM TMP_YeniYilSorulari t JOIN SB_SoruIcerikleri i ON i.SoruID = t.EskiSoruID;

  DROP TEMPORARY TABLE TMP_YeniYilSorulari;
END$$

-- DersHavuzlariDAL.FindForOgretimProgramiAktarim: the course pools of the school's grade in the
-- old year, with how many nodes their programmes hold (DugumSayisi).
CREATE OR REPLACE PROCEDURE PRC_GNL_DersHavuzlari_FindForOgretimProgramiAktarim(IN OkulID CHAR(36), IN OldEgitimYiliID SMALLINT,
  IN SeviyeID SMALLINT, IN NewEgitimYiliID SMALLINT)
BEGIN
  SELECT dh.DersHavuzuID, dh.OkulSeviyeID, dh.OkulDersID, CAST(dh.HaftalikDersSaati AS DECIMAL(5,2)) AS HaftalikDersSaati,
         IF(dh.DersAdi = '', d.DersAdi, dh.DersAdi) AS DersAdi, os.SeviyeID,
         (SELECT COUNT(*) FROM KA_OgretimProgramlari op JOIN KA_Dugumler dg ON dg.OgretimProgramiID = op.OgretimProgramiID
          WHERE op.DersHavuzuID = dh.DersHavuzuID AND dg.isAktif = 1) AS DugumSayisi
  FROM GNL_DersHavuzlari dh
  JOIN GNL_OkulSeviyeleri os ON os.OkulSeviyeID = dh.OkulSeviyeID
  JOIN GNL_OkulDersleri od ON od.OkulDersID = dh.OkulDersID
  JOIN GNL_Dersler d ON d.DersID = od.DersID
  WHERE os.OkulID = OkulID AND os.EgitimYiliID = OldEgitimYiliID AND os.SeviyeID = SeviyeID
  ORDER BY DersAdi;
END$$

-- DersHavuzlariDAL.DersHavuzuAktarWithOgretimProgrami: each pool of <Nodes><Dugum DersHavuzuID
-- OkulSeviyeID OkulDersID HaftalikDersSaati DersAdi/></Nodes> becomes a pool of the school's same
-- grade and course in the year (grade and course made when missing) and, unless
-- SadeceDersHavuzlariniAktar, its programme with its nodes (each keeping its node as OncekiDugumID).
-- Sonuc tells each pool's outcome as <Sonuclar><Sonuc><DersHavuzuID/><IslemSonucu/></Sonuc></Sonuclar>
-- (IslemSonucu: 0 the school has that pool already, 1 pool copied, it had no programme, 2 only the
-- pool asked for, 3 pool and programme copied).
CREATE OR REPLACE PROCEDURE PRC_GNL_DersHavuzlari_SaveWithOgretimProgrami(IN OkulID CHAR(36), IN EgitimYiliID INT,
  IN XMLData LONGTEXT, IN SadeceDersHavuzlariniAktar TINYINT(1), OUT Sonuc LONGTEXT)
BEGIN
  DECLARE n INT DEFAULT ExtractValue(XMLData, 'count(/Nodes/Dugum)');
  DECLARE i INT DEFAULT 1;
  DECLARE islemSonucu INT;
  DECLARE eskiDersHavuzuID, okulSeviyeID, okulDersID, yeniDersHavuzuID, eskiProgramID, yeniProgramID CHAR(36);
  SET Sonuc = '';
  WHILE i <= n DO
    SET eskiDersHavuzuID = ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@DersHavuzuID'));
    SET okulSeviyeID = (SELECT MIN(os.OkulSeviyeID) FROM GNL_OkulSeviyeleri os
                        JOIN GNL_OkulSeviyeleri es ON es.SeviyeID = os.SeviyeID
                        WHERE es.OkulSeviyeID = ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@OkulSeviyeID'))
                          AND os.OkulID = OkulID AND os.EgitimYiliID = EgitimYiliID);
    IF okulSeviyeID IS NULL THEN
      SET okulSeviyeID = UUID();
      INSERT INTO GNL_OkulSeviyeleri (OkulSeviyeID, OkulID, SeviyeID, EgitimYiliID)
      SELECT okulSeviyeID, OkulID, es.SeviyeID, EgitimYiliID FROM GNL_OkulSeviyeleri es
      WHERE es.OkulSeviyeID = ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@OkulSeviyeID'));
    END IF;
    SET okulDersID = (SELECT MIN(od.OkulDersID) FROM GNL_OkulDersleri od
                      JOIN GNL_OkulDersleri eo ON eo.DersID = od.DersID
                      WHERE eo.OkulDersID = ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@OkulDersID')) AND od.OkulID = OkulID);
    IF okulDersID IS NULL THEN
      SET okulDersID = UUID();
      INSERT INTO GNL_OkulDersleri (OkulDersID, OkulID, DersID)
      SELECT okulDersID, OkulID, eo.DersID FROM GNL_OkulDersleri eo
      WHERE eo.OkulDersID = ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@OkulDersID'));
    END IF;
    IF EXISTS (SELECT 1 FROM GNL_DersHavuzlari dh WHERE dh.OkulSeviyeID = okulSeviyeID AND dh.OkulDersID = okulDersID) THEN
      SET islemSonucu = 0;
    ELSE
      SET yeniDersHavuzuID = UUID();
      INSERT INTO GNL_DersHavuzlari (DersHavuzuID, OkulSeviyeID, OkulDersID, HaftalikDersSaati, DersAdi, isWebServiceVisible)
      SELECT yeniDersHavuzuID, okulSeviyeID, okulDersID, dh.HaftalikDersSaati, dh.DersAdi, dh.isWebServiceVisible
      FROM GNL_DersHavuzlari dh WHERE dh.DersHavuzuID = eskiDersHavuzuID;
      SET eskiProgramID = (SELECT MIN(op.OgretimProgramiID) FROM KA_OgretimProgramlari op WHERE op.DersHavuzuID = eskiDersHavuzuID);
      IF SadeceDersHavuzlariniAktar = 1 THEN
        SET islemSonucu = 2;
      ELSEIF eskiProgramID IS NULL THEN
        SET islemSonucu = 1;
      ELSE
        SET yeniProgramID = UUID();
        INSERT INTO KA_OgretimProgramlari (OgretimProgramiID, DersHavuzuID, ModelID, ToplamDersSaati, IsSecmeli, SureGirilenDuzeyID)
        SELECT yeniProgramID, yeniDersHavuzuID, op.ModelID, op.ToplamDersSaati, op.IsSecmeli, op.SureGirilenDuzeyID
        FROM KA_OgretimProgramlari op WHERE op.OgretimProgramiID = eskiProgramID;
        INSERT INTO KA_Dugumler (DugumID, ParentDugumID, OgretimProgramiID, KazanimID, DugumAciklama, DugumSira, isKazanim,
          DugumSure, EgitimBaslangicTarihi, DuzeyID, OncekiDugumID, isFenrario, isAktif, FenrarioDugumID)
        SELECT UUID(), dg.ParentDugumID, yeniProgramID, dg.KazanimID, dg.DugumAciklama, dg.DugumSira, dg.isKazanim,
          dg.DugumSure, dg.EgitimBaslangicTarihi, dg.DuzeyID, dg.DugumID, dg.isFenrario, dg.isAktif, dg.FenrarioDugumID
        FROM KA_Dugumler dg WHERE dg.OgretimProgramiID = eskiProgramID;
        -- A copied node's parent is the copy of its old parent.
        UPDATE KA_Dugumler yd JOIN KA_Dugumler yp ON yp.OgretimProgramiID = yeniProgramID AND yp.OncekiDugumID = yd.ParentDugumID
        SET yd.ParentDugumID = yp.DugumID
        WHERE yd.OgretimProgramiID = yeniProgramID;
        SET islemSonucu = 3;
      END IF;
    END IF;
    SET Sonuc = CONCAT(Sonuc, '<Sonuc><DersHavuzuID>', eskiDersHavuzuID, '</DersHavuzuID><IslemSonucu>', islemSonucu, '</IslemSonucu></Sonuc>');
    SET i = i + 1;
  END WHILE;
  SET Sonuc = CONCAT('<Sonuclar>', Sonuc, '</Sonuclar>');
END$$

-- DugumDAL.FindExistOgretimProgramlari: the service's nodes (FenrarioDugumID) that the school's
-- programmes of the year hold already, so that the service offers only the programmes it lacks.
CREATE OR REPLACE PROCEDURE PRC_KA_Dugum_FindExistOgretimProgramlariForWebServices(IN OkulID CHAR(36), IN EgitimYiliID INT)
BEGIN
  SELECT DISTINCT dg.FenrarioDugumID
  FROM KA_Dugumler dg
  JOIN KA_OgretimProgramlari op ON op.OgretimProgramiID = dg.OgretimProgramiID
  JOIN GNL_DersHavuzlari dh ON dh.DersHavuzuID = op.DersHavuzuID
  JOIN GNL_OkulSeviyeleri os ON os.OkulSeviyeID = dh.OkulSeviyeID
  WHERE os.OkulID = OkulID AND os.EgitimYiliID = EgitimYiliID AND dg.FenrarioDugumID IS NOT NULL;
END$$

-- DugumDAL.CreateNewDersHavuzuOgretimProgramiWithDugumleriFromWebServices (name cut to 64): a
-- programme the service handed over (XmlData: <OgretimProgrami><Dugum DugumID ParentDugumID
-- DugumAciklama DugumSira isKazanim DugumSure/>...</OgretimProgrami>) becomes the school's course
-- pool in the year and grade (the course, the school's course and grade made when missing), its
-- programme and its nodes, each keeping the service's node as FenrarioDugumID; all or nothing.
CREATE OR REPLACE PROCEDURE PRC_KA_Dugum_CreateNewDersHavuzuOgretimProgramiWithDugumleriFrom(
  IN HaftalikDersSaati DECIMAL(10,2), IN DersHavuzuDersAdi VARCHAR(250), IN isWebServiceVisible TINYINT(1),
  IN SureGirilenDuzeyID CHAR(36), IN ToplamDersSaati DECIMAL(10,2), IN IsSecmeli TINYINT(1), IN OkulID CHAR(36),
  IN DersID CHAR(36), IN EgitimYiliID INT, IN SeviyeID INT, IN DersAdi VARCHAR(100), IN DersAciklama VARCHAR(250),
  IN DersKodu VARCHAR(20), IN XmlData LONGTEXT)
BEGIN
  DECLARE n INT DEFAULT ExtractValue(XmlData, 'count(/OgretimProgrami/Dugum)');
  DECLARE i INT DEFAULT 1;
  DECLARE okulDersID, okulSeviyeID, dersHavuzuID, programID CHAR(36);
  DECLARE EXIT HANDLER FOR SQLEXCEPTION BEGIN ROLLBACK; RESIGNAL; END;
  START TRANSACTION;
  IF NOT EXISTS (SELECT 1 FROM GNL_Dersler d WHERE d.DersID = DersID) THEN
    INSERT INTO GNL_Dersler (DersID, DersKodu, DersAdi, DersAciklama) VALUES (DersID, DersKodu, DersAdi, DersAciklama);
  END IF;
  SET okulDersID = (SELECT MIN(od.OkulDersID) FROM GNL_OkulDersleri od WHERE od.OkulID = OkulID AND od.DersID = DersID);
  IF okulDersID IS NULL THEN
    SET okulDersID = UUID();
    INSERT INTO GNL_OkulDersleri (OkulDersID, OkulID, DersID) VALUES (okulDersID, OkulID, DersID);
  END IF;
  SET okulSeviyeID = (SELECT MIN(os.OkulSeviyeID) FROM GNL_OkulSeviyeleri os
                      WHERE os.OkulID = OkulID AND os.EgitimYiliID = EgitimYiliID AND os.SeviyeID = SeviyeID);
  IF okulSeviyeID IS NULL THEN
    SET okulSeviyeID = UUID();
    INSERT INTO GNL_OkulSeviyeleri (OkulSeviyeID, OkulID, SeviyeID, EgitimYiliID) VALUES (okulSeviyeID, OkulID, SeviyeID, EgitimYiliID);
  END IF;
  SET dersHavuzuID = UUID(), programID = UUID();
  INSERT INTO GNL_DersHavuzlari (DersHavuzuID, OkulSeviyeID, OkulDersID, HaftalikDersSaati, DersAdi, isWebServiceVisible)
  VALUES (dersHavuzuID, okulSeviyeID, okulDersID, HaftalikDersSaati, DersHavuzuDersAdi, isWebServiceVisible);
  INSERT INTO KA_OgretimProgramlari (OgretimProgramiID, DersHavuzuID, ToplamDersSaati, IsSecmeli, SureGirilenDuzeyID)
  VALUES (programID, dersHavuzuID, ToplamDersSaati, IsSecmeli, SureGirilenDuzeyID);
  WHILE i <= n DO
    INSERT INTO KA_Dugumler (DugumID, ParentDugumID, OgretimProgramiID, DugumAciklama, DugumSira, isKazanim, DugumSure, FenrarioDugumID)
    VALUES (UUID(), NULLIF(ExtractValue(XmlData, CONCAT('/OgretimProgrami/Dugum[', i, ']/@ParentDugumID')), ''), programID,
            ExtractValue(XmlData, CONCAT('/OgretimProgrami/Dugum[', i, ']/@DugumAciklama')),
            ExtractValue(XmlData, CONCAT('/OgretimProgrami/Dugum[', i, ']/@DugumSira')),
            ExtractValue(XmlData, CONCAT('/OgretimProgrami/Dugum[', i, ']/@isKazanim')) IN ('1', 'true'),
            NULLIF(ExtractValue(XmlData, CONCAT('/OgretimProgrami/Dugum[', i, ']/@DugumSure')), ''),
            ExtractValue(XmlData, CONCAT('/OgretimProgrami/Dugum[', i, ']/@DugumID')));
    SET i = i + 1;
  END WHILE;
  -- A node's parent is the node made from the service's parent.
  UPDATE KA_Dugumler yd JOIN KA_Dugumler yp ON yp.OgretimProgramiID = programID AND yp.FenrarioDugumID = yd.ParentDugumID
  SET yd.ParentDugumID = yp.DugumID
  WHERE yd.OgretimProgramiID = programID;
  COMMIT;
END$$

DELIMITER ;
