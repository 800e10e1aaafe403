-- Portal jobs around the log-in (issue 9): the shell pages, the institution choice after a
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

DELIMITER $$

-- AnnouncementsDAL.GetSingleAnnouncement: one announcement, read by ShowAnnouncements.
CREATE PROCEDURE Portal_GetSingleAnnouncement(IN ItemID INT)
BEGIN
  SELECT a.ItemID, a.ModuleID, a.CreatedByUser, a.CreatedDate, a.Title, a.MoreLink, a.MobileMoreLink,
         a.ExpireDate, a.Description, a.ReadFileName
  FROM Portal_Announcements a
  WHERE a.ItemID = ItemID;
END$$

DELIMITER ;
