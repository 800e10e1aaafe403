-- The school's courses (OkulDersleri.ascx, 610_okuldersleri.sql): the exam course constants
-- (SNV_SinavDersSabitleri) are one per category and course, shared by every school that has the
-- course; Çıkar (btnCikar_Click) removes them only when no school has the course any more.

DELIMITER $$

-- OkulDersleri.ascx.cs btnCikar_Click (through the DAL's database, in its transaction): how many
-- schools still have the course.
CREATE OR REPLACE PROCEDURE PRC_GNL_OkulDersleri_CountByDersID(IN DersID CHAR(36))
BEGIN
  SELECT COUNT(*) FROM GNL_OkulDersleri od WHERE od.DersID = DersID;
END$$

DELIMITER ;
