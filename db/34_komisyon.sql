-- Review commissions of a school's question bank (KomisyonDuzenle.ascx and its windows
-- SB/KomisyonEkleme.ascx, Components/KomisyonUyeEkleme.ascx, Components/KomisyonDersEkleme.ascx):
-- the commissions (KomisyonDAL), their members (KomisyonUyeDAL, OkulOgretmenDAL) and their
-- courses (KomisyonDersleriDAL, DersHavuzlariDAL, OkulSeviyeleriDAL), and the pending approvals
-- of a removed member (SoruOnaylariDAL).
-- Tables that other areas use too are made only when no earlier file made them.

-- Commissions (KomisyonDAL): a commission of one question bank.
CREATE TABLE IF NOT EXISTS SB_Komisyonlar (
  KomisyonID CHAR(36) NOT NULL PRIMARY KEY,
  OkulSoruBankaID CHAR(36) NOT NULL,
  KomisyonAdi VARCHAR(250) NOT NULL
);

-- Members (KomisyonUyeDAL): a teacher of the school in a commission; a removed member stays
-- with isAktif 0.
CREATE TABLE IF NOT EXISTS SB_KomisyonUyeleri (
  KomisyonUyeID CHAR(36) NOT NULL PRIMARY KEY,
  KomisyonID CHAR(36) NOT NULL,
  OkulOgretmenID CHAR(36) NOT NULL,
  isAktif TINYINT(1) NOT NULL DEFAULT 1
);

-- Courses of a commission (KomisyonDersleriDAL): course pools (GNL_DersHavuzlari) it reviews.
CREATE TABLE IF NOT EXISTS SB_KomisyonDersleri (
  KomisyonDersID CHAR(36) NOT NULL PRIMARY KEY,
  KomisyonID CHAR(36) NOT NULL,
  DersHavuzuID CHAR(36) NOT NULL
);

-- Approvals of questions by commission members (SoruOnaylariDAL).
CREATE TABLE IF NOT EXISTS SB_SoruOnaylari (
  SoruOnayID CHAR(36) NOT NULL PRIMARY KEY,
  SoruID CHAR(36) NOT NULL,
  KomisyonUyeID CHAR(36) NOT NULL,
  OnaylanmaTarihi DATETIME NULL,
  isOnaylandi TINYINT(1) NOT NULL DEFAULT 0,
  IslemAciklamasi VARCHAR(250) NULL
);

