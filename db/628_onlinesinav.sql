-- Exam management (SNV): the online exam (DesktopModules/Sinav/OnlineSinav.ascx, its
-- window OnlineSinav.aspx with SinavDersSoruSelector). A student answers the questions of his
-- booklet (SNV_SinavOgrencileri.SinavKitapcikID); the answer is the chosen choice of the booklet's
-- question (SinavKitapcikSoruCevapSiraID), the evaluation (PRC_OD_SinavSonuclari_Hesapla) marks it.
-- The statistics after the evaluation are PRC_SNV_SinavOgrenciSoruCevaplari_FindIstatistikler
-- (17_snv.sql).

DELIMITER $$

-- SinavKitapcikSorulariDAL.FindBySinavDersIDSinavOgrenciID: the questions of the course in the
-- student's booklet, in its order, with whether he answered each (IsCevaplamis 0/1).
CREATE PROCEDURE PRC_SNV_SinavKitapcikSorulari_FindBySinavDersIDSinavOgrenciID(IN SinavDersID CHAR(36), IN SinavOgrenciID CHAR(36))
BEGIN
  SELECT ks.SinavKitapcikSoruID, ks.SinavKitapcikID, ks.SinavSoruID, ks.Sira,
         EXISTS (SELECT 1 FROM SNV_SinavOgrenciSoruCevaplari c WHERE c.SinavOgrenciID = so.SinavOgrenciID AND c.SinavSoruID = ks.SinavSoruID
                 AND (c.SinavKitapcikSoruCevapSiraID IS NOT NULL OR COALESCE(c.OgrenciYaniti, '') <> '')) AS IsCevaplamis
  FROM SNV_SinavOgrencileri so
  JOIN SNV_SinavKitapcikSorulari ks ON ks.SinavKitapcikID = so.SinavKitapcikID
  JOIN SNV_SinavSorulari ss ON ss.SinavSoruID = ks.SinavSoruID
  WHERE so.SinavOgrenciID = SinavOgrenciID AND ss.SinavDersID = SinavDersID
  ORDER BY ks.Sira;
END$$

-- SinavKitapcikSorulariDAL.Get: one question of a booklet.
CREATE PROCEDURE PRC_SNV_SinavKitapcikSorulari_Get(IN SinavKitapcikSoruID CHAR(36))
BEGIN
  SELECT ks.SinavKitapcikSoruID, ks.SinavKitapcikID, ks.SinavSoruID, ks.Sira
  FROM SNV_SinavKitapcikSorulari ks
  WHERE ks.SinavKitapcikSoruID = SinavKitapcikSoruID;
END$$

-- SinavKitapcikSoruCevapSiralariDAL.Find_BySivavKitapcikSoruIDSinavOgrenciID (names cut to 64 here and below): the choices of the
-- booklet's question in the booklet's order, each with its text, whether the student chose it
-- (Secili) and whether it is the right one (isDogruCevapSikki), 0/1.
CREATE PROCEDURE PRC_SNV_SinavKitapcikSoruCevapSiralari_FindBySinavKitapcikSoruID(IN SinavKitapcikSoruID CHAR(36),
  IN SinavOgrenciID CHAR(36))
BEGIN
  SELECT k.SinavKitapcikSoruCevapSiraID, k.SinavKitapcikSoruID, k.SoruCevaplariID, k.CevapSiklariSirasi, sc.CevapIcerik,
         EXISTS (SELECT 1 FROM SNV_SinavOgrenciSoruCevaplari c WHERE c.SinavOgrenciID = SinavOgrenciID
                 AND c.SinavKitapcikSoruCevapSiraID = k.SinavKitapcikSoruCevapSiraID) AS Secili,
         (k.SoruCevaplariID <=> i.SoruCevaplariID) + 0 AS isDogruCevapSikki
  FROM SNV_SinavKitapcikSoruCevapSiralari k
  JOIN SNV_SinavKitapcikSorulari ks ON ks.SinavKitapcikSoruID = k.SinavKitapcikSoruID
  JOIN SNV_SinavSorulari ss ON ss.SinavSoruID = ks.SinavSoruID
  LEFT JOIN SB_SoruIcerikleri i ON i.SoruID = ss.SoruID
  LEFT JOIN SB_SoruCevaplari sc ON sc.SoruCevaplariID = k.SoruCevaplariID
  WHERE k.SinavKitapcikSoruID = SinavKitapcikSoruID
  ORDER BY k.CevapSiklariSirasi;
