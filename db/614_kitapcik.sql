-- Question-bank booklets: the booklet builder (KitapcikKonulariSecimi,
-- KitapcikSorulariSecimi), a booklet's questions (KitapcikSorulariKayit) and the teacher's booklet
-- archive (OgretmenSoruKitapciklari). The booklet tables and the procedures that other modules
-- share (saving a booklet with its questions, printing it) are in 14_sb.sql.

DELIMITER $$

-- The builder's candidates, in tmp_AdaySorular: the bank's questions on the topics (Dugumler:
-- space-separated DugumIDs, as ExtractValue gives them) whose classification number is like
-- TasnifNo ('%' a part with no choice), written by the teachers of Ogretmenler (space-separated
-- KisiIDs; none: any), leaving out on request those in a booklet (isKullanilanSorular) or in an
-- exam (isSinavdaKullanilanSorular). Zorluk is the difficulty (0..100, higher is easier).
CREATE PROCEDURE PRC_SB_KitapcikAdaySorulari(IN OkulSoruBankaID CHAR(36), IN Dugumler LONGTEXT, IN TasnifNo VARCHAR(50),
  IN Ogretmenler LONGTEXT, IN isKullanilanSorular TINYINT(1), IN isSinavdaKullanilanSorular TINYINT(1))
BEGIN
  CREATE OR REPLACE TEMPORARY TABLE tmp_AdaySorular AS
  SELECT s.SoruID, s.DugumID, s.SoruTurID, IFNULL(s.ZorlukDerecesi, 0) AS Zorluk, oo.OgretmenID
  FROM SB_Sorular s
  LEFT JOIN SB_OgretmenDersYetkileri y ON y.OgretmenDersYetkiID = s.OgretmenDersYetkiID
  LEFT JOIN GNL_OkulOgretmenler oo ON oo.OkulOgretmenID = y.OkulOgretmenID
  WHERE s.OkulSoruBankaID = OkulSoruBankaID AND s.isAktif = 1
    AND FIND_IN_SET(s.DugumID, REPLACE(TRIM(Dugumler), ' ', ','))
    AND (TasnifNo = '%.%.%.%' OR s.TasnifNo LIKE TasnifNo)
    AND (TRIM(IFNULL(Ogretmenler, '')) = '' OR FIND_IN_SET(oo.OgretmenID, REPLACE(TRIM(Ogretmenler), ' ', ',')))
    AND NOT (isKullanilanSorular AND EXISTS (SELECT 1 FROM SB_KitapcikSorulari ks WHERE ks.SoruID = s.SoruID))
    AND NOT (isSinavdaKullanilanSorular AND EXISTS (SELECT 1 FROM SNV_SinavSorulari ss WHERE ss.SoruID = s.SoruID));
END$$

-- SoruKitapciklariDAL.Find_KitapcikSoruUsers: the teachers who wrote questions on the chosen
-- topics (XMLData: <IDLIST><Dugumler DugumID=""/></IDLIST>).
CREATE PROCEDURE PRC_SB_KitapcikSorulari_Secimi_SoruUsers(IN OkulSoruBankaID CHAR(36), IN XMLData LONGTEXT)
BEGIN
  CALL PRC_SB_KitapcikAdaySorulari(OkulSoruBankaID, ExtractValue(XMLData, '/IDLIST/Dugumler/@DugumID'), '%.%.%.%', NULL, 0, 0);
  SELECT DISTINCT k.KisiID AS OgretmenID, CONCAT(k.Adi, ' ', k.Soyadi) AS AdiSoyadi
  FROM tmp_AdaySorular a JOIN GNL_Kisiler k ON k.KisiID = a.OgretmenID
  ORDER BY AdiSoyadi;
  DROP TEMPORARY TABLE tmp_AdaySorular;
END$$

-- SoruKitapciklariDAL.Find_KitapcikSorulariSecimi: how many questions each chosen topic has of
-- each kind, by difficulty band (the column "20" counts the easiest, over 80; "100" the hardest,
-- 20 and under), then a total row (isToplam 1). The teachers: <IDLIST><Ogretmen OgretmenID=""/>.
CREATE PROCEDURE PRC_SB_KitapcikSorulari_Secimi_Master(IN OkulSoruBankaID CHAR(36), IN XMLData LONGTEXT, IN ilkTasnifNo VARCHAR(50),
  IN XMLUsers LONGTEXT, IN isKullanilanSorular TINYINT(1), IN isSinavdaKullanilanSorular TINYINT(1))
