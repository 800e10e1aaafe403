-- GNL (genel) and Portal area: institutions, schools, people, users and their roles, teaching
-- years, session logs and the schema version: the tables and procedures that the login
-- (login.aspx, DesktopModules/login.ascx: login.ascx.cs UserLogin) and the main page
-- (Main.Master, the home module announcements and the modules it embeds) reach through the
-- GNL data classes (005). Procedures keep the names and parameter names that the DAL passes and
-- return the columns that its FIELD_ names (and the pages) read. Guid keys are CHAR(36).

-- Institution types (KurumTurDAL): KurumTurID is an OkulTurleri value, KurumGrupID an OkulGrup.
CREATE TABLE GNL_KurumTur (
  KurumTurID INT NOT NULL PRIMARY KEY,
  KurumTuru VARCHAR(100) NOT NULL,
  KurumGrupID INT NOT NULL,
  IsOgretimProgramiGir TINYINT(1) NOT NULL DEFAULT 0
);

-- Institutions (KurumDAL). ALRINIAKodu is the institution code a user signs in with.
CREATE TABLE GNL_Kurumlar (
  KurumID CHAR(36) NOT NULL PRIMARY KEY,
  KurumAdi VARCHAR(250) NOT NULL,
  KurumTurID INT NOT NULL,
  AlriniaKurumTurID INT NOT NULL DEFAULT 0,
  YerlesimYerID INT NOT NULL DEFAULT 0,
  IletisimBilgiID CHAR(36) NULL,
  ALRINIAKodu BIGINT NOT NULL,
  Acik TINYINT(1) NOT NULL DEFAULT 1,
  HizmeteGirisTarihi DATETIME NULL,
  SMSUserName VARCHAR(50) NULL,
  SMSPassword VARCHAR(50) NULL,
  Logo LONGBLOB NULL,
  SmtpUserName VARCHAR(100) NULL,
  SmtpPassword VARCHAR(100) NULL,
  SmtpHost VARCHAR(100) NULL,
  SmtpPort INT NOT NULL DEFAULT 25,
  SmtpEnableSsl TINYINT(1) NOT NULL DEFAULT 0,
  isYeniOgrenciKayitDisable TINYINT(1) NOT NULL DEFAULT 0,
  OnlineSinavLogo LONGBLOB NULL,
  SubKurumSingleUser TINYINT(1) NOT NULL DEFAULT 0,
  OnlineSinavAciklamasi LONGBLOB NULL,
  KurumNitelikID INT NULL,
  isOgrenciSifreChange TINYINT(1) NOT NULL DEFAULT 0,
  UNIQUE KEY UX_GNL_Kurumlar_ALRINIAKodu (ALRINIAKodu)
);

-- An institution under another (BagliKurumDAL): UstKurumID holds KurumID.
CREATE TABLE GNL_BagliKurumlar (
  BagliKurumID CHAR(36) NOT NULL PRIMARY KEY,
  UstKurumID CHAR(36) NOT NULL,
  KurumID CHAR(36) NOT NULL
);

-- Schools (OkulDAL): the school of an institution (KurumID).
CREATE TABLE GNL_Okullar (
  OkulID CHAR(36) NOT NULL PRIMARY KEY,
  OkulAdi VARCHAR(250) NOT NULL,
  OgretimSuresi INT NOT NULL DEFAULT 0,
  KurumID CHAR(36) NOT NULL,
  KurumTurID INT NOT NULL,
  AlriniaKurumTurID INT NOT NULL DEFAULT 0,
  ALRINIAKodu BIGINT NOT NULL,
  IletisimBilgiID CHAR(36) NULL
);

-- People (KisilerDAL). PRC_GNL_Kisi_Get returns the columns in this order: the login reads
-- Adi, Soyadi, TCKimlikNo and EPosta by position (2..5).
CREATE TABLE GNL_Kisiler (
  KisiID CHAR(36) NOT NULL PRIMARY KEY,
  CinsiyetID INT NOT NULL DEFAULT 0,
  Adi VARCHAR(100) NOT NULL,
  Soyadi VARCHAR(100) NOT NULL,
  TCKimlikNo BIGINT NOT NULL,
  EPosta VARCHAR(100) NULL,
  Yasamiyor TINYINT(1) NOT NULL DEFAULT 0,
  CepTelefonu VARCHAR(20) NULL,
  Photo LONGBLOB NULL,
  DogumTarihi DATETIME NULL
);

-- Users (PortalUsersDAL). Password holds PortalSecurity.Encrypt(password).
CREATE TABLE Portal_Users (
  UserID CHAR(36) NOT NULL PRIMARY KEY,
  KurumID CHAR(36) NOT NULL,
  KisiID CHAR(36) NOT NULL,
  KullaniciTurID INT NOT NULL,
  Password VARCHAR(250) NOT NULL,
  UserName VARCHAR(100) NOT NULL,
  IsActive TINYINT(1) NOT NULL DEFAULT 1,
  Soru VARCHAR(250) NULL,
  Cevap VARCHAR(250) NULL,
  KayitTarihi DATETIME NULL
);

-- Roles: RoleID is a Roller value, RoleName its name (the login parses it with Enum.Parse).
CREATE TABLE Portal_Roles (
  RoleID INT NOT NULL PRIMARY KEY,
  RoleName VARCHAR(50) NOT NULL
);

-- A user's roles (PortalRolesDAL).
CREATE TABLE Portal_UserRoles (
  UserRoleID CHAR(36) NOT NULL PRIMARY KEY,
  UserID CHAR(36) NOT NULL,
  RoleID INT NOT NULL,
  IlceID INT NULL
);

-- A school's teaching years (DersYillariDAL): EgitimYiliID is an EgitimYillari value.
CREATE TABLE GNL_DersYillari (
  DersYiliID CHAR(36) NOT NULL PRIMARY KEY,
  OkulID CHAR(36) NOT NULL,
  EgitimYiliID INT NOT NULL
);