END$$

-- SinavOgrenciSoruCevaplariDAL.GetBy_SinavKitapcikSoruIDSinavOgrenciID: the student's answer to
-- the booklet's question (the answer as given, as bytes).
CREATE PROCEDURE PRC_SNV_SinavOgrenciSoruCevaplari_GetBySinavKitapcikSoruIDSinavO(IN SinavKitapcikSoruID CHAR(36),
  IN SinavOgrenciID CHAR(36))
BEGIN
  SELECT c.SinavOgrenciSoruCevapID, c.SinavKitapcikSoruCevapSiraID, c.SinavOgrenciID, c.SinavSoruID, IFNULL(c.AldigiPuan, 0) AS AldigiPuan,
         c.isDogru, CAST(c.OgrenciYaniti AS BINARY) AS OgrenciYaniti, c.Sure
  FROM SNV_SinavKitapcikSorulari ks
  JOIN SNV_SinavOgrenciSoruCevaplari c ON c.SinavSoruID = ks.SinavSoruID AND c.SinavOgrenciID = SinavOgrenciID
  WHERE ks.SinavKitapcikSoruID = SinavKitapcikSoruID;
END$$

-- SinavOgrenciSoruCevaplariDAL.SaveForOnlineSinav: the student's answer to a question (the choice,
-- or the time spent on it), saved as an answer is (PRC_SNV_SinavOgrenciSoruCevaplari_Save).
CREATE PROCEDURE PRC_SNV_SinavOgrenciSoruCevaplari_SaveForOnlineSinav(INOUT SinavOgrenciSoruCevapID CHAR(36),
  IN SinavKitapcikSoruCevapSiraID CHAR(36), IN SinavOgrenciID CHAR(36), IN SinavSoruID CHAR(36), IN AldigiPuan DECIMAL(10,4),
  IN isDogru TINYINT(1), IN OgrenciYaniti LONGBLOB, IN Sure INT)
BEGIN
  CALL PRC_SNV_SinavOgrenciSoruCevaplari_Save(SinavOgrenciSoruCevapID, SinavKitapcikSoruCevapSiraID, SinavOgrenciID, SinavSoruID,
    AldigiPuan, isDogru, CONVERT(OgrenciYaniti USING utf8mb4), Sure);
END$$

-- SinavOgrenciSoruCevaplariDAL.DeleteBySinavOgrenciIDSinavSoruID: the student's answer taken back.
CREATE PROCEDURE PRC_SNV_SinavOgrenciSoruCevaplari_DeleteBySinavOgrenciIDSinavSor(IN SinavOgrenciID CHAR(36), IN SinavSoruID CHAR(36))
BEGIN
  DELETE FROM SNV_SinavOgrenciSoruCevaplari
  WHERE SNV_SinavOgrenciSoruCevaplari.SinavOgrenciID = SinavOgrenciID AND SNV_SinavOgrenciSoruCevaplari.SinavSoruID = SinavSoruID;
END$$

-- SinavOgrenciSoruCevaplariDAL.SaveCevaplanmayanlar: at the end of the exam, an empty answer for
-- each question of the student's booklet he left.
CREATE PROCEDURE PRC_SNV_SinavOgrenciSoruCevaplari_SaveCevaplanmayanlar(IN SinavOgrenciID CHAR(36))
BEGIN
  INSERT INTO SNV_SinavOgrenciSoruCevaplari (SinavOgrenciSoruCevapID, SinavKitapcikSoruCevapSiraID, SinavOgrenciID, SinavSoruID, AldigiPuan,
    isDogru, OgrenciYaniti, Sure)
  SELECT UUID(), NULL, so.SinavOgrenciID, ks.SinavSoruID, 0, NULL, NULL, 0
  FROM SNV_SinavOgrencileri so
  JOIN SNV_SinavKitapcikSorulari ks ON ks.SinavKitapcikID = so.SinavKitapcikID
  WHERE so.SinavOgrenciID = SinavOgrenciID
    AND NOT EXISTS (SELECT 1 FROM SNV_SinavOgrenciSoruCevaplari c WHERE c.SinavOgrenciID = so.SinavOgrenciID AND c.SinavSoruID = ks.SinavSoruID);
END$$

DELIMITER ;
