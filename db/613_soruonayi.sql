-- Question approval (SB/SoruOnayi/SoruSecimi.ascx and its window SB/SoruOnayi.ascx), the
-- teacher's approved and returned questions (SB/OnaylananSorular.ascx, SB/IadeEdilenSorular.ascx)
-- and the similarity of a question to the school bank's approved questions. The question tables
-- are in 14_sb.sql, the commissions in 34_komisyon.sql.

-- Similarity weights (SoruBaglantiAgirliklariDAL): how much of its keyword index (SB_SoruKelimeleri)
-- a question shares with an approved question of its school's bank (0..1).
CREATE TABLE SB_SoruBaglantiAgirliklari (
  SoruID CHAR(36) NOT NULL,
  BaglantiliSoruID CHAR(36) NOT NULL,
  Agirlik DECIMAL(5,4) NOT NULL,
  PRIMARY KEY (SoruID, BaglantiliSoruID)
);

DELIMITER $$

-- A curriculum node's path from the top ("Matematik 5 -> Sayılar -> Kesirler"), as
-- PRC_KA_GetFullDugumName gives it, for the lists below.
CREATE FUNCTION FNC_KA_FullDugumName(DugumID CHAR(36)) RETURNS VARCHAR(4000)
READS SQL DATA
BEGIN
  DECLARE ad VARCHAR(4000) DEFAULT NULL;
  DECLARE ust CHAR(36) DEFAULT DugumID;
  DECLARE aciklama VARCHAR(1000);
  WHILE ust IS NOT NULL DO
    SET aciklama = NULL;
    SELECT dg.DugumAciklama, dg.ParentDugumID INTO aciklama, ust FROM KA_Dugumler dg WHERE dg.DugumID = ust;
    IF aciklama IS NULL THEN
      SET ust = NULL;
    ELSE
      SET ad = IF(ad IS NULL, aciklama, CONCAT(aciklama, ' -> ', ad));
    END IF;
  END WHILE;
  RETURN ad;
END$$

-- The teacher (KisiID) who wrote a question: the one chosen on the entry (OgretmenID), else the
-- teacher of the course permission it was entered under.
CREATE FUNCTION FNC_SB_SoruyuHazirlayan(SoruID CHAR(36)) RETURNS CHAR(36)
READS SQL DATA
BEGIN
  RETURN (SELECT COALESCE(s.OgretmenID, oo.OgretmenID) FROM SB_Sorular s
          LEFT JOIN SB_OgretmenDersYetkileri y ON y.OgretmenDersYetkiID = s.OgretmenDersYetkiID
          LEFT JOIN GNL_OkulOgretmenler oo ON oo.OkulOgretmenID = y.OkulOgretmenID
          WHERE s.SoruID = SoruID);
END$$

-- KomisyonUyeDAL.FindByUserID: the user's active seats in commissions (through the user's
-- teacher records).
CREATE PROCEDURE PRC_SB_KomisyonUyeleri_FindByUserID(IN UserID CHAR(36))
BEGIN
  SELECT ku.KomisyonUyeID, ku.KomisyonID, ku.OkulOgretmenID, ku.isAktif
  FROM SB_KomisyonUyeleri ku
  JOIN GNL_OkulOgretmenler oo ON oo.OkulOgretmenID = ku.OkulOgretmenID
  JOIN Portal_Users u ON u.KisiID = oo.OgretmenID
  WHERE u.UserID = UserID AND ku.isAktif = 1;
END$$

-- SorularDAL.FindForOnayBekleyenSorularByOkulIDUserID: the school's questions sent to a commission
-- the user sits in, waiting for approval or returned (SoruDurumID 1, 2), one row a member's vote
-- (the rows of a question together): who wrote it, its topic, when, and each member's vote.
CREATE PROCEDURE PRC_SB_Sorular_FindForOnayBekleyenlerByOkulIDUserID(IN OkulID CHAR(36), IN UserID CHAR(36))
BEGIN
  SELECT DENSE_RANK() OVER (ORDER BY s.SoruTarihi, s.SoruID) AS Sira, k.Adi, k.Soyadi, s.BilgisayarNo,
    FNC_KA_FullDugumName(s.DugumID) AS FullDugumName, s.SoruTarihi, uk.Adi AS KomisyonUyeAdi,
    uk.Soyadi AS KomisyonUyeSoyadi, so.isOnaylandi, so.KomisyonUyeID, s.SoruID, s.SoruDurumID
  FROM SB_Sorular s
  JOIN SB_OkulSoruBankalari b ON b.OkulSoruBankaID = s.OkulSoruBankaID AND b.OkulID = OkulID
  JOIN SB_SoruOnaylari so ON so.SoruID = s.SoruID
  JOIN SB_KomisyonUyeleri ku ON ku.KomisyonUyeID = so.KomisyonUyeID
  JOIN GNL_OkulOgretmenler uo ON uo.OkulOgretmenID = ku.OkulOgretmenID
  JOIN GNL_Kisiler uk ON uk.KisiID = uo.OgretmenID
  LEFT JOIN GNL_Kisiler k ON k.KisiID = FNC_SB_SoruyuHazirlayan(s.SoruID)
  WHERE s.SoruDurumID IN (1, 2)
    AND EXISTS (SELECT 1 FROM SB_SoruOnaylari benim
                JOIN SB_KomisyonUyeleri bku ON bku.KomisyonUyeID = benim.KomisyonUyeID AND bku.isAktif = 1
                JOIN GNL_OkulOgretmenler bo ON bo.OkulOgretmenID = bku.OkulOgretmenID
                JOIN Portal_Users u ON u.KisiID = bo.OgretmenID AND u.UserID = UserID
                WHERE benim.SoruID = s.SoruID)
  ORDER BY s.SoruTarihi, s.SoruID, uk.Adi, uk.Soyadi;
