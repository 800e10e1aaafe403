-- Exam management (SNV): the optical-form templates (OptikFormTanimlari) and the exam's
-- forms (OpticFormDefinitions). The template tables and the exam forms' procedures shared with the
-- answer key are in 17_snv.sql.
--
-- A program's own form (isFenrario) of the exam type İlköğretim that reads each student by T.C.
-- number: the fields (OptikFormAlanDBKarsilikID as OptikFormAlanDBKarsiliklari numbers it, AlanAdi
-- its name; OptikFormAlanTurID 2 are numbers) T.C. number 1-11, name 12-31, gender 32, booklet 33,
-- student number 34-37 and the seeded Matematik constant's answers 38-39. No page of the program
-- makes a program's own form.
INSERT INTO SNV_OptikFormlar (OptikFormID, SinavTurID, OptikFormKodu, OptikFormAdi, isFenrario)
VALUES (61700, 136, 'IOTC', 'İlköğretim T.C. kimlik numaralı optik form', 1);
INSERT INTO SNV_OptikFormDetaylari (OptikFormDetayID, OptikFormID, OptikFormAlanTurID, SinavDersSabitID, OptikFormAlanDBKarsilikID,
  Sira, Baslangic, Bitis, BaslangicOrg, BitisOrg, AlanAdi) VALUES
  (61701, 61700, 2, NULL, 26, 1, 1, 11, 1, 11, 'TCKimlikNo'),
  (61702, 61700, 1, NULL, 29, 2, 12, 31, 12, 31, 'ADSOYAD'),
  (61703, 61700, 1, NULL, 50, 3, 32, 32, 32, 32, 'Cinsiyeti'),
  (61704, 61700, 1, NULL, 49, 4, 33, 33, 33, 33, 'KitapcikTuru'),
  (61705, 61700, 2, NULL, 52, 5, 34, 37, 34, 37, 'OgrenciNo'),
  (61706, 61700, 1, 61601, NULL, 6, 38, 39, 38, 39, NULL);

-- The booklet wizard writes the exam's questions in its maker's bank: the main institution's user
-- kayit (615_sinavogrencileri.sql) has one, as a teacher's is made with the teacher.
INSERT INTO SB_OkulSoruBankalari (OkulSoruBankaID, OkulID, UserID, BankaAdi, OlusturulmaTarihi, isAktif) VALUES
  ('6b1d2f3a-6170-4c5e-8a9b-000000000002', '6b1d2f3a-6151-4c5e-8a9b-000000000001', '6b1d2f3a-6156-4c5e-8a9b-000000000011',
   'Kayıt Sorumlusu Soru Bankası', '2011-09-01', 1);
