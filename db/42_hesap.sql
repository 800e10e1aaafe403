-- Own account (KullaniciBilgisi): the procedures it calls (PRC_Portal_Users_Get, PRC_GNL_Kisi_Get,
-- Portal_GetRolesByUserId, PRC_GNL_Kurum_Get, PRC_GNL_Logs_Find; PRC_Portal_Users_Save and
-- PRC_GNL_Kisi_Save; for a teacher PRC_GNL_Ogretmen_Get, PRC_GNL_Branslar_Get) are in
-- 02_gnl_portal.sql and 37_ogretmen.sql. This file only seeds a user who
-- edits his own account: sign in with institution code 123456, user name hesap, password hesap123
-- (Password holds PortalSecurity.Encrypt("hesap123"), Cevap Encrypt("Ataturk")), role SinavGorevlisi.
INSERT INTO GNL_Kisiler (KisiID, CinsiyetID, Adi, Soyadi, TCKimlikNo, EPosta, Yasamiyor) VALUES
  ('c4200000-0001-4c5e-8a9b-000000000001', 1, 'Hesap', 'Sahibi', 10000000420, 'hesap@belterio.example', 0);

INSERT INTO Portal_Users (UserID, KurumID, KisiID, KullaniciTurID, Password, UserName, IsActive, Soru, Cevap, KayitTarihi) VALUES
  ('c4200000-0002-4c5e-8a9b-000000000001', '6b1d2f3a-0001-4c5e-8a9b-000000000001', 'c4200000-0001-4c5e-8a9b-000000000001',
   3, '18++WeJQi6SJ6KwpiOepFLA==', 'hesap', 1, 'Ilk okulum', '1bY26SoQmaWiwwGwsU+B6PQ==', '2011-09-01');

INSERT INTO Portal_UserRoles (UserRoleID, UserID, RoleID) VALUES
  ('c4200000-0003-4c5e-8a9b-000000000001', 'c4200000-0002-4c5e-8a9b-000000000001', 5);
