-- Question-bank statistics (Reports/SB/OgretmenSoruIstatistik.ascx,
-- KomisyonSoruIstatistik.ascx, DersSoruIstatistik.ascx, KullanimIstatistikleriRpt.ascx), all read
-- through OkulSoruBankasiDAL. A question's state (SoruDurumlari): 1 waiting (sent when a
-- commission member has a vote on it, else not yet sent), 2 returned, 3 raw, 4-6 approved.

DELIMITER $$

-- OkulSoruBankasiDAL.Find_OgretmenSoruIstatistikleri: each teacher of the school with the
-- questions the teacher wrote in the school's banks, by state.
CREATE PROCEDURE PRC_SB_RPT_OkulSoruBankalari_FindOgretmenSoruIstatistikByOkulID(IN OkulID CHAR(36))
BEGIN
  SELECT ROW_NUMBER() OVER (ORDER BY k.Adi, k.Soyadi, u.UserName) AS Sira, oo.OgretmenID, u.UserName, k.Adi, k.Soyadi,
    COUNT(IF(s.SoruDurumID IN (4, 5, 6), 1, NULL)) AS OnaylanmisSoruSayisi,
    COUNT(IF(s.SoruDurumID = 2, 1, NULL)) AS IadeEdilenSoruSayisi,
    COUNT(IF(s.SoruDurumID = 3 OR (s.SoruDurumID = 1 AND NOT EXISTS (SELECT 1 FROM SB_SoruOnaylari so WHERE so.SoruID = s.SoruID)), 1, NULL)) AS HamSoruSayisi,
    COUNT(IF(s.SoruDurumID = 1 AND EXISTS (SELECT 1 FROM SB_SoruOnaylari so WHERE so.SoruID = s.SoruID), 1, NULL)) AS OnayBekleyenSoruSayisi,
    COUNT(s.SoruID) AS ToplamSoruSayisi
  FROM GNL_OkulOgretmenler oo
  JOIN GNL_Kisiler k ON k.KisiID = oo.OgretmenID
  LEFT JOIN Portal_Users u ON u.KisiID = oo.OgretmenID
  LEFT JOIN (SELECT s.SoruID, s.SoruDurumID, FNC_SB_SoruyuHazirlayan(s.SoruID) AS OgretmenID
             FROM SB_Sorular s JOIN SB_OkulSoruBankalari b ON b.OkulSoruBankaID = s.OkulSoruBankaID AND b.OkulID = OkulID) s
    ON s.OgretmenID = oo.OgretmenID
  WHERE oo.OkulID = OkulID
  GROUP BY oo.OgretmenID, u.UserName, k.Adi, k.Soyadi
  ORDER BY Sira;
END$$

-- OkulSoruBankasiDAL.Find_KomisyonSoruIstatistikleri: each member of the commissions of the
-- school's banks with the votes the member gave: approved, returned, still to give, all.
CREATE PROCEDURE PRC_SB_RPT_OkulSoruBankalari_FindKomisyonSoruIstatistikByOkulID(IN OkulID CHAR(36))
BEGIN
  SELECT ROW_NUMBER() OVER (ORDER BY ko.KomisyonAdi, k.Adi, k.Soyadi) AS Sira, ku.KomisyonUyeID, ko.KomisyonAdi, k.Adi, k.Soyadi,
    COUNT(IF(so.isOnaylandi = 1, 1, NULL)) AS OnayladigiSoruSayisi,
    COUNT(IF(so.isOnaylandi = 0 AND so.OnaylanmaTarihi IS NOT NULL, 1, NULL)) AS IadeEdilenSoruSayisi,
    COUNT(IF(so.OnaylanmaTarihi IS NULL, so.SoruOnayID, NULL)) AS OnayBekleyenSoruSayisi,
    COUNT(so.SoruOnayID) AS ToplamSoruSayisi
  FROM SB_Komisyonlar ko
  JOIN SB_OkulSoruBankalari b ON b.OkulSoruBankaID = ko.OkulSoruBankaID AND b.OkulID = OkulID
  JOIN SB_KomisyonUyeleri ku ON ku.KomisyonID = ko.KomisyonID AND ku.isAktif = 1
  JOIN GNL_OkulOgretmenler oo ON oo.OkulOgretmenID = ku.OkulOgretmenID
  JOIN GNL_Kisiler k ON k.KisiID = oo.OgretmenID
  LEFT JOIN SB_SoruOnaylari so ON so.KomisyonUyeID = ku.KomisyonUyeID
  GROUP BY ku.KomisyonUyeID, ko.KomisyonAdi, k.Adi, k.Soyadi
  ORDER BY Sira;
END$$

