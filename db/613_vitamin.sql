-- The study site's address for a question's outcomes (SB/VitaminRedirect.ascx).

DELIMITER $$

-- SorularDAL.VitaminKazanimlari_Find: the codes of the question's outcomes, as the study site
-- knows them (VitaminKazanimKodu), in code order.
CREATE PROCEDURE PRC_SB_VitaminKazanimlari_Find(IN SoruID CHAR(36))
BEGIN
  SELECT k.KazanimID, k.KazanimKodu AS VitaminKazanimKodu
  FROM SB_SoruKazanimlari sk
  JOIN KA_Kazanimlar k ON k.KazanimID = sk.KazanimID
  WHERE sk.SoruID = SoruID
  ORDER BY k.KazanimKodu;
END$$

DELIMITER ;
