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

-- Questions (SorularDAL): a question of a bank, on a topic (DugumID) of the curriculum, entered
-- under a teacher's course permission; BilgisayarNo is the number the bank gives it.
CREATE TABLE SB_Sorular (
  SoruID CHAR(36) NOT NULL PRIMARY KEY,
  OkulSoruBankaID CHAR(36) NOT NULL,
  SoruTurID INT NOT NULL,
  SoruDurumID INT NOT NULL,
  CevapYerlesimSekilID INT NULL,
  SoruSinifID INT NULL,
  SoruGrupID INT NULL,
  OgretmenDersYetkiID CHAR(36) NULL,
  DugumID CHAR(36) NULL,
  isAktif TINYINT(1) NOT NULL DEFAULT 1,
  ZorlukDerecesi DECIMAL(6,2) NULL,
  AyirtEtmeGuclugu DECIMAL(6,2) NULL,
  SoruTarihi DATETIME NULL,
  SoruKodu VARCHAR(50) NULL,
  AnahtarKelimeler VARCHAR(500) NULL,
  TasnifNo VARCHAR(50) NULL,
  BagliSoruID CHAR(36) NULL,
  isFenrario TINYINT(1) NOT NULL DEFAULT 0,
  BilgisayarNo INT NOT NULL AUTO_INCREMENT UNIQUE,
  CevapSikHizalama SMALLINT NOT NULL DEFAULT 0,
  OgretmenID CHAR(36) NULL,
  OncekiYilSoruID CHAR(36) NULL
);

-- A question's text and solution (SoruIcerikleriDAL, one row a question: SoruID) with its correct
-- choice (SoruCevaplariID) or, for a true/false question, isDogru; its choices (SoruCevaplariDAL).
CREATE TABLE SB_SoruIcerikleri (
  SoruID CHAR(36) NOT NULL PRIMARY KEY,
  SoruCevaplariID CHAR(36) NULL,
  SoruIcerik LONGBLOB NULL,
  SoruCozumu LONGBLOB NULL,
  isDogru TINYINT(1) NOT NULL DEFAULT 0
);

CREATE TABLE SB_SoruCevaplari (
  SoruCevaplariID CHAR(36) NOT NULL PRIMARY KEY,
  SoruID CHAR(36) NOT NULL,
  Sira INT NOT NULL,
  CevapIcerik LONGBLOB NULL
);

-- The editors' file store (ImagesDAL, SqlFileStorage): folders (isdir) and images by path; the
-- images a question's text shows (SoruImagesDAL).
CREATE TABLE SB_Images (
  id CHAR(36) NOT NULL PRIMARY KEY,
  path VARCHAR(1000) NOT NULL,
  isdir TINYINT(1) NOT NULL DEFAULT 0,
  parentpath VARCHAR(1000) NULL,
  createdt DATETIME NULL,
  filename VARCHAR(500) NULL,
  filesize INT NULL,
  filedata LONGBLOB NULL
);

CREATE TABLE SB_SoruImages (
  SoruImageID CHAR(36) NOT NULL PRIMARY KEY,
  SoruID CHAR(36) NOT NULL,
  id CHAR(36) NOT NULL
);

-- The exams a question is meant for (SoruSinavTurleriDAL: SoruSinavTuru).
CREATE TABLE SB_SoruSinavTurleri (
  SoruSinavTurID CHAR(36) NOT NULL PRIMARY KEY,
  SoruID CHAR(36) NOT NULL,
  SinavTurID INT NOT NULL
);

-- A question's life cycle (SoruYasamDongusuDAL): each stage (SoruYasamDongusuDurumlari) with its
-- date and user.
CREATE TABLE SB_SoruYasamDongusu (
  SoruYasamDongusuID CHAR(36) NOT NULL PRIMARY KEY,
  SoruID CHAR(36) NOT NULL,
  SoruYasamDongusuDurumID INT NOT NULL,
  Tarih DATETIME NOT NULL,
  Aciklama VARCHAR(1000) NULL,
  SoruKullanimYeriID CHAR(36) NULL,
  UserID CHAR(36) NULL,
  Sira INT NOT NULL AUTO_INCREMENT UNIQUE
);

-- The keyword index (KelimelerDAL, SoruKelimeleriDAL): word roots and how often each is in a
-- question.
CREATE TABLE SB_Kelimeler (
  KelimeID CHAR(36) NOT NULL PRIMARY KEY,
  Kelime VARCHAR(250) NOT NULL UNIQUE
);

CREATE TABLE SB_SoruKelimeleri (
  SoruKelimeID CHAR(36) NOT NULL PRIMARY KEY,
  SoruID CHAR(36) NOT NULL,
  KelimeID CHAR(36) NOT NULL,
  KelimeninSorudakiSayisi INT NOT NULL
);

-- A question's outcomes (SoruKazanimlariDAL: KazanimID of KA_Kazanimlar) and sources
-- (KaynakcalarDAL, SoruKaynakcalariDAL).
CREATE TABLE SB_SoruKazanimlari (
  SoruKazanimID CHAR(36) NOT NULL PRIMARY KEY,
  SoruID CHAR(36) NOT NULL,
  KazanimID CHAR(36) NOT NULL
);

CREATE TABLE SB_Kaynakcalar (
  KaynakcaID CHAR(36) NOT NULL PRIMARY KEY,
  Aciklama VARCHAR(1000) NOT NULL
);

CREATE TABLE SB_SoruKaynakcalari (
  SoruKaynakcaID CHAR(36) NOT NULL PRIMARY KEY,
  SoruID CHAR(36) NOT NULL,
  KaynakcaID CHAR(36) NOT NULL
);

