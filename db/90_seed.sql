-- The data the program needs to start and a user needs to log in: one institution with its
-- institution code, one school, the current teaching year (2011-2012, the last EgitimYillari) and
-- its terms, and one administrator. No licence is seeded.
--
-- Sign in on login.aspx with: institution code 123456, user name admin, password admin123.
-- Password holds PortalSecurity.Encrypt("admin123"), the value the login compares with.

-- Roles: the Roller names that the login parses with Enum.Parse.
INSERT INTO Portal_Roles (RoleID, RoleName) VALUES
  (1, 'Admins'), (2, 'Ogretmen'), (3, 'Ogrenci'), (4, 'Admins_2'), (5, 'SinavGorevlisi'),
  (6, 'SoruAdmins'), (7, 'IlceMEM'), (8, 'MTS'), (9, 'Memur'), (10, 'OlcemedegerlendirmeUzmanı'),
  (11, 'Kasa_Unlimited'), (12, 'Taksit_Gorme'), (13, 'Taksit_Degistirme'), (14, 'Admin'),
  (15, 'SistemYoneticisi'), (16, 'KurumYoneticisi'), (17, 'OkulYoneticisi'), (18, 'ILCEADMIN'),
  (19, 'MEM_AdministrationOfMEMSystem'), (20, 'KD_ALRINIAAdmin'), (21, 'FENRARIO'),
  (22, 'FENRARIOPersonel'), (23, 'FenrarioAdmin'), (24, 'PortalAdministrators'), (25, 'SuperAdmin'),
  (26, 'OrtakAkil'), (27, 'Teacher'), (28, 'Veli'), (29, 'Anne'), (30, 'Baba'), (31, 'Vasi'),
  (32, 'ObrorenUser');

-- Institution type: OkulTurleri.Ilkogretimokulu (2) in OkulGrup.IlkOgretim (1).
INSERT INTO GNL_KurumTur (KurumTurID, KurumTuru, KurumGrupID, IsOgretimProgramiGir) VALUES
  (2, 'İlköğretim Okulu', 1, 1);

-- The institution's contact record and its address (Ankara, Çankaya), as the institution page
-- (KurumTanimlama) makes them with an institution; its info page (KurumBilgisi) saves into them.
INSERT INTO GNL_Adresler (AdresID, IlceID, Irtibat) VALUES ('6b1d2f3a-0008-4c5e-8a9b-000000000001', 601, 1);

INSERT INTO GNL_IletisimBilgileri (IletisimBilgiID, AdresID) VALUES
  ('6b1d2f3a-0009-4c5e-8a9b-000000000001', '6b1d2f3a-0008-4c5e-8a9b-000000000001');

INSERT INTO GNL_Kurumlar (KurumID, KurumAdi, KurumTurID, AlriniaKurumTurID, YerlesimYerID, IletisimBilgiID, ALRINIAKodu, Acik, HizmeteGirisTarihi) VALUES
  ('6b1d2f3a-0001-4c5e-8a9b-000000000001', 'Belterio Deneme İlköğretim Okulu', 2, 0, 0, '6b1d2f3a-0009-4c5e-8a9b-000000000001', 123456, 1, '2011-09-01');

INSERT INTO GNL_Okullar (OkulID, OkulAdi, OgretimSuresi, KurumID, KurumTurID, AlriniaKurumTurID, ALRINIAKodu) VALUES
  ('6b1d2f3a-0002-4c5e-8a9b-000000000001', 'Belterio Deneme İlköğretim Okulu', 8, '6b1d2f3a-0001-4c5e-8a9b-000000000001', 2, 0, 123456);

-- Teaching year 2011-2012 (EgitimYillari._2011) of the school; its first term is the active one.
INSERT INTO GNL_DersYillari (DersYiliID, OkulID, EgitimYiliID) VALUES
  ('6b1d2f3a-0003-4c5e-8a9b-000000000001', '6b1d2f3a-0002-4c5e-8a9b-000000000001', 2011);

INSERT INTO GNL_EgitimDonemleri (EgitimDonemiID, OkulID, EgitimYiliID, DonemID, BaslangicTarihi, BitisTarihi, HaftaSayisi, Aktif) VALUES
  ('6b1d2f3a-0004-4c5e-8a9b-000000000001', '6b1d2f3a-0002-4c5e-8a9b-000000000001', 2011, 1, '2011-09-19', '2012-01-20', 18, 1),
  ('6b1d2f3a-0004-4c5e-8a9b-000000000002', '6b1d2f3a-0002-4c5e-8a9b-000000000001', 2011, 2, '2012-02-06', '2012-06-15', 19, 0);

-- The administrator: a person, the user (KullaniciTuru.CALISAN) and the role Admins.
INSERT INTO GNL_Kisiler (KisiID, CinsiyetID, Adi, Soyadi, TCKimlikNo, EPosta, Yasamiyor) VALUES
  ('6b1d2f3a-0005-4c5e-8a9b-000000000001', 1, 'Sistem', 'Yöneticisi', 10000000146, 'yonetici@belterio.example', 0);

INSERT INTO Portal_Users (UserID, KurumID, KisiID, KullaniciTurID, Password, UserName, IsActive, KayitTarihi) VALUES
  ('6b1d2f3a-0006-4c5e-8a9b-000000000001', '6b1d2f3a-0001-4c5e-8a9b-000000000001', '6b1d2f3a-0005-4c5e-8a9b-000000000001',
   3, '1u2T0dXgzKJOJFv6GQI9Gfw==', 'admin', 1, '2011-09-01');

INSERT INTO Portal_UserRoles (UserRoleID, UserID, RoleID) VALUES
  ('6b1d2f3a-0007-4c5e-8a9b-000000000001', '6b1d2f3a-0006-4c5e-8a9b-000000000001', 1);

-- The schema's version: the site assembly's version (BelteRio.WellaRix 1.0.0.0).
INSERT INTO GNL_Version (VersionNumber, VersionDate) VALUES ('1.0.0.0', '2011-09-01');
