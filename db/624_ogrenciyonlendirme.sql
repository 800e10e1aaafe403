-- Guidance (YNL), job "a student's guidance report" (module OgrenciYonlendirme,
-- DesktopModules/Yonlendirme/OgrenciYonlendirme.ascx): the student's success (the share of right
-- answers) per course, year, top topic, its sub-topics and outcomes, from the student's answers to
-- exam questions (SNV_SinavOgrenciSoruCevaplari, 17_snv.sql) on the questions' curriculum nodes
-- (KA_Dugumler) and the course of their programme. A year counts up to the year asked.
-- The answers no page can make yet: the seeded student (db/47_duyuru.sql) took an exam of four
-- questions on two outcomes of the 5th-grade Matematik programme (db/612_soru.sql), kept in the
-- school's question bank.

INSERT INTO SNV_Sinavlar (SinavID, OkulID, UserID, SinavTurID, SeviyeID, SinavUygulamaSekliID, KitapcikTurID,
  SinavKodu, SinavAciklamasi, SinavTarihi, SinavBitisTarihi, KitapcikSayisi, EgitimYiliID) VALUES
  ('6b1d2f3a-6244-4c5e-8a9b-000000000001', '6b1d2f3a-0002-4c5e-8a9b-000000000001', 'c3300000-0002-4c5e-8a9b-000000000001', 136, 5, 6, 2,
   'YNLDNM1', 'Yönlendirme deneme sınavı', '2012-03-15 09:30:00', '2012-03-15 11:00:00', 1, 2011);
INSERT INTO SNV_SinavSiniflari (SinavSinifID, SinavID, MekanID, SinifKodu, Aciklama, SinavTarihi) VALUES
  ('6b1d2f3a-6244-4c5e-8a9b-000000000002', '6b1d2f3a-6244-4c5e-8a9b-000000000001', NULL, '5-A', NULL, '2012-03-15 09:30:00');
INSERT INTO SNV_SinavOgrencileri (SinavOgrenciID, SinavSinifID, UserID, SinavKitapcikID, SinavaGirecegiOkulID, SinavOkulID, OgrenciNumarasi, MekanYeriSiraNo) VALUES
  ('6b1d2f3a-6244-4c5e-8a9b-000000000003', '6b1d2f3a-6244-4c5e-8a9b-000000000002', 'c4700000-0002-4c5e-8a9b-000000000001', NULL, '6b1d2f3a-0002-4c5e-8a9b-000000000001', NULL, 47, NULL);

-- Two questions on "Kesirleri karşılaştırır." and two on "Ondalık gösterimleri okur.", with what
-- the question entry saves for a new question (answers on separate lines, Bilgi, Sayısal, Orta, 0).
INSERT INTO SB_Sorular (SoruID, OkulSoruBankaID, SoruTurID, SoruDurumID, DugumID, SoruTarihi,
  CevapYerlesimSekilID, SoruSinifID, SoruGrupID, ZorlukDerecesi, AyirtEtmeGuclugu) VALUES
  ('6b1d2f3a-6244-4c5e-8a9b-000000000011', '6b1d2f3a-0034-4c5e-8a9b-000000000001', 1, 5, '6b1d2f3a-6125-4c5e-8a9b-000000000012', '2012-03-01', 1, 1, 1, 60, 0),
  ('6b1d2f3a-6244-4c5e-8a9b-000000000012', '6b1d2f3a-0034-4c5e-8a9b-000000000001', 1, 5, '6b1d2f3a-6125-4c5e-8a9b-000000000012', '2012-03-01', 1, 1, 1, 60, 0),
  ('6b1d2f3a-6244-4c5e-8a9b-000000000013', '6b1d2f3a-0034-4c5e-8a9b-000000000001', 1, 5, '6b1d2f3a-6125-4c5e-8a9b-000000000013', '2012-03-01', 1, 1, 1, 60, 0),
  ('6b1d2f3a-6244-4c5e-8a9b-000000000014', '6b1d2f3a-0034-4c5e-8a9b-000000000001', 1, 5, '6b1d2f3a-6125-4c5e-8a9b-000000000013', '2012-03-01', 1, 1, 1, 60, 0);
