-- Question bank, entering and finding questions (SoruGirisi.ascx, SB/KonuSecimi.ascx and
-- the windows the entry opens). The shared question tables and procedures are in 14_sb.sql and
-- 10_ka.sql; this file holds what only these modules use, and the teacher's place to work in.

-- The seeded teacher (ogretmen) has a bank of its own and may enter questions in the school's Matematik course (a course
-- permission, which the teacher definitions make), and Matematik has a 5th-grade curriculum of
-- 2011 (which the curriculum modules make): a top node, the unit "Sayılar" with six topics and
-- an outcome under each topic. The topics are the question bank's places to work in; the jobs'
-- tests each use their own topic.
-- The teacher's own question bank (which the teacher definitions make with the teacher): the bank
-- the teacher enters questions in, chosen in the main page's bank list.
INSERT INTO SB_OkulSoruBankalari (OkulSoruBankaID, OkulID, UserID, BankaAdi, OlusturulmaTarihi, isAktif) VALUES
  ('6b1d2f3a-6126-4c5e-8a9b-000000000001', '6b1d2f3a-0002-4c5e-8a9b-000000000001', 'c3300000-0002-4c5e-8a9b-000000000001',
   'Deneme Öğretmen Soru Bankası', '2011-09-01', 1);

INSERT INTO SB_OgretmenDersYetkileri (OgretmenDersYetkiID, OkulOgretmenID, OkulDersID) VALUES
  ('6b1d2f3a-6121-4c5e-8a9b-000000000001', 'c3300000-0004-4c5e-8a9b-000000000001', '6b1d2f3a-5002-4c5e-8a9b-000000000001');

INSERT INTO KA_OgretimProgramlari (OgretimProgramiID, DersHavuzuID, ModelID, ToplamDersSaati, IsSecmeli, SureGirilenDuzeyID) VALUES
  ('6b1d2f3a-6122-4c5e-8a9b-000000000001', '6b1d2f3a-5003-4c5e-8a9b-000000000005', NULL, 144, 0, NULL);

INSERT INTO KA_Dugumler (DugumID, ParentDugumID, OgretimProgramiID, DugumAciklama, DugumSira, isKazanim) VALUES
  ('6b1d2f3a-6123-4c5e-8a9b-000000000001', NULL, '6b1d2f3a-6122-4c5e-8a9b-000000000001', 'Matematik 5', 0, 0),
  ('6b1d2f3a-6123-4c5e-8a9b-000000000002', '6b1d2f3a-6123-4c5e-8a9b-000000000001', '6b1d2f3a-6122-4c5e-8a9b-000000000001', 'Sayılar', 1, 0),
  ('6b1d2f3a-6123-4c5e-8a9b-000000000011', '6b1d2f3a-6123-4c5e-8a9b-000000000002', '6b1d2f3a-6122-4c5e-8a9b-000000000001', 'Doğal Sayılar', 1, 0),
  ('6b1d2f3a-6123-4c5e-8a9b-000000000012', '6b1d2f3a-6123-4c5e-8a9b-000000000002', '6b1d2f3a-6122-4c5e-8a9b-000000000001', 'Kesirler', 2, 0),
  ('6b1d2f3a-6123-4c5e-8a9b-000000000013', '6b1d2f3a-6123-4c5e-8a9b-000000000002', '6b1d2f3a-6122-4c5e-8a9b-000000000001', 'Ondalık Gösterim', 3, 0),
  ('6b1d2f3a-6123-4c5e-8a9b-000000000014', '6b1d2f3a-6123-4c5e-8a9b-000000000002', '6b1d2f3a-6122-4c5e-8a9b-000000000001', 'Yüzdeler', 4, 0),
  ('6b1d2f3a-6123-4c5e-8a9b-000000000015', '6b1d2f3a-6123-4c5e-8a9b-000000000002', '6b1d2f3a-6122-4c5e-8a9b-000000000001', 'Oran', 5, 0),
  ('6b1d2f3a-6123-4c5e-8a9b-000000000016', '6b1d2f3a-6123-4c5e-8a9b-000000000002', '6b1d2f3a-6122-4c5e-8a9b-000000000001', 'Geometrik Cisimler', 6, 0);

