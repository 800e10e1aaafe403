-- SB (soru bankasi, question bank) area: the tables and procedures that the login and the main
-- page reach through the SB data classes (014): the question banks of a school and of a user.

-- Question banks (OkulSoruBankasiDAL): a school's bank, or a user's own bank (UserID set).
CREATE TABLE SB_OkulSoruBankalari (
  OkulSoruBankaID CHAR(36) NOT NULL PRIMARY KEY,
  OkulID CHAR(36) NOT NULL,
  UserID CHAR(36) NULL,
  BankaAdi VARCHAR(250) NOT NULL,
  OlusturulmaTarihi DATETIME NULL,
  isAktif TINYINT(1) NOT NULL DEFAULT 1
);

-- Questions (SorularDAL): a question of a bank, on a topic (DugumID) of the curriculum.
CREATE TABLE SB_Sorular (
  SoruID CHAR(36) NOT NULL PRIMARY KEY,
  OkulSoruBankaID CHAR(36) NOT NULL,
  SoruTurID INT NOT NULL,
  SoruDurumID INT NOT NULL,
  CevapYerlesimSekilID INT NULL,
  SoruSinifID INT NULL,
  SoruGrupID CHAR(36) NULL,
  OgretmenDersYetkiID CHAR(36) NULL,
  DugumID CHAR(36) NULL,
  isAktif TINYINT(1) NOT NULL DEFAULT 1,
  ZorlukDerecesi INT NULL,
  AyirtEtmeGuclugu INT NULL,
  SoruTarihi DATETIME NULL,
  SoruKodu VARCHAR(50) NULL,
  AnahtarKelimeler VARCHAR(500) NULL,
  TasnifNo VARCHAR(50) NULL
);

-- A teacher's permissions on the school's courses (OgretmenDersYetkileriDAL): a question is
-- written under one of them (SB_Sorular.OgretmenDersYetkiID).
CREATE TABLE SB_OgretmenDersYetkileri (
  OgretmenDersYetkiID CHAR(36) NOT NULL PRIMARY KEY,
  OkulOgretmenID CHAR(36) NOT NULL,
  OkulDersID CHAR(36) NOT NULL,
  UNIQUE KEY UK_OgretmenDersYetkileri (OkulOgretmenID, OkulDersID)
);

DELIMITER $$

-- OkulSoruBankasiDAL.Find_ByUserID: the active banks a user works with: the user's own banks and
-- the banks of the schools of the user's institution (Main.Master's bank list; the login takes
-- the first as the user's bank).
CREATE PROCEDURE PRC_SB_OkulSoruBankalari_FindByUserID(IN UserID CHAR(36))
BEGIN
  SELECT b.OkulSoruBankaID, b.OkulID, b.UserID, b.BankaAdi, b.OlusturulmaTarihi, b.isAktif
  FROM SB_OkulSoruBankalari b
  WHERE b.isAktif = 1
    AND (b.UserID = UserID
         OR (b.UserID IS NULL AND b.OkulID IN (SELECT o.OkulID FROM GNL_Okullar o
                                                JOIN Portal_Users u ON u.KurumID = o.KurumID
                                                WHERE u.UserID = UserID)))
  ORDER BY b.UserID IS NULL, b.BankaAdi;
END$$

-- OkulSoruBankasiDAL.Find_ByOkulID: the school's active banks (the school's own bank first).
CREATE PROCEDURE PRC_SB_OkulSoruBankalari_FindByOkulID(IN OkulID CHAR(36))
BEGIN
  SELECT b.OkulSoruBankaID, b.OkulID, b.UserID, b.BankaAdi, b.OlusturulmaTarihi, b.isAktif
  FROM SB_OkulSoruBankalari b
  WHERE b.OkulID = OkulID AND b.isAktif = 1
  ORDER BY b.UserID IS NOT NULL, b.BankaAdi;
END$$

DELIMITER ;
