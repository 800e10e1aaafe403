-- Exam analyses (OD): the distractor analysis of the active exam
-- (SinavCeldiricilikAnalizi). The answers are SNV_SinavOgrenciSoruCevaplari (17_snv.sql): the
-- booklet's choice that a student marked (SinavKitapcikSoruCevapSiraID), a choice of the question
-- (SB_SoruCevaplari) that each booklet puts at its own place (CevapSiklariSirasi, 1 is A ... 5 is E).

DELIMITER $$

-- SinavCeldiricilikAnaliziDAL.SinavCeldiricilikAnaliziFindBySinavId: the exam's questions in the
-- order of its first booklet (A), each with its category, course and topic, the place in that
-- booklet of the right choice (isDogru; none without a key) and, for each place A..E of that
-- booklet, how many of the exam's students chose the choice there, whatever booklet they had.
CREATE PROCEDURE PRC_OD_SinavCeldiricilikAnalizi_FindBySinavID(IN SinavID CHAR(36))
BEGIN
  SELECT bk.BolumKategoriAdi, d.DersAdi, dg.DugumAciklama AS DugumKokeni, ks.Sira, dogru.CevapSiklariSirasi AS isDogru,
         COUNT(CASE WHEN sik.CevapSiklariSirasi = 1 THEN 1 END) AS A, COUNT(CASE WHEN sik.CevapSiklariSirasi = 2 THEN 1 END) AS B,
         COUNT(CASE WHEN sik.CevapSiklariSirasi = 3 THEN 1 END) AS C, COUNT(CASE WHEN sik.CevapSiklariSirasi = 4 THEN 1 END) AS D,
         COUNT(CASE WHEN sik.CevapSiklariSirasi = 5 THEN 1 END) AS E
  FROM SNV_SinavKitapciklari k
  JOIN SNV_SinavKitapcikSorulari ks ON ks.SinavKitapcikID = k.SinavKitapcikID
  JOIN SNV_SinavSorulari ss ON ss.SinavSoruID = ks.SinavSoruID
  JOIN SNV_SinavDersleri sd ON sd.SinavDersID = ss.SinavDersID
  JOIN SNV_SinavKategorileri sk ON sk.SinavKategoriID = sd.SinavKategoriID
  LEFT JOIN SNV_BolumKategorileri bk ON bk.BolumKategoriID = sk.BolumKategoriID
  JOIN SNV_SinavDersSabitleri dsb ON dsb.SinavDersSabitID = sd.SinavDersSabitID
  JOIN GNL_Dersler d ON d.DersID = dsb.DersID
  JOIN SB_Sorular s ON s.SoruID = ss.SoruID
  LEFT JOIN KA_Dugumler dg ON dg.DugumID = s.DugumID
  LEFT JOIN SB_SoruIcerikleri i ON i.SoruID = ss.SoruID
  LEFT JOIN SNV_SinavKitapcikSoruCevapSiralari dogru ON dogru.SinavKitapcikSoruID = ks.SinavKitapcikSoruID AND dogru.SoruCevaplariID = i.SoruCevaplariID
  LEFT JOIN SNV_SinavOgrenciSoruCevaplari c ON c.SinavSoruID = ss.SinavSoruID
  LEFT JOIN SNV_SinavKitapcikSoruCevapSiralari isaret ON isaret.SinavKitapcikSoruCevapSiraID = c.SinavKitapcikSoruCevapSiraID
  LEFT JOIN SNV_SinavKitapcikSoruCevapSiralari sik ON sik.SinavKitapcikSoruID = ks.SinavKitapcikSoruID AND sik.SoruCevaplariID = isaret.SoruCevaplariID
  WHERE k.SinavID = SinavID
    AND k.KitapcikTurID = (SELECT MIN(x.KitapcikTurID) FROM SNV_SinavKitapciklari x WHERE x.SinavID = SinavID)
  GROUP BY ks.SinavKitapcikSoruID, bk.BolumKategoriAdi, d.DersAdi, dg.DugumAciklama, ks.Sira, dogru.CevapSiklariSirasi
  ORDER BY ks.Sira;
END$$

DELIMITER ;
