-- Exam management (SNV), job "list / search my exams" (module Sinavlarim,
-- DesktopModules/Sinavlarim.ascx): its procedures (PRC_SNV_Sinavlar_Find_ByUserIDOkulIDSeviyeID...,
-- PRC_SNV_SinavDersleri_Find_BySinavIDs, PRC_SNV_SinavDersleri_DersKonulari_Find_BySinavIDs) are
-- in 17_snv.sql. Here: one exam of the seeded teacher (ogretmen, db/33_sinav.sql) in the seeded
-- school and teaching year, so that the list has an exam to show and to search.
INSERT INTO SNV_Sinavlar (SinavID, OkulID, UserID, SinavTurID, SeviyeID, SinavUygulamaSekliID, KitapcikTurID,
  SinavKodu, SinavAciklamasi, SinavTarihi, SinavBitisTarihi, KitapcikSayisi, EgitimYiliID) VALUES
  ('c4300000-0001-4c5e-8a9b-000000000001', '6b1d2f3a-0002-4c5e-8a9b-000000000001',
   'c3300000-0002-4c5e-8a9b-000000000001', 136, 5, 6, 2, 'SNVLRM1', 'Sınavlarım deneme sınavı',
   '2012-04-10 09:30:00', '2012-04-10 11:00:00', 2, 2011);