-- The terms of a school's teaching years (EgitimDonemleriDAL): DonemID is a Donem value; the
-- active term of the year has Aktif 1.
CREATE TABLE GNL_EgitimDonemleri (
  EgitimDonemiID CHAR(36) NOT NULL PRIMARY KEY,
  OkulID CHAR(36) NOT NULL,
  EgitimYiliID INT NOT NULL,
  DonemID INT NOT NULL,
  BaslangicTarihi DATETIME NOT NULL,
  BitisTarihi DATETIME NOT NULL,
  HaftaSayisi INT NOT NULL DEFAULT 0,
  Aktif TINYINT(1) NOT NULL DEFAULT 0
);

-- A school's grades in a teaching year (OkulSeviyeleriDAL): SeviyeID is a Seviyeler value.
CREATE TABLE GNL_OkulSeviyeleri (
  OkulSeviyeID CHAR(36) NOT NULL PRIMARY KEY,
  OkulID CHAR(36) NOT NULL,
  SeviyeID INT NOT NULL,
  EgitimYiliID INT NOT NULL
);

-- Classes (SiniflarDAL).
CREATE TABLE GNL_Siniflar (
  SinifID CHAR(36) NOT NULL PRIMARY KEY,
  OkulSeviyeID CHAR(36) NOT NULL,
  MekanID CHAR(36) NULL,
  SinifKodu VARCHAR(20) NOT NULL,
  SinifKapasitesi INT NULL,
  DersProgramiID CHAR(36) NULL
);

-- Grade levels (SeviyeDAL): SeviyeID is a Seviyeler value.
CREATE TABLE GNL_Seviyeler (
  SeviyeID INT NOT NULL PRIMARY KEY,
  SeviyeAciklama VARCHAR(100) NOT NULL,
  SeviyeKodu VARCHAR(20) NOT NULL
);

-- Subjects (DersDAL).
CREATE TABLE GNL_Dersler (
  DersID CHAR(36) NOT NULL PRIMARY KEY,
  DersKodu VARCHAR(20) NOT NULL,
  DersAdi VARCHAR(100) NOT NULL,
  DersAciklama VARCHAR(250) NULL
);

-- Students (OgrencilerDAL): a user in a class.
CREATE TABLE GNL_Ogrenciler (
  OgrenciID CHAR(36) NOT NULL PRIMARY KEY,
  UserID CHAR(36) NOT NULL,
  SinifID CHAR(36) NOT NULL,
  OgrenciNumarasi INT NULL,
  OsymSifre VARCHAR(50) NULL
);

-- Teachers of a school (OkulOgretmenDAL): OgretmenID is the teacher's KisiID.
CREATE TABLE GNL_OkulOgretmenler (
  OkulOgretmenID CHAR(36) NOT NULL PRIMARY KEY,
  OkulID CHAR(36) NOT NULL,
  OgretmenID CHAR(36) NOT NULL,
  isKomisyonUyesi TINYINT(1) NOT NULL DEFAULT 0
);

-- Session logs (LogsDAL): one row per login.
CREATE TABLE LOGS (
  LogID CHAR(36) NOT NULL PRIMARY KEY,
  KisiID CHAR(36) NULL,
  SessionIP VARCHAR(50) NULL,
  SessionStart DATETIME NULL,
  SessionEnd DATETIME NULL,
  Platform VARCHAR(100) NULL,
  Browser VARCHAR(100) NULL,
  Host VARCHAR(100) NULL
);

-- Schema versions (VersionDAL.GetLatestVersion): login.aspx sends the user to the upgrade page
-- unless the latest VersionNumber equals the site assembly's version.
CREATE TABLE GNL_Version (
  VersionNumber VARCHAR(20) NOT NULL,
  VersionDate DATETIME NOT NULL
);

DELIMITER $$

-- PortalUsersDAL.Login(ALRINIAKodu, userName, password): always one row. When the institution
-- code, user name and password match an active user it holds the user's KurumID, KisiID, UserID,
-- KullaniciTurID, the institution's KurumTurID, its parent (UstKurumID) and the parent's school
-- (UstOkulID) and how many institutions hang under it (BagliKurumSayisi); otherwise every column
-- is NULL, and the login page gives its own refusal on the empty KurumID/KisiID.
CREATE PROCEDURE Portal_UserLogin2(IN ALRINIAKodu BIGINT, IN UserName VARCHAR(100), IN Password VARCHAR(250))
BEGIN
  SELECT u.KurumID, u.KisiID, u.UserID, u.KullaniciTurID, k.KurumTurID,
         bk.UstKurumID, uo.OkulID AS UstOkulID,
         (SELECT COUNT(*) FROM GNL_BagliKurumlar ab WHERE ab.UstKurumID = k.KurumID) AS BagliKurumSayisi
  FROM (SELECT 1 AS Bir) d
  LEFT JOIN (GNL_Kurumlar k
             JOIN Portal_Users u ON u.KurumID = k.KurumID AND u.IsActive = 1)
    ON k.ALRINIAKodu = ALRINIAKodu AND u.UserName = UserName
       AND u.Password COLLATE utf8mb4_bin = Password COLLATE utf8mb4_bin
  LEFT JOIN GNL_BagliKurumlar bk ON bk.KurumID = k.KurumID
  LEFT JOIN GNL_Okullar uo ON uo.KurumID = bk.UstKurumID
  LIMIT 1;
END$$