-- A question's images and videos (SoruCokluOrtamIcerikleriDAL; CokluOrtamTurID: CokluOrtamTurleri).
CREATE TABLE SB_SoruCokluOrtamIcerikleri (
  SoruCokluOrtamIcerikID CHAR(36) NOT NULL PRIMARY KEY,
  SoruID CHAR(36) NOT NULL,
  Icerik LONGBLOB NULL,
  DosyaAdi VARCHAR(250) NOT NULL,
  DosyaUzantisi VARCHAR(20) NOT NULL,
  YuklemeTarihi DATETIME NOT NULL,
  isAktif TINYINT(1) NOT NULL,
  CokluOrtamTurID INT NOT NULL
);

-- Question booklets (SoruKitapciklariDAL): a user's booklet with its Word (or zip) file once
-- it is made (isHazir); and their questions in order (KitapcikSorulariDAL).
CREATE TABLE SB_SoruKitapciklari (
  SoruKitapcikID CHAR(36) NOT NULL PRIMARY KEY,
  UserID CHAR(36) NOT NULL,
  KitapcikAdi VARCHAR(250) NULL,
  Aciklama VARCHAR(1000) NULL,
  IstekTarihi DATETIME NULL,
  OlusturulmaTarihi DATETIME NULL,
  isHazir TINYINT(1) NOT NULL DEFAULT 0,
  isSilinme TINYINT(1) NOT NULL DEFAULT 0,
  KitapcikIcerigi LONGBLOB NULL,
  isZip TINYINT(1) NOT NULL DEFAULT 0
);

