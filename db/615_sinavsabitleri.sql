-- Exam management (SNV) and scores (OD): the constants of the exam type İlköğretim (SinavTurleri
-- 136, the type the primary schools' exams are made with) that the constants page
-- (SinavSabitleri) maintains and a new exam takes its categories and multipliers from
-- (YeniSinav), which the exam's scoring parameters (SinavKsAoPuan, Katsayilar) and the exam
-- summary (SinavBilgisiViewer) show: two sections with one category each, and their multipliers
-- for the score types Tamamı (3) and Yetenekliliği geliştirme (6). The tables are in 33_sinav.sql,
-- the score types in 12_od.sql.

INSERT INTO SNV_BolumSabitleri (BolumSabitID, SinavTurID, BolumKodu, BolumAdi) VALUES
  (13601, 136, 'SOZ', 'Sözel bölüm'), (13602, 136, 'SAY', 'Sayısal bölüm');

INSERT INTO SNV_BolumKategorileri (BolumKategoriID, BolumSabitID, BolumKategoriAdi, AritmetikOrtalama, StandartSapma) VALUES
  (1360101, 13601, 'Türkçe ve sosyal', 50, 10), (1360201, 13602, 'Matematik ve fen', 45, 12);

INSERT INTO OD_BolumKategoriCarpimKatsayilari (BolumKategoriCarpimKatsayiID, BolumKategoriID, PuanTipID, Katsayi) VALUES
  (136010103, 1360101, 3, 1.0000), (136010106, 1360101, 6, 0.5000),
  (136020103, 1360201, 3, 1.2000), (136020106, 1360201, 6, 1.5000);
