-- The multimedia library (SB/CokluOrtamlar.ascx) and its viewer (SB/CokluOrtamViewer.ascx):
-- who watched a question's image or video, with the vote (1-5) and comment each gave. The images
-- and videos themselves (SB_SoruCokluOrtamIcerikleri) are in 14_sb.sql.

-- A view of an image or video (SoruCokluOrtamIstatistikleriDAL): one row a visit of the viewer,
-- which the visit's vote and comment update.
CREATE TABLE SB_SoruCokluOrtamIstatistikleri (
  SoruCokluOrtamIstatistikID CHAR(36) NOT NULL PRIMARY KEY,
  SoruCokluOrtamIcerikID CHAR(36) NOT NULL,
  UserID CHAR(36) NULL,
  IzlenmeTarihi DATETIME NOT NULL,
  IzleyenIP VARCHAR(50) NULL,
  Yorumu VARCHAR(4000) NULL,
  Oy DECIMAL(3,1) NULL
);

DELIMITER $$

-- SoruCokluOrtamIstatistikleriDAL.Save: a new view (no ID) or the visit's vote and comment.
CREATE PROCEDURE PRC_SB_SoruCokluOrtamIstatistikleri_Save(INOUT SoruCokluOrtamIstatistikID CHAR(36),
  IN SoruCokluOrtamIcerikID CHAR(36), IN UserID CHAR(36), IN IzlenmeTarihi DATETIME, IN IzleyenIP VARCHAR(50),
  IN Yorumu VARCHAR(4000), IN Oy DECIMAL(3,1))
BEGIN
  IF SoruCokluOrtamIstatistikID IS NULL THEN
    SET SoruCokluOrtamIstatistikID = UUID();
  END IF;
  INSERT INTO SB_SoruCokluOrtamIstatistikleri (SoruCokluOrtamIstatistikID, SoruCokluOrtamIcerikID, UserID, IzlenmeTarihi, IzleyenIP, Yorumu, Oy)
  VALUES (SoruCokluOrtamIstatistikID, SoruCokluOrtamIcerikID, UserID, IzlenmeTarihi, IzleyenIP, Yorumu, Oy)
  ON DUPLICATE KEY UPDATE IzlenmeTarihi = VALUES(IzlenmeTarihi), Yorumu = VALUES(Yorumu), Oy = VALUES(Oy);
END$$

CREATE PROCEDURE PRC_SB_SoruCokluOrtamIstatistikleri_Get(IN SoruCokluOrtamIstatistikID CHAR(36))
BEGIN
  SELECT i.* FROM SB_SoruCokluOrtamIstatistikleri i WHERE i.SoruCokluOrtamIstatistikID = SoruCokluOrtamIstatistikID;
END$$

-- SoruCokluOrtamIstatistikleriDAL.Find_BySoruID: the views, votes, their points and the comments
-- of a question's images and videos (one row, zeros when none).
CREATE PROCEDURE PRC_SB_SoruCokluOrtamIstatistikleri_FindBySoruID(IN SoruID CHAR(36))
BEGIN
  SELECT COUNT(i.SoruCokluOrtamIstatistikID) AS IzlenmeSayisi, COUNT(i.Oy) AS OySayisi,
    COALESCE(SUM(i.Oy), 0) AS ToplamOyPuani, COUNT(NULLIF(i.Yorumu, '')) AS YorumSayisi
  FROM SB_SoruCokluOrtamIcerikleri c
  JOIN SB_SoruCokluOrtamIstatistikleri i ON i.SoruCokluOrtamIcerikID = c.SoruCokluOrtamIcerikID
  WHERE c.SoruID = SoruID;
END$$

-- SoruCokluOrtamIstatistikleriDAL.Find_YorumlarBySoruCokluOrtamIcerikID (the name's first 64
-- characters): the comments on an image or video, newest first, with who wrote them.
CREATE PROCEDURE PRC_SB_SoruCokluOrtamIstatistikleri_FindYorumlarBySoruCokluOrtam(IN SoruCokluOrtamIcerikID CHAR(36))
BEGIN
  SELECT ROW_NUMBER() OVER (ORDER BY i.IzlenmeTarihi DESC) AS SiraNo, CONCAT(k.Adi, ' ', k.Soyadi) AS GonderenAdiSoyadi,
    i.Yorumu, i.Oy, i.IzlenmeTarihi
  FROM SB_SoruCokluOrtamIstatistikleri i
  LEFT JOIN Portal_Users u ON u.UserID = i.UserID
  LEFT JOIN GNL_Kisiler k ON k.KisiID = u.KisiID
  WHERE i.SoruCokluOrtamIcerikID = SoruCokluOrtamIcerikID AND i.Yorumu <> ''
  ORDER BY SiraNo;
END$$

-- SoruCokluOrtamIstatistikleriDAL.Find_ForSearch: a page (PageNumber from 1) of the bank's active
-- images or videos whose file name or question keywords hold the keyword, newest first, with
-- their views, votes and comments; then the number of all that match (TotalItemCount).
CREATE PROCEDURE PRC_SB_SoruCokluOrtamIstatistikleri_FindForSearch(IN OkulSoruBankaID CHAR(36), IN CokluOrtamTurID INT,
  IN Keyword VARCHAR(250), IN PageNumber INT, IN PageItemCount INT)
BEGIN
  DECLARE atla INT DEFAULT (PageNumber - 1) * PageItemCount;
  CREATE TEMPORARY TABLE tmp_CokluOrtamlar AS
  SELECT ROW_NUMBER() OVER (ORDER BY c.YuklemeTarihi DESC, c.DosyaAdi) AS SiraNo, c.SoruCokluOrtamIcerikID, c.SoruID,
    c.DosyaAdi, c.DosyaUzantisi, c.YuklemeTarihi, c.CokluOrtamTurID,
    (SELECT COUNT(*) FROM SB_SoruCokluOrtamIstatistikleri i WHERE i.SoruCokluOrtamIcerikID = c.SoruCokluOrtamIcerikID) AS IzlenmeSayisi,
    (SELECT COUNT(i.Oy) FROM SB_SoruCokluOrtamIstatistikleri i WHERE i.SoruCokluOrtamIcerikID = c.SoruCokluOrtamIcerikID) AS OySayisi,
    (SELECT COALESCE(SUM(i.Oy), 0) FROM SB_SoruCokluOrtamIstatistikleri i WHERE i.SoruCokluOrtamIcerikID = c.SoruCokluOrtamIcerikID) AS ToplamOyPuani,
    (SELECT COUNT(NULLIF(i.Yorumu, '')) FROM SB_SoruCokluOrtamIstatistikleri i WHERE i.SoruCokluOrtamIcerikID = c.SoruCokluOrtamIcerikID) AS YorumSayisi
  FROM SB_SoruCokluOrtamIcerikleri c
  JOIN SB_Sorular s ON s.SoruID = c.SoruID AND s.OkulSoruBankaID = OkulSoruBankaID
  WHERE c.isAktif = 1 AND c.CokluOrtamTurID = CokluOrtamTurID
    AND (COALESCE(Keyword, '') = '' OR c.DosyaAdi LIKE CONCAT('%', Keyword, '%') OR s.AnahtarKelimeler LIKE CONCAT('%', Keyword, '%'));
  SELECT t.* FROM tmp_CokluOrtamlar t ORDER BY t.SiraNo LIMIT atla, PageItemCount;
  SELECT COUNT(*) AS TotalItemCount FROM tmp_CokluOrtamlar;
  DROP TEMPORARY TABLE tmp_CokluOrtamlar;
END$$

DELIMITER ;