CREATE TABLE SB_KitapcikSorulari (
  KitapcikSorulariID CHAR(36) NOT NULL PRIMARY KEY,
  SoruKitapcikID CHAR(36) NOT NULL,
  SoruID CHAR(36) NOT NULL,
  Sira INT NOT NULL DEFAULT 0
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

-- SorularDAL.Save: a SoruID not yet stored inserts (the bank numbers it), else updates.
CREATE PROCEDURE PRC_SB_Sorular_Save(INOUT SoruID CHAR(36), IN OkulSoruBankaID CHAR(36), IN SoruTurID INT,
  IN SoruDurumID INT, IN CevapYerlesimSekilID INT, IN SoruSinifID INT, IN SoruGrupID INT,
  IN OgretmenDersYetkiID CHAR(36), IN DugumID CHAR(36), IN isAktif TINYINT(1), IN ZorlukDerecesi DECIMAL(6,2),
  IN AyirtEtmeGuclugu DECIMAL(6,2), IN SoruTarihi DATETIME, IN SoruKodu VARCHAR(50),
  IN AnahtarKelimeler VARCHAR(500), IN TasnifNo VARCHAR(50), IN BagliSoruID CHAR(36), IN isFenrario TINYINT(1),
  IN CevapSikHizalama SMALLINT, IN OgretmenID CHAR(36))
BEGIN
  IF SoruID IS NULL THEN
    SET SoruID = UUID();
  END IF;
  IF NOT EXISTS (SELECT 1 FROM SB_Sorular s WHERE s.SoruID = SoruID) THEN
    INSERT INTO SB_Sorular (SoruID, OkulSoruBankaID, SoruTurID, SoruDurumID, CevapYerlesimSekilID, SoruSinifID,
      SoruGrupID, OgretmenDersYetkiID, DugumID, isAktif, ZorlukDerecesi, AyirtEtmeGuclugu, SoruTarihi, SoruKodu,
      AnahtarKelimeler, TasnifNo, BagliSoruID, isFenrario, CevapSikHizalama, OgretmenID)
    VALUES (SoruID, OkulSoruBankaID, SoruTurID, SoruDurumID, CevapYerlesimSekilID, SoruSinifID, SoruGrupID,
      OgretmenDersYetkiID, DugumID, isAktif, ZorlukDerecesi, AyirtEtmeGuclugu, SoruTarihi, SoruKodu,
      AnahtarKelimeler, TasnifNo, BagliSoruID, isFenrario, CevapSikHizalama, OgretmenID);
  ELSE
    UPDATE SB_Sorular s SET s.OkulSoruBankaID = OkulSoruBankaID, s.SoruTurID = SoruTurID, s.SoruDurumID = SoruDurumID,
      s.CevapYerlesimSekilID = CevapYerlesimSekilID, s.SoruSinifID = SoruSinifID, s.SoruGrupID = SoruGrupID,
      s.OgretmenDersYetkiID = OgretmenDersYetkiID, s.DugumID = DugumID, s.isAktif = isAktif,
      s.ZorlukDerecesi = ZorlukDerecesi, s.AyirtEtmeGuclugu = AyirtEtmeGuclugu, s.SoruTarihi = SoruTarihi,
      s.SoruKodu = SoruKodu, s.AnahtarKelimeler = AnahtarKelimeler, s.TasnifNo = TasnifNo,
      s.BagliSoruID = BagliSoruID, s.isFenrario = isFenrario, s.CevapSikHizalama = CevapSikHizalama,
      s.OgretmenID = OgretmenID
    WHERE s.SoruID = SoruID;
  END IF;
END$$

-- SorularDAL.Get (MaintainableDAL.GetByID): one question, with the course (DersID) of its topic's
-- curriculum.
CREATE PROCEDURE PRC_SB_Sorular_Get(IN SoruID CHAR(36))
BEGIN
  SELECT s.*, od.DersID
  FROM SB_Sorular s
  LEFT JOIN KA_Dugumler dg ON dg.DugumID = s.DugumID
  LEFT JOIN KA_OgretimProgramlari op ON op.OgretimProgramiID = dg.OgretimProgramiID
  LEFT JOIN GNL_DersHavuzlari dh ON dh.DersHavuzuID = op.DersHavuzuID
  LEFT JOIN GNL_OkulDersleri od ON od.OkulDersID = dh.OkulDersID
  WHERE s.SoruID = SoruID;
END$$

-- SorularDAL.Delete (MaintainableDAL.Delete): a question with its text, choices, images, exam
-- kinds, outcomes, sources, keywords, images and videos, approvals and life cycle.
CREATE PROCEDURE PRC_SB_Sorular_Delete(IN SoruID CHAR(36))
BEGIN
  DELETE FROM SB_SoruCevaplari WHERE SB_SoruCevaplari.SoruID = SoruID;
  DELETE FROM SB_SoruIcerikleri WHERE SB_SoruIcerikleri.SoruID = SoruID;
  DELETE FROM SB_SoruImages WHERE SB_SoruImages.SoruID = SoruID;
  DELETE FROM SB_SoruSinavTurleri WHERE SB_SoruSinavTurleri.SoruID = SoruID;
  DELETE FROM SB_SoruKazanimlari WHERE SB_SoruKazanimlari.SoruID = SoruID;
  DELETE FROM SB_SoruKaynakcalari WHERE SB_SoruKaynakcalari.SoruID = SoruID;
  DELETE FROM SB_SoruKelimeleri WHERE SB_SoruKelimeleri.SoruID = SoruID;
  DELETE FROM SB_SoruCokluOrtamIcerikleri WHERE SB_SoruCokluOrtamIcerikleri.SoruID = SoruID;
  DELETE FROM SB_SoruOnaylari WHERE SB_SoruOnaylari.SoruID = SoruID;
  DELETE FROM SB_SoruYasamDongusu WHERE SB_SoruYasamDongusu.SoruID = SoruID;
  DELETE FROM SB_Sorular WHERE SB_Sorular.SoruID = SoruID;
END$$

-- SorularDAL.FindDugumSorulariByDugumID: the bank's questions on a topic, in the order entered.
CREATE PROCEDURE PRC_SB_FindSorularByDugumID(IN DugumID CHAR(36), IN OkulSoruBankaID CHAR(36))
BEGIN
  SELECT s.SoruID, s.TasnifNo, s.BilgisayarNo, s.SoruTurID, s.isAktif
  FROM SB_Sorular s
  WHERE s.DugumID = DugumID AND s.OkulSoruBankaID = OkulSoruBankaID
  ORDER BY s.BilgisayarNo;
END$$

-- SorularDAL.FindByDugumIDOkulSoruBankaIDSoruTasnifNo: the question of a topic holding a
-- classification number.
CREATE PROCEDURE PRC_SB_Sorular_FindTasnifNo(IN DugumID CHAR(36), IN OkulSoruBankaID CHAR(36), IN TasnifNo VARCHAR(50))
BEGIN
  SELECT s.SoruID, s.TasnifNo
  FROM SB_Sorular s
  WHERE s.DugumID = DugumID AND s.OkulSoruBankaID = OkulSoruBankaID AND s.TasnifNo = TasnifNo;
END$$

-- SorularDAL.FindSoruKazanimlari: the outcomes under the question's topic, isSelected -1 for those
-- linked to the question.
CREATE PROCEDURE PRC_SB_SoruKazanimlari_Find(IN SoruID CHAR(36), IN EgitimYiliID SMALLINT)
BEGIN
  SELECT dg.DugumID, dg.KazanimID, COALESCE(k.KazanimAciklama, dg.DugumAciklama) AS KazanimAciklama, k.KazanimKodu,
    IF(EXISTS (SELECT 1 FROM SB_SoruKazanimlari sk WHERE sk.SoruID = s.SoruID AND sk.KazanimID = dg.KazanimID), -1, 0) AS isSelected
  FROM SB_Sorular s
  JOIN KA_Dugumler dg ON dg.ParentDugumID = s.DugumID AND dg.isKazanim = 1 AND dg.isAktif = 1
  LEFT JOIN KA_Kazanimlar k ON k.KazanimID = dg.KazanimID
  WHERE s.SoruID = SoruID
  ORDER BY dg.DugumSira, KazanimAciklama;
END$$

-- SorularDAL.FindSoruKaynakcalari: the sources, isSelected -1 for those of the question.
CREATE PROCEDURE PRC_SB_SoruKaynakcalari_Find(IN SoruID CHAR(36))
BEGIN
  SELECT k.KaynakcaID, k.Aciklama,
    IF(EXISTS (SELECT 1 FROM SB_SoruKaynakcalari sk WHERE sk.SoruID = SoruID AND sk.KaynakcaID = k.KaynakcaID), -1, 0) AS isSelected
  FROM SB_Kaynakcalar k
  ORDER BY k.Aciklama;
END$$

-- SoruIcerikleriDAL.Save / Get: the text of a question (one row a SoruID).
CREATE PROCEDURE PRC_SB_SoruIcerikleri_Save(INOUT SoruID CHAR(36), IN SoruCevaplariID CHAR(36),
  IN SoruIcerik LONGBLOB, IN SoruCozumu LONGBLOB, IN isDogru TINYINT(1))
BEGIN
  IF EXISTS (SELECT 1 FROM SB_SoruIcerikleri i WHERE i.SoruID = SoruID) THEN
    UPDATE SB_SoruIcerikleri i SET i.SoruCevaplariID = SoruCevaplariID, i.SoruIcerik = SoruIcerik,
      i.SoruCozumu = SoruCozumu, i.isDogru = isDogru
    WHERE i.SoruID = SoruID;
  ELSE
    INSERT INTO SB_SoruIcerikleri (SoruID, SoruCevaplariID, SoruIcerik, SoruCozumu, isDogru)
    VALUES (SoruID, SoruCevaplariID, SoruIcerik, SoruCozumu, isDogru);
  END IF;
END$$

CREATE PROCEDURE PRC_SB_SoruIcerikleri_Get(IN SoruID CHAR(36))
BEGIN
  SELECT i.SoruID, i.SoruCevaplariID, i.SoruIcerik, i.SoruCozumu, i.isDogru
  FROM SB_SoruIcerikleri i WHERE i.SoruID = SoruID;
END$$

-- SoruCevaplariDAL.Save: the choice at a place (Sira) of a question; saving the text again keeps
-- one row a place (its SoruCevaplariID stays).
CREATE PROCEDURE PRC_SB_SoruCevaplari_Save(INOUT SoruCevaplariID CHAR(36), IN SoruID CHAR(36), IN Sira INT,
  IN CevapIcerik LONGBLOB)
BEGIN
  SELECT c.SoruCevaplariID INTO SoruCevaplariID FROM SB_SoruCevaplari c
  WHERE c.SoruID = SoruID AND c.Sira = Sira LIMIT 1;
  IF SoruCevaplariID IS NULL THEN
    SET SoruCevaplariID = UUID();
    INSERT INTO SB_SoruCevaplari (SoruCevaplariID, SoruID, Sira, CevapIcerik)
    VALUES (SoruCevaplariID, SoruID, Sira, CevapIcerik);
  ELSE
    UPDATE SB_SoruCevaplari c SET c.CevapIcerik = CevapIcerik WHERE c.SoruCevaplariID = SoruCevaplariID;
  END IF;
END$$

-- SoruCevaplariDAL.find: a question's choices in order.
CREATE PROCEDURE PRC_SB_SoruCevaplari_Find(IN SoruID CHAR(36))
BEGIN
  SELECT c.SoruCevaplariID, c.SoruID, c.Sira, c.CevapIcerik
  FROM SB_SoruCevaplari c WHERE c.SoruID = SoruID ORDER BY c.Sira;
END$$

-- SoruImagesDAL.SaveXML: the images (<SoruImages><ID id=".."/></SoruImages>) a question's text
-- shows, in place of those it showed.
CREATE PROCEDURE PRC_SNV_SoruImages_SaveXML(IN xml LONGTEXT, IN SoruID CHAR(36))
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT ExtractValue(xml, 'count(/SoruImages/ID)');
  DELETE FROM SB_SoruImages WHERE SB_SoruImages.SoruID = SoruID;
  WHILE i <= n DO
    INSERT INTO SB_SoruImages (SoruImageID, SoruID, id)
    VALUES (UUID(), SoruID, ExtractValue(xml, CONCAT('/SoruImages/ID[', i, ']/@id')));
    SET i = i + 1;
  END WHILE;
END$$

-- ImagesDAL: the editors' files and folders.
CREATE PROCEDURE PRC_SB_Images_Save(INOUT id CHAR(36), IN path VARCHAR(1000), IN isdir TINYINT(1),
  IN parentpath VARCHAR(1000), IN createdt DATETIME, IN filename VARCHAR(500), IN filesize INT, IN filedata LONGBLOB)
BEGIN
  IF id IS NOT NULL AND EXISTS (SELECT 1 FROM SB_Images i WHERE i.id = id) THEN
    UPDATE SB_Images i SET i.path = path, i.isdir = isdir, i.parentpath = parentpath, i.createdt = createdt,
      i.filename = filename, i.filesize = filesize, i.filedata = filedata
    WHERE i.id = id;
  ELSE
    IF id IS NULL THEN
      SET id = UUID();
    END IF;
    INSERT INTO SB_Images (id, path, isdir, parentpath, createdt, filename, filesize, filedata)
    VALUES (id, path, isdir, parentpath, createdt, filename, filesize, filedata);
  END IF;
END$$

CREATE PROCEDURE PRC_SB_Images_Get(IN id CHAR(36))
BEGIN
  SELECT i.id, i.path, i.isdir, i.parentpath, i.createdt, i.filename, i.filesize, i.filedata
  FROM SB_Images i WHERE i.id = id;
END$$

CREATE PROCEDURE PRC_SB_Images_FindByPath(IN path VARCHAR(1000))
BEGIN
  SELECT i.id, i.path, i.isdir, i.parentpath, i.createdt, i.filename, i.filesize
  FROM SB_Images i WHERE i.path = path;
END$$

-- SoruSinavTurleriDAL: the exams a question is meant for.
CREATE PROCEDURE PRC_SB_SoruSinavTurleri_Find(IN SoruID CHAR(36))
BEGIN
  SELECT t.SoruSinavTurID, t.SoruID, t.SinavTurID FROM SB_SoruSinavTurleri t WHERE t.SoruID = SoruID;
END$$

CREATE PROCEDURE PRC_SB_SoruSinavTurleri_Save(IN SoruSinavTurID CHAR(36), IN SoruID CHAR(36), IN SinavTurID INT)
BEGIN
  INSERT INTO SB_SoruSinavTurleri (SoruSinavTurID, SoruID, SinavTurID) VALUES (SoruSinavTurID, SoruID, SinavTurID);
END$$

CREATE PROCEDURE PRC_SB_SoruSinavTurleri_DeleteBySoruID(IN SoruID CHAR(36))
BEGIN
  DELETE FROM SB_SoruSinavTurleri WHERE SB_SoruSinavTurleri.SoruID = SoruID;
END$$

-- SoruYasamDongusuDAL.Save: a stage of a question's life cycle.
CREATE PROCEDURE PRC_SB_SoruYasamDongusu_Save(INOUT SoruYasamDongusuID CHAR(36), IN SoruID CHAR(36),
  IN SoruYasamDongusuDurumID INT, IN Tarih DATETIME, IN Aciklama VARCHAR(1000), IN SoruKullanimYeriID CHAR(36),
  IN UserID CHAR(36))
BEGIN
  IF SoruYasamDongusuID IS NULL THEN
    SET SoruYasamDongusuID = UUID();
  END IF;
  INSERT INTO SB_SoruYasamDongusu (SoruYasamDongusuID, SoruID, SoruYasamDongusuDurumID, Tarih, Aciklama, SoruKullanimYeriID, UserID)
  VALUES (SoruYasamDongusuID, SoruID, SoruYasamDongusuDurumID, Tarih, Aciklama, SoruKullanimYeriID, UserID);
END$$

-- KelimelerDAL.Save(xml): the words (<Nodes><Dugum KelimeID Kelime KelimeninSorudakiSayisi/>) are
-- stored once each; returns each word's stored KelimeID with its count in the question.
CREATE PROCEDURE PRC_SB_Kelimeler_Save_Xml(IN XMLData LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT ExtractValue(XMLData, 'count(/Nodes/Dugum)');
  CREATE TEMPORARY TABLE IF NOT EXISTS tmp_Kelimeler (Kelime VARCHAR(250), KelimeninSorudakiSayisi INT);
  DELETE FROM tmp_Kelimeler;
  WHILE i <= n DO
    INSERT IGNORE INTO SB_Kelimeler (KelimeID, Kelime)
    VALUES (ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@KelimeID')), ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@Kelime')));
    INSERT INTO tmp_Kelimeler VALUES (ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@Kelime')),
      ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@KelimeninSorudakiSayisi')));
    SET i = i + 1;
  END WHILE;
  SELECT k.KelimeID, t.KelimeninSorudakiSayisi
  FROM tmp_Kelimeler t JOIN SB_Kelimeler k ON k.Kelime = t.Kelime;
  DROP TEMPORARY TABLE tmp_Kelimeler;
END$$

-- SoruKelimeleriDAL: a question's words (<Nodes><Dugum SoruKelimeID SoruID KelimeID
-- KelimeninSorudakiSayisi/>).
CREATE PROCEDURE PRC_SB_SoruKelimeleri_Save_Xml(IN XMLData LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT ExtractValue(XMLData, 'count(/Nodes/Dugum)');
  WHILE i <= n DO
    INSERT INTO SB_SoruKelimeleri (SoruKelimeID, SoruID, KelimeID, KelimeninSorudakiSayisi)
    VALUES (ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@SoruKelimeID')),
      ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@SoruID')),
      ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@KelimeID')),
      ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@KelimeninSorudakiSayisi')));
    SET i = i + 1;
  END WHILE;
END$$

CREATE PROCEDURE PRC_SB_SoruKelimeleri_Delete(IN SoruID CHAR(36))
BEGIN
  DELETE FROM SB_SoruKelimeleri WHERE SB_SoruKelimeleri.SoruID = SoruID;
END$$

-- SoruOnaylariDAL.Save (send for approval): a pending approval for each active member of the
-- bank's commissions that review the course pool of the question's curriculum.
CREATE PROCEDURE PRC_SB_SoruOnaylariAll_Save(IN SoruID CHAR(36), IN OkulSoruBankaID CHAR(36))
BEGIN
  INSERT INTO SB_SoruOnaylari (SoruOnayID, SoruID, KomisyonUyeID, OnaylanmaTarihi, isOnaylandi, IslemAciklamasi)
  SELECT UUID(), s.SoruID, ku.KomisyonUyeID, NULL, 0, NULL
  FROM SB_Sorular s
  JOIN KA_Dugumler dg ON dg.DugumID = s.DugumID
  JOIN KA_OgretimProgramlari op ON op.OgretimProgramiID = dg.OgretimProgramiID
  JOIN SB_KomisyonDersleri kd ON kd.DersHavuzuID = op.DersHavuzuID
  JOIN SB_Komisyonlar ko ON ko.KomisyonID = kd.KomisyonID AND ko.OkulSoruBankaID = OkulSoruBankaID
  JOIN SB_KomisyonUyeleri ku ON ku.KomisyonID = ko.KomisyonID AND ku.isAktif = 1
  WHERE s.SoruID = SoruID
    AND NOT EXISTS (SELECT 1 FROM SB_SoruOnaylari so WHERE so.SoruID = s.SoruID AND so.KomisyonUyeID = ku.KomisyonUyeID);
END$$

-- SoruOnaylariDAL.Find: a question's approvals.
CREATE PROCEDURE PRC_SB_SoruOnaylari_Find(IN SoruID CHAR(36))
BEGIN
  SELECT so.SoruOnayID, so.SoruID, so.KomisyonUyeID, so.OnaylanmaTarihi, so.isOnaylandi, so.IslemAciklamasi
  FROM SB_SoruOnaylari so WHERE so.SoruID = SoruID;
END$$

-- SoruCevaplariDAL.Get: one choice.
CREATE PROCEDURE PRC_SB_SoruCevaplari_Get(IN SoruCevaplariID CHAR(36))
BEGIN
  SELECT c.SoruCevaplariID, c.SoruID, c.Sira, c.CevapIcerik
  FROM SB_SoruCevaplari c WHERE c.SoruCevaplariID = SoruCevaplariID;
END$$

-- SoruKitapciklariDAL.Save: a SoruKitapcikID not yet stored inserts (asked for now), else
-- updates; Get: one booklet with its file.
CREATE PROCEDURE PRC_SB_SoruKitapciklari_Save(INOUT SoruKitapcikID CHAR(36), IN UserID CHAR(36), IN KitapcikAdi VARCHAR(250),
  IN Aciklama VARCHAR(1000), IN OlusturulmaTarihi DATETIME, IN isHazir TINYINT(1), IN isSilinme TINYINT(1),
  IN KitapcikIcerigi LONGBLOB, IN isZip TINYINT(1))
BEGIN
  IF SoruKitapcikID IS NOT NULL AND EXISTS (SELECT 1 FROM SB_SoruKitapciklari k WHERE k.SoruKitapcikID = SoruKitapcikID) THEN
    UPDATE SB_SoruKitapciklari k SET k.UserID = UserID, k.KitapcikAdi = KitapcikAdi, k.Aciklama = Aciklama,
      k.OlusturulmaTarihi = OlusturulmaTarihi, k.isHazir = isHazir, k.isSilinme = isSilinme,
      k.KitapcikIcerigi = KitapcikIcerigi, k.isZip = isZip
    WHERE k.SoruKitapcikID = SoruKitapcikID;
  ELSE
    SET SoruKitapcikID = IFNULL(SoruKitapcikID, UUID());
    INSERT INTO SB_SoruKitapciklari (SoruKitapcikID, UserID, KitapcikAdi, Aciklama, IstekTarihi, OlusturulmaTarihi, isHazir,
      isSilinme, KitapcikIcerigi, isZip)
    VALUES (SoruKitapcikID, UserID, KitapcikAdi, Aciklama, NOW(), OlusturulmaTarihi, isHazir, isSilinme, KitapcikIcerigi, isZip);
  END IF;
END$$

CREATE PROCEDURE PRC_SB_SoruKitapciklari_Get(IN SoruKitapcikID CHAR(36))
BEGIN
  SELECT k.* FROM SB_SoruKitapciklari k WHERE k.SoruKitapcikID = SoruKitapcikID;
END$$

-- KitapcikSorulariDAL.Save(kitapcikID, xml): the booklet's questions (<Nodes><Dugum SoruID Sira/>).
CREATE PROCEDURE PRC_SB_KitapcikSorulari_Save_Xml(IN SoruKitapcikID CHAR(36), IN XMLData LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT ExtractValue(XMLData, 'count(/Nodes/Dugum)');
  WHILE i <= n DO
    INSERT INTO SB_KitapcikSorulari (KitapcikSorulariID, SoruKitapcikID, SoruID, Sira)
    VALUES (UUID(), SoruKitapcikID, ExtractValue(XMLData, '/Nodes/Dugum[$i]/@SoruID'), ExtractValue(XMLData, '/Nodes/Dugum[$i]/@Sira'));
    SET i = i + 1;
  END WHILE;
END$$

-- KitapcikSorulariDAL.FindByKitapcikID (in order) / FindByKitapcikIDTasnifNoOrdered (by
-- classification number): the booklet's questions as SoruViewerWord.aspx prints them, with the
-- letter of the correct choice (Cevap) and the topic.
CREATE PROCEDURE PRC_SB_KitapcikSorulari_FindByKitapcikID(IN SoruKitapcikID CHAR(36))
BEGIN
  CALL PRC_SB_KitapcikSorulariniYazdir(SoruKitapcikID, 0);
END$$

CREATE PROCEDURE PRC_SB_KitapcikSorulari_FindByKitapcikIDTasnifNoOrdered(IN SoruKitapcikID CHAR(36))
BEGIN
  CALL PRC_SB_KitapcikSorulariniYazdir(SoruKitapcikID, 1);
END$$

CREATE PROCEDURE PRC_SB_KitapcikSorulariniYazdir(IN SoruKitapcikID CHAR(36), IN TasnifNoSirali TINYINT(1))
BEGIN
  SELECT ks.KitapcikSorulariID, ks.SoruID, ks.Sira, s.TasnifNo, s.CevapSikHizalama, dg.DugumAciklama,
    (SELECT CHAR(64 + c.Sira) FROM SB_SoruCevaplari c WHERE c.SoruCevaplariID = i.SoruCevaplariID) AS Cevap
  FROM SB_KitapcikSorulari ks
  JOIN SB_Sorular s ON s.SoruID = ks.SoruID
  LEFT JOIN SB_SoruIcerikleri i ON i.SoruID = s.SoruID
  LEFT JOIN KA_Dugumler dg ON dg.DugumID = s.DugumID
  WHERE ks.SoruKitapcikID = SoruKitapcikID
  ORDER BY IF(TasnifNoSirali = 1, s.TasnifNo, NULL), ks.Sira;
END$$

-- KitapcikSorulariDAL.FindBySoruID: the booklets a question is in.
CREATE PROCEDURE PRC_SB_KitapcikSorulari_FindBySoruID(IN SoruID CHAR(36))
BEGIN
  SELECT ks.KitapcikSorulariID, ks.SoruKitapcikID, ks.SoruID, ks.Sira
  FROM SB_KitapcikSorulari ks WHERE ks.SoruID = SoruID;
END$$

-- OgretmenDersYetkileriDAL: the person of a permission (FindKisi), the permission a topic's course
-- gives a teacher (FindByDugumID_OkulOgretmenID).
CREATE PROCEDURE PRC_SB_OgretmenDersYetkileri_FindKisi(IN OgretmenDersYetkiID VARCHAR(36))
BEGIN
  SELECT k.KisiID, k.Adi, k.Soyadi
  FROM SB_OgretmenDersYetkileri y
  JOIN GNL_OkulOgretmenler oo ON oo.OkulOgretmenID = y.OkulOgretmenID
  JOIN GNL_Kisiler k ON k.KisiID = oo.OgretmenID
  WHERE y.OgretmenDersYetkiID = OgretmenDersYetkiID;
END$$

CREATE PROCEDURE PRC_SB_OgretmenDersYetkileriFindByDugumID_OkulOgretmenID(IN DugumID CHAR(36), IN OkulOgretmenID CHAR(36))
BEGIN
  SELECT y.OgretmenDersYetkiID, y.OkulOgretmenID, y.OkulDersID
  FROM KA_Dugumler dg
  JOIN KA_OgretimProgramlari op ON op.OgretimProgramiID = dg.OgretimProgramiID
  JOIN GNL_DersHavuzlari dh ON dh.DersHavuzuID = op.DersHavuzuID
  JOIN SB_OgretmenDersYetkileri y ON y.OkulDersID = dh.OkulDersID AND y.OkulOgretmenID = OkulOgretmenID
  WHERE dg.DugumID = DugumID;
END$$

-- The topics (not outcomes) of the curricula of a teacher's permitted courses in a year, with the
-- bank's questions under each (SoruSayisi) and whether it is a topic to enter questions in
-- (isSelectable: no sub-topics): FindDugumIDs gives the children of ParentDugumID (the tops
-- without it), FindByKosul the whole trees of one course (Kosul 2) or one grade (Kosul 1).
CREATE PROCEDURE PRC_SB_OgretmenDersYetkileriFindDugumID(IN OkulSoruBankaID VARCHAR(36), IN OgretmenID VARCHAR(36),
  IN EgitimYiliID INT, IN AjaxEnabled TINYINT(1), IN ParentDugumID VARCHAR(36))
BEGIN
  CALL PRC_SB_OgretmenDugumleri(OkulSoruBankaID, OgretmenID, EgitimYiliID, NULL, NULL);
  SELECT t.* FROM tmp_OgretmenDugumleri t
  WHERE (ParentDugumID IS NULL AND t.ParentDugumID IS NULL) OR t.ParentDugumID = ParentDugumID
  ORDER BY t.DugumSira, t.DugumAciklama;
  DROP TEMPORARY TABLE tmp_OgretmenDugumleri;
END$$

CREATE PROCEDURE PRC_SB_OgretmenDersYetkileriFindByKosul(IN OkulSoruBankaID VARCHAR(36), IN OgretmenID VARCHAR(36),
  IN EgitimYiliID INT, IN AjaxEnabled TINYINT(1), IN ParentDugumID VARCHAR(36), IN DugumID VARCHAR(36),
  IN OkulDersID VARCHAR(36), IN SeviyeID INT, IN Kosul INT)
BEGIN
  CALL PRC_SB_OgretmenDugumleri(OkulSoruBankaID, OgretmenID, EgitimYiliID,
    IF(Kosul = 2, OkulDersID, NULL), IF(Kosul = 1, SeviyeID, NULL));
  -- Kosul 0 (AktarimAktifKonuSecimi): the children of ParentDugumID (the tops when NULL) in the
  -- programme of the topic DugumID.
  SELECT t.* FROM tmp_OgretmenDugumleri t
  WHERE Kosul <> 0 OR (t.ParentDugumID <=> ParentDugumID AND (DugumID IS NULL OR t.DugumID IN
    (SELECT a.DugumID FROM KA_Dugumler a JOIN KA_Dugumler b ON b.OgretimProgramiID = a.OgretimProgramiID WHERE b.DugumID = DugumID)))
  ORDER BY t.DugumSira, t.DugumAciklama;
  DROP TEMPORARY TABLE tmp_OgretmenDugumleri;
END$$

-- Fills tmp_OgretmenDugumleri for the two above (a course or grade of NULL: all).
CREATE PROCEDURE PRC_SB_OgretmenDugumleri(IN OkulSoruBankaID VARCHAR(36), IN OgretmenID VARCHAR(36),
  IN EgitimYiliID INT, IN OkulDersID VARCHAR(36), IN SeviyeID INT)
BEGIN
  CREATE TEMPORARY TABLE tmp_OgretmenDugumleri AS
  WITH RECURSIVE alt (DugumID, AltDugumID) AS (
    SELECT dg.DugumID, dg.DugumID FROM KA_Dugumler dg
    UNION ALL
    SELECT a.DugumID, c.DugumID FROM alt a JOIN KA_Dugumler c ON c.ParentDugumID = a.AltDugumID AND c.isKazanim = 0)
  SELECT dg.DugumID, dg.ParentDugumID, dg.DugumAciklama, dg.DugumSira, os.EgitimYiliID, os.SeviyeID, dh.OkulDersID,
    (SELECT COUNT(*) FROM alt a JOIN SB_Sorular s ON s.DugumID = a.AltDugumID
     WHERE a.DugumID = dg.DugumID AND s.OkulSoruBankaID = OkulSoruBankaID) AS SoruSayisi,
    IF(EXISTS (SELECT 1 FROM KA_Dugumler c WHERE c.ParentDugumID = dg.DugumID AND c.isKazanim = 0), 0, 1) AS isSelectable
  FROM KA_Dugumler dg
  JOIN KA_OgretimProgramlari op ON op.OgretimProgramiID = dg.OgretimProgramiID
  JOIN GNL_DersHavuzlari dh ON dh.DersHavuzuID = op.DersHavuzuID
  JOIN GNL_OkulSeviyeleri os ON os.OkulSeviyeID = dh.OkulSeviyeID
  WHERE dg.isKazanim = 0 AND dg.isAktif = 1 AND os.EgitimYiliID = EgitimYiliID
    AND (OkulDersID IS NULL OR dh.OkulDersID = OkulDersID) AND (SeviyeID IS NULL OR os.SeviyeID = SeviyeID)
    AND dh.OkulDersID IN (SELECT y.OkulDersID FROM SB_OgretmenDersYetkileri y
                          JOIN GNL_OkulOgretmenler oo ON oo.OkulOgretmenID = y.OkulOgretmenID
                          WHERE oo.OgretmenID = OgretmenID);
END$$

-- SoruYasamDongusuDAL.Find: a question's life cycle in order, with the stage's name (Durum: its
-- SoruYasamDongusuDurumlari description key), the place it was used in and who did it.
CREATE PROCEDURE PRC_SB_SoruYasamDongusu_Find(IN SoruID CHAR(36))
BEGIN
  SELECT y.SoruYasamDongusuID, y.SoruID, y.SoruYasamDongusuDurumID, y.Tarih, y.Aciklama, y.SoruKullanimYeriID, y.UserID,
    CONCAT('SoruYasamDongusuDurumlari_', ELT(FIELD(y.SoruYasamDongusuDurumID, 1, 2, 3, 4, 5, 6, 7, 10, 11, 20),
      'YeniSoruKayit', 'SoruUzerindeDegisiklik', 'KazanimUzerindeDegisiklik', 'CozumUzerindeDegisiklik',
      'KaynakcaUzerindeDegisiklik', 'OnayaGonderildi', 'AnaKurumaOnayaGonderildi', 'Onaylandi', 'SoruIptal',
      'SoruKullanildi')) AS Durum, NULL AS SoruKullanimYeri,
    CONCAT(k.Adi, ' ', k.Soyadi) AS AdiSoyadi
  FROM SB_SoruYasamDongusu y
  LEFT JOIN Portal_Users u ON u.UserID = y.UserID
  LEFT JOIN GNL_Kisiler k ON k.KisiID = u.KisiID
  WHERE y.SoruID = SoruID
  ORDER BY y.Tarih, y.Sira;
END$$

-- SorularDAL.OkulSoruBankasinaAktar: a question moved (isMove 1) or copied into a bank, with the
-- state given; a copy takes its text and choices along and a number of its own (0 numbers it).
-- A commission member's vote (SoruOnayi) calls it too: a return (2) only sets the state; an
-- approval (5) waits while another member's vote is missing.
CREATE PROCEDURE PRC_SB_Sorular_OkulSoruBankasinaAktar(IN OkulSoruBankaID CHAR(36), IN SoruID CHAR(36), IN SoruDurumID INT, IN isMove INT)
BEGIN
  DECLARE yeniSoruID CHAR(36) DEFAULT UUID();
  IF SoruDurumID = 2 THEN
    UPDATE SB_Sorular s SET s.SoruDurumID = SoruDurumID WHERE s.SoruID = SoruID;
  ELSEIF SoruDurumID = 5 AND EXISTS (SELECT 1 FROM SB_SoruOnaylari so WHERE so.SoruID = SoruID AND so.isOnaylandi = 0) THEN
    DO 0;
  ELSEIF isMove = 1 THEN
    UPDATE SB_Sorular s SET s.OkulSoruBankaID = OkulSoruBankaID, s.SoruDurumID = SoruDurumID WHERE s.SoruID = SoruID;
  ELSE
    CREATE TEMPORARY TABLE tmp_Soru AS SELECT * FROM SB_Sorular s WHERE s.SoruID = SoruID;
    UPDATE tmp_Soru t SET t.SoruID = yeniSoruID, t.OkulSoruBankaID = OkulSoruBankaID, t.SoruDurumID = SoruDurumID, t.BilgisayarNo = 0;
    INSERT INTO SB_Sorular SELECT * FROM tmp_Soru;
    DROP TEMPORARY TABLE tmp_Soru;
    UPDATE SB_Sorular s SET s.SoruDurumID = SoruDurumID WHERE s.SoruID = SoruID;
    INSERT INTO SB_SoruCevaplari (SoruCevaplariID, SoruID, Sira, CevapIcerik)
    SELECT UUID(), yeniSoruID, c.Sira, c.CevapIcerik FROM SB_SoruCevaplari c WHERE c.SoruID = SoruID;
    INSERT INTO SB_SoruIcerikleri (SoruID, SoruCevaplariID, SoruIcerik, SoruCozumu, isDogru)
    SELECT yeniSoruID, (SELECT y.SoruCevaplariID FROM SB_SoruCevaplari y JOIN SB_SoruCevaplari e ON e.Sira = y.Sira
                        WHERE y.SoruID = yeniSoruID AND e.SoruCevaplariID = i.SoruCevaplariID), i.SoruIcerik, i.SoruCozumu, i.isDogru
    FROM SB_SoruIcerikleri i WHERE i.SoruID = SoruID;
  END IF;
END$$

-- SoruCokluOrtamIcerikleriDAL (CokluOrtamIcerikUploader, CokluOrtamViewer): an image or video of a
-- question (a new one when no ID comes), one by ID, a question's newest first.
CREATE PROCEDURE PRC_SB_SoruCokluOrtamIcerikleri_Save(INOUT SoruCokluOrtamIcerikID CHAR(36), IN SoruID CHAR(36), IN Icerik LONGBLOB,
  IN DosyaAdi VARCHAR(250), IN DosyaUzantisi VARCHAR(20), IN YuklemeTarihi DATETIME, IN isAktif TINYINT(1), IN CokluOrtamTurID INT)
BEGIN
  IF SoruCokluOrtamIcerikID IS NULL THEN
    SET SoruCokluOrtamIcerikID = UUID();
  END IF;
  INSERT INTO SB_SoruCokluOrtamIcerikleri (SoruCokluOrtamIcerikID, SoruID, Icerik, DosyaAdi, DosyaUzantisi, YuklemeTarihi, isAktif, CokluOrtamTurID)
  VALUES (SoruCokluOrtamIcerikID, SoruID, Icerik, DosyaAdi, DosyaUzantisi, YuklemeTarihi, isAktif, CokluOrtamTurID)
  ON DUPLICATE KEY UPDATE Icerik = VALUES(Icerik), DosyaAdi = VALUES(DosyaAdi), DosyaUzantisi = VALUES(DosyaUzantisi),
    YuklemeTarihi = VALUES(YuklemeTarihi), isAktif = VALUES(isAktif), CokluOrtamTurID = VALUES(CokluOrtamTurID);
END$$

CREATE PROCEDURE PRC_SB_SoruCokluOrtamIcerikleri_Get(IN SoruCokluOrtamIcerikID CHAR(36))
BEGIN
  SELECT * FROM SB_SoruCokluOrtamIcerikleri c WHERE c.SoruCokluOrtamIcerikID = SoruCokluOrtamIcerikID;
END$$

CREATE PROCEDURE PRC_SB_SoruCokluOrtamIcerikleri_FindBySoruID(IN SoruID CHAR(36))
BEGIN
  SELECT * FROM SB_SoruCokluOrtamIcerikleri c WHERE c.SoruID = SoruID ORDER BY c.YuklemeTarihi DESC;
END$$

DELIMITER ;
