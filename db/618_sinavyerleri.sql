-- Exam seating (SinavYerleriTanimlama.ascx, Menu_SinavYonetimi_SinavYerleriTanimlama) and the joint
-- exams that share its rooms (OrtakSinavSecimi.ascx): the institution's buildings, floors and rooms
-- chosen for the exam (BinaSorumlulariDAL.saveAllXML), their proctors (Bina/Kat/MekanSorumlulariDAL),
-- the students distributed to the chosen rooms by capacity or into groups (SinavOgrencileriDAL.
-- SaveDagitim / SaveDagitim_AltKurumlarda / SaveOgrenciGruplari), one student's seat changed
-- (SaveMekan) and the rooms with their students (FindByOkulIDSinavIDForBinaKatMekan, which the
-- seating lists and the printed lists read too). The proctor tables are in 17_snv.sql, the
-- buildings, floors and rooms in 38_mekan.sql and 32_sinif.sql.

-- The places of the exam an institution chose (YerTipi 1 building, 2 floor, 3 room).
CREATE TABLE IF NOT EXISTS SNV_SinavYerleri (
  SinavID CHAR(36) NOT NULL,
  KurumID CHAR(36) NOT NULL,
  YerID CHAR(36) NOT NULL,
  YerTipi TINYINT NOT NULL,
  PRIMARY KEY (SinavID, YerID)
);

-- An exam student's room (the seat is SNV_SinavOgrencileri.MekanYeriSiraNo) and group number.
CREATE TABLE IF NOT EXISTS SNV_SinavOgrenciYerleri (
  SinavOgrenciID CHAR(36) NOT NULL PRIMARY KEY,
  MekanID CHAR(36) NULL,
  GrupNo INT NULL
);

-- Joint exams (OrtakSinavOkullariDAL): an exam of another school (OrtakSinavID) that sits in the
-- rooms of the main exam (MainSinavID) and is distributed with it.
CREATE TABLE IF NOT EXISTS SNV_OrtakSinavOkullari (
  OrtakSinavOkulID CHAR(36) NOT NULL PRIMARY KEY,
  MainSinavID CHAR(36) NOT NULL,
  OrtakSinavID CHAR(36) NOT NULL
);

DELIMITER $$

-- BinaSorumlulariDAL.FindByKurumID: the institution's buildings, floors and rooms as one tree
-- (ID / ParentID), isSelected 1 for the places chosen for the exam.
CREATE OR REPLACE PROCEDURE PRC_SNV_BinaSorumlulari_FindByKurumID(IN KurumID CHAR(36), IN SinavID CHAR(36))
BEGIN
  SELECT t.ID, t.ParentID, t.Aciklama, t.TIP,
         EXISTS (SELECT 1 FROM SNV_SinavYerleri y WHERE y.SinavID = SinavID AND y.YerID = t.ID) AS isSelected
  FROM (SELECT b.BinaID AS ID, NULL AS ParentID, b.Aciklama, 1 AS TIP FROM SNV_Binalar b WHERE b.KurumID = KurumID
        UNION ALL
        SELECT k.KatID, k.BinaID, k.Aciklama, 2 FROM SNV_Katlar k JOIN SNV_Binalar b ON b.BinaID = k.BinaID WHERE b.KurumID = KurumID
        UNION ALL
        SELECT m.MekanID, m.KatID, CONCAT(m.MekanKodu, ' - ', m.MekanAciklama, ' (', m.Kapasite, ')'), 3
        FROM SNV_Mekanlar m JOIN SNV_Katlar k ON k.KatID = m.KatID JOIN SNV_Binalar b ON b.BinaID = k.BinaID
        WHERE b.KurumID = KurumID) t
  ORDER BY t.TIP, t.Aciklama;
END$$

-- BinaSorumlulariDAL.saveAllXML: the institution's places of the exam become those of
-- <BinaSorumlu><Binalar BinaID=""/></BinaSorumlu>, <KatSorumlu><Katlar KatID=""/>...,
-- <MekanSorumlu><Mekanlar MekanID=""/>...
CREATE OR REPLACE PROCEDURE PRC_SNV_BinaSorumlulari_SaveAllXML(IN KurumID CHAR(36), IN SinavID CHAR(36), IN BinaXML LONGTEXT,
  IN KatXML LONGTEXT, IN MekanXML LONGTEXT)