INSERT INTO KA_Kazanimlar (KazanimID, DersID, SeviyeID, KazanimAciklama, KazanimKodu) VALUES
  ('6b1d2f3a-6124-4c5e-8a9b-000000000011', '6b1d2f3a-5001-4c5e-8a9b-000000000001', 5, 'Doğal sayıları okur ve yazar.', 'M.5.1.1'),
  ('6b1d2f3a-6124-4c5e-8a9b-000000000012', '6b1d2f3a-5001-4c5e-8a9b-000000000001', 5, 'Kesirleri karşılaştırır.', 'M.5.1.2'),
  ('6b1d2f3a-6124-4c5e-8a9b-000000000013', '6b1d2f3a-5001-4c5e-8a9b-000000000001', 5, 'Ondalık gösterimleri okur.', 'M.5.1.3'),
  ('6b1d2f3a-6124-4c5e-8a9b-000000000014', '6b1d2f3a-5001-4c5e-8a9b-000000000001', 5, 'Yüzdeyi kesirle gösterir.', 'M.5.1.4'),
  ('6b1d2f3a-6124-4c5e-8a9b-000000000015', '6b1d2f3a-5001-4c5e-8a9b-000000000001', 5, 'İki çokluğu oranla karşılaştırır.', 'M.5.1.5'),
  ('6b1d2f3a-6124-4c5e-8a9b-000000000016', '6b1d2f3a-5001-4c5e-8a9b-000000000001', 5, 'Dikdörtgenler prizmasını tanır.', 'M.5.1.6');

INSERT INTO KA_Dugumler (DugumID, ParentDugumID, OgretimProgramiID, KazanimID, DugumAciklama, DugumSira, isKazanim)
SELECT CONCAT('6b1d2f3a-6125-4c5e-8a9b-0000000000', RIGHT(k.KazanimID, 2)), CONCAT('6b1d2f3a-6123-4c5e-8a9b-0000000000', RIGHT(k.KazanimID, 2)),
  '6b1d2f3a-6122-4c5e-8a9b-000000000001', k.KazanimID, k.KazanimAciklama, 1, 1
FROM KA_Kazanimlar k WHERE k.KazanimID LIKE '6b1d2f3a-6124-%';

DELIMITER $$

-- SorularDAL.FindByOkulSoruBankaIdBilgisayarNoKisiId / FindByOkulSoruBankaIdTasnifNoKisiId
-- (SB/SoruTasnifNoArama.ascx): the teacher's questions in the bank with that computer number or
-- classification number, with the topic's path.
CREATE PROCEDURE PRC_SB_Sorular_FindBilgisayarNo(IN OkulSoruBankaID CHAR(36), IN BilgisayarNo BIGINT, IN KisiID CHAR(36))
BEGIN
  CALL PRC_SB_OgretmenSorulariBul(OkulSoruBankaID, KisiID, BilgisayarNo, NULL, NULL);
END$$

CREATE PROCEDURE PRC_SB_Sorular_FindByTasnifNoOkulSoruBankaIDKisiID(IN OkulSoruBankaID CHAR(36), IN TasnifNo VARCHAR(50), IN KisiID CHAR(36))
BEGIN
  CALL PRC_SB_OgretmenSorulariBul(OkulSoruBankaID, KisiID, NULL, TasnifNo, NULL);
END$$