INSERT INTO SNV_SinavSorulari (SinavSoruID, SinavID, SoruID, SinavSoruDurumID, SinavDersID, SoruPuani)
SELECT CONCAT('6b1d2f3a-6244-4c5e-8a9b-00000000002', RIGHT(q.SoruID, 1)), '6b1d2f3a-6244-4c5e-8a9b-000000000001', q.SoruID, 0, NULL, 25 FROM SB_Sorular q WHERE q.SoruID LIKE '6b1d2f3a-6244-4c5e-8a9b-00000000001_';
-- The first question answered wrong: 50 % on the first outcome, 100 % on the second.
INSERT INTO SNV_SinavOgrenciSoruCevaplari (SinavOgrenciSoruCevapID, SinavOgrenciID, SinavSoruID, AldigiPuan, isDogru, OgrenciYaniti)
SELECT CONCAT('6b1d2f3a-6244-4c5e-8a9b-00000000003', RIGHT(ss.SinavSoruID, 1)), '6b1d2f3a-6244-4c5e-8a9b-000000000003', ss.SinavSoruID, IF(ss.SoruID = '6b1d2f3a-6244-4c5e-8a9b-000000000011', 0, 25),
  ss.SoruID <> '6b1d2f3a-6244-4c5e-8a9b-000000000011', IF(ss.SoruID = '6b1d2f3a-6244-4c5e-8a9b-000000000011', 'B', 'A')
FROM SNV_SinavSorulari ss WHERE ss.SinavID = '6b1d2f3a-6244-4c5e-8a9b-000000000001';

DELIMITER $$

