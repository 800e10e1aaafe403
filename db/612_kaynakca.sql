-- A question's sources (SB/SoruKaynakcalariniSecme.ascx, opened from the question entry):
-- new sources and the question's ticked ones. Tables and the list (PRC_SB_SoruKaynakcalari_Find)
-- are in 14_sb.sql.

DELIMITER $$

-- KaynakcalarDAL.Save: a source by its description.
CREATE PROCEDURE PRC_SB_Kaynakcalar_Save(INOUT KaynakcaID CHAR(36), IN Aciklama VARCHAR(1000))
BEGIN
  INSERT INTO SB_Kaynakcalar (KaynakcaID, Aciklama) VALUES (KaynakcaID, Aciklama)
  ON DUPLICATE KEY UPDATE SB_Kaynakcalar.Aciklama = VALUES(Aciklama);
END$$

-- SoruKaynakcalariDAL.DeleteSoruKaynakcalari: the question's sources are chosen again.
CREATE PROCEDURE PRC_SB_SoruKaynakcalariSoru_Delete(IN SoruID CHAR(36))
BEGIN
  DELETE FROM SB_SoruKaynakcalari WHERE SB_SoruKaynakcalari.SoruID = SoruID;
END$$

-- SoruKaynakcalariDAL.Save: a source of the question.
CREATE PROCEDURE PRC_SB_SoruKaynakcalari_Save(INOUT SoruKaynakcaID CHAR(36), IN SoruID CHAR(36), IN KaynakcaID CHAR(36))
BEGIN
  INSERT INTO SB_SoruKaynakcalari (SoruKaynakcaID, SoruID, KaynakcaID) VALUES (SoruKaynakcaID, SoruID, KaynakcaID);
END$$

DELIMITER ;