-- PortalUsersDAL.Login(tcKimlikNo, password): as Portal_UserLogin2, by the person's T.C. number
-- and the user's password (the login takes it when one institution matches).
CREATE PROCEDURE Portal_UserLoginTcKimlikNo(IN TCKimlikNo BIGINT, IN Password VARCHAR(250))
BEGIN
  SELECT u.KurumID, u.KisiID, u.UserID, u.KullaniciTurID, k.KurumTurID,
         bk.UstKurumID, uo.OkulID AS UstOkulID,
         (SELECT COUNT(*) FROM GNL_BagliKurumlar ab WHERE ab.UstKurumID = k.KurumID) AS BagliKurumSayisi
  FROM (SELECT 1 AS Bir) d
  LEFT JOIN (Portal_Users u
             JOIN GNL_Kisiler ki ON ki.KisiID = u.KisiID
             JOIN GNL_Kurumlar k ON k.KurumID = u.KurumID)
    ON ki.TCKimlikNo = TCKimlikNo AND u.IsActive = 1
       AND u.Password COLLATE utf8mb4_bin = Password COLLATE utf8mb4_bin
  LEFT JOIN GNL_BagliKurumlar bk ON bk.KurumID = k.KurumID
  LEFT JOIN GNL_Okullar uo ON uo.KurumID = bk.UstKurumID
  LIMIT 1;
END$$

-- PortalUsersDAL.FindByTcKimlikNoPassword: every active user of the person with that T.C. number
-- and password, one row an institution (the login sends a person with more than one to
-- KurumSecimi.aspx, whose grid lists them), with the columns of Portal_UserLogin2, the user name
-- and the institution's code and name.
CREATE PROCEDURE PRC_Portal_Users_FindByTCKimlikNoPassword(IN TCKimlikNo BIGINT, IN Password VARCHAR(250))
BEGIN
  SELECT u.KurumID, u.KisiID, u.UserID, u.KullaniciTurID, u.UserName, k.KurumTurID, k.ALRINIAKodu, k.KurumAdi,
         bk.UstKurumID, uo.OkulID AS UstOkulID,
         (SELECT COUNT(*) FROM GNL_BagliKurumlar ab WHERE ab.UstKurumID = k.KurumID) AS BagliKurumSayisi
  FROM Portal_Users u
  JOIN GNL_Kisiler ki ON ki.KisiID = u.KisiID
  JOIN GNL_Kurumlar k ON k.KurumID = u.KurumID
  LEFT JOIN GNL_BagliKurumlar bk ON bk.KurumID = k.KurumID
  LEFT JOIN GNL_Okullar uo ON uo.KurumID = bk.UstKurumID
  WHERE ki.TCKimlikNo = TCKimlikNo AND u.IsActive = 1
    AND u.Password COLLATE utf8mb4_bin = Password COLLATE utf8mb4_bin
  ORDER BY k.ALRINIAKodu;
END$$

-- PortalUsersDAL.GetRolesByUserId: the names of the user's roles.
CREATE PROCEDURE Portal_GetRolesByUserId(IN UserID CHAR(36))
BEGIN
  SELECT r.RoleID, r.RoleName
  FROM Portal_UserRoles ur JOIN Portal_Roles r ON r.RoleID = ur.RoleID
  WHERE ur.UserID = UserID
  ORDER BY r.RoleID;
END$$

-- PortalUsersDAL.GetByID (PortalUsersBLL.Get): one user with the person's name and the user
-- type's description.
CREATE PROCEDURE PRC_Portal_Users_Get(IN UserID CHAR(36))
BEGIN
  SELECT u.UserID, u.KurumID, u.KisiID, u.KullaniciTurID, u.Password, u.UserName, u.IsActive,
         u.Soru, u.Cevap, u.KayitTarihi, ki.Adi, ki.Soyadi, NULL AS KullaniciTurAciklama
  FROM Portal_Users u JOIN GNL_Kisiler ki ON ki.KisiID = u.KisiID
  WHERE u.UserID = UserID;
END$$