-- Branches (BransDAL) and teachers (OgretmenDAL: OgretmenID is the teacher's KisiID): a member's
-- branch.
CREATE TABLE IF NOT EXISTS GNL_Branslar (
  BransID INT NOT NULL PRIMARY KEY,
  BransAdi VARCHAR(100) NOT NULL,
  BransKodu VARCHAR(20) NULL
);

CREATE TABLE IF NOT EXISTS GNL_Ogretmenler (
  OgretmenID CHAR(36) NOT NULL PRIMARY KEY,
  BransID INT NOT NULL,
  OgretmenTurID INT NOT NULL DEFAULT 0,
  IsActive TINYINT(1) NOT NULL DEFAULT 1
);

-- Courses of a school (OkulDersleriDAL) and the course pool of a school's grade (DersHavuzlariDAL).
CREATE TABLE IF NOT EXISTS GNL_OkulDersleri (
  OkulDersID CHAR(36) NOT NULL PRIMARY KEY,
  OkulID CHAR(36) NOT NULL,
  DersID CHAR(36) NOT NULL
);

CREATE TABLE IF NOT EXISTS GNL_DersHavuzlari (
  DersHavuzuID CHAR(36) NOT NULL PRIMARY KEY,
  OkulSeviyeID CHAR(36) NOT NULL,
  OkulDersID CHAR(36) NOT NULL,
  HaftalikDersSaati INT NULL,
  DersAdi VARCHAR(250) NOT NULL DEFAULT '',
  isWebServiceVisible TINYINT(1) NOT NULL DEFAULT 0
);

-- The seeded school's own question bank, which the institution definition (KurumTanimlama) makes
-- with a school ("Okul Soru Bankasi"): the login takes it as the user's OkulSoruBankaID, the bank
-- whose commissions the module lists.
INSERT INTO SB_OkulSoruBankalari (OkulSoruBankaID, OkulID, UserID, BankaAdi, OlusturulmaTarihi, isAktif)
SELECT '6b1d2f3a-0034-4c5e-8a9b-000000000001', '6b1d2f3a-0002-4c5e-8a9b-000000000001', NULL, 'Okul Soru Bankasi', '2011-09-01', 1
FROM DUAL
WHERE NOT EXISTS (SELECT 1 FROM SB_OkulSoruBankalari b
                  WHERE b.OkulID = '6b1d2f3a-0002-4c5e-8a9b-000000000001' AND b.UserID IS NULL);

DELIMITER $$

-- KomisyonDAL.Find_ByOkulSoruBankaID: the bank's commissions, with the bank's name.
CREATE OR REPLACE PROCEDURE PRC_SB_Komisyonlar_Find_ByOkulSoruBankaID(IN OkulSoruBankaID CHAR(36))
BEGIN
  SELECT k.KomisyonID, k.OkulSoruBankaID, k.KomisyonAdi, b.BankaAdi
  FROM SB_Komisyonlar k
  JOIN SB_OkulSoruBankalari b ON b.OkulSoruBankaID = k.OkulSoruBankaID
  WHERE k.OkulSoruBankaID = OkulSoruBankaID
  ORDER BY k.KomisyonAdi;
END$$

-- KomisyonDAL.GetByID: one commission.
CREATE OR REPLACE PROCEDURE PRC_SB_Komisyonlar_Get(IN KomisyonID CHAR(36))
BEGIN
  SELECT k.KomisyonID, k.OkulSoruBankaID, k.KomisyonAdi
  FROM SB_Komisyonlar k
  WHERE k.KomisyonID = KomisyonID;
END$$

-- KomisyonDAL.Save: a new commission (KomisyonID empty) gets its KomisyonID here; else it is
-- renamed.
CREATE OR REPLACE PROCEDURE PRC_SB_Komisyonlar_Save(INOUT KomisyonID CHAR(36), IN OkulSoruBankaID CHAR(36),
  IN KomisyonAdi VARCHAR(250))
BEGIN
  IF KomisyonID IS NULL OR NOT EXISTS (SELECT 1 FROM SB_Komisyonlar k WHERE k.KomisyonID = KomisyonID) THEN
    IF KomisyonID IS NULL THEN
      SET KomisyonID = UUID();
    END IF;
    INSERT INTO SB_Komisyonlar (KomisyonID, OkulSoruBankaID, KomisyonAdi)
    VALUES (KomisyonID, OkulSoruBankaID, KomisyonAdi);
  ELSE
    UPDATE SB_Komisyonlar k SET k.OkulSoruBankaID = OkulSoruBankaID, k.KomisyonAdi = KomisyonAdi
    WHERE k.KomisyonID = KomisyonID;
  END IF;
END$$

-- KomisyonDAL.Delete (MaintainableDAL.Delete): the commission with its members and courses.
CREATE OR REPLACE PROCEDURE PRC_SB_Komisyonlar_Delete(IN KomisyonID CHAR(36))
BEGIN
  DELETE FROM SB_KomisyonDersleri WHERE SB_KomisyonDersleri.KomisyonID = KomisyonID;
  DELETE FROM SB_KomisyonUyeleri WHERE SB_KomisyonUyeleri.KomisyonID = KomisyonID;
  DELETE FROM SB_Komisyonlar WHERE SB_Komisyonlar.KomisyonID = KomisyonID;
END$$

-- KomisyonUyeDAL.FindByKomisyonID: the commission's active members, with user name and branch.
CREATE OR REPLACE PROCEDURE PRC_SB_KomisyonUyeleri_FindByKomisyonID(IN KomisyonID CHAR(36))
BEGIN
  SELECT ku.KomisyonUyeID, ku.KomisyonID, ku.OkulOgretmenID, ku.isAktif, k.Adi, k.Soyadi, u.UserName, br.BransAdi
  FROM SB_KomisyonUyeleri ku
  JOIN GNL_OkulOgretmenler oo ON oo.OkulOgretmenID = ku.OkulOgretmenID
  JOIN GNL_Kisiler k ON k.KisiID = oo.OgretmenID
  LEFT JOIN Portal_Users u ON u.KisiID = oo.OgretmenID
  LEFT JOIN GNL_Ogretmenler o ON o.OgretmenID = oo.OgretmenID
  LEFT JOIN GNL_Branslar br ON br.BransID = o.BransID
  WHERE ku.KomisyonID = KomisyonID AND ku.isAktif = 1
  ORDER BY k.Adi, k.Soyadi;
END$$

-- KomisyonUyeDAL.GetByID: one member.
CREATE OR REPLACE PROCEDURE PRC_SB_KomisyonUyeleri_Get(IN KomisyonUyeID CHAR(36))
BEGIN
  SELECT ku.KomisyonUyeID, ku.KomisyonID, ku.OkulOgretmenID, ku.isAktif
  FROM SB_KomisyonUyeleri ku
  WHERE ku.KomisyonUyeID = KomisyonUyeID;
END$$

-- KomisyonUyeDAL.Save: a new member (KomisyonUyeID empty) gets its KomisyonUyeID here; else the
-- member is updated (removed: isAktif 0).
CREATE OR REPLACE PROCEDURE PRC_SB_KomisyonUyeleri_Save(INOUT KomisyonUyeID CHAR(36), IN KomisyonID CHAR(36),
  IN OkulOgretmenID CHAR(36), IN isAktif TINYINT(1))
BEGIN
  IF KomisyonUyeID IS NULL OR NOT EXISTS (SELECT 1 FROM SB_KomisyonUyeleri ku WHERE ku.KomisyonUyeID = KomisyonUyeID) THEN
    IF KomisyonUyeID IS NULL THEN
      SET KomisyonUyeID = UUID();
    END IF;
    INSERT INTO SB_KomisyonUyeleri (KomisyonUyeID, KomisyonID, OkulOgretmenID, isAktif)
    VALUES (KomisyonUyeID, KomisyonID, OkulOgretmenID, isAktif);
  ELSE
    UPDATE SB_KomisyonUyeleri ku SET ku.KomisyonID = KomisyonID, ku.OkulOgretmenID = OkulOgretmenID, ku.isAktif = isAktif
    WHERE ku.KomisyonUyeID = KomisyonUyeID;
  END IF;
END$$

-- SoruOnaylariDAL.UpdateForDeletedKomisyonUyeId: a removed member's votes on questions still
-- awaiting approval (SoruDurumlari.OnayBekliyor) are dropped, so the remaining members decide.
CREATE OR REPLACE PROCEDURE PRC_SB_SoruOnaylari_UpdateForDeletedKomisyonUyeID(IN KomisyonUyeID CHAR(36))
BEGIN
  DELETE so FROM SB_SoruOnaylari so
  JOIN SB_Sorular s ON s.SoruID = so.SoruID
  WHERE so.KomisyonUyeID = KomisyonUyeID AND s.SoruDurumID = 1;
END$$

-- OkulOgretmenDAL.FindForKomisyonUyeleri: the school's teachers who are not active members of the
-- commission yet.
CREATE OR REPLACE PROCEDURE PRC_GNL_OkulOgretmenleri_FindForKomisyonUyeleri(IN OkulID CHAR(36), IN KomisyonID CHAR(36))
BEGIN
  SELECT oo.OkulOgretmenID, oo.OkulID, oo.OgretmenID, k.Adi, k.Soyadi, br.BransAdi, u.UserName
  FROM GNL_OkulOgretmenler oo
  JOIN GNL_Kisiler k ON k.KisiID = oo.OgretmenID
  LEFT JOIN Portal_Users u ON u.KisiID = oo.OgretmenID
  LEFT JOIN GNL_Ogretmenler o ON o.OgretmenID = oo.OgretmenID
  LEFT JOIN GNL_Branslar br ON br.BransID = o.BransID
  WHERE oo.OkulID = OkulID
    AND NOT EXISTS (SELECT 1 FROM SB_KomisyonUyeleri ku
                    WHERE ku.KomisyonID = KomisyonID AND ku.OkulOgretmenID = oo.OkulOgretmenID AND ku.isAktif = 1)
  ORDER BY k.Adi, k.Soyadi;
END$$

-- KomisyonDersleriDAL.Find_ByKomisyonID: the commission's courses, with course name and grade.
CREATE OR REPLACE PROCEDURE PRC_SB_KomisyonDersleri_FindByKomisyonID(IN KomisyonID CHAR(36))
BEGIN
  SELECT kd.KomisyonDersID, kd.KomisyonID, kd.DersHavuzuID, d.DersAdi, s.SeviyeAciklama
  FROM SB_KomisyonDersleri kd
  JOIN GNL_DersHavuzlari dh ON dh.DersHavuzuID = kd.DersHavuzuID
  JOIN GNL_OkulDersleri od ON od.OkulDersID = dh.OkulDersID
  JOIN GNL_Dersler d ON d.DersID = od.DersID
  JOIN GNL_OkulSeviyeleri os ON os.OkulSeviyeID = dh.OkulSeviyeID
  LEFT JOIN GNL_Seviyeler s ON s.SeviyeID = os.SeviyeID
  WHERE kd.KomisyonID = KomisyonID
  ORDER BY os.SeviyeID, d.DersAdi;
END$$

-- KomisyonDersleriDAL.Save: a new course link (KomisyonDersID empty) gets its id here.
CREATE OR REPLACE PROCEDURE PRC_SB_KomisyonDersleri_Save(INOUT KomisyonDersID CHAR(36), IN KomisyonID CHAR(36),
  IN DersHavuzuID CHAR(36))
BEGIN
  IF KomisyonDersID IS NULL OR NOT EXISTS (SELECT 1 FROM SB_KomisyonDersleri kd WHERE kd.KomisyonDersID = KomisyonDersID) THEN
    IF KomisyonDersID IS NULL THEN
      SET KomisyonDersID = UUID();
    END IF;
    INSERT INTO SB_KomisyonDersleri (KomisyonDersID, KomisyonID, DersHavuzuID)
    VALUES (KomisyonDersID, KomisyonID, DersHavuzuID);
  ELSE
    UPDATE SB_KomisyonDersleri kd SET kd.KomisyonID = KomisyonID, kd.DersHavuzuID = DersHavuzuID
    WHERE kd.KomisyonDersID = KomisyonDersID;
  END IF;
END$$

-- KomisyonDersleriDAL.Delete (MaintainableDAL.Delete): removes the course from the commission.
CREATE OR REPLACE PROCEDURE PRC_SB_KomisyonDersleri_Delete(IN KomisyonDersID CHAR(36))
BEGIN
  DELETE FROM SB_KomisyonDersleri WHERE SB_KomisyonDersleri.KomisyonDersID = KomisyonDersID;
END$$

-- OkulSeviyeleriDAL.Find_ByOkulID (the grades offered for a course) is in 32_sinif.sql.

-- DersHavuzlariDAL.FindForKomisyonDersleri: the course pools of the school's grade in the year
-- that no commission of the bank reviews yet.
CREATE OR REPLACE PROCEDURE PRC_GNL_DersHavuzlari_FindForKomisyonDersleri(IN OkulID CHAR(36), IN EgitimYiliID SMALLINT,
  IN SeviyeID SMALLINT, IN OkulSoruBankaID CHAR(36))
BEGIN
  SELECT dh.DersHavuzuID, dh.OkulSeviyeID, dh.OkulDersID, d.DersAdi, s.SeviyeAciklama
  FROM GNL_DersHavuzlari dh
  JOIN GNL_OkulSeviyeleri os ON os.OkulSeviyeID = dh.OkulSeviyeID
  JOIN GNL_OkulDersleri od ON od.OkulDersID = dh.OkulDersID
  JOIN GNL_Dersler d ON d.DersID = od.DersID
  LEFT JOIN GNL_Seviyeler s ON s.SeviyeID = os.SeviyeID
  WHERE os.OkulID = OkulID AND os.EgitimYiliID = EgitimYiliID AND os.SeviyeID = SeviyeID
    AND NOT EXISTS (SELECT 1 FROM SB_KomisyonDersleri kd
                    JOIN SB_Komisyonlar k ON k.KomisyonID = kd.KomisyonID
                    WHERE kd.DersHavuzuID = dh.DersHavuzuID AND k.OkulSoruBankaID = OkulSoruBankaID)
  ORDER BY d.DersAdi;
END$$

DELIMITER ;
