-- Connected schools (BagliOkullar.ascx, Menu_SinavYonetimi_BagliOkulTanimlari) and the
-- sub-institution definition it opens (KurumTanimlama.ascx): the links, institutions, schools,
-- users and contact records are in 02_gnl_portal.sql and 36_okul.sql; here what only this module
-- calls.

DELIMITER $$

-- BagliKurumDAL.DeleteAltKurumBosSinif: removes, in the sub-institutions of KurumID, the classes
-- of the teaching year that hold no student.
CREATE OR REPLACE PROCEDURE PRC_GNL_BagliKurum_DeleteAltKurumBosSinif(IN KurumID CHAR(36), IN EgitimYiliID INT)
BEGIN
  DELETE s FROM GNL_Siniflar s
  JOIN GNL_OkulSeviyeleri os ON os.OkulSeviyeID = s.OkulSeviyeID
  JOIN GNL_Okullar o ON o.OkulID = os.OkulID
  JOIN GNL_BagliKurumlar b ON b.KurumID = o.KurumID
  WHERE b.UstKurumID = KurumID AND os.EgitimYiliID = EgitimYiliID
    AND NOT EXISTS (SELECT 1 FROM GNL_Ogrenciler og WHERE og.SinifID = s.SinifID);
END$$

-- KurumDAL.FindForKurumSelector (AltKurumSelector's tree): the schools of the user's
-- sub-institutions of that kind (KurumNitelikleri; HicBiri 0 takes all), with province, district
-- and type, ordered by type, province, district and school as the tree groups them.
CREATE OR REPLACE PROCEDURE PRC_GNL_Kurumlar_FindForKurumSelector(IN OkulID CHAR(36), IN UserID CHAR(36), IN KurumNitelikID INT)
BEGIN
  SELECT o.OkulID, o.OkulAdi, o.ALRINIAKodu, IFNULL(il.IlAdi, '') AS IlAdi, IFNULL(ilce.IlceAdi, '') AS IlceAdi,
         k.AlriniaKurumTurID, IFNULL(t.AlriniaKurumTuru, '') AS AlriniaKurumTuru
  FROM Portal_Users u
  JOIN GNL_BagliKurumlar b ON b.UstKurumID = u.KurumID
  JOIN GNL_Kurumlar k ON k.KurumID = b.KurumID
  JOIN GNL_Okullar o ON o.KurumID = k.KurumID
  LEFT JOIN GNL_AlriniaKurumTurleri t ON t.AlriniaKurumTurID = k.AlriniaKurumTurID
  LEFT JOIN GNL_IletisimBilgileri ib ON ib.IletisimBilgiID = o.IletisimBilgiID
  LEFT JOIN GNL_Adresler a ON a.AdresID = ib.AdresID
  LEFT JOIN GNL_Ilceler ilce ON ilce.IlceID = a.IlceID
  LEFT JOIN GNL_Il il ON il.IlID = ilce.IlID
  WHERE u.UserID = UserID AND (KurumNitelikID = 0 OR k.KurumNitelikID = KurumNitelikID)
  ORDER BY AlriniaKurumTuru, IlAdi, IlceAdi, o.OkulAdi;
END$$

DELIMITER ;
