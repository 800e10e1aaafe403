-- Moving a question to another topic or outcome (SB/AktarimAktifKonuSecimi.ascx, opened
-- from the question entry's Aktar). The topics' tree is PRC_SB_OgretmenDersYetkileriFindByKosul /
-- _FindDugumID in 14_sb.sql.

DELIMITER $$

-- DugumDAL.Find_Kazanimlar: the outcomes of a topic, with the topic's path.
CREATE PROCEDURE PRC_KA_Dugum_Find_Kazanimlar(IN DugumID CHAR(36))
BEGIN
  WITH RECURSIVE yol (DugumID, ParentDugumID, Ad) AS (
    SELECT dg.DugumID, dg.ParentDugumID, CAST(dg.DugumAciklama AS CHAR(4000)) FROM KA_Dugumler dg WHERE dg.DugumID = DugumID
    UNION ALL
    SELECT p.DugumID, p.ParentDugumID, CONCAT(p.DugumAciklama, ' -> ', y.Ad) FROM yol y JOIN KA_Dugumler p ON p.DugumID = y.ParentDugumID)
  SELECT dg.KazanimID, COALESCE(k.KazanimAciklama, dg.DugumAciklama) AS KazanimAciklama, k.KazanimKodu, y.Ad AS FullDugumName
  FROM KA_Dugumler dg
  LEFT JOIN KA_Kazanimlar k ON k.KazanimID = dg.KazanimID
  JOIN yol y ON y.ParentDugumID IS NULL
  WHERE dg.ParentDugumID = DugumID AND dg.isKazanim = 1 AND dg.isAktif = 1
  ORDER BY dg.DugumSira, KazanimAciklama;
END$$

-- SorularDAL.OgretimPlaninaAktar: the question goes to the topic with the outcomes chosen
-- (KazanimXML: <IDLIST><ID VALUE=""/></IDLIST>) and the classification number.
CREATE PROCEDURE PRC_SB_Sorular_Save_ForAktarim(IN OkulSoruBankaID CHAR(36), IN SoruID CHAR(36), IN DugumID CHAR(36),
  IN KazanimXML LONGTEXT, IN TasnifNo VARCHAR(50))
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT ExtractValue(KazanimXML, 'count(/IDLIST/ID)');
  UPDATE SB_Sorular s SET s.DugumID = DugumID, s.TasnifNo = TasnifNo
  WHERE s.SoruID = SoruID AND s.OkulSoruBankaID = OkulSoruBankaID;
  DELETE FROM SB_SoruKazanimlari WHERE SB_SoruKazanimlari.SoruID = SoruID;
  WHILE i <= n DO
    INSERT INTO SB_SoruKazanimlari (SoruKazanimID, SoruID, KazanimID)
    VALUES (UUID(), SoruID, ExtractValue(KazanimXML, CONCAT('/IDLIST/ID[', i, ']/@VALUE')));
    SET i = i + 1;
  END WHILE;
END$$

DELIMITER ;