BEGIN
  DELETE y FROM SNV_SinavYerleri y WHERE y.SinavID = SinavID AND y.KurumID = KurumID;
  INSERT INTO SNV_SinavYerleri (SinavID, KurumID, YerID, YerTipi)
  SELECT SinavID, KurumID, b.BinaID, 1 FROM SNV_Binalar b
  WHERE FIND_IN_SET(b.BinaID, REPLACE(ExtractValue(BinaXML, '/BinaSorumlu/Binalar/@BinaID'), ' ', ',')) > 0
  UNION ALL
  SELECT SinavID, KurumID, k.KatID, 2 FROM SNV_Katlar k
  WHERE FIND_IN_SET(k.KatID, REPLACE(ExtractValue(KatXML, '/KatSorumlu/Katlar/@KatID'), ' ', ',')) > 0
  UNION ALL
  SELECT SinavID, KurumID, m.MekanID, 3 FROM SNV_Mekanlar m
  WHERE FIND_IN_SET(m.MekanID, REPLACE(ExtractValue(MekanXML, '/MekanSorumlu/Mekanlar/@MekanID'), ' ', ',')) > 0;
END$$

-- The exam staff of the institution (role SinavGorevlisi) who may be the place's proctors, SEC 1
-- for those who are (the three Find_BySinavID... procedures below).
CREATE OR REPLACE PROCEDURE PRC_SNV_SinavYerleri_Gorevliler(IN SinavID CHAR(36), IN YerID CHAR(36), IN KurumID CHAR(36))
BEGIN
  SELECT u.UserName, k.Adi, k.Soyadi, u.UserID,
         EXISTS (SELECT 1 FROM SNV_BinaSorumlulari s WHERE s.SinavID = SinavID AND s.BinaID = YerID AND s.UserID = u.UserID
                 UNION ALL SELECT 1 FROM SNV_KatSorumlulari s WHERE s.SinavID = SinavID AND s.KatID = YerID AND s.UserID = u.UserID
                 UNION ALL SELECT 1 FROM SNV_MekanSorumlulari s WHERE s.SinavID = SinavID AND s.MekanID = YerID AND s.UserID = u.UserID) AS SEC
  FROM Portal_Users u JOIN GNL_Kisiler k ON k.KisiID = u.KisiID
  WHERE u.KurumID = KurumID AND EXISTS (SELECT 1 FROM Portal_UserRoles r WHERE r.UserID = u.UserID AND r.RoleID = 5)
  ORDER BY k.Adi, k.Soyadi, u.UserName;
END$$

-- BinaSorumlulariDAL.FindBySinavIDBinaID: a building's proctors (no building: the users of the
-- exam's institution, none chosen).
CREATE OR REPLACE PROCEDURE PRC_SNV_BinaSorumlulari_FindBySinavIDBinaID(IN SinavID CHAR(36), IN BinaID CHAR(36))
BEGIN
  CALL PRC_SNV_SinavYerleri_Gorevliler(SinavID, BinaID, COALESCE(
    (SELECT b.KurumID FROM SNV_Binalar b WHERE b.BinaID = BinaID),
    (SELECT o.KurumID FROM SNV_Sinavlar s JOIN GNL_Okullar o ON o.OkulID = s.OkulID WHERE s.SinavID = SinavID)));
END$$

-- KatSorumlulariDAL.Find_BySinavIDKatID: a floor's proctors.
CREATE OR REPLACE PROCEDURE PRC_SNV_KatSorumlulari_FindBySinavIDKatID(IN SinavID CHAR(36), IN KatID CHAR(36))
BEGIN
  CALL PRC_SNV_SinavYerleri_Gorevliler(SinavID, KatID,
    (SELECT b.KurumID FROM SNV_Katlar k JOIN SNV_Binalar b ON b.BinaID = k.BinaID WHERE k.KatID = KatID));
END$$