-- OkulSoruBankasiDAL.Find_DersSoruIstatistikleri (the name's first 64 characters): each course of
-- the year that has a curriculum, with the bank's questions on its topics by state.
CREATE PROCEDURE PRC_SB_RPT_OkulSoruBankalari_FindDersSoruIstatistikByOkulSoruBan(IN OkulSoruBankaID CHAR(36), IN EgitimYiliID INT)
BEGIN
  SELECT ROW_NUMBER() OVER (ORDER BY sv.SeviyeID, d.DersAdi) AS Sira, dh.DersHavuzuID, d.DersAdi, sv.SeviyeAciklama,
    COUNT(IF(s.SoruDurumID IN (4, 5, 6), 1, NULL)) AS OnaylananSoruSayisi,
    COUNT(IF(s.SoruDurumID = 2, 1, NULL)) AS IadeEdilenSoruSayisi,
    COUNT(IF(s.SoruDurumID = 3 OR (s.SoruDurumID = 1 AND NOT EXISTS (SELECT 1 FROM SB_SoruOnaylari so WHERE so.SoruID = s.SoruID)), 1, NULL)) AS HamSoruSayisi,
    COUNT(IF(s.SoruDurumID = 1 AND EXISTS (SELECT 1 FROM SB_SoruOnaylari so WHERE so.SoruID = s.SoruID), 1, NULL)) AS OnayBekleyenSoruSayisi,
    COUNT(s.SoruID) AS ToplamSoruSayisi
  FROM GNL_DersHavuzlari dh
  JOIN GNL_OkulSeviyeleri os ON os.OkulSeviyeID = dh.OkulSeviyeID AND os.EgitimYiliID = EgitimYiliID
  JOIN GNL_Seviyeler sv ON sv.SeviyeID = os.SeviyeID
  JOIN GNL_OkulDersleri od ON od.OkulDersID = dh.OkulDersID
  JOIN GNL_Dersler d ON d.DersID = od.DersID
  JOIN SB_OkulSoruBankalari b ON b.OkulSoruBankaID = OkulSoruBankaID AND b.OkulID = os.OkulID
  LEFT JOIN (SELECT s.SoruID, s.SoruDurumID, op.DersHavuzuID
             FROM SB_Sorular s
             JOIN KA_Dugumler dg ON dg.DugumID = s.DugumID
             JOIN KA_OgretimProgramlari op ON op.OgretimProgramiID = dg.OgretimProgramiID
             WHERE s.OkulSoruBankaID = OkulSoruBankaID) s ON s.DersHavuzuID = dh.DersHavuzuID
  WHERE EXISTS (SELECT 1 FROM KA_OgretimProgramlari op WHERE op.DersHavuzuID = dh.DersHavuzuID)
  GROUP BY dh.DersHavuzuID, d.DersAdi, sv.SeviyeID, sv.SeviyeAciklama
  ORDER BY Sira;
END$$

-- OkulSoruBankasiDAL.Find_KullanimIstatistikleri (the name's first 64 characters): the school's
-- use of the question bank (one row): commission members of its banks, teachers who may enter
-- questions (a course permission) and build booklets (a bank of their own), teachers whose own
-- bank is stopped, the institution's users; the questions of the school's banks waiting,
-- approved and returned; the questions in the bank; the booklets its users built.
CREATE PROCEDURE PRC_SB_RPT_SoruBankasiSoruKullaniciIstatistikleri_FindByOkulIDOk(IN OkulID CHAR(36), IN OkulSoruBankaID CHAR(36))
BEGIN
  SELECT
    (SELECT COUNT(DISTINCT ku.OkulOgretmenID) FROM SB_KomisyonUyeleri ku
     JOIN SB_Komisyonlar ko ON ko.KomisyonID = ku.KomisyonID
     JOIN SB_OkulSoruBankalari b ON b.OkulSoruBankaID = ko.OkulSoruBankaID AND b.OkulID = OkulID
     WHERE ku.isAktif = 1) AS KomisyonUyeSayisi,
    (SELECT COUNT(DISTINCT y.OkulOgretmenID) FROM SB_OgretmenDersYetkileri y
     JOIN GNL_OkulOgretmenler oo ON oo.OkulOgretmenID = y.OkulOgretmenID AND oo.OkulID = OkulID) AS SoruEklemeYetkisineSahipKisiSayisi,
    (SELECT COUNT(*) FROM SB_OkulSoruBankalari b WHERE b.OkulID = OkulID AND b.UserID IS NOT NULL AND b.isAktif = 1) AS KitapcikOlusturmaYetkisineSahipKisiSayisi,
    (SELECT COUNT(*) FROM SB_OkulSoruBankalari b WHERE b.OkulID = OkulID AND b.UserID IS NOT NULL AND b.isAktif = 0) AS SoruBankasiKullanimiDurduranKisiSayisi,
    (SELECT COUNT(*) FROM Portal_Users u JOIN GNL_Okullar o ON o.KurumID = u.KurumID AND o.OkulID = OkulID) AS ToplamKullaniciSayisi,
    COUNT(IF(s.SoruDurumID = 1 AND EXISTS (SELECT 1 FROM SB_SoruOnaylari so WHERE so.SoruID = s.SoruID), 1, NULL)) AS OnayBekleyenSoruSayisi,
    COUNT(IF(s.SoruDurumID IN (4, 5, 6), 1, NULL)) AS OnaylanmisSoruSayisi,
    COUNT(IF(s.SoruDurumID = 2, 1, NULL)) AS IadeEdilenSoruSayisi,
    COUNT(IF(s.OkulSoruBankaID = OkulSoruBankaID, 1, NULL)) AS BankadakiToplamSoruSayisi,
    (SELECT COUNT(*) FROM SB_SoruKitapciklari sk
     JOIN Portal_Users u ON u.UserID = sk.UserID JOIN GNL_Okullar o ON o.KurumID = u.KurumID AND o.OkulID = OkulID
     WHERE sk.isSilinme = 0) AS OlusturulanKitapcikSayisi
  FROM SB_Sorular s
  JOIN SB_OkulSoruBankalari b ON b.OkulSoruBankaID = s.OkulSoruBankaID AND b.OkulID = OkulID;
END$$

DELIMITER ;
