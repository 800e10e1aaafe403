-- Exam management (SNV): the optical reader's files of an exam (SinavOptikDosyalari,
-- DesktopModules/SinavOptikDosyalari.ascx, and DownloadOptikDosya.aspx) that the students' answers
-- page (SinavOgrenciSoruCevaplari) checks, corrects and evaluates. The table SNV_SinavOptikDosyalari
-- is in 33_sinav.sql; the exam tabs' checks on it in 17_snv.sql.

DELIMITER $$

-- SinavOptikDosyalariDAL.GetByID: one stored file.
CREATE PROCEDURE PRC_SNV_SinavOptikDosyalari_Get(IN SinavOptikDosyaID CHAR(36))
BEGIN
  SELECT d.SinavOptikDosyaID, d.SinavOkulID, d.SinavOptikFormID, d.OptikDosyaAdi, d.OptikDosya, d.isDegerlendirildi
  FROM SNV_SinavOptikDosyalari d
  WHERE d.SinavOptikDosyaID = SinavOptikDosyaID;
END$$

-- SinavOptikDosyalariDAL.Save: a school's file for one of the exam's optical forms (a new one
-- gets its id here).
CREATE PROCEDURE PRC_SNV_SinavOptikDosyalari_Save(INOUT SinavOptikDosyaID CHAR(36), IN SinavOkulID CHAR(36),
  IN SinavOptikFormID CHAR(36), IN OptikDosyaAdi VARCHAR(250), IN OptikDosya LONGBLOB, IN isDegerlendirildi TINYINT(1))
BEGIN
  SET SinavOptikDosyaID = IFNULL(SinavOptikDosyaID, UUID());
  INSERT INTO SNV_SinavOptikDosyalari (SinavOptikDosyaID, SinavOkulID, SinavOptikFormID, OptikDosyaAdi, OptikDosya, isDegerlendirildi)
  VALUES (SinavOptikDosyaID, SinavOkulID, SinavOptikFormID, OptikDosyaAdi, OptikDosya, isDegerlendirildi)
  ON DUPLICATE KEY UPDATE SinavOkulID = VALUES(SinavOkulID), SinavOptikFormID = VALUES(SinavOptikFormID),
    OptikDosyaAdi = VALUES(OptikDosyaAdi), OptikDosya = VALUES(OptikDosya), isDegerlendirildi = VALUES(isDegerlendirildi);
END$$

CREATE PROCEDURE PRC_SNV_SinavOptikDosyalari_Delete(IN SinavOptikDosyaID CHAR(36))
BEGIN
  DELETE FROM SNV_SinavOptikDosyalari WHERE SNV_SinavOptikDosyalari.SinavOptikDosyaID = SinavOptikDosyaID;
END$$

-- SinavOptikDosyalariDAL.DeleteBySinavOkulIDSinavOptikFormID: the school's earlier file of the form.
CREATE PROCEDURE PRC_SNV_SinavOptikDosyalari_DeleteBySinavOkulIDSinavOptikFormID(IN SinavOkulID CHAR(36), IN SinavOptikFormID CHAR(36))
BEGIN
  DELETE FROM SNV_SinavOptikDosyalari
  WHERE SNV_SinavOptikDosyalari.SinavOkulID = SinavOkulID AND SNV_SinavOptikDosyalari.SinavOptikFormID = SinavOptikFormID;
END$$

-- SinavOptikDosyalariDAL.FindBySinavOptikFormIDSinavIDOkulID: for the form, each school of the exam
-- that the user's school sees (its own; the exam's school sees all), with its place, institution,
-- code and stored file if any.
CREATE PROCEDURE PRC_SNV_SinavOptikDosyalari_FindBySinavOptikFormIDSinavIDOkulID(IN SinavOptikFormID CHAR(36), IN SinavID CHAR(36),
  IN OkulID CHAR(36))