-- MekanSorumlulariDAL.Find_BySinavIDMekanID: a room's proctors.
CREATE OR REPLACE PROCEDURE PRC_SNV_MekanSorumlulari_FindBySinavIDMekanID(IN SinavID CHAR(36), IN MekanID CHAR(36))
BEGIN
  CALL PRC_SNV_SinavYerleri_Gorevliler(SinavID, MekanID,
    (SELECT b.KurumID FROM SNV_Mekanlar m JOIN SNV_Katlar k ON k.KatID = m.KatID JOIN SNV_Binalar b ON b.BinaID = k.BinaID
     WHERE m.MekanID = MekanID));
END$$

-- KatSorumlulariDAL.saveXML: the floor's proctors become the users of <Gorevli><GorevliID UserID=""/>...
CREATE OR REPLACE PROCEDURE PRC_SNV_KatSorumlulari_SaveXML(IN SinavID CHAR(36), IN KatID CHAR(36), IN UserXML LONGTEXT)
BEGIN
  DELETE s FROM SNV_KatSorumlulari s WHERE s.SinavID = SinavID AND s.KatID = KatID;
  INSERT INTO SNV_KatSorumlulari (KatSorumlulariID, SinavID, KatID, UserID)
  SELECT UUID(), SinavID, KatID, u.UserID FROM Portal_Users u
  WHERE FIND_IN_SET(u.UserID, REPLACE(ExtractValue(UserXML, '/Gorevli/GorevliID/@UserID'), ' ', ',')) > 0;
END$$

-- MekanSorumlulariDAL.saveXML: the room's proctors, likewise.
CREATE OR REPLACE PROCEDURE PRC_SNV_MekanSorumlulari_SaveXML(IN SinavID CHAR(36), IN MekanID CHAR(36), IN UserXML LONGTEXT)
BEGIN
  DELETE s FROM SNV_MekanSorumlulari s WHERE s.SinavID = SinavID AND s.MekanID = MekanID;
  INSERT INTO SNV_MekanSorumlulari (MekanSorumlulariID, SinavID, MekanID, UserID)
  SELECT UUID(), SinavID, MekanID, u.UserID FROM Portal_Users u
  WHERE FIND_IN_SET(u.UserID, REPLACE(ExtractValue(UserXML, '/Gorevli/GorevliID/@UserID'), ' ', ',')) > 0;
END$$

-- MekanSorumlulariDAL.Delete / DeleteBySinavID: one room proctor, or all of an exam.
CREATE OR REPLACE PROCEDURE PRC_SNV_MekanSorumlulari_Delete(IN MekanSorumlulariID CHAR(36), IN SinavID CHAR(36))
BEGIN
  DELETE s FROM SNV_MekanSorumlulari s WHERE s.MekanSorumlulariID = MekanSorumlulariID OR s.SinavID = SinavID;
END$$

-- The exam students to seat (those of the exam and of its joint exams; of the institution, or of
-- all when KurumID is NULL), numbered in each institution by school, class, number and name.
CREATE OR REPLACE PROCEDURE PRC_SNV_SinavYerleri_Ogrenciler(IN SinavID CHAR(36), IN KurumID CHAR(36))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS TMP_YerOgrencileri;
  CREATE TEMPORARY TABLE TMP_YerOgrencileri AS
  SELECT so.SinavOgrenciID, o.KurumID,
         ROW_NUMBER() OVER (PARTITION BY o.KurumID ORDER BY o.OkulAdi, o.OkulID, ss.SinifKodu, so.OgrenciNumarasi, k.Adi, k.Soyadi, so.SinavOgrenciID) AS Sira
  FROM SNV_SinavOgrencileri so
  JOIN SNV_SinavSiniflari ss ON ss.SinavSinifID = so.SinavSinifID
  LEFT JOIN SNV_SinavOkullari sok ON sok.SinavOkulID = so.SinavOkulID
  JOIN GNL_Okullar o ON o.OkulID = COALESCE(sok.OkulID, so.SinavaGirecegiOkulID)
  JOIN Portal_Users u ON u.UserID = so.UserID
  JOIN GNL_Kisiler k ON k.KisiID = u.KisiID
  WHERE (ss.SinavID = SinavID OR ss.SinavID IN (SELECT x.OrtakSinavID FROM SNV_OrtakSinavOkullari x WHERE x.MainSinavID = SinavID))
    AND (KurumID IS NULL OR o.KurumID = KurumID);
END$$

