-- Exam results (OD): one student's answers entered or corrected by hand
-- (DesktopModules/OD/SinavOgrencisi.ascx): the student's courses with their results, a course's
-- answers beside the booklet's right choices, the student's booklet, and a course's answers saved
-- (the student's courses: 619_puan.sql; the course's result: PRC_OD_OgrenciSonuclari_Save_XML, 12_od.sql).

DELIMITER $$

-- OgrenciSonuclariDAL.FindOgrenciCevaplariWithSoruCevaplariBySinavOgrenciIDSinavDersID: the
-- course's questions in the student's booklet, the student's answer (letter, points, right or
-- wrong) beside the right choice's letter and the question's points.
CREATE PROCEDURE PRC_OD_OgrenciCevaplariWithSoruCevaplari_FindBySinavOgrenciIDSin(IN SinavOgrenciID CHAR(36), IN SinavDersID CHAR(36))
BEGIN
  SELECT ks.SinavKitapcikSoruID, q.SoruTurID, s.SinavTurID, c.AldigiPuan, c.SinavOgrenciSoruCevapID, ss.SinavSoruID,
         ss.SoruID, c.isDogru, ks.Sira AS SoruSira, COALESCE(c.OgrenciYaniti, '') AS OgrenciCevap,
         (SELECT SUBSTRING('ABCDE', k.CevapSiklariSirasi, 1) FROM SNV_SinavKitapcikSoruCevapSiralari k
          WHERE k.SinavKitapcikSoruID = ks.SinavKitapcikSoruID AND k.SoruCevaplariID = i.SoruCevaplariID LIMIT 1) AS DogruCevap,
         COALESCE(ss.SoruPuani, 0) AS SoruPuani, kt.KitapcikTurID
  FROM SNV_SinavOgrencileri so
  JOIN SNV_SinavKitapciklari kt ON kt.SinavKitapcikID = so.SinavKitapcikID
  JOIN SNV_Sinavlar s ON s.SinavID = kt.SinavID
  JOIN SNV_SinavKitapcikSorulari ks ON ks.SinavKitapcikID = kt.SinavKitapcikID
  JOIN SNV_SinavSorulari ss ON ss.SinavSoruID = ks.SinavSoruID
  JOIN SB_Sorular q ON q.SoruID = ss.SoruID
  LEFT JOIN SB_SoruIcerikleri i ON i.SoruID = ss.SoruID
  LEFT JOIN SNV_SinavOgrenciSoruCevaplari c ON c.SinavOgrenciID = so.SinavOgrenciID AND c.SinavSoruID = ss.SinavSoruID
  WHERE so.SinavOgrenciID = SinavOgrenciID AND ss.SinavDersID = SinavDersID
  ORDER BY ks.Sira;
END$$

-- SinavOgrencileriDAL.UpdateOgrenciSinavKitapcikID: the student's booklet, the exam's booklet of
-- the type chosen.
CREATE PROCEDURE PRC_SNV_SinavOgrencileri_SaveKitapcik(IN SinavOgrenciID CHAR(36), IN KitapcikTurID INT)
BEGIN
  UPDATE SNV_SinavOgrencileri so
  JOIN SNV_SinavSiniflari ssf ON ssf.SinavSinifID = so.SinavSinifID
  JOIN SNV_SinavKitapciklari kt ON kt.SinavID = ssf.SinavID AND kt.KitapcikTurID = KitapcikTurID
  SET so.SinavKitapcikID = kt.SinavKitapcikID
  WHERE so.SinavOgrenciID = SinavOgrenciID;
END$$

-- SinavOgrenciSoruCevaplariDAL.SaveDersCevaplari: a course's answers entered by hand, in the
-- layout the optical files' answers are saved in (617_ogrencicevaplari.sql).
CREATE PROCEDURE PRC_SNV_SinavOgrenciSoruCevaplari_Save_DersCevaplari(IN XMLData LONGTEXT)
BEGIN
  CALL PRC_SNV_SinavOgrenciSoruCevaplari_Save_OptikDosya_XML(XMLData);
END$$

DELIMITER ;
