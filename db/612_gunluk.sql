-- The questions a teacher entered in a date range, made into a Word booklet
-- (SB/OgretmenSorulariGunluk, opened from the question entry). The booklets' tables and procedures
-- are in 14_sb.sql.

DELIMITER $$

-- SoruYasamDongusuDAL.SoruYasamDongusuFindByUserIdForDailyQuestions: the questions whose entry
-- (stage 1) the user (any user when NULL) made in the range, in the order entered, with the
-- topic's path.
CREATE PROCEDURE PRC_SB_SoruYasamDongusu_FindByUserIDForDailyQuestions(IN UserID CHAR(36), IN FirstDate DATETIME, IN LastDate DATETIME)
BEGIN
  WITH RECURSIVE yol (SoruID, ParentDugumID, Ad) AS (
    SELECT s.SoruID, dg.ParentDugumID, CAST(dg.DugumAciklama AS CHAR(4000))
    FROM SB_Sorular s JOIN KA_Dugumler dg ON dg.DugumID = s.DugumID
    UNION ALL
    SELECT y.SoruID, p.ParentDugumID, CONCAT(p.DugumAciklama, ' -> ', y.Ad) FROM yol y JOIN KA_Dugumler p ON p.DugumID = y.ParentDugumID)
  SELECT s.SoruID, s.DugumID, s.OkulSoruBankaID, s.BilgisayarNo, s.TasnifNo, d.Tarih, y.Ad AS FullDugumName
  FROM SB_SoruYasamDongusu d
  JOIN SB_Sorular s ON s.SoruID = d.SoruID
  JOIN yol y ON y.SoruID = s.SoruID AND y.ParentDugumID IS NULL
  WHERE d.SoruYasamDongusuDurumID = 1 AND d.Tarih BETWEEN FirstDate AND LastDate AND (UserID IS NULL OR d.UserID = UserID)
  ORDER BY d.Tarih, d.Sira;
END$$

DELIMITER ;
