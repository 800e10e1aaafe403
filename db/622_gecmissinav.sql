-- Monitoring (IZL), jobs "past-exam analyses" (GecmisSinavAnalizleri, Menu_Izleme_GecmisSinavAnalisleri)
-- and "past-exam lesson analyses by district" (GecmisSinavAnalizleriIlIlce,
-- Menu_Izleme_GecmisSinavAnalizleri_IlIlce): the exam selector's exams of the school by teaching
-- year (Reports/OD/Selectors/SinavSelector) and the class selector's classes of the school and of
-- the schools under its institution (Selectors/SinifSelector).

DELIMITER $$

-- SinavlarDAL.FindByOkulID: the exams that the school made or takes part in, of a list type
-- (SinavListeTurleri in SinavTurID): the types of the list type's school group (its AmbientValue:
-- SB_Sinavlar and OGRETMEN_GORSEL_CEVAP_OKUMA_SINAVI the primary schools' (KurumGrupID 1),
-- YGS_Sinavlari and LYS_Sinavlari the high schools' (2)); by teaching year and date.
CREATE OR REPLACE PROCEDURE PRC_SNV_Sinavlar_Find_ByOkulID(IN OkulID CHAR(36), IN SinavTurID INT)
BEGIN
  SELECT s.SinavID, s.SinavKodu, s.SinavTarihi, s.EgitimYiliID
  FROM SNV_Sinavlar s
  JOIN SNV_SinavTurleri st ON st.SinavTurID = s.SinavTurID
  WHERE (s.OkulID = OkulID
         OR EXISTS (SELECT 1 FROM SNV_SinavKurumlari sk JOIN SNV_SinavOkullari sok ON sok.SinavKurumID = sk.SinavKurumID
                    WHERE sk.SinavID = s.SinavID AND sok.OkulID = OkulID))
    AND s.EgitimYiliID IS NOT NULL
    AND st.KurumGrupID = CASE WHEN SinavTurID IN (2, 3) THEN 2 ELSE 1 END
  ORDER BY s.EgitimYiliID, s.SinavTarihi, s.SinavKodu;
END$$

-- SiniflarDAL.FindBagliKurumlarOkulSiniflari: the classes of the teaching year of the school and
-- of the schools of the institutions under its institution, with the district of the school's
-- address, its name and the grade, ordered as the selector's tree groups them.
CREATE OR REPLACE PROCEDURE PRC_GNL_BagliKurumlarOkulSiniflari_Find(IN OkulID CHAR(36), IN EgitimYiliID INT)
BEGIN
  SELECT COALESCE(ilce.IlceAdi, '') AS IlceAdi, o.OkulAdi, sv.SeviyeKodu, s.SinifKodu, s.SinifID
  FROM GNL_Okullar o
  JOIN GNL_OkulSeviyeleri os ON os.OkulID = o.OkulID AND os.EgitimYiliID = EgitimYiliID
  JOIN GNL_Seviyeler sv ON sv.SeviyeID = os.SeviyeID
  JOIN GNL_Siniflar s ON s.OkulSeviyeID = os.OkulSeviyeID
  LEFT JOIN GNL_IletisimBilgileri ib ON ib.IletisimBilgiID = o.IletisimBilgiID
  LEFT JOIN GNL_Adresler a ON a.AdresID = ib.AdresID
  LEFT JOIN GNL_Ilceler ilce ON ilce.IlceID = a.IlceID
  WHERE o.OkulID = OkulID
     OR o.KurumID IN (SELECT b.KurumID FROM GNL_BagliKurumlar b JOIN GNL_Okullar uo ON uo.KurumID = b.UstKurumID WHERE uo.OkulID = OkulID)
  ORDER BY IlceAdi, o.OkulAdi, os.SeviyeID, s.SinifKodu;
END$$

DELIMITER ;
