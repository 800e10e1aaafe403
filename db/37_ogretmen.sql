-- Teacher definitions (Default.ascx.cs, DesktopModules_SB_Ogretmenler, Menu_OgretmenTanimlari):
-- the teacher list, the duplicate checks (TC no, user name) and OgretmenBLL.Save (person, user,
-- roles, teacher, school link, the teacher's own question bank), and the delete chain.
-- Tables used: GNL_Kisiler, Portal_Users, Portal_UserRoles, GNL_OkulOgretmenler (02),
-- SB_OkulSoruBankalari (14), GNL_Branslar, GNL_Ogretmenler (34).

-- Branches the form offers (BransDAL.Find); a teacher must have one.
INSERT IGNORE INTO GNL_Branslar (BransID, BransAdi, BransKodu) VALUES
  (1, 'Sınıf Öğretmenliği', 'SNF'), (2, 'Türkçe', 'TRK'), (3, 'Matematik', 'MAT'),
  (4, 'Fen ve Teknoloji', 'FEN'), (5, 'Sosyal Bilgiler', 'SOS'), (6, 'İngilizce', 'ING');

-- The seeded teacher (ogretmen, db/33_sinav.sql) teaches Matematik (the teacher definitions make
-- this row with the teacher): the home page's user card shows the branch.
INSERT INTO GNL_Ogretmenler (OgretmenID, BransID, OgretmenTurID) VALUES ('c3300000-0001-4c5e-8a9b-000000000001', 3, 1);

DELIMITER $$

-- BransDAL.Find: all branches.
CREATE OR REPLACE PROCEDURE PRC_GNL_Branslar_Find()
BEGIN
  SELECT b.BransID, b.BransAdi, b.BransKodu FROM GNL_Branslar b ORDER BY b.BransAdi;
END$$

-- BransDAL.GetByID: the branch (the home page's user card of a teacher).
CREATE OR REPLACE PROCEDURE PRC_GNL_Branslar_Get(IN BransID INT)
BEGIN
  SELECT b.BransID, b.BransAdi, b.BransKodu FROM GNL_Branslar b WHERE b.BransID = BransID;
END$$

-- OgretmenDAL.GetByID (OgretmenBLL.Get): the teacher's branch and kind.
CREATE OR REPLACE PROCEDURE PRC_GNL_Ogretmen_Get(IN OgretmenID CHAR(36))
BEGIN
  SELECT o.OgretmenID, o.BransID, o.OgretmenTurID FROM GNL_Ogretmenler o WHERE o.OgretmenID = OgretmenID;
END$$

-- OgretmenDAL.Find_KurumIDOkulIDIsActive: the teachers of the school (users of the institution
-- linked to the school by GNL_OkulOgretmenler), with person, user and teacher columns; IsActive is
-- an Active value (1 active, 0 passive, 2 all) on the user.
CREATE OR REPLACE PROCEDURE PRC_GNL_Ogretmen_Find_KurumIDOkulIDIsActive(IN KurumID CHAR(36), IN OkulID CHAR(36), IN IsActive SMALLINT)
BEGIN
  SELECT u.UserID, u.KisiID, u.Password, u.Soru, u.Cevap, u.IsActive, u.KayitTarihi, u.UserName,
         '' AS KullaniciSifre,
         oo.OgretmenID, o.OgretmenTurID, o.BransID, oo.OkulOgretmenID, oo.isKomisyonUyesi,
         k.TCKimlikNo, k.Adi, k.Soyadi, k.CinsiyetID, k.EPosta, k.CepTelefonu, k.Yasamiyor, CONCAT(k.Adi, ' ', k.Soyadi) AS AdSoyad
  FROM Portal_Users u
  JOIN GNL_Kisiler k ON k.KisiID = u.KisiID
  JOIN GNL_OkulOgretmenler oo ON oo.OgretmenID = u.KisiID AND oo.OkulID = OkulID
  LEFT JOIN GNL_Ogretmenler o ON o.OgretmenID = oo.OgretmenID
  WHERE u.KurumID = KurumID AND (IsActive = 2 OR u.IsActive = IsActive)
  ORDER BY k.Adi, k.Soyadi;
END$$

-- PortalUsersDAL.Get_ByKurumIDUserName: the user of that name in the institution.
CREATE OR REPLACE PROCEDURE PRC_Portal_Users_GetByKurumIDUserName(IN KurumID CHAR(36), IN UserName VARCHAR(100))
BEGIN
  SELECT u.* FROM Portal_Users u WHERE u.KurumID = KurumID AND u.UserName = UserName LIMIT 1;
END$$

-- PortalUsersDAL.FindByKisiID / FindByKisiIDForAllUsers: the person's users, with their KurumID.
CREATE OR REPLACE PROCEDURE PRC_Portal_Users_FindByKisiID(IN KisiID CHAR(36))
BEGIN
  SELECT u.* FROM Portal_Users u WHERE u.KisiID = KisiID;
END$$

-- KurumDAL.FindByKurumID: the institution (name and code for the "TC no in use" message).
CREATE OR REPLACE PROCEDURE PRC_GNL_Kurumlar_FindByKurumID(IN KurumID CHAR(36))
BEGIN
  SELECT k.* FROM GNL_Kurumlar k WHERE k.KurumID = KurumID;
END$$

-- KisilerDAL.FindByTcKimlikNo: the person with that TC no, with the student number and class
-- code when the person is a student (KisilerBLL reads both columns).
CREATE OR REPLACE PROCEDURE PRC_GNL_Kisi_FindByTcKimlikNo(IN TCKimlikNo BIGINT)
BEGIN
  SELECT k.KisiID, k.CinsiyetID, k.Adi, k.Soyadi, k.TCKimlikNo, k.EPosta, k.Yasamiyor, k.CepTelefonu,
         og.OgrenciNumarasi, s.SinifKodu
  FROM GNL_Kisiler k
  LEFT JOIN Portal_Users u ON u.KisiID = k.KisiID
  LEFT JOIN GNL_Ogrenciler og ON og.UserID = u.UserID
  LEFT JOIN GNL_Siniflar s ON s.SinifID = og.SinifID
  WHERE k.TCKimlikNo = TCKimlikNo
  LIMIT 1;
END$$

-- KisilerDAL.Save: inserts a new person (new id when none is given) or updates it.
CREATE OR REPLACE PROCEDURE PRC_GNL_Kisi_Save(INOUT KisiID CHAR(36), IN CinsiyetID INT, IN Adi VARCHAR(100),
  IN Soyadi VARCHAR(100), IN TCKimlikNo BIGINT, IN EPosta VARCHAR(100), IN Yasamiyor TINYINT(1),
  IN CepTelefonu VARCHAR(20), IN Photo LONGBLOB, IN DogumTarihi DATETIME)
BEGIN
  IF KisiID IS NULL OR NOT EXISTS (SELECT 1 FROM GNL_Kisiler k WHERE k.KisiID = KisiID) THEN
    IF KisiID IS NULL THEN
      SET KisiID = UUID();
    END IF;
    INSERT INTO GNL_Kisiler (KisiID, CinsiyetID, Adi, Soyadi, TCKimlikNo, EPosta, Yasamiyor, CepTelefonu, Photo, DogumTarihi)
    VALUES (KisiID, CinsiyetID, Adi, Soyadi, TCKimlikNo, EPosta, Yasamiyor, CepTelefonu, Photo, DogumTarihi);
  ELSE
    UPDATE GNL_Kisiler k SET k.CinsiyetID = CinsiyetID, k.Adi = Adi, k.Soyadi = Soyadi, k.TCKimlikNo = TCKimlikNo,
      k.EPosta = EPosta, k.Yasamiyor = Yasamiyor, k.CepTelefonu = CepTelefonu, k.Photo = Photo,
      k.DogumTarihi = DogumTarihi
    WHERE k.KisiID = KisiID;
  END IF;
END$$

-- PortalUsersDAL.Save: inserts a new user or updates it.
CREATE OR REPLACE PROCEDURE PRC_Portal_Users_Save(INOUT UserID CHAR(36), IN KurumID CHAR(36), IN KisiID CHAR(36),
  IN KullaniciTurID INT, IN Password VARCHAR(250), IN UserName VARCHAR(100), IN IsActive TINYINT(1),
  IN Soru VARCHAR(250), IN Cevap VARCHAR(250), IN KayitTarihi DATETIME)
BEGIN
  IF UserID IS NULL OR NOT EXISTS (SELECT 1 FROM Portal_Users u WHERE u.UserID = UserID) THEN
    IF UserID IS NULL THEN
      SET UserID = UUID();
    END IF;
    INSERT INTO Portal_Users (UserID, KurumID, KisiID, KullaniciTurID, Password, UserName, IsActive, Soru, Cevap, KayitTarihi)
    VALUES (UserID, KurumID, KisiID, KullaniciTurID, Password, UserName, IsActive, Soru, Cevap, KayitTarihi);
  ELSE
    UPDATE Portal_Users u SET u.KurumID = KurumID, u.KisiID = KisiID, u.KullaniciTurID = KullaniciTurID,
      u.Password = Password, u.UserName = UserName, u.IsActive = IsActive, u.Soru = Soru, u.Cevap = Cevap,
      u.KayitTarihi = KayitTarihi
    WHERE u.UserID = UserID;
  END IF;
END$$

-- PortalRolesDAL.Save: gives the user the role (once; IlceID updated when it has it already).
CREATE OR REPLACE PROCEDURE PRC_Portal_UserRoles_Save(INOUT UserRoleID CHAR(36), IN UserID CHAR(36), IN RoleID INT, IN IlceID INT)
BEGIN
  DECLARE existing CHAR(36) DEFAULT NULL;
  SELECT r.UserRoleID INTO existing FROM Portal_UserRoles r WHERE r.UserID = UserID AND r.RoleID = RoleID LIMIT 1;
  IF existing IS NULL THEN
    IF UserRoleID IS NULL THEN
      SET UserRoleID = UUID();
    END IF;
    INSERT INTO Portal_UserRoles (UserRoleID, UserID, RoleID, IlceID) VALUES (UserRoleID, UserID, RoleID, IlceID);
  ELSE
    SET UserRoleID = existing;
    UPDATE Portal_UserRoles r SET r.IlceID = IlceID WHERE r.UserRoleID = existing;
  END IF;
END$$

-- PortalRolesDAL.Delete: takes the role from the user.
CREATE OR REPLACE PROCEDURE PRC_Portal_UserRoles_Delete(IN UserID CHAR(36), IN RoleID INT)
BEGIN
  DELETE FROM Portal_UserRoles WHERE Portal_UserRoles.UserID = UserID AND Portal_UserRoles.RoleID = RoleID;
END$$

-- PortalRolesDAL.DeleteByUserId: all roles of the user.
CREATE OR REPLACE PROCEDURE PRC_Portal_UserRoles_Delete_ByUserID(IN UserID CHAR(36))
BEGIN
  DELETE FROM Portal_UserRoles WHERE Portal_UserRoles.UserID = UserID;
END$$

-- PortalUsersDAL.GetMEMIlceIDByUserId: the district of the user's IlceMEM role (7).
CREATE OR REPLACE PROCEDURE Portal_GetMEMIlceIDByUserId(IN UserID CHAR(36))
BEGIN
  SELECT r.IlceID FROM Portal_UserRoles r WHERE r.UserID = UserID AND r.RoleID = 7;
END$$

-- OgretmenDAL.Save: inserts the teacher (its id is the person's) or updates it.
CREATE OR REPLACE PROCEDURE PRC_GNL_Ogretmen_Save(INOUT OgretmenID CHAR(36), IN BransID INT, IN OgretmenTurID INT)
BEGIN
  IF OgretmenID IS NULL OR NOT EXISTS (SELECT 1 FROM GNL_Ogretmenler o WHERE o.OgretmenID = OgretmenID) THEN
    IF OgretmenID IS NULL THEN
      SET OgretmenID = UUID();
    END IF;
    INSERT INTO GNL_Ogretmenler (OgretmenID, BransID, OgretmenTurID) VALUES (OgretmenID, BransID, OgretmenTurID);
  ELSE
    UPDATE GNL_Ogretmenler o SET o.BransID = BransID, o.OgretmenTurID = OgretmenTurID WHERE o.OgretmenID = OgretmenID;
  END IF;
END$$

-- OkulOgretmenDAL.Save: links the teacher to the school (once) or updates the link.
CREATE OR REPLACE PROCEDURE PRC_GNL_OkulOgretmen_Save(INOUT OkulOgretmenID CHAR(36), IN OkulID CHAR(36), IN OgretmenID CHAR(36),
  IN isKomisyonUyesi TINYINT(1))
BEGIN
  IF OkulOgretmenID IS NULL THEN
    SELECT oo.OkulOgretmenID INTO OkulOgretmenID FROM GNL_OkulOgretmenler oo
    WHERE oo.OkulID = OkulID AND oo.OgretmenID = OgretmenID LIMIT 1;
  END IF;
  IF OkulOgretmenID IS NULL OR NOT EXISTS (SELECT 1 FROM GNL_OkulOgretmenler oo WHERE oo.OkulOgretmenID = OkulOgretmenID) THEN
    IF OkulOgretmenID IS NULL THEN
      SET OkulOgretmenID = UUID();
    END IF;
    INSERT INTO GNL_OkulOgretmenler (OkulOgretmenID, OkulID, OgretmenID, isKomisyonUyesi)
    VALUES (OkulOgretmenID, OkulID, OgretmenID, isKomisyonUyesi);
  ELSE
    UPDATE GNL_OkulOgretmenler oo SET oo.OkulID = OkulID, oo.OgretmenID = OgretmenID, oo.isKomisyonUyesi = isKomisyonUyesi
    WHERE oo.OkulOgretmenID = OkulOgretmenID;
  END IF;
END$$

-- OkulSoruBankasiDAL.Save: the user's own question bank in the school; a user keeps one (the
-- form sends a new id on every save).
CREATE OR REPLACE PROCEDURE PRC_SB_OkulSoruBankalari_Save(INOUT OkulSoruBankaID CHAR(36), IN OkulID CHAR(36), IN UserID CHAR(36),
  IN BankaAdi VARCHAR(250), IN isAktif TINYINT(1))
BEGIN
  DECLARE existing CHAR(36) DEFAULT NULL;
  IF NOT EXISTS (SELECT 1 FROM SB_OkulSoruBankalari b WHERE b.OkulSoruBankaID = OkulSoruBankaID) THEN
    SELECT b.OkulSoruBankaID INTO existing FROM SB_OkulSoruBankalari b
    WHERE b.OkulID = OkulID AND b.UserID = UserID LIMIT 1;
    IF existing IS NOT NULL THEN
      SET OkulSoruBankaID = existing;
    END IF;
  END IF;
  IF OkulSoruBankaID IS NULL OR NOT EXISTS (SELECT 1 FROM SB_OkulSoruBankalari b WHERE b.OkulSoruBankaID = OkulSoruBankaID) THEN
    IF OkulSoruBankaID IS NULL THEN
      SET OkulSoruBankaID = UUID();
    END IF;
    INSERT INTO SB_OkulSoruBankalari (OkulSoruBankaID, OkulID, UserID, BankaAdi, OlusturulmaTarihi, isAktif)
    VALUES (OkulSoruBankaID, OkulID, UserID, BankaAdi, NOW(), isAktif);
  ELSE
    UPDATE SB_OkulSoruBankalari b SET b.OkulID = OkulID, b.UserID = UserID, b.BankaAdi = BankaAdi, b.isAktif = isAktif
    WHERE b.OkulSoruBankaID = OkulSoruBankaID;
  END IF;
END$$

-- The delete chain of the form (MaintainableDAL.Delete passes the table's id field).
CREATE OR REPLACE PROCEDURE PRC_GNL_Ogretmen_Delete(IN OgretmenID CHAR(36))
BEGIN
  DELETE FROM GNL_Ogretmenler WHERE GNL_Ogretmenler.OgretmenID = OgretmenID;
END$$

CREATE OR REPLACE PROCEDURE PRC_SB_OkulSoruBankalari_DeleteByUserID(IN UserID CHAR(36))
BEGIN
  DELETE FROM SB_OkulSoruBankalari WHERE SB_OkulSoruBankalari.UserID = UserID;
END$$

CREATE OR REPLACE PROCEDURE PRC_GNL_OkulOgretmen_Delete(IN OkulOgretmenID CHAR(36))
BEGIN
  DELETE FROM GNL_OkulOgretmenler WHERE GNL_OkulOgretmenler.OkulOgretmenID = OkulOgretmenID;
END$$

CREATE OR REPLACE PROCEDURE PRC_Portal_Users_Delete(IN UserID CHAR(36))
BEGIN
  DELETE FROM Portal_Users WHERE Portal_Users.UserID = UserID;
END$$

CREATE OR REPLACE PROCEDURE PRC_GNL_Kisi_Delete(IN KisiID CHAR(36))
BEGIN
  DELETE FROM GNL_Kisiler WHERE GNL_Kisiler.KisiID = KisiID;
END$$

DELIMITER ;