END$$

-- SoruOnaylariDAL.Save: a member's vote on a question (the member's pending row takes it).
CREATE PROCEDURE PRC_SB_SoruOnaylari_Save(INOUT SoruOnayID CHAR(36), IN SoruID CHAR(36), IN KomisyonUyeID CHAR(36),
  IN OnaylanmaTarihi DATETIME, IN isOnaylandi TINYINT(1), IN IslemAciklamasi VARCHAR(250))
BEGIN
  IF SoruOnayID IS NULL THEN
    SELECT so.SoruOnayID INTO SoruOnayID FROM SB_SoruOnaylari so
    WHERE so.SoruID = SoruID AND so.KomisyonUyeID = KomisyonUyeID LIMIT 1;
  END IF;
  IF SoruOnayID IS NULL THEN
    SET SoruOnayID = UUID();
    INSERT INTO SB_SoruOnaylari (SoruOnayID, SoruID, KomisyonUyeID, OnaylanmaTarihi, isOnaylandi, IslemAciklamasi)
    VALUES (SoruOnayID, SoruID, KomisyonUyeID, OnaylanmaTarihi, isOnaylandi, IslemAciklamasi);
  ELSE
    UPDATE SB_SoruOnaylari so SET so.OnaylanmaTarihi = OnaylanmaTarihi, so.isOnaylandi = isOnaylandi,
      so.IslemAciklamasi = IslemAciklamasi
    WHERE so.SoruOnayID = SoruOnayID;
  END IF;
END$$

-- SoruBaglantiAgirliklariDAL.Save: the question's weights against the approved questions (4, 5, 6)
-- of its school's bank: shared keywords / all keywords of the two (Dice).
CREATE PROCEDURE PRC_SB_SoruBaglantiAgirliklari_Save(IN SoruID CHAR(36))
BEGIN
  DELETE FROM SB_SoruBaglantiAgirliklari WHERE SB_SoruBaglantiAgirliklari.SoruID = SoruID;
  INSERT INTO SB_SoruBaglantiAgirliklari (SoruID, BaglantiliSoruID, Agirlik)
  SELECT SoruID, d.SoruID,
    2 * COUNT(DISTINCT d.KelimeID) / ((SELECT COUNT(DISTINCT a.KelimeID) FROM SB_SoruKelimeleri a WHERE a.SoruID = SoruID)
                                     + (SELECT COUNT(DISTINCT a.KelimeID) FROM SB_SoruKelimeleri a WHERE a.SoruID = d.SoruID))
  FROM SB_SoruKelimeleri k
  JOIN SB_SoruKelimeleri d ON d.KelimeID = k.KelimeID AND d.SoruID <> k.SoruID
  JOIN SB_Sorular ds ON ds.SoruID = d.SoruID AND ds.SoruDurumID IN (4, 5, 6)
  JOIN SB_OkulSoruBankalari db ON db.OkulSoruBankaID = ds.OkulSoruBankaID AND db.UserID IS NULL
  WHERE k.SoruID = SoruID
    AND db.OkulID = (SELECT b.OkulID FROM SB_Sorular s JOIN SB_OkulSoruBankalari b ON b.OkulSoruBankaID = s.OkulSoruBankaID
                     WHERE s.SoruID = SoruID)
  GROUP BY d.SoruID;
END$$