-- SinavOgrencileriDAL.SaveDagitim: the institution's students (all institutions' when KurumID is
-- NULL) fill the rooms it chose for the exam in the order of their codes, each room up to its
-- capacity, seats numbered from 1; those the rooms cannot hold get none.
CREATE OR REPLACE PROCEDURE PRC_SNV_SinavOgrencileri_SaveDagitim(IN SinavID CHAR(36), IN KurumID CHAR(36))
BEGIN
  CALL PRC_SNV_SinavYerleri_Ogrenciler(SinavID, KurumID);
  DROP TEMPORARY TABLE IF EXISTS TMP_YerMekanlari;
  CREATE TEMPORARY TABLE TMP_YerMekanlari AS
  SELECT y.KurumID, m.MekanID, m.Kapasite,
         SUM(m.Kapasite) OVER (PARTITION BY y.KurumID ORDER BY m.MekanKodu, m.MekanID) - m.Kapasite AS Onceki
  FROM SNV_SinavYerleri y JOIN SNV_Mekanlar m ON m.MekanID = y.YerID
  WHERE y.SinavID = SinavID AND y.YerTipi = 3 AND (KurumID IS NULL OR y.KurumID = KurumID);

  INSERT INTO SNV_SinavOgrenciYerleri (SinavOgrenciID, MekanID)
  SELECT t.SinavOgrenciID, r.MekanID
  FROM TMP_YerOgrencileri t
  LEFT JOIN TMP_YerMekanlari r ON r.KurumID = t.KurumID AND t.Sira > r.Onceki AND t.Sira <= r.Onceki + r.Kapasite
  ON DUPLICATE KEY UPDATE MekanID = VALUES(MekanID);
  UPDATE SNV_SinavOgrencileri so
  JOIN TMP_YerOgrencileri t ON t.SinavOgrenciID = so.SinavOgrenciID
  LEFT JOIN TMP_YerMekanlari r ON r.KurumID = t.KurumID AND t.Sira > r.Onceki AND t.Sira <= r.Onceki + r.Kapasite
  SET so.MekanYeriSiraNo = t.Sira - r.Onceki;

  DROP TEMPORARY TABLE TMP_YerMekanlari;
  DROP TEMPORARY TABLE TMP_YerOgrencileri;
END$$

-- SinavOgrencileriDAL.SaveDagitimAltKurumlarda: each institution's students in its own rooms.
CREATE OR REPLACE PROCEDURE PRC_SNV_SinavOgrencileri_SaveDagitim_AltKurumlarda(IN SinavID CHAR(36))
BEGIN
  CALL PRC_SNV_SinavOgrencileri_SaveDagitim(SinavID, NULL);
END$$

-- SinavOgrencileriDAL.FindOgrenciSayisiMekanKapasitesiForSaveDagitimAltKurumlarda (procedure cut
-- to 64 characters): the students of the exam and the capacity of all rooms chosen for it.
CREATE OR REPLACE PROCEDURE PRC_SNV_SinavOgrencileri_FindOgrenciSayisiMekanKapasitesi_ForSav(IN SinavID CHAR(36))
BEGIN
  CALL PRC_SNV_SinavYerleri_Ogrenciler(SinavID, NULL);
  SELECT (SELECT COUNT(*) FROM TMP_YerOgrencileri) AS ToplamSinavOgrenciSayisi,
         (SELECT COALESCE(SUM(m.Kapasite), 0) FROM SNV_SinavYerleri y JOIN SNV_Mekanlar m ON m.MekanID = y.YerID
          WHERE y.SinavID = SinavID AND y.YerTipi = 3) AS ToplamSinavMekanKapasitesi;
  DROP TEMPORARY TABLE TMP_YerOgrencileri;
END$$

-- SinavOgrencileriDAL.Get_SinavDagitimiStatus: status 1 when the institution's students of the
-- exam are distributed already (one of them has a room).
CREATE OR REPLACE PROCEDURE PRC_SNV_GetSinavDagitimiStatus(IN SinavID CHAR(36), IN KurumID CHAR(36), INOUT status BOOLEAN)
BEGIN
  CALL PRC_SNV_SinavYerleri_Ogrenciler(SinavID, KurumID);
  SET status = EXISTS (SELECT 1 FROM TMP_YerOgrencileri t JOIN SNV_SinavOgrenciYerleri y ON y.SinavOgrenciID = t.SinavOgrenciID
                       WHERE y.MekanID IS NOT NULL);
  DROP TEMPORARY TABLE TMP_YerOgrencileri;
