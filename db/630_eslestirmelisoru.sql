-- Question bank (SB): a matching question's links, a question (SoruID) to a matching statement
-- (EslestirmeIfadeID), as EslestirmeliSoruDAL and EslestirmeliSoruBLL read and write them.

CREATE TABLE SB_EslestirmeliSorular (
  EslestirmeliSoruID CHAR(36) NOT NULL PRIMARY KEY,
  SoruID CHAR(36) NOT NULL,
  EslestirmeIfadeID CHAR(36) NOT NULL
);

DELIMITER $$

-- EslestirmeliSoruDAL.Save: a new link; its id comes back.
CREATE PROCEDURE PRC_SB_EslestirmeliSoru_Save(IN SoruID CHAR(36), IN EslestirmeIfadeID CHAR(36), OUT EslestirmeliSoruID CHAR(36))
BEGIN
  SET EslestirmeliSoruID = UUID();
  INSERT INTO SB_EslestirmeliSorular (EslestirmeliSoruID, SoruID, EslestirmeIfadeID) VALUES (EslestirmeliSoruID, SoruID, EslestirmeIfadeID);
END$$

-- EslestirmeliSoruDAL.Find: every link.
CREATE PROCEDURE PRC_SB_EslestirmeliSoru_Find()
BEGIN
  SELECT e.EslestirmeliSoruID, e.SoruID, e.EslestirmeIfadeID FROM SB_EslestirmeliSorular e;
END$$

-- EslestirmeliSoruDAL.Get: the links of a question.
CREATE PROCEDURE PRC_SB_EslestirmeliSoru_Get(IN SoruID CHAR(36))
BEGIN
  SELECT e.EslestirmeliSoruID, e.SoruID, e.EslestirmeIfadeID FROM SB_EslestirmeliSorular e WHERE e.SoruID = SoruID;
END$$

-- EslestirmeliSoruDAL.Delete (MaintainableDAL.Delete): a link by its id.
CREATE PROCEDURE PRC_SB_EslestirmeliSoru_Delete(IN EslestirmeliSoruID CHAR(36))
BEGIN
  DELETE FROM SB_EslestirmeliSorular WHERE SB_EslestirmeliSorular.EslestirmeliSoruID = EslestirmeliSoruID;
END$$

DELIMITER ;