BEGIN
  SELECT d.SinavOptikDosyaID, sok.SinavOkulID, SinavOptikFormID AS SinavOptikFormID, d.OptikDosyaAdi, d.OptikDosya,
         COALESCE(d.isDegerlendirildi, 0) AS isDegerlendirildi, COALESCE(il.IlAdi, '') AS IlAdi, COALESCE(ilce.IlceAdi, '') AS IlceAdi,
         k.KurumID, k.KurumAdi, o.ALRINIAKodu, o.OkulAdi
  FROM SNV_Sinavlar s
  JOIN SNV_SinavKurumlari sk ON sk.SinavID = s.SinavID
  JOIN SNV_SinavOkullari sok ON sok.SinavKurumID = sk.SinavKurumID
  JOIN GNL_Okullar o ON o.OkulID = sok.OkulID
  JOIN GNL_Kurumlar k ON k.KurumID = o.KurumID
  LEFT JOIN SNV_SinavOptikDosyalari d ON d.SinavOkulID = sok.SinavOkulID AND d.SinavOptikFormID = SinavOptikFormID
  LEFT JOIN GNL_IletisimBilgileri ib ON ib.IletisimBilgiID = o.IletisimBilgiID
  LEFT JOIN GNL_Adresler a ON a.AdresID = ib.AdresID
  LEFT JOIN GNL_Ilceler ilce ON ilce.IlceID = a.IlceID
  LEFT JOIN GNL_Il il ON il.IlID = ilce.IlID
  WHERE s.SinavID = SinavID AND (o.OkulID = OkulID OR s.OkulID = OkulID)
  ORDER BY o.OkulAdi;
END$$

-- SinavOptikDosyalariDAL.FindBySinavOptikFormIDForUploadedFiles: the form's stored files with
-- their school (the students' answers page lists them to check and evaluate).
CREATE PROCEDURE PRC_SNV_SinavOptikDosyalari_FindBySinavOptikFormIDForUploadedFil(IN SinavOptikFormID CHAR(36))
BEGIN
  SELECT d.SinavOptikDosyaID, d.SinavOkulID, d.SinavOptikFormID, d.OptikDosyaAdi, d.isDegerlendirildi,
         COALESCE(il.IlAdi, '') AS IlAdi, COALESCE(ilce.IlceAdi, '') AS IlceAdi, k.KurumID, k.KurumAdi, o.ALRINIAKodu, o.OkulAdi
  FROM SNV_SinavOptikDosyalari d
  JOIN SNV_SinavOkullari sok ON sok.SinavOkulID = d.SinavOkulID
  JOIN GNL_Okullar o ON o.OkulID = sok.OkulID
  JOIN GNL_Kurumlar k ON k.KurumID = o.KurumID
  LEFT JOIN GNL_IletisimBilgileri ib ON ib.IletisimBilgiID = o.IletisimBilgiID
  LEFT JOIN GNL_Adresler a ON a.AdresID = ib.AdresID
  LEFT JOIN GNL_Ilceler ilce ON ilce.IlceID = a.IlceID
  LEFT JOIN GNL_Il il ON il.IlID = ilce.IlID
  WHERE d.SinavOptikFormID = SinavOptikFormID
  ORDER BY o.OkulAdi;
END$$

-- SinavOptikDosyalariDAL.FindSinavOptikDosyaBySinavOptikDosyaID: one file with its school's
-- institution (the students it holds are registered there).
CREATE PROCEDURE PRC_SNV_SinavOptikDosyalari_FindBySinavOptikDosyaID(IN SinavOptikDosyaID CHAR(36))
BEGIN
  SELECT d.SinavOptikDosyaID, d.SinavOkulID, d.SinavOptikFormID, d.OptikDosyaAdi, d.OptikDosya, d.isDegerlendirildi, o.KurumID
  FROM SNV_SinavOptikDosyalari d
  JOIN SNV_SinavOkullari sok ON sok.SinavOkulID = d.SinavOkulID
  JOIN GNL_Okullar o ON o.OkulID = sok.OkulID
  WHERE d.SinavOptikDosyaID = SinavOptikDosyaID;
END$$

DELIMITER ;

DELIMITER $$

-- SinavOptikDosyalariDAL.FindSinavOptikDosyalariBySinavID: the exam's stored files.
CREATE PROCEDURE PRC_SNV_SinavOptikDosyalari_FindBySinavID(IN SinavID CHAR(36))
BEGIN
  SELECT d.SinavOptikDosyaID, d.SinavOkulID, d.SinavOptikFormID, d.OptikDosyaAdi, d.OptikDosya, d.isDegerlendirildi
  FROM SNV_SinavOptikDosyalari d
  JOIN SNV_SinavOptikFormlari f ON f.SinavOptikFormID = d.SinavOptikFormID
  WHERE f.SinavID = SinavID;
END$$

DELIMITER ;
