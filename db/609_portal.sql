-- Portal jobs around the log-in: the shell pages, the institution choice after a
-- T.C.-number login, the first install and the photo of a person. Tables and procedures that only
-- these pages reach; seed GUIDs 6b1d2f3a-609x-4c5e-8a9b-00000000000y.

-- Announcements of the older portal (AnnouncementsDAL). ShowAnnouncements.aspx?id= shows the file
-- of one; no page of the program adds any (AddAnnouncement has no caller), so one is seeded.
CREATE TABLE Portal_Announcements (
  ItemID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ModuleID INT NOT NULL,
  CreatedByUser VARCHAR(100) NULL,
  CreatedDate DATETIME NULL,
  Title VARCHAR(150) NULL,
  MoreLink VARCHAR(150) NULL,
  MobileMoreLink VARCHAR(150) NULL,
  ExpireDate DATETIME NULL,
  Description VARCHAR(2000) NULL,
  ReadFileName CHAR(100) NULL
);

INSERT INTO Portal_Announcements (ItemID, ModuleID, CreatedByUser, CreatedDate, Title, ExpireDate, Description, ReadFileName) VALUES
  (60901, 100, 'admin', '2011-09-01', 'Kurulum duyurusu', '2030-12-31', 'Portal kuruldu.', 'duyuru60901.htm');

-- Two earlier teaching years of the seeded school, for the main page's year selector (Main.Master
-- dersYillariDdl): 2010-2011 with one active term, 2009-2010 with none (the selector leaves the
-- year as it is then). No page of the program makes them yet.
INSERT INTO GNL_EgitimDonemleri (EgitimDonemiID, OkulID, EgitimYiliID, DonemID, BaslangicTarihi, BitisTarihi, HaftaSayisi, Aktif) VALUES
  ('6b1d2f3a-6091-4c5e-8a9b-000000000001', '6b1d2f3a-0002-4c5e-8a9b-000000000001', 2010, 1, '2010-09-13', '2011-01-21', 19, 1),
  ('6b1d2f3a-6091-4c5e-8a9b-000000000002', '6b1d2f3a-0002-4c5e-8a9b-000000000001', 2010, 2, '2011-02-07', '2011-06-17', 19, 0),
  ('6b1d2f3a-6091-4c5e-8a9b-000000000003', '6b1d2f3a-0002-4c5e-8a9b-000000000001', 2009, 1, '2009-09-14', '2010-01-22', 19, 0),
  ('6b1d2f3a-6091-4c5e-8a9b-000000000004', '6b1d2f3a-0002-4c5e-8a9b-000000000001', 2009, 2, '2010-02-08', '2010-06-18', 19, 0);

-- A person whose T.C. number and password (admin123) match users in two institutions, the seeded
-- 123456 and a second one, 609001 with its school and teaching year: the T.C.-number login sends
-- this person to KurumSecimi.aspx (no page makes a person a user of two institutions).
INSERT INTO GNL_Kurumlar (KurumID, KurumAdi, KurumTurID, AlriniaKurumTurID, YerlesimYerID, ALRINIAKodu, Acik, HizmeteGirisTarihi) VALUES
  ('6b1d2f3a-6092-4c5e-8a9b-000000000001', 'Belterio İkinci Okul', 2, 0, 0, 609001, 1, '2011-09-01');
INSERT INTO GNL_Okullar (OkulID, OkulAdi, OgretimSuresi, KurumID, KurumTurID, AlriniaKurumTurID, ALRINIAKodu) VALUES
  ('6b1d2f3a-6092-4c5e-8a9b-000000000002', 'Belterio İkinci Okul', 8, '6b1d2f3a-6092-4c5e-8a9b-000000000001', 2, 0, 609001);
INSERT INTO GNL_DersYillari (DersYiliID, OkulID, EgitimYiliID) VALUES
  ('6b1d2f3a-6092-4c5e-8a9b-000000000003', '6b1d2f3a-6092-4c5e-8a9b-000000000002', 2011);
INSERT INTO GNL_EgitimDonemleri (EgitimDonemiID, OkulID, EgitimYiliID, DonemID, BaslangicTarihi, BitisTarihi, HaftaSayisi, Aktif) VALUES
  ('6b1d2f3a-6092-4c5e-8a9b-000000000004', '6b1d2f3a-6092-4c5e-8a9b-000000000002', 2011, 1, '2011-09-19', '2012-01-20', 18, 1),
  ('6b1d2f3a-6092-4c5e-8a9b-000000000005', '6b1d2f3a-6092-4c5e-8a9b-000000000002', 2011, 2, '2012-02-06', '2012-06-15', 19, 0);

INSERT INTO GNL_Kisiler (KisiID, CinsiyetID, Adi, Soyadi, TCKimlikNo, EPosta, Yasamiyor) VALUES
  ('6b1d2f3a-6093-4c5e-8a9b-000000000001', 2, 'Kurum', 'Seçen', 10000006091, 'secen@belterio.example', 0);
INSERT INTO Portal_Users (UserID, KurumID, KisiID, KullaniciTurID, Password, UserName, IsActive, KayitTarihi) VALUES
  ('6b1d2f3a-6093-4c5e-8a9b-000000000002', '6b1d2f3a-0001-4c5e-8a9b-000000000001', '6b1d2f3a-6093-4c5e-8a9b-000000000001',
   3, '1u2T0dXgzKJOJFv6GQI9Gfw==', 'secen', 1, '2011-09-01'),
  ('6b1d2f3a-6093-4c5e-8a9b-000000000003', '6b1d2f3a-6092-4c5e-8a9b-000000000001', '6b1d2f3a-6093-4c5e-8a9b-000000000001',
   3, '1u2T0dXgzKJOJFv6GQI9Gfw==', 'secen', 1, '2011-09-01');
INSERT INTO Portal_UserRoles (UserRoleID, UserID, RoleID) VALUES
  ('6b1d2f3a-6093-4c5e-8a9b-000000000004', '6b1d2f3a-6093-4c5e-8a9b-000000000002', 1),
  ('6b1d2f3a-6093-4c5e-8a9b-000000000005', '6b1d2f3a-6093-4c5e-8a9b-000000000003', 1);

DELIMITER $$

-- AnnouncementsDAL.GetSingleAnnouncement: one announcement, read by ShowAnnouncements.
CREATE PROCEDURE Portal_GetSingleAnnouncement(IN ItemID INT)
BEGIN
  SELECT a.ItemID, a.ModuleID, a.CreatedByUser, a.CreatedDate, a.Title, a.MoreLink, a.MobileMoreLink,
         a.ExpireDate, a.Description, a.ReadFileName
  FROM Portal_Announcements a
  WHERE a.ItemID = ItemID;
END$$

-- KurumDAL.FindLicensedKurum_ByKurumGrubu: the main institutions (under no other) whose school is of
-- the group, the one the first install (INSTALL/NewInstall.aspx) sets up for that group first.
CREATE PROCEDURE PRC_GNL_FindLicensedKurum_ByKurumGrubu(IN KurumGrupID INT)
BEGIN
  SELECT DISTINCT k.KurumID, k.KurumAdi, k.ALRINIAKodu
  FROM GNL_Kurumlar k
  JOIN GNL_Okullar o ON o.KurumID = k.KurumID
  JOIN GNL_KurumTur kt ON kt.KurumTurID = o.KurumTurID
  WHERE kt.KurumGrupID = KurumGrupID
    AND NOT EXISTS (SELECT 1 FROM GNL_BagliKurumlar b WHERE b.KurumID = k.KurumID)
  ORDER BY k.ALRINIAKodu;
END$$

DELIMITER ;