-- Sorular: when given, only these questions (their SoruIDs, comma-separated).
CREATE PROCEDURE PRC_SB_OgretmenSorulariBul(IN OkulSoruBankaID CHAR(36), IN KisiID CHAR(36), IN BilgisayarNo BIGINT, IN TasnifNo VARCHAR(50), IN Sorular LONGTEXT)
BEGIN
  WITH RECURSIVE yol (SoruID, DugumID, ParentDugumID, Ad) AS (
    SELECT s.SoruID, dg.DugumID, dg.ParentDugumID, CAST(dg.DugumAciklama AS CHAR(4000))
    FROM SB_Sorular s JOIN KA_Dugumler dg ON dg.DugumID = s.DugumID
    WHERE s.OkulSoruBankaID = OkulSoruBankaID
      AND (BilgisayarNo IS NULL OR s.BilgisayarNo = BilgisayarNo) AND (TasnifNo IS NULL OR s.TasnifNo = TasnifNo)
      AND (Sorular IS NULL OR FIND_IN_SET(s.SoruID, Sorular))
    UNION ALL
    SELECT y.SoruID, p.DugumID, p.ParentDugumID, CONCAT(p.DugumAciklama, ' -> ', y.Ad) FROM yol y JOIN KA_Dugumler p ON p.DugumID = y.ParentDugumID)
  SELECT s.SoruID, s.DugumID, s.BilgisayarNo, s.TasnifNo, y.Ad AS FullDugumName
  FROM SB_Sorular s
  JOIN yol y ON y.SoruID = s.SoruID AND y.ParentDugumID IS NULL
  JOIN SB_OgretmenDersYetkileri od ON od.OgretmenDersYetkiID = s.OgretmenDersYetkiID
  JOIN GNL_OkulOgretmenler oo ON oo.OkulOgretmenID = od.OkulOgretmenID AND oo.OgretmenID = KisiID
  ORDER BY s.BilgisayarNo;
END$$

-- SoruIcerikleriDAL.FindBySoruKelimeleriSoruIcerik (SB/SoruTasnifNoArama.ascx, search by text): the
-- teacher's questions in the bank whose text holds the words as written (SoruIcerik, in the form the
-- stored text's bytes read in, as the code changes it), or whose keyword index (SB_SoruKelimeleri:
-- the roots of its keywords and outcomes) holds the root of every word (XMLData:
-- <Nodes><Dugum Kelime=""/></Nodes>), as PRC_SB_OgretmenSorulariBul lists them.
CREATE PROCEDURE PRC_SB_SoruIcerikleri_FindBySoruKelimeleriSoruIcerik(IN KisiID CHAR(36), IN OkulSoruBankaID CHAR(36),
  IN SoruIcerik LONGTEXT, IN XMLData LONGTEXT)
BEGIN
  DECLARE n INT DEFAULT ExtractValue(XMLData, 'count(/Nodes/Dugum)');
  DECLARE i INT DEFAULT 1;
  DECLARE sorular LONGTEXT;
  SET SESSION group_concat_max_len = 1000000;
  CREATE TEMPORARY TABLE IF NOT EXISTS tmp_Aranan (Kelime VARCHAR(250) PRIMARY KEY);
  DELETE FROM tmp_Aranan;
  WHILE i <= n DO
    INSERT IGNORE INTO tmp_Aranan VALUES (ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@Kelime')));
    SET i = i + 1;
  END WHILE;
  SELECT IFNULL(GROUP_CONCAT(s.SoruID), '') INTO sorular FROM SB_Sorular s
  WHERE s.OkulSoruBankaID = OkulSoruBankaID
    AND (EXISTS (SELECT 1 FROM SB_SoruIcerikleri c WHERE c.SoruID = s.SoruID
                 AND CONVERT(c.SoruIcerik USING latin1) LIKE CONCAT('%', SoruIcerik, '%'))
      OR (n > 0 AND (SELECT COUNT(DISTINCT k.Kelime) FROM SB_SoruKelimeleri sk JOIN SB_Kelimeler k ON k.KelimeID = sk.KelimeID
                     JOIN tmp_Aranan a ON a.Kelime = k.Kelime WHERE sk.SoruID = s.SoruID) = (SELECT COUNT(*) FROM tmp_Aranan)));
  DROP TEMPORARY TABLE tmp_Aranan;
  CALL PRC_SB_OgretmenSorulariBul(OkulSoruBankaID, KisiID, NULL, NULL, sorular);
END$$

DELIMITER ;