-- BagliKurumDAL.FindAltKurumlarByKurumId: the links of an institution, to the institutions
-- under it and to the one above it (the login finds its parent in the row whose KurumID is the
-- institution's own), with the linked institution's school (OkulID) and the province and
-- district of its address (OgretimProgramiAktarim lists them to copy from).
CREATE PROCEDURE PRC_GNL_BagliKurum_Find_AltKurumlarByKurumID(IN KurumID CHAR(36))
BEGIN
  SELECT b.BagliKurumID, b.UstKurumID, b.KurumID, k.KurumAdi, k.ALRINIAKodu,
         (SELECT MIN(o.OkulID) FROM GNL_Okullar o WHERE o.KurumID = b.KurumID) AS OkulID, il.IlAdi, ilce.IlceAdi
  FROM GNL_BagliKurumlar b JOIN GNL_Kurumlar k ON k.KurumID = b.KurumID
  LEFT JOIN GNL_IletisimBilgileri ib ON ib.IletisimBilgiID = k.IletisimBilgiID
  LEFT JOIN GNL_Adresler a ON a.AdresID = ib.AdresID
  LEFT JOIN GNL_Ilceler ilce ON ilce.IlceID = a.IlceID
  LEFT JOIN GNL_Il il ON il.IlID = ilce.IlID
  WHERE b.UstKurumID = KurumID OR b.KurumID = KurumID;
END$$

-- KurumDAL.FindKurumOkullari: the schools of an institution, with the group of their type.
CREATE PROCEDURE PRC_GNL_Kurum_FindOkullar(IN KurumID CHAR(36))
BEGIN
  SELECT o.OkulID, o.OkulAdi, o.OgretimSuresi, o.KurumID, o.KurumTurID, o.AlriniaKurumTurID,
         o.ALRINIAKodu, o.IletisimBilgiID, kt.KurumGrupID
  FROM GNL_Okullar o JOIN GNL_KurumTur kt ON kt.KurumTurID = o.KurumTurID
  WHERE o.KurumID = KurumID
  ORDER BY o.OkulAdi;
END$$

-- OkulDAL.Find_ByKurumID: the schools of an institution (OkulSecimi's grid, the first install).
CREATE PROCEDURE PRC_GNL_Okul_Find_ByKurumID(IN KurumID CHAR(36))
BEGIN
  SELECT o.OkulID, o.OkulAdi, o.OgretimSuresi, o.KurumID, o.KurumTurID, o.AlriniaKurumTurID,
         o.ALRINIAKodu, o.IletisimBilgiID
  FROM GNL_Okullar o
  WHERE o.KurumID = KurumID
  ORDER BY o.OkulAdi;
END$$

-- OkulDAL.FindByOkulID: the school with its contact record and that record's address.
CREATE PROCEDURE PRC_GNL_Okullar_FindByOkulID(IN OkulID CHAR(36))
BEGIN
  SELECT o.OkulID, o.OkulAdi, o.KurumID, o.KurumTurID, o.AlriniaKurumTurID, o.ALRINIAKodu, o.OgretimSuresi,
         o.IletisimBilgiID, ib.AdresID
  FROM GNL_Okullar o
  LEFT JOIN GNL_IletisimBilgileri ib ON ib.IletisimBilgiID = o.IletisimBilgiID
  WHERE o.OkulID = OkulID;
END$$

-- OkulDAL.Delete (MaintainableDAL.Delete): removes the school.
CREATE PROCEDURE PRC_GNL_Okul_Delete(IN OkulID CHAR(36))
BEGIN
  DELETE FROM GNL_Okullar WHERE GNL_Okullar.OkulID = OkulID;
END$$

-- KurumDAL.Save: a new institution gets its id here (or keeps the one given); else it is updated.
CREATE PROCEDURE PRC_GNL_Kurum_Save(INOUT KurumID CHAR(36), IN KurumAdi VARCHAR(250), IN KurumTurID INT,
  IN AlriniaKurumTurID INT, IN YerlesimYerID INT, IN IletisimBilgiID CHAR(36), IN ALRINIAKodu BIGINT,
  IN Acik TINYINT(1), IN HizmeteGirisTarihi DATETIME, IN SMSUserName VARCHAR(50), IN SMSPassword VARCHAR(50),
  IN Logo LONGBLOB, IN SmtpUserName VARCHAR(100), IN SmtpPassword VARCHAR(100), IN SmtpHost VARCHAR(100),
  IN SmtpPort INT, IN SmtpEnableSsl TINYINT(1), IN isYeniOgrenciKayitDisable TINYINT(1), IN OnlineSinavLogo LONGBLOB,
  IN SubKurumSingleUser TINYINT(1), IN OnlineSinavAciklamasi LONGBLOB, IN KurumNitelikID INT,
  IN isOgrenciSifreChange TINYINT(1))
BEGIN
  IF KurumID IS NULL OR NOT EXISTS (SELECT 1 FROM GNL_Kurumlar k WHERE k.KurumID = KurumID) THEN
    SET KurumID = IFNULL(KurumID, UUID());
    INSERT INTO GNL_Kurumlar (KurumID, KurumAdi, KurumTurID, AlriniaKurumTurID, YerlesimYerID, IletisimBilgiID,
      ALRINIAKodu, Acik, HizmeteGirisTarihi, SMSUserName, SMSPassword, Logo, SmtpUserName, SmtpPassword, SmtpHost,
      SmtpPort, SmtpEnableSsl, isYeniOgrenciKayitDisable, OnlineSinavLogo, SubKurumSingleUser,
      OnlineSinavAciklamasi, KurumNitelikID, isOgrenciSifreChange)
    VALUES (KurumID, KurumAdi, KurumTurID, AlriniaKurumTurID, YerlesimYerID, IletisimBilgiID, ALRINIAKodu, Acik,
      HizmeteGirisTarihi, SMSUserName, SMSPassword, Logo, SmtpUserName, SmtpPassword, SmtpHost, IFNULL(SmtpPort, 25),
      IFNULL(SmtpEnableSsl, 0), IFNULL(isYeniOgrenciKayitDisable, 0), OnlineSinavLogo, IFNULL(SubKurumSingleUser, 0),
      OnlineSinavAciklamasi, KurumNitelikID, IFNULL(isOgrenciSifreChange, 0));
  ELSE
    UPDATE GNL_Kurumlar k SET k.KurumAdi = KurumAdi, k.KurumTurID = KurumTurID, k.AlriniaKurumTurID = AlriniaKurumTurID,
      k.YerlesimYerID = YerlesimYerID, k.IletisimBilgiID = IletisimBilgiID, k.ALRINIAKodu = ALRINIAKodu, k.Acik = Acik,
      k.HizmeteGirisTarihi = HizmeteGirisTarihi, k.SMSUserName = SMSUserName, k.SMSPassword = SMSPassword, k.Logo = Logo,
      k.SmtpUserName = SmtpUserName, k.SmtpPassword = SmtpPassword, k.SmtpHost = SmtpHost,
      k.SmtpPort = IFNULL(SmtpPort, 25), k.SmtpEnableSsl = IFNULL(SmtpEnableSsl, 0),
      k.isYeniOgrenciKayitDisable = IFNULL(isYeniOgrenciKayitDisable, 0), k.OnlineSinavLogo = OnlineSinavLogo,
      k.SubKurumSingleUser = IFNULL(SubKurumSingleUser, 0), k.OnlineSinavAciklamasi = OnlineSinavAciklamasi,
      k.KurumNitelikID = KurumNitelikID, k.isOgrenciSifreChange = IFNULL(isOgrenciSifreChange, 0)
    WHERE k.KurumID = KurumID;
  END IF;
END$$

-- KurumDAL.FindByAlriniaKodu: the institution with that code (none when the code is free).
CREATE PROCEDURE PRC_GNL_Kurum_FindByAlriniaKodu(IN ALRINIAKodu BIGINT)
BEGIN
  SELECT k.KurumID, k.KurumAdi, k.KurumTurID, k.AlriniaKurumTurID, k.YerlesimYerID, k.IletisimBilgiID,
         k.ALRINIAKodu, k.Acik, k.HizmeteGirisTarihi, k.SMSUserName, k.SMSPassword, k.Logo
  FROM GNL_Kurumlar k
  WHERE k.ALRINIAKodu = ALRINIAKodu;
END$$

-- KurumDAL.Delete (the institution page's Delete): the institution with its schools, their
-- teacher links and question banks, its users with their roles and the persons no other user
-- has, its links to other institutions, and the contact records and addresses of all of these.
CREATE PROCEDURE PRC_GNL_Kurum_Delete(IN KurumID CHAR(36))
BEGIN
  CREATE TEMPORARY TABLE TMP_IletisimBilgileri AS
    SELECT k.IletisimBilgiID FROM GNL_Kurumlar k WHERE k.KurumID = KurumID
    UNION SELECT o.IletisimBilgiID FROM GNL_Okullar o WHERE o.KurumID = KurumID;
  DELETE FROM GNL_OkulOgretmenler WHERE OkulID IN (SELECT o.OkulID FROM GNL_Okullar o WHERE o.KurumID = KurumID);
  DELETE FROM SB_OkulSoruBankalari WHERE OkulID IN (SELECT o.OkulID FROM GNL_Okullar o WHERE o.KurumID = KurumID);
  DELETE FROM GNL_Okullar WHERE GNL_Okullar.KurumID = KurumID;
  DELETE FROM Portal_UserRoles WHERE UserID IN (SELECT u.UserID FROM Portal_Users u WHERE u.KurumID = KurumID);
  CREATE TEMPORARY TABLE TMP_Kisiler AS SELECT u.KisiID FROM Portal_Users u WHERE u.KurumID = KurumID;
  DELETE FROM Portal_Users WHERE Portal_Users.KurumID = KurumID;
  DELETE FROM GNL_Ogretmenler WHERE OgretmenID IN (SELECT t.KisiID FROM TMP_Kisiler t)
    AND OgretmenID NOT IN (SELECT u.KisiID FROM Portal_Users u);
  DELETE FROM GNL_Kisiler WHERE KisiID IN (SELECT t.KisiID FROM TMP_Kisiler t)
    AND KisiID NOT IN (SELECT u.KisiID FROM Portal_Users u);
  DELETE FROM GNL_BagliKurumlar WHERE GNL_BagliKurumlar.KurumID = KurumID OR GNL_BagliKurumlar.UstKurumID = KurumID;
  DELETE FROM GNL_Kurumlar WHERE GNL_Kurumlar.KurumID = KurumID;
  DELETE FROM GNL_Adresler WHERE AdresID IN (SELECT b.AdresID FROM GNL_IletisimBilgileri b
                                             JOIN TMP_IletisimBilgileri t ON t.IletisimBilgiID = b.IletisimBilgiID);
  DELETE FROM GNL_IletisimBilgileri WHERE IletisimBilgiID IN (SELECT t.IletisimBilgiID FROM TMP_IletisimBilgileri t);
  DROP TEMPORARY TABLE TMP_IletisimBilgileri;
  DROP TEMPORARY TABLE TMP_Kisiler;
END$$

-- BagliKurumDAL.Save: links an institution under another (a new link gets its id here).
CREATE PROCEDURE PRC_GNL_BagliKurumlar_Save(INOUT BagliKurumID CHAR(36), IN UstKurumID CHAR(36), IN KurumID CHAR(36))
BEGIN
  IF BagliKurumID IS NULL OR NOT EXISTS (SELECT 1 FROM GNL_BagliKurumlar b WHERE b.BagliKurumID = BagliKurumID) THEN
    SET BagliKurumID = IFNULL(BagliKurumID, UUID());
    INSERT INTO GNL_BagliKurumlar (BagliKurumID, UstKurumID, KurumID) VALUES (BagliKurumID, UstKurumID, KurumID);
  ELSE
    UPDATE GNL_BagliKurumlar b SET b.UstKurumID = UstKurumID, b.KurumID = KurumID WHERE b.BagliKurumID = BagliKurumID;
  END IF;
END$$

-- BagliKurumDAL.GetByID: one link.
CREATE PROCEDURE PRC_GNL_BagliKurumlar_Get(IN BagliKurumID CHAR(36))
BEGIN
  SELECT b.BagliKurumID, b.UstKurumID, b.KurumID FROM GNL_BagliKurumlar b WHERE b.BagliKurumID = BagliKurumID;
END$$

-- BagliKurumDAL.find: the institutions linked under UstKurumID, with their code, name, type and
-- start date (BagliOkullar's grid).
CREATE PROCEDURE PRC_GNL_BagliKurum_Find_ByKurumID(IN UstKurumID CHAR(36))
BEGIN
  SELECT b.BagliKurumID, b.UstKurumID, b.KurumID, k.ALRINIAKodu, k.KurumAdi, k.KurumTurID, k.HizmeteGirisTarihi
  FROM GNL_BagliKurumlar b JOIN GNL_Kurumlar k ON k.KurumID = b.KurumID
  WHERE b.UstKurumID = UstKurumID
  ORDER BY k.KurumAdi;
END$$

-- KurumTurDAL.Find: the institution types.
CREATE PROCEDURE PRC_GNL_KurumTuru_Find()
BEGIN
  SELECT t.KurumTurID, t.KurumTuru, t.KurumGrupID, t.IsOgretimProgramiGir FROM GNL_KurumTur t ORDER BY t.KurumTurID;
END$$

-- KurumDAL.GetByID (KurumBLL.Get): one institution.
CREATE PROCEDURE PRC_GNL_Kurum_Get(IN KurumID CHAR(36))
BEGIN
  SELECT k.KurumID, k.KurumAdi, k.KurumTurID, k.AlriniaKurumTurID, k.YerlesimYerID, k.IletisimBilgiID,
         k.ALRINIAKodu, k.Acik, k.HizmeteGirisTarihi, k.SMSUserName, k.SMSPassword, k.Logo,
         k.SmtpUserName, k.SmtpPassword, k.SmtpHost, k.SmtpPort, k.SmtpEnableSsl,
         k.isYeniOgrenciKayitDisable, k.OnlineSinavLogo, k.SubKurumSingleUser,
         k.OnlineSinavAciklamasi, k.KurumNitelikID, k.isOgrenciSifreChange
  FROM GNL_Kurumlar k
  WHERE k.KurumID = KurumID;
END$$

-- KisilerDAL.GetByID (KisilerBLL.Get): one person; the column order is read by position.
CREATE PROCEDURE PRC_GNL_Kisi_Get(IN KisiID CHAR(36))
BEGIN
  SELECT k.KisiID, k.CinsiyetID, k.Adi, k.Soyadi, k.TCKimlikNo, k.EPosta, k.Yasamiyor,
         k.CepTelefonu, k.Photo, k.DogumTarihi
  FROM GNL_Kisiler k
  WHERE k.KisiID = KisiID;
END$$

-- EgitimDonemleriDAL.GetLastYear: one row for the school's last teaching year: the year, its
-- active term (else its last), the dates of its two terms and the school's DersYiliID for it.
CREATE PROCEDURE PRC_GNL_EgitimDonemleri_GetLastYear(IN OkulID CHAR(36))
BEGIN
  SELECT y.EgitimYiliID,
         (SELECT d.DonemID FROM GNL_EgitimDonemleri d
          WHERE d.OkulID = y.OkulID AND d.EgitimYiliID = y.EgitimYiliID
          ORDER BY d.Aktif DESC, d.DonemID DESC LIMIT 1) AS DonemID,
         d1.BaslangicTarihi AS Donem1BaslangicTarihi, d1.BitisTarihi AS Donem1BitisTarihi,
         d2.BaslangicTarihi AS Donem2BaslangicTarihi, d2.BitisTarihi AS Donem2BitisTarihi,
         dy.DersYiliID
  FROM (SELECT e.OkulID, MAX(e.EgitimYiliID) AS EgitimYiliID
        FROM GNL_EgitimDonemleri e WHERE e.OkulID = OkulID GROUP BY e.OkulID) y
  JOIN GNL_EgitimDonemleri d1 ON d1.OkulID = y.OkulID AND d1.EgitimYiliID = y.EgitimYiliID AND d1.DonemID = 1
  JOIN GNL_EgitimDonemleri d2 ON d2.OkulID = y.OkulID AND d2.EgitimYiliID = y.EgitimYiliID AND d2.DonemID = 2
  LEFT JOIN GNL_DersYillari dy ON dy.OkulID = y.OkulID AND dy.EgitimYiliID = y.EgitimYiliID;
END$$

-- EgitimDonemleriDAL.Find_EgitimYillariByOkulID: the school's teaching years (Main.Master's
-- year list).
CREATE PROCEDURE PRC_GNL_EgitimYillari_FindByOkulID(IN OkulID CHAR(36))
BEGIN
  SELECT e.EgitimYiliID
  FROM GNL_EgitimDonemleri e
  WHERE e.OkulID = OkulID
  GROUP BY e.EgitimYiliID
  ORDER BY e.EgitimYiliID DESC;
END$$

-- EgitimDonemleriDAL.Find_ByOkulIDEgitimYiliIDAktif: the terms of a school's year with the
-- given Aktif (Main.Master, on a change of year, takes the active one).
CREATE PROCEDURE PRC_GNL_EgitimDonemleri_FindByOkulIDEgitimYiliIDAktif(IN OkulID CHAR(36), IN EgitimYiliID INT, IN Aktif INT)
BEGIN
  SELECT e.EgitimDonemiID, e.OkulID, e.EgitimYiliID, e.DonemID, e.BaslangicTarihi, e.BitisTarihi,
         e.HaftaSayisi, e.Aktif
  FROM GNL_EgitimDonemleri e
  WHERE e.OkulID = OkulID AND e.EgitimYiliID = EgitimYiliID AND e.Aktif = Aktif
  ORDER BY e.DonemID;
END$$

-- OgrencilerDAL.FindOkulSeviyeIdByUserID: the grade (OkulSeviyeID) of a student's class in the
-- teaching year; no row for a user who is not a student.
CREATE PROCEDURE PRC_GNL_Ogrenciler_FindOkulSeviyeIDByUserID(IN UserID CHAR(36), IN EgitimYiliID INT)
BEGIN
  SELECT os.OkulSeviyeID, os.SeviyeID, s.SinifID
  FROM GNL_Ogrenciler o
  JOIN GNL_Siniflar s ON s.SinifID = o.SinifID
  JOIN GNL_OkulSeviyeleri os ON os.OkulSeviyeID = s.OkulSeviyeID
  WHERE o.UserID = UserID AND os.EgitimYiliID = EgitimYiliID;
END$$

-- OkulSeviyeleriDAL.GetByID (OkulSeviyeleriBLL.Get).
CREATE PROCEDURE PRC_GNL_OkulSeviyeleri_Get(IN OkulSeviyeID CHAR(36))
BEGIN
  SELECT os.OkulSeviyeID, os.OkulID, os.SeviyeID, os.EgitimYiliID
  FROM GNL_OkulSeviyeleri os
  WHERE os.OkulSeviyeID = OkulSeviyeID;
END$$

-- OkulSeviyeleriDAL.Find_ByOkulIDSeviyeEgitimYili: the school's grade in the teaching year.
CREATE PROCEDURE PRC_GNL_OkulSeviyeleri_FindByOkulIDSeviyeIDEgitimYiliID(IN OkulID CHAR(36), IN SeviyeID INT, IN EgitimYiliID INT)
BEGIN
  SELECT os.OkulSeviyeID, os.OkulID, os.SeviyeID, os.EgitimYiliID
  FROM GNL_OkulSeviyeleri os
  WHERE os.OkulID = OkulID AND os.SeviyeID = SeviyeID AND os.EgitimYiliID = EgitimYiliID;
END$$

-- OkulSeviyeleriDAL.Save: gives the school the grades of its length of teaching in the teaching
-- year, those it lacks: 1..OgretimSuresi for a primary school (group 1), Sinif9 (11) on for a
-- high school (the grades EgitimYiliBilgisi shows as tabs).
CREATE PROCEDURE PRC_GNL_OkulSeviyeleri_Save(IN OkulID CHAR(36), IN EgitimYiliID INT)
BEGIN
  DECLARE ilk INT;
  DECLARE son INT;
  SELECT IF(kt.KurumGrupID = 1, 1, 11), IF(kt.KurumGrupID = 1, o.OgretimSuresi, 10 + o.OgretimSuresi) INTO ilk, son
  FROM GNL_Okullar o JOIN GNL_KurumTur kt ON kt.KurumTurID = o.KurumTurID
  WHERE o.OkulID = OkulID;
  WHILE ilk <= son DO
    IF NOT EXISTS (SELECT 1 FROM GNL_OkulSeviyeleri os
                   WHERE os.OkulID = OkulID AND os.EgitimYiliID = EgitimYiliID AND os.SeviyeID = ilk) THEN
      INSERT INTO GNL_OkulSeviyeleri (OkulSeviyeID, OkulID, SeviyeID, EgitimYiliID) VALUES (UUID(), OkulID, ilk, EgitimYiliID);
    END IF;
    SET ilk = ilk + 1;
  END WHILE;
END$$

-- EgitimDonemleriDAL.Find_ByOkulIDEgitimYiliID: the terms of the school's teaching year.
CREATE PROCEDURE PRC_GNL_EgitimDonemleri_FindByOkulIDEgitimYiliID(IN OkulID CHAR(36), IN EgitimYiliID INT)
BEGIN
  SELECT d.EgitimDonemiID, d.OkulID, d.EgitimYiliID, d.DonemID, d.BaslangicTarihi, d.BitisTarihi, d.HaftaSayisi, d.Aktif
  FROM GNL_EgitimDonemleri d
  WHERE d.OkulID = OkulID AND d.EgitimYiliID = EgitimYiliID
  ORDER BY d.DonemID;
END$$

-- EgitimDonemleriDAL.Save: a new term gets its id here; else it is updated.
CREATE PROCEDURE PRC_GNL_EgitimDonemleri_Save(INOUT EgitimDonemiID CHAR(36), IN OkulID CHAR(36), IN EgitimYiliID INT,
  IN DonemID INT, IN BaslangicTarihi DATETIME, IN BitisTarihi DATETIME, IN HaftaSayisi INT, IN Aktif TINYINT(1))
BEGIN
  IF EgitimDonemiID IS NULL OR NOT EXISTS (SELECT 1 FROM GNL_EgitimDonemleri d WHERE d.EgitimDonemiID = EgitimDonemiID) THEN
    SET EgitimDonemiID = IFNULL(EgitimDonemiID, UUID());
    INSERT INTO GNL_EgitimDonemleri (EgitimDonemiID, OkulID, EgitimYiliID, DonemID, BaslangicTarihi, BitisTarihi, HaftaSayisi, Aktif)
    VALUES (EgitimDonemiID, OkulID, EgitimYiliID, DonemID, BaslangicTarihi, BitisTarihi, HaftaSayisi, Aktif);
  ELSE
    UPDATE GNL_EgitimDonemleri d SET d.OkulID = OkulID, d.EgitimYiliID = EgitimYiliID, d.DonemID = DonemID,
      d.BaslangicTarihi = BaslangicTarihi, d.BitisTarihi = BitisTarihi, d.HaftaSayisi = HaftaSayisi, d.Aktif = Aktif
    WHERE d.EgitimDonemiID = EgitimDonemiID;
  END IF;
END$$

-- DersYillariDAL.Save: the school's teaching year, once (the existing one's id comes back).
CREATE PROCEDURE PRC_GNL_DersYillari_Save(INOUT DersYiliID CHAR(36), IN OkulID CHAR(36), IN EgitimYiliID INT)
BEGIN
  DECLARE mevcut CHAR(36) DEFAULT NULL;
  SELECT y.DersYiliID INTO mevcut FROM GNL_DersYillari y WHERE y.OkulID = OkulID AND y.EgitimYiliID = EgitimYiliID LIMIT 1;
  IF mevcut IS NULL THEN
    SET DersYiliID = IFNULL(DersYiliID, UUID());
    INSERT INTO GNL_DersYillari (DersYiliID, OkulID, EgitimYiliID) VALUES (DersYiliID, OkulID, EgitimYiliID);
  ELSE
    SET DersYiliID = mevcut;
  END IF;
END$$

-- DersHavuzlariDAL.Save: a course of the school at a grade (a new one gets its id here).
CREATE PROCEDURE PRC_GNL_DersHavuzlari_Save(INOUT DersHavuzuID CHAR(36), IN OkulDersID CHAR(36), IN OkulSeviyeID CHAR(36),
  IN HaftalikDersSaati DECIMAL(5,2), IN DersAdi VARCHAR(250), IN isWebServiceVisible TINYINT(1))
BEGIN
  IF DersHavuzuID IS NULL OR NOT EXISTS (SELECT 1 FROM GNL_DersHavuzlari dh WHERE dh.DersHavuzuID = DersHavuzuID) THEN
    SET DersHavuzuID = IFNULL(DersHavuzuID, UUID());
    INSERT INTO GNL_DersHavuzlari (DersHavuzuID, OkulSeviyeID, OkulDersID, HaftalikDersSaati, DersAdi, isWebServiceVisible)
    VALUES (DersHavuzuID, OkulSeviyeID, OkulDersID, HaftalikDersSaati, DersAdi, isWebServiceVisible);
  ELSE
    UPDATE GNL_DersHavuzlari dh SET dh.OkulSeviyeID = OkulSeviyeID, dh.OkulDersID = OkulDersID,
      dh.HaftalikDersSaati = HaftalikDersSaati, dh.DersAdi = DersAdi, dh.isWebServiceVisible = isWebServiceVisible
    WHERE dh.DersHavuzuID = DersHavuzuID;
  END IF;
END$$

-- DersHavuzlariDAL.Delete (MaintainableDAL.Delete): the course pool with its teaching programmes.
CREATE PROCEDURE PRC_GNL_DersHavuzlari_Delete(IN DersHavuzuID CHAR(36))
BEGIN
  DELETE FROM KA_OgretimProgramlari WHERE KA_OgretimProgramlari.DersHavuzuID = DersHavuzuID;
  DELETE FROM GNL_DersHavuzlari WHERE GNL_DersHavuzlari.DersHavuzuID = DersHavuzuID;
END$$

-- DersHavuzlariDAL.Find: the course pools of a grade of the school in a teaching year (the
-- curriculum modules' course lists), named by the pool's own name or else the course's.
CREATE PROCEDURE PRC_GNL_DersHavuzlari_Find(IN OkulID CHAR(36), IN EgitimYiliID SMALLINT, IN SeviyeID SMALLINT)
BEGIN
  SELECT dh.DersHavuzuID, dh.OkulSeviyeID, dh.OkulDersID, CAST(dh.HaftalikDersSaati AS DECIMAL(5,2)) AS HaftalikDersSaati,
         IF(dh.DersAdi = '', d.DersAdi, dh.DersAdi) AS DersAdi, dh.isWebServiceVisible, od.DersID
  FROM GNL_DersHavuzlari dh
  JOIN GNL_OkulSeviyeleri os ON os.OkulSeviyeID = dh.OkulSeviyeID
  JOIN GNL_OkulDersleri od ON od.OkulDersID = dh.OkulDersID
  JOIN GNL_Dersler d ON d.DersID = od.DersID
  WHERE os.OkulID = OkulID AND os.EgitimYiliID = EgitimYiliID AND os.SeviyeID = SeviyeID
  ORDER BY DersAdi;
END$$

-- DersHavuzlariDAL.Get (MaintainableDAL.GetByID): one course pool.
CREATE PROCEDURE PRC_GNL_DersHavuzlari_Get(IN DersHavuzuID CHAR(36))
BEGIN
  SELECT dh.DersHavuzuID, dh.OkulSeviyeID, dh.OkulDersID, CAST(dh.HaftalikDersSaati AS DECIMAL(5,2)) AS HaftalikDersSaati,
         dh.DersAdi, dh.isWebServiceVisible
  FROM GNL_DersHavuzlari dh
  WHERE dh.DersHavuzuID = DersHavuzuID;
END$$

-- OkulOgretmenDAL.Find(okulID, ogretmenID): the person's teacher record in the school.
CREATE PROCEDURE PRC_GNL_OkulOgretmenleri_FindForOkulOgretmenID(IN OkulID CHAR(36), IN OgretmenID CHAR(36))
BEGIN
  SELECT oo.OkulOgretmenID, oo.OkulID, oo.OgretmenID, oo.isKomisyonUyesi
  FROM GNL_OkulOgretmenler oo
  WHERE oo.OkulID = OkulID AND oo.OgretmenID = OgretmenID;
END$$

-- LogsDAL.Save: writes a session log; a new row gets its LogID here.
CREATE PROCEDURE PRC_LOGS_Save(INOUT LogID CHAR(36), IN KisiID CHAR(36), IN SessionIP VARCHAR(50),
  IN SessionStart DATETIME, IN Platform VARCHAR(100), IN Browser VARCHAR(100), IN Host VARCHAR(100))
BEGIN
  IF LogID IS NULL OR NOT EXISTS (SELECT 1 FROM LOGS l WHERE l.LogID = LogID) THEN
    IF LogID IS NULL THEN
      SET LogID = UUID();
    END IF;
    INSERT INTO LOGS (LogID, KisiID, SessionIP, SessionStart, Platform, Browser, Host)
    VALUES (LogID, KisiID, SessionIP, SessionStart, Platform, Browser, Host);
  ELSE
    UPDATE LOGS l SET l.KisiID = KisiID, l.SessionIP = SessionIP, l.SessionStart = SessionStart,
      l.Platform = Platform, l.Browser = Browser, l.Host = Host
    WHERE l.LogID = LogID;
  END IF;
END$$

-- LogsDAL.Find: a person's sessions, latest first (KullaniciBilgisiViewer's log grid).
CREATE PROCEDURE PRC_GNL_Logs_Find(IN KisiID CHAR(36))
BEGIN
  SELECT l.LogID, l.KisiID, l.SessionIP, l.SessionStart, l.SessionEnd, l.Platform, l.Browser, l.Host
  FROM LOGS l
  WHERE l.KisiID = KisiID
  ORDER BY l.SessionStart DESC;
END$$

DELIMITER ;

DELIMITER $$

-- DersYillariDAL.Find: the school's teaching year of EgitimYiliID.
CREATE PROCEDURE GNL_DersYillari_Find(IN OkulID CHAR(36), IN EgitimYiliID INT)
BEGIN
  SELECT dy.DersYiliID, dy.OkulID, dy.EgitimYiliID
  FROM GNL_DersYillari dy
  WHERE dy.OkulID = OkulID AND dy.EgitimYiliID = EgitimYiliID;
END$$

-- SeviyeDAL.Find_byOkulID: the grade levels the school has in any teaching year.
CREATE PROCEDURE PRC_GNL_Seviye_Find_ByOkulID(IN OkulID CHAR(36))
BEGIN
  SELECT s.SeviyeID, s.SeviyeAciklama, s.SeviyeKodu FROM GNL_Seviyeler s
  WHERE EXISTS (SELECT 1 FROM GNL_OkulSeviyeleri os WHERE os.OkulID = OkulID AND os.SeviyeID = s.SeviyeID)
  ORDER BY s.SeviyeID;
END$$

DELIMITER ;