END$$

-- SinavOgrencileriDAL.SaveOgrenciGruplari (procedure ..._SaveDagitimMekansiz): the institution's
-- students in groups of GrupOgrenciSayisi, in the same order, numbered from 1.
CREATE OR REPLACE PROCEDURE PRC_SNV_SinavOgrencileri_SaveDagitimMekansiz(IN SinavID CHAR(36), IN KurumID CHAR(36), IN GrupOgrenciSayisi INT)
BEGIN
  IF GrupOgrenciSayisi > 0 THEN
    CALL PRC_SNV_SinavYerleri_Ogrenciler(SinavID, KurumID);
    INSERT INTO SNV_SinavOgrenciYerleri (SinavOgrenciID, GrupNo)
    SELECT t.SinavOgrenciID, CEIL(t.Sira / GrupOgrenciSayisi) FROM TMP_YerOgrencileri t
    ON DUPLICATE KEY UPDATE GrupNo = VALUES(GrupNo);
    DROP TEMPORARY TABLE TMP_YerOgrencileri;
  END IF;
END$$

-- SinavOgrencileriDAL.SinavOgrencileri_SaveMekan: one student's room and seat.
CREATE OR REPLACE PROCEDURE PRC_SNV_SinavOgrencileri_SaveMekan(IN SinavOgrenciID CHAR(36), IN MekanID CHAR(36), IN MekanYeriSiraNo SMALLINT)
BEGIN
  INSERT INTO SNV_SinavOgrenciYerleri (SinavOgrenciID, MekanID) VALUES (SinavOgrenciID, MekanID)
  ON DUPLICATE KEY UPDATE MekanID = VALUES(MekanID);
  UPDATE SNV_SinavOgrencileri so SET so.MekanYeriSiraNo = NULLIF(MekanYeriSiraNo, 0) WHERE so.SinavOgrenciID = SinavOgrenciID;
END$$