-- SoruBaglantiAgirliklariDAL.FindSoruBenzerlikOranlarinaGoreSoruSayilari: how many questions are in
-- each similarity band: Derece_1 90-100 %, Derece_2 80-90 % ... Derece_10 0-10 %.
CREATE PROCEDURE PRC_SB_SoruBenzerlikDerecelerineGoreSayilarFind_BySoruID(IN SoruID CHAR(36))
BEGIN
  SELECT COUNT(IF(d.Bant = 9, 1, NULL)) AS Derece_1, COUNT(IF(d.Bant = 8, 1, NULL)) AS Derece_2, COUNT(IF(d.Bant = 7, 1, NULL)) AS Derece_3, COUNT(IF(d.Bant = 6, 1, NULL)) AS Derece_4,
    COUNT(IF(d.Bant = 5, 1, NULL)) AS Derece_5, COUNT(IF(d.Bant = 4, 1, NULL)) AS Derece_6, COUNT(IF(d.Bant = 3, 1, NULL)) AS Derece_7, COUNT(IF(d.Bant = 2, 1, NULL)) AS Derece_8,
    COUNT(IF(d.Bant = 1, 1, NULL)) AS Derece_9, COUNT(IF(d.Bant = 0, 1, NULL)) AS Derece_10
  FROM (SELECT LEAST(FLOOR(a.Agirlik * 10), 9) AS Bant FROM SB_SoruBaglantiAgirliklari a WHERE a.SoruID = SoruID) d;
END$$

-- SorularDAL.Find_BenzerSorularByOkulSoruBankaIDSoruIDAgirlik: the bank's questions in one band
-- (Agirlik 9: 90-100 % ... 0: 0-10 %) of the question's weights.
CREATE PROCEDURE PRC_SB_Sorular_FindForBenzerlikler(IN OkulSoruBankaID CHAR(36), IN SoruID CHAR(36), IN Agirlik DECIMAL(5,2))
BEGIN
  SELECT ROW_NUMBER() OVER (ORDER BY a.Agirlik DESC, s.BilgisayarNo) AS Sira, k.Adi, k.Soyadi, s.BilgisayarNo,
    FNC_KA_FullDugumName(s.DugumID) AS FullDugumName, s.SoruTarihi, s.SoruID
  FROM SB_SoruBaglantiAgirliklari a
  JOIN SB_Sorular s ON s.SoruID = a.BaglantiliSoruID AND s.OkulSoruBankaID = OkulSoruBankaID
  LEFT JOIN GNL_Kisiler k ON k.KisiID = FNC_SB_SoruyuHazirlayan(s.SoruID)
  WHERE a.SoruID = SoruID AND LEAST(FLOOR(a.Agirlik * 10), 9) = Agirlik
  ORDER BY Sira;
END$$

-- SorularDAL.FindForOnaylananlarByOkulSoruBankaIDKisiID: the teacher's approved questions (4, 5,
-- 6) of the bank, and those the approval moved out of it, with the member whose vote approved
-- it last.
CREATE PROCEDURE PRC_SB_Sorular_FindForOnaylananlarByOkulSoruBankaIDKisiID(IN OkulSoruBankaID CHAR(36), IN KisiID CHAR(36))
BEGIN
  CALL PRC_SB_OgretmenKararliSorulari(OkulSoruBankaID, KisiID, 1);
END$$

-- SorularDAL.FindForIadeEdilenlerByOkulSoruBankaIDKisiID: the teacher's returned questions (2) of
-- the bank, with the member who returned it and the reason given.
CREATE PROCEDURE PRC_SB_Sorular_FindForIadeEdilenlerByOkulSoruBankaIDKisiID(IN OkulSoruBankaID CHAR(36), IN KisiID CHAR(36))
BEGIN
  CALL PRC_SB_OgretmenKararliSorulari(OkulSoruBankaID, KisiID, 0);
END$$

-- The two above: isOnaylandi 1 the approved, 0 the returned questions, each with its last vote
-- of that kind.
CREATE PROCEDURE PRC_SB_OgretmenKararliSorulari(IN OkulSoruBankaID CHAR(36), IN KisiID CHAR(36), IN isOnaylandi TINYINT(1))
BEGIN
  SELECT ROW_NUMBER() OVER (ORDER BY s.SoruTarihi, s.BilgisayarNo) AS Sira, uk.Adi, uk.Soyadi, s.BilgisayarNo,
    FNC_KA_FullDugumName(s.DugumID) AS FullDugumName, s.SoruTarihi, so.IslemAciklamasi, s.SoruID
  FROM SB_Sorular s
  JOIN (SELECT o.*, ROW_NUMBER() OVER (PARTITION BY o.SoruID ORDER BY o.OnaylanmaTarihi DESC) AS Son
        FROM SB_SoruOnaylari o WHERE o.OnaylanmaTarihi IS NOT NULL AND o.isOnaylandi = isOnaylandi) so
    ON so.SoruID = s.SoruID AND so.Son = 1
  JOIN SB_KomisyonUyeleri ku ON ku.KomisyonUyeID = so.KomisyonUyeID
  JOIN GNL_OkulOgretmenler uo ON uo.OkulOgretmenID = ku.OkulOgretmenID
  JOIN GNL_Kisiler uk ON uk.KisiID = uo.OgretmenID
  WHERE FNC_SB_SoruyuHazirlayan(s.SoruID) = KisiID
    AND IF(isOnaylandi = 1, s.SoruDurumID IN (4, 5, 6), s.SoruDurumID = 2 AND s.OkulSoruBankaID = OkulSoruBankaID)
  ORDER BY Sira;
END$$

DELIMITER ;