-- The student's answers up to the year with the question's node, course and exam year
-- (tmp_YNL_Cevaplar), and every node above an answered node, itself included (tmp_YNL_Atalar).
CREATE OR REPLACE PROCEDURE PRC_YNL_OgrenciCevaplari(IN UserID CHAR(36), IN EgitimYiliID INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_YNL_Cevaplar, tmp_YNL_Atalar;
  CREATE TEMPORARY TABLE tmp_YNL_Cevaplar AS
    SELECT q.DugumID AS SoruDugumID, od.DersID, s.EgitimYiliID, COALESCE(c.isDogru, 0) AS isDogru
    FROM SNV_SinavOgrenciSoruCevaplari c
    JOIN SNV_SinavOgrencileri so ON so.SinavOgrenciID = c.SinavOgrenciID
    JOIN SNV_SinavSorulari ss ON ss.SinavSoruID = c.SinavSoruID
    JOIN SNV_Sinavlar s ON s.SinavID = ss.SinavID
    JOIN SB_Sorular q ON q.SoruID = ss.SoruID
    JOIN KA_Dugumler d ON d.DugumID = q.DugumID
    JOIN KA_OgretimProgramlari p ON p.OgretimProgramiID = d.OgretimProgramiID
    JOIN GNL_DersHavuzlari h ON h.DersHavuzuID = p.DersHavuzuID
    JOIN GNL_OkulDersleri od ON od.OkulDersID = h.OkulDersID
    WHERE so.UserID = UserID AND s.EgitimYiliID <= EgitimYiliID;
  CREATE TEMPORARY TABLE tmp_YNL_Atalar AS
    WITH RECURSIVE ata (DugumID, AtaID) AS (
      SELECT d.DugumID, d.DugumID FROM KA_Dugumler d WHERE d.DugumID IN (SELECT c.SoruDugumID FROM tmp_YNL_Cevaplar c)
      UNION ALL
      SELECT a.DugumID, d.ParentDugumID FROM ata a JOIN KA_Dugumler d ON d.DugumID = a.AtaID WHERE d.ParentDugumID IS NOT NULL)
    SELECT ata.DugumID, ata.AtaID FROM ata;
END$$

-- OgrenciYoneltmeDAL.FindOgrenciDersleri_ByUserIDEgitimYiliID: the student's courses.
CREATE OR REPLACE PROCEDURE PRC_YNL_FindOgrenciDersleri_ByUserIDEgitimYiliID(IN UserID CHAR(36), IN EgitimYiliID INT)
BEGIN
  CALL PRC_YNL_OgrenciCevaplari(UserID, EgitimYiliID);
  SELECT c.DersID, d.DersAdi, ROUND(100 * SUM(c.isDogru) / COUNT(*), 2) AS BasariYuzde
  FROM tmp_YNL_Cevaplar c JOIN GNL_Dersler d ON d.DersID = c.DersID
  GROUP BY c.DersID, d.DersAdi
  ORDER BY d.DersAdi;
END$$

-- OgrenciYoneltmeDAL.FindOgrenciDersEgitimYillari_ByUserIDEgitimYiliIDDersID: the course's years.
CREATE OR REPLACE PROCEDURE PRC_YNL_FindOgrenciDersEgitimYillari_ByUserIDEgitimYiliIDDersID(IN UserID CHAR(36), IN EgitimYiliID INT, IN DersID CHAR(36))
BEGIN
  CALL PRC_YNL_OgrenciCevaplari(UserID, EgitimYiliID);
  SELECT c.DersID, c.EgitimYiliID, CONCAT(c.EgitimYiliID, '-', c.EgitimYiliID + 1) AS EgitimYili,
         ROUND(100 * SUM(c.isDogru) / COUNT(*), 2) AS BasariYuzde
  FROM tmp_YNL_Cevaplar c
  WHERE c.DersID = DersID
  GROUP BY c.DersID, c.EgitimYiliID
  ORDER BY c.EgitimYiliID;
END$$

-- OgrenciYoneltmeDAL.FindOgrenciDersEgitimYilliKonulariRoot_ByUserIDEgitimYiliIDDersID (its
-- procedure's name cut to 64 characters): the course's top topics (nodes with no parent).
CREATE OR REPLACE PROCEDURE PRC_YNL_FindOgrenciDersEgitimYilliKonulariRoot_ByUserIDEgitimYil(IN UserID CHAR(36), IN EgitimYiliID INT, IN DersID CHAR(36))
BEGIN
  CALL PRC_YNL_OgrenciCevaplari(UserID, EgitimYiliID);
  SELECT DersID AS DersID, EgitimYiliID AS EgitimYiliID, r.DugumID AS KonuID, r.DugumAciklama AS KonuAdi,
         ROUND(100 * SUM(c.isDogru) / COUNT(*), 2) AS BasariYuzde
  FROM tmp_YNL_Cevaplar c
  JOIN tmp_YNL_Atalar a ON a.DugumID = c.SoruDugumID
  JOIN KA_Dugumler r ON r.DugumID = a.AtaID
  WHERE c.DersID = DersID AND r.ParentDugumID IS NULL
  GROUP BY r.DugumID, r.DugumAciklama, r.DugumSira
  ORDER BY r.DugumSira, r.DugumAciklama;
END$$

-- OgrenciYoneltmeDAL.FindOgrenciDersEgitimYilliKonulari_ByUserIDEgitimYiliIDDersIDKonuID (cut to
-- 64): the topics under a topic.
CREATE OR REPLACE PROCEDURE PRC_YNL_FindOgrenciDersEgitimYilliKonulari_ByUserIDEgitimYiliIDD(IN UserID CHAR(36), IN EgitimYiliID INT, IN DersID CHAR(36), IN KonuID CHAR(36))
BEGIN
  CALL PRC_YNL_OgrenciCevaplari(UserID, EgitimYiliID);
  SELECT DersID AS DersID, EgitimYiliID AS EgitimYiliID, KonuID AS KonuID, r.DugumID, r.DugumAciklama,
         ROUND(100 * SUM(c.isDogru) / COUNT(*), 2) AS BasariYuzde
  FROM tmp_YNL_Cevaplar c
  JOIN tmp_YNL_Atalar a ON a.DugumID = c.SoruDugumID
  JOIN KA_Dugumler r ON r.DugumID = a.AtaID
  WHERE c.DersID = DersID AND r.ParentDugumID = KonuID
  GROUP BY r.DugumID, r.DugumAciklama, r.DugumSira
  ORDER BY r.DugumSira, r.DugumAciklama;
END$$

-- OgrenciYoneltmeDAL.FindOgrenciDersEgitimYiliKonuKazanimlari_ByUserIDEgitimYiliIDDugumID (cut to
-- 64): the outcomes under a topic.
CREATE OR REPLACE PROCEDURE PRC_YNL_FindOgrenciDersEgitimYiliKonuKazanimlari_ByUserIDEgitimY(IN UserID CHAR(36), IN EgitimYiliID INT, IN DugumID CHAR(36))
BEGIN
  CALL PRC_YNL_OgrenciCevaplari(UserID, EgitimYiliID);
  WITH RECURSIVE alt (DugumID) AS (
    SELECT DugumID
    UNION ALL
    SELECT d.DugumID FROM KA_Dugumler d JOIN alt ON d.ParentDugumID = alt.DugumID)
  SELECT k.KazanimID, k.DugumID, k.DugumAciklama AS KazanimAciklama, ROUND(100 * SUM(c.isDogru) / COUNT(*), 2) AS BasariYuzde
  FROM alt
  JOIN KA_Dugumler k ON k.DugumID = alt.DugumID AND k.isKazanim = 1
  JOIN tmp_YNL_Atalar a ON a.AtaID = k.DugumID
  JOIN tmp_YNL_Cevaplar c ON c.SoruDugumID = a.DugumID
  GROUP BY k.KazanimID, k.DugumID, k.DugumAciklama, k.DugumSira
  ORDER BY k.DugumSira, k.DugumAciklama;
END$$

DELIMITER ;