-- SinavOgrencileriDAL.FindByOkulIDSinavIDForBinaKatMekan: the school's students of the exam (and
-- of its joint exams) with their room (MekanID, MekanKodu, SinifAciklama "building / floor / room")
-- and seat, and the rooms of the school's institution chosen for the exam that hold none of them;
-- OgrenciSayisi is the school's students in the room. Those with no room come first, then the
-- rooms in the order of their codes, each room's students by seat.
CREATE OR REPLACE PROCEDURE PRC_SNV_SinavOgrencileri_FindByOkulIDSinavIDForBinaKatMekan(IN OkulID CHAR(36), IN SinavID CHAR(36))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS TMP_MekanOgrencileri;
  CREATE TEMPORARY TABLE TMP_MekanOgrencileri (MekanID VARCHAR(36) NULL, MekanKodu VARCHAR(50) NULL, SinifAciklama VARCHAR(800) NULL,
    OgrenciSayisi INT NOT NULL DEFAULT 0, OkulID CHAR(36) NOT NULL, OkulAdi VARCHAR(250) NULL, SinavOgrenciID CHAR(36) NULL,
    MekanYeriSiraNo INT NULL, TCKimlikNo BIGINT NULL, Adi VARCHAR(100) NULL, Soyadi VARCHAR(100) NULL, SinifKodu VARCHAR(20) NULL,
    OgrenciNumarasi INT NULL, GrupNo INT NULL);

  INSERT INTO TMP_MekanOgrencileri (MekanID, MekanKodu, SinifAciklama, OkulID, OkulAdi, SinavOgrenciID, MekanYeriSiraNo,
    TCKimlikNo, Adi, Soyadi, SinifKodu, OgrenciNumarasi, GrupNo)
  SELECT m.MekanID, m.MekanKodu, CONCAT(b.Aciklama, ' / ', kt.Aciklama, ' / ', m.MekanKodu), o.OkulID, o.OkulAdi, so.SinavOgrenciID,
         so.MekanYeriSiraNo, k.TCKimlikNo, k.Adi, k.Soyadi, ss.SinifKodu, so.OgrenciNumarasi, y.GrupNo
  FROM SNV_SinavOgrencileri so
  JOIN SNV_SinavSiniflari ss ON ss.SinavSinifID = so.SinavSinifID
  LEFT JOIN SNV_SinavOkullari sok ON sok.SinavOkulID = so.SinavOkulID
  JOIN GNL_Okullar o ON o.OkulID = COALESCE(sok.OkulID, so.SinavaGirecegiOkulID)
  JOIN Portal_Users u ON u.UserID = so.UserID
  JOIN GNL_Kisiler k ON k.KisiID = u.KisiID
  LEFT JOIN SNV_SinavOgrenciYerleri y ON y.SinavOgrenciID = so.SinavOgrenciID
  LEFT JOIN SNV_Mekanlar m ON m.MekanID = y.MekanID
  LEFT JOIN SNV_Katlar kt ON kt.KatID = m.KatID
  LEFT JOIN SNV_Binalar b ON b.BinaID = kt.BinaID
  WHERE (ss.SinavID = SinavID OR ss.SinavID IN (SELECT x.OrtakSinavID FROM SNV_OrtakSinavOkullari x WHERE x.MainSinavID = SinavID))
    AND o.OkulID = OkulID;

  INSERT INTO TMP_MekanOgrencileri (MekanID, MekanKodu, SinifAciklama, OkulID, OkulAdi)
  SELECT m.MekanID, m.MekanKodu, CONCAT(b.Aciklama, ' / ', kt.Aciklama, ' / ', m.MekanKodu), o.OkulID, o.OkulAdi
  FROM SNV_SinavYerleri sy
  JOIN SNV_Mekanlar m ON m.MekanID = sy.YerID
  JOIN SNV_Katlar kt ON kt.KatID = m.KatID
  JOIN SNV_Binalar b ON b.BinaID = kt.BinaID
  JOIN GNL_Okullar o ON o.OkulID = OkulID AND o.KurumID = b.KurumID
  WHERE sy.SinavID = SinavID AND sy.YerTipi = 3
    AND NOT EXISTS (SELECT 1 FROM TMP_MekanOgrencileri t WHERE t.MekanID = m.MekanID);

  UPDATE TMP_MekanOgrencileri t
  SET t.OgrenciSayisi = (SELECT COUNT(*) FROM TMP_MekanOgrencileri x WHERE x.MekanID = t.MekanID AND x.SinavOgrenciID IS NOT NULL);

  SELECT * FROM TMP_MekanOgrencileri t
  ORDER BY t.MekanID IS NOT NULL, t.MekanKodu, t.MekanID, t.MekanYeriSiraNo, t.Adi, t.Soyadi;
  DROP TEMPORARY TABLE TMP_MekanOgrencileri;
END$$

-- OrtakSinavOkullariDAL.GetByOrtakSinavID: the exam's row as another exam's joint exam.
CREATE OR REPLACE PROCEDURE PRC_SNV_OrtakSinavOkullari_GetByOrtakSinavID(IN OrtakSinavID CHAR(36))
BEGIN
  SELECT x.OrtakSinavOkulID, x.MainSinavID, x.OrtakSinavID FROM SNV_OrtakSinavOkullari x WHERE x.OrtakSinavID = OrtakSinavID;
END$$