BEGIN
  CALL PRC_SB_KitapcikAdaySorulari(OkulSoruBankaID, ExtractValue(XMLData, '/IDLIST/Dugumler/@DugumID'), ilkTasnifNo,
    ExtractValue(XMLUsers, '/IDLIST/Ogretmen/@OgretmenID'), isKullanilanSorular, isSinavdaKullanilanSorular);
  SELECT a.SoruTurID, a.DugumID, dg.DugumSira, 0 AS Sira, d.DersAdi, dg.DugumAciklama AS Konu, COUNT(*) AS SoruSayisi, 0 AS isToplam,
    SUM(a.Zorluk > 80) AS `20`, SUM(a.Zorluk > 60 AND a.Zorluk <= 80) AS `40`, SUM(a.Zorluk > 40 AND a.Zorluk <= 60) AS `60`,
    SUM(a.Zorluk > 20 AND a.Zorluk <= 40) AS `80`, SUM(a.Zorluk <= 20) AS `100`
  FROM tmp_AdaySorular a
  JOIN KA_Dugumler dg ON dg.DugumID = a.DugumID
  LEFT JOIN KA_OgretimProgramlari op ON op.OgretimProgramiID = dg.OgretimProgramiID
  LEFT JOIN GNL_DersHavuzlari dh ON dh.DersHavuzuID = op.DersHavuzuID
  LEFT JOIN GNL_OkulDersleri od ON od.OkulDersID = dh.OkulDersID
  LEFT JOIN GNL_Dersler d ON d.DersID = od.DersID
  GROUP BY a.SoruTurID, a.DugumID, dg.DugumSira, d.DersAdi, dg.DugumAciklama
  UNION ALL
  SELECT 0, NULL, NULL, 1, NULL, NULL, COUNT(*), 1, IFNULL(SUM(a.Zorluk > 80), 0), IFNULL(SUM(a.Zorluk > 60 AND a.Zorluk <= 80), 0),
    IFNULL(SUM(a.Zorluk > 40 AND a.Zorluk <= 60), 0), IFNULL(SUM(a.Zorluk > 20 AND a.Zorluk <= 40), 0), IFNULL(SUM(a.Zorluk <= 20), 0)
  FROM tmp_AdaySorular a
  ORDER BY isToplam, DersAdi, DugumSira, SoruTurID;
  DROP TEMPORARY TABLE tmp_AdaySorular;
END$$

