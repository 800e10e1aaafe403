-- Question bank (SB): one word of the keyword index saved by itself (KelimelerDAL.Save with a
-- KelimeID and a Kelime). The table and the batch save (PRC_SB_Kelimeler_Save_Xml) are in 14_sb.sql.

DELIMITER $$

-- KelimelerDAL.Save: the word by its key (a new key when none); a word that is stored already
-- keeps its row. The stored word's key comes back.
CREATE PROCEDURE PRC_SB_Kelimeler_Save(INOUT KelimeID CHAR(36), IN Kelime VARCHAR(250))
BEGIN
  SET KelimeID = IFNULL(KelimeID, UUID());
  INSERT INTO SB_Kelimeler (KelimeID, Kelime) VALUES (KelimeID, Kelime)
  ON DUPLICATE KEY UPDATE SB_Kelimeler.Kelime = VALUES(Kelime);
  SELECT k.KelimeID INTO KelimeID FROM SB_Kelimeler k WHERE k.Kelime = Kelime;
END$$

DELIMITER ;