-- OrtakSinavOkullariDAL.Find: the exams that may share the rooms of the exam MainSinavID: the
-- other exams of its teaching year in the schools of its school's institution and of the
-- institutions under it, by school, with their students (OgrenciSayisi) and isSelected for the
-- joint exams chosen.
CREATE OR REPLACE PROCEDURE PRC_SNV_OrtakSinavOkullari_Find(IN MainSinavID CHAR(36))
BEGIN
  DECLARE vKurumID CHAR(36) DEFAULT (SELECT o.KurumID FROM SNV_Sinavlar s JOIN GNL_Okullar o ON o.OkulID = s.OkulID
                                     WHERE s.SinavID = MainSinavID);
  DROP TEMPORARY TABLE IF EXISTS TMP_OrtakSinavlar;
  CREATE TEMPORARY TABLE TMP_OrtakSinavlar (OkulID CHAR(36) NOT NULL, OkulAdi VARCHAR(250) NOT NULL, SinavID CHAR(36) NOT NULL,
    SinavKodu VARCHAR(50) NOT NULL, SinavAciklamasi VARCHAR(250) NOT NULL, OgrenciSayisi INT NOT NULL, isSelected TINYINT(1) NOT NULL);
  INSERT INTO TMP_OrtakSinavlar
  SELECT o.OkulID, o.OkulAdi, s.SinavID, s.SinavKodu, s.SinavAciklamasi,
         (SELECT COUNT(*) FROM SNV_SinavOgrencileri so JOIN SNV_SinavSiniflari ss ON ss.SinavSinifID = so.SinavSinifID
          WHERE ss.SinavID = s.SinavID),
         EXISTS (SELECT 1 FROM SNV_OrtakSinavOkullari x WHERE x.MainSinavID = MainSinavID AND x.OrtakSinavID = s.SinavID)
  FROM SNV_Sinavlar s
  JOIN GNL_Okullar o ON o.OkulID = s.OkulID
  WHERE s.SinavID <> MainSinavID
    AND s.EgitimYiliID = (SELECT m.EgitimYiliID FROM SNV_Sinavlar m WHERE m.SinavID = MainSinavID)
    AND (o.KurumID = vKurumID OR o.KurumID IN (SELECT b.KurumID FROM GNL_BagliKurumlar b WHERE b.UstKurumID = vKurumID));
  SELECT * FROM TMP_OrtakSinavlar t ORDER BY t.OkulAdi, t.OkulID, t.SinavKodu;
  DROP TEMPORARY TABLE TMP_OrtakSinavlar;
END$$

-- OrtakSinavOkullariDAL.Save(sinavID, xmlData): the joint exams of MainSinavID become those of
-- <Nodes><SinavID SinavID=""/>...</Nodes>.
CREATE OR REPLACE PROCEDURE PRC_SNV_OrtakSinavOkullari_Save(IN MainSinavID CHAR(36), IN XMLData LONGTEXT)
BEGIN
  DELETE x FROM SNV_OrtakSinavOkullari x WHERE x.MainSinavID = MainSinavID;
  INSERT INTO SNV_OrtakSinavOkullari (OrtakSinavOkulID, MainSinavID, OrtakSinavID)
  SELECT UUID(), MainSinavID, s.SinavID FROM SNV_Sinavlar s
  WHERE FIND_IN_SET(s.SinavID, REPLACE(ExtractValue(XMLData, '/Nodes/SinavID/@SinavID'), ' ', ',')) > 0;
END$$

DELIMITER ;

-- A user of the seeded institution 123456 who registers exam students by hand and seats them:
-- yerlesim (password admin123, the same PortalSecurity.Encrypt text as the seeded administrator's)
-- of the roles Admins, Admin and SuperAdmin, which SinavBilgiToplama offers the ways of registration.
INSERT INTO GNL_Kisiler (KisiID, CinsiyetID, Adi, Soyadi, TCKimlikNo, EPosta, Yasamiyor) VALUES
  ('6b1d2f3a-6181-4c5e-8a9b-000000000001', 1, 'Yerleşim', 'Sorumlusu', 10000006180, NULL, 0);

INSERT INTO Portal_Users (UserID, KurumID, KisiID, KullaniciTurID, Password, UserName, IsActive, KayitTarihi) VALUES
  ('6b1d2f3a-6182-4c5e-8a9b-000000000001', '6b1d2f3a-0001-4c5e-8a9b-000000000001', '6b1d2f3a-6181-4c5e-8a9b-000000000001',
   3, '1u2T0dXgzKJOJFv6GQI9Gfw==', 'yerlesim', 1, '2011-09-01');

INSERT INTO Portal_UserRoles (UserRoleID, UserID, RoleID) VALUES
  ('6b1d2f3a-6183-4c5e-8a9b-000000000001', '6b1d2f3a-6182-4c5e-8a9b-000000000001', 1),
  ('6b1d2f3a-6183-4c5e-8a9b-000000000002', '6b1d2f3a-6182-4c5e-8a9b-000000000001', 14),
  ('6b1d2f3a-6183-4c5e-8a9b-000000000003', '6b1d2f3a-6182-4c5e-8a9b-000000000001', 25);
