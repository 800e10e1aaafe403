-- Exam management (SNV): one field of an exam's optical form by its key
-- (SinavOptikFormDetaylariDAL.Get, SinavOptikFormDetaylariBLL.Get: MaintainableDAL.GetByID). The
-- table and the form's other procedures are in 17_snv.sql and 627_optikform.sql.

DELIMITER $$

-- SinavOptikFormDetaylariDAL.Get: the field's stored columns, with its length.
CREATE PROCEDURE PRC_SNV_SinavOptikFormDetaylari_Get(IN SinavOptikFormDetayID CHAR(36))
BEGIN
  SELECT sd.SinavOptikFormDetayID, sd.SinavOptikFormID, sd.OptikFormDetayID, sd.Sira, sd.Baslangic, sd.Bitis, sd.Uzunluk
  FROM SNV_SinavOptikFormDetaylari sd
  WHERE sd.SinavOptikFormDetayID = SinavOptikFormDetayID;
END$$

DELIMITER ;