-- SoruKitapciklariDAL.Find_KitapcikSorulari: the booklet's questions drawn at random, as many as
-- asked of each topic, kind and difficulty band (XMLData: <Nodes><Dugum DugumID SoruTurID
-- ZorlukDerecesi SoruSayisi/>; ZorlukDerecesi the band's top, 20..100), in the order asked.
CREATE PROCEDURE PRC_SB_KitapcikSorulari_Master(IN OkulSoruBankaID CHAR(36), IN XMLData LONGTEXT, IN TasnifNo VARCHAR(50),
  IN XMLUsers LONGTEXT, IN isKullanilanSorular TINYINT(1), IN isSinavdaKullanilanSorular TINYINT(1))
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT ExtractValue(XMLData, 'count(/Nodes/Dugum)');
  DECLARE vZorluk, vSayi INT;
  CALL PRC_SB_KitapcikAdaySorulari(OkulSoruBankaID, ExtractValue(XMLData, '/Nodes/Dugum/@DugumID'), TasnifNo,
    ExtractValue(XMLUsers, '/IDLIST/Ogretmen/@OgretmenID'), isKullanilanSorular, isSinavdaKullanilanSorular);
  CREATE OR REPLACE TEMPORARY TABLE tmp_Secilenler (Sira INT NOT NULL AUTO_INCREMENT PRIMARY KEY, SoruID CHAR(36) NOT NULL);
  WHILE i <= n DO
    SET vZorluk = ExtractValue(XMLData, '/Nodes/Dugum[$i]/@ZorlukDerecesi');
    SET vSayi = ExtractValue(XMLData, '/Nodes/Dugum[$i]/@SoruSayisi');
    INSERT INTO tmp_Secilenler (SoruID)
    SELECT a.SoruID FROM tmp_AdaySorular a
    WHERE a.DugumID = ExtractValue(XMLData, '/Nodes/Dugum[$i]/@DugumID') AND a.SoruTurID = ExtractValue(XMLData, '/Nodes/Dugum[$i]/@SoruTurID')
      AND (a.Zorluk <= vZorluk OR vZorluk = 100) AND (a.Zorluk > vZorluk - 20 OR vZorluk = 20)
    ORDER BY RAND() LIMIT vSayi;
    SET i = i + 1;
  END WHILE;
  SELECT t.SoruID FROM tmp_Secilenler t ORDER BY t.Sira;
  DROP TEMPORARY TABLE tmp_Secilenler;
  DROP TEMPORARY TABLE tmp_AdaySorular;
END$$

-- SoruKitapciklariDAL.Find_OgretmenSoruKitapciklari: the user's booklets, the latest first, with
-- their question counts.
CREATE PROCEDURE PRC_SB_OgretmenSoruKitapciklari_Find(IN UserID CHAR(36))
BEGIN
  SELECT k.SoruKitapcikID, k.KitapcikAdi, k.Aciklama, k.IstekTarihi, k.OlusturulmaTarihi, k.isHazir, k.isZip,
    (SELECT COUNT(*) FROM SB_KitapcikSorulari ks WHERE ks.SoruKitapcikID = k.SoruKitapcikID) AS SoruSayisi
  FROM SB_SoruKitapciklari k
  WHERE k.UserID = UserID
  ORDER BY k.IstekTarihi DESC;
END$$

-- SoruKitapciklariDAL.Delete: a booklet with its questions.
CREATE PROCEDURE PRC_SB_SoruKitapciklari_Delete(IN SoruKitapcikID CHAR(36))
BEGIN
  DELETE FROM SB_KitapcikSorulari WHERE SB_KitapcikSorulari.SoruKitapcikID = SoruKitapcikID;
  DELETE FROM SB_SoruKitapciklari WHERE SB_SoruKitapciklari.SoruKitapcikID = SoruKitapcikID;
END$$

-- KitapcikSorulariDAL.FindBySoruKitapcikID: the booklet's questions in order, with their kind,
-- difficulty, topic, course and grade.
CREATE PROCEDURE PRC_SB_KitapcikSorulari_FindBySoruKitapcikID(IN SoruKitapcikID CHAR(36))
BEGIN
  SELECT ks.KitapcikSorulariID, ks.SoruKitapcikID, ks.SoruID, ks.Sira, s.SoruTurID, IFNULL(s.ZorlukDerecesi, 0) AS ZorlukDerecesi,
    s.TasnifNo, s.BilgisayarNo, dg.DugumAciklama, od.DersID, os.SeviyeID
  FROM SB_KitapcikSorulari ks
  JOIN SB_Sorular s ON s.SoruID = ks.SoruID
  LEFT JOIN KA_Dugumler dg ON dg.DugumID = s.DugumID
  LEFT JOIN KA_OgretimProgramlari op ON op.OgretimProgramiID = dg.OgretimProgramiID
  LEFT JOIN GNL_DersHavuzlari dh ON dh.DersHavuzuID = op.DersHavuzuID
  LEFT JOIN GNL_OkulDersleri od ON od.OkulDersID = dh.OkulDersID
  LEFT JOIN GNL_OkulSeviyeleri os ON os.OkulSeviyeID = dh.OkulSeviyeID
  WHERE ks.SoruKitapcikID = SoruKitapcikID
  ORDER BY ks.Sira;
END$$

-- KitapcikSorulariDAL: a question taken out of its booklet (Delete, then UpdateSoruSiralari
-- numbers the rest 1, 2...), or several (Delete_Xml: <Nodes><Dugum KitapcikSorulariID/>) with
-- the places of those kept (UpdateSoruSiralari_Xml: <Nodes><Dugum KitapcikSorulariID Sira/>).
CREATE PROCEDURE PRC_SB_KitapcikSorulari_Delete(IN KitapcikSorulariID CHAR(36))
BEGIN
  DELETE FROM SB_KitapcikSorulari WHERE SB_KitapcikSorulari.KitapcikSorulariID = KitapcikSorulariID;
END$$

CREATE PROCEDURE PRC_SB_KitapcikSorulari_UpdateSoruSiralari(IN SoruKitapcikID CHAR(36))
BEGIN
  SET @sira = 0;
  UPDATE SB_KitapcikSorulari ks SET ks.Sira = (@sira := @sira + 1)
  WHERE ks.SoruKitapcikID = SoruKitapcikID ORDER BY ks.Sira;
END$$

CREATE PROCEDURE PRC_SB_KitapcikSorulari_Delete_Xml(IN XMLData LONGTEXT)
BEGIN
  DELETE FROM SB_KitapcikSorulari
  WHERE FIND_IN_SET(KitapcikSorulariID, REPLACE(ExtractValue(XMLData, '/Nodes/Dugum/@KitapcikSorulariID'), ' ', ','));
END$$

CREATE PROCEDURE PRC_SB_KitapcikSorulari_UpdateSoruSiralari_Xml(IN XMLData LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT ExtractValue(XMLData, 'count(/Nodes/Dugum)');
  WHILE i <= n DO
    UPDATE SB_KitapcikSorulari ks SET ks.Sira = ExtractValue(XMLData, '/Nodes/Dugum[$i]/@Sira')
    WHERE ks.KitapcikSorulariID = ExtractValue(XMLData, '/Nodes/Dugum[$i]/@KitapcikSorulariID');
    SET i = i + 1;
  END WHILE;
END$$

DELIMITER ;
