-- Class students (Menu_SinavYonetimi_SinifOgrencileri, DesktopModules/Sinav/SinifOgrencileri.ascx):
-- the page lists a class with PRC_GNL_Ogrenciler_FindBy_SinifID, searches with PRC_GNL_Kisi_Find and
-- deletes with PRC_GNL_Ogrenciler_Delete, all in 44_ogrenci.sql. This file only seeds one student in
-- class 5-A (44_ogrenci.sql) of the seeded institution; the user's password is stored as the seeded
-- teacher's is (33_sinav.sql), so it is 'ogretmen123'.

INSERT IGNORE INTO GNL_Kisiler (KisiID, CinsiyetID, Adi, Soyadi, TCKimlikNo, EPosta, Yasamiyor) VALUES
  ('c4600000-0001-4c5e-8a9b-000000000001', 1, 'Deneme', 'Öğrenci', 10000000468, NULL, 0);

INSERT IGNORE INTO Portal_Users (UserID, KurumID, KisiID, KullaniciTurID, Password, UserName, IsActive, KayitTarihi) VALUES
  ('c4600000-0002-4c5e-8a9b-000000000001', '6b1d2f3a-0001-4c5e-8a9b-000000000001', 'c4600000-0001-4c5e-8a9b-000000000001',
   1, '1xbGz8kSzdFzOOS0eScbr+g==', '10000000468', 1, '2011-09-01');

INSERT IGNORE INTO GNL_Ogrenciler (OgrenciID, UserID, SinifID, OgrenciNumarasi, OsymSifre) VALUES
  ('c4600000-0003-4c5e-8a9b-000000000001', 'c4600000-0002-4c5e-8a9b-000000000001',
   '6b1d2f3a-4401-4c5e-8a9b-000000000001', 461, NULL);
