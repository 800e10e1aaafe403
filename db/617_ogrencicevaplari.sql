-- Exam management (SNV): the students in the exam's optical reader files
-- (SinavOgrenciSoruCevaplari, DesktopModules/Sinav/SinavOgrenciSoruCevaplari.ascx): their lines
-- checked against the school's or the exam's students, and each file evaluated
-- (SinavOgrenciSoruCevaplariBLL.SaveForAllOgrenciSelectedOptikDosyaID: the students found by T.C.
-- number become the exam's students with their booklets, their answers and each course's right,
-- wrong and empty counts are written). The lists of T.C. or student numbers come as
-- <Nodes><Dugum Sira=".." TCKimlikNo=".."/></Nodes> (or OgrenciNumarasi); a value of -1 is an
-- empty or unreadable one. The booklets' questions and the students' results are in 17_snv.sql
-- and 12_od.sql.

DELIMITER $$

-- The list of the XML (Sira, the value of attribute Alan) into the temporary table tmpOptikListe.
CREATE PROCEDURE PRC_SNV_OptikListe_Oku(IN XMLData LONGTEXT, IN Alan VARCHAR(30))
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT ExtractValue(XMLData, 'count(/Nodes/Dugum)');
  DROP TEMPORARY TABLE IF EXISTS tmpOptikListe;
  CREATE TEMPORARY TABLE tmpOptikListe (Sira INT NOT NULL, Deger BIGINT NOT NULL);
  WHILE i <= n DO
    INSERT INTO tmpOptikListe (Sira, Deger)
    VALUES (ExtractValue(XMLData, '/Nodes/Dugum[$i]/@Sira'), ExtractValue(XMLData, CONCAT('/Nodes/Dugum[', i, ']/@', Alan)));
    SET i = i + 1;
  END WHILE;
END$$

-- BolumSabitleriDAL.Find_BySinavOptikFormID: the sections of the exam form's course fields.
CREATE PROCEDURE PRC_SNV_BolumSabitleri_Find_BySinavOptikFormID(IN SinavOptikFormID CHAR(36))
BEGIN
  SELECT DISTINCT bs.BolumSabitID, bs.BolumKodu, bs.BolumAdi
  FROM SNV_SinavOptikFormDetaylari sd
  JOIN SNV_OptikFormDetaylari f ON f.OptikFormDetayID = sd.OptikFormDetayID
  JOIN SNV_SinavDersSabitleri dsb ON dsb.SinavDersSabitID = f.SinavDersSabitID
  JOIN SNV_BolumKategorileri bk ON bk.BolumKategoriID = dsb.BolumKategoriID
  JOIN SNV_BolumSabitleri bs ON bs.BolumSabitID = bk.BolumSabitID
  WHERE sd.SinavOptikFormID = SinavOptikFormID
  ORDER BY bs.BolumAdi;
END$$

-- BolumKategorileriDAL.Find_ByBolumSabitID: a section's categories.
CREATE PROCEDURE PRC_SNV_BolumKategorileri_Find_ByBolumSabitID(IN BolumSabitID INT)
BEGIN
  SELECT bk.BolumKategoriID, bk.BolumSabitID, bk.BolumKategoriAdi
  FROM SNV_BolumKategorileri bk
  WHERE bk.BolumSabitID = BolumSabitID
  ORDER BY bk.BolumKategoriAdi;
END$$

-- The students that the lines' T.C. numbers (Alan TCKimlikNo) or student numbers (OgrenciNumarasi)
-- name, with what a line is rewritten from: the school's students of the institution in the
-- teaching year (of the level, when given), or the exam's students in the institution's schools.
CREATE PROCEDURE PRC_SNV_OptikDosyaEdit_Ogrenciler(IN XMLData LONGTEXT, IN Alan VARCHAR(30), IN SinavID CHAR(36), IN SeviyeID INT,
  IN KurumID CHAR(36), IN EgitimYiliID INT)
BEGIN
  CALL PRC_SNV_OptikListe_Oku(XMLData, Alan);
  IF SinavID IS NULL THEN
    SELECT DISTINCT k.TCKimlikNo, k.Adi, k.Soyadi, k.CinsiyetID, k.CepTelefonu, o.OgrenciNumarasi, sf.SinifKodu, ok.ALRINIAKodu
    FROM tmpOptikListe t
    JOIN GNL_Ogrenciler o ON (Alan = 'OgrenciNumarasi' AND o.OgrenciNumarasi = t.Deger) OR Alan <> 'OgrenciNumarasi'
    JOIN Portal_Users u ON u.UserID = o.UserID
    JOIN GNL_Kisiler k ON k.KisiID = u.KisiID AND (Alan <> 'TCKimlikNo' OR k.TCKimlikNo = t.Deger)
    JOIN GNL_Siniflar sf ON sf.SinifID = o.SinifID
    JOIN GNL_OkulSeviyeleri os ON os.OkulSeviyeID = sf.OkulSeviyeID
    JOIN GNL_Okullar ok ON ok.OkulID = os.OkulID
    WHERE ok.KurumID = KurumID AND os.EgitimYiliID = EgitimYiliID AND (SeviyeID IS NULL OR os.SeviyeID = SeviyeID);
  ELSE
    SELECT DISTINCT k.TCKimlikNo, k.Adi, k.Soyadi, k.CinsiyetID, k.CepTelefonu, so.OgrenciNumarasi, ss.SinifKodu, ok.ALRINIAKodu
    FROM tmpOptikListe t
    JOIN SNV_SinavOgrencileri so ON (Alan = 'OgrenciNumarasi' AND so.OgrenciNumarasi = t.Deger) OR Alan <> 'OgrenciNumarasi'
    JOIN SNV_SinavSiniflari ss ON ss.SinavSinifID = so.SinavSinifID
    JOIN Portal_Users u ON u.UserID = so.UserID
    JOIN GNL_Kisiler k ON k.KisiID = u.KisiID AND (Alan <> 'TCKimlikNo' OR k.TCKimlikNo = t.Deger)
    JOIN SNV_SinavOkullari sok ON sok.SinavOkulID = so.SinavOkulID
    JOIN GNL_Okullar ok ON ok.OkulID = sok.OkulID
    WHERE ss.SinavID = SinavID AND ok.KurumID = KurumID;
  END IF;
  DROP TEMPORARY TABLE tmpOptikListe;
END$$

-- SinavOgrencileriDAL.FindByTcKimlikNoForOptikDosyaEditXml / FindByOgrenciNoForOptikDosyaEditXml:
-- the school's students that the lines name.
CREATE PROCEDURE PRC_SNV_SinavOgrencileri_FindByTcKimlikNo_ForOptikDosyaEdit_Xml(IN XMLData LONGTEXT, IN SinavID CHAR(36),
  IN EgitimYiliID INT, IN KurumID CHAR(36))
BEGIN
  CALL PRC_SNV_OptikDosyaEdit_Ogrenciler(XMLData, 'TCKimlikNo', NULL, NULL, KurumID, EgitimYiliID);
END$$

CREATE PROCEDURE PRC_SNV_SinavOgrencileri_FindByOgrenciNo_ForOptikDosyaEdit_Xml(IN XMLData LONGTEXT, IN SeviyeID INT, IN KurumID CHAR(36),
  IN EgitimYiliID INT)
BEGIN
  CALL PRC_SNV_OptikDosyaEdit_Ogrenciler(XMLData, 'OgrenciNumarasi', NULL, SeviyeID, KurumID, EgitimYiliID);
END$$

-- SinavOgrencileriDAL.FindByTcKimlikNoUseSinavOgrencileriForOptikDosyaEditXml /
-- FindByOgrenciNoUseSinavOgrencileriForOptikDosyaEditXml (names cut to 64): the exam's students
-- that the lines name.
CREATE PROCEDURE PRC_SNV_SinavOgrencileri_FindByTcKimlikNoUseSinavOgrencileri_For(IN SinavID CHAR(36), IN XMLData LONGTEXT,
  IN SeviyeID INT, IN KurumID CHAR(36), IN EgitimYiliID INT)
BEGIN
  CALL PRC_SNV_OptikDosyaEdit_Ogrenciler(XMLData, 'TCKimlikNo', SinavID, SeviyeID, KurumID, EgitimYiliID);
END$$

CREATE PROCEDURE PRC_SNV_SinavOgrencileri_FindByOgrenciNoUseSinavOgrencileri_ForO(IN SinavID CHAR(36), IN XMLData LONGTEXT,
  IN SeviyeID INT, IN KurumID CHAR(36), IN EgitimYiliID INT)
BEGIN
  CALL PRC_SNV_OptikDosyaEdit_Ogrenciler(XMLData, 'OgrenciNumarasi', SinavID, SeviyeID, KurumID, EgitimYiliID);
END$$

-- SinavlarDAL.FindByTcKimlikNoDifferentSeviye: the T.C. numbers of students whose classes are of
-- another level than the exam's only.
CREATE PROCEDURE PRC_SNV_FindByTCKimlikNoDifferentSeviyeInSinav_Xml(IN SinavID CHAR(36), IN XMLData LONGTEXT)
BEGIN
  CALL PRC_SNV_OptikListe_Oku(XMLData, 'TCKimlikNo');
  SELECT DISTINCT k.TCKimlikNo
  FROM tmpOptikListe t
  JOIN GNL_Kisiler k ON k.TCKimlikNo = t.Deger
  JOIN SNV_Sinavlar s ON s.SinavID = SinavID
  WHERE EXISTS (SELECT 1 FROM Portal_Users u JOIN GNL_Ogrenciler o ON o.UserID = u.UserID JOIN GNL_Siniflar sf ON sf.SinifID = o.SinifID
                JOIN GNL_OkulSeviyeleri os ON os.OkulSeviyeID = sf.OkulSeviyeID WHERE u.KisiID = k.KisiID AND os.SeviyeID <> s.SeviyeID)
    AND NOT EXISTS (SELECT 1 FROM Portal_Users u JOIN GNL_Ogrenciler o ON o.UserID = u.UserID JOIN GNL_Siniflar sf ON sf.SinifID = o.SinifID
                    JOIN GNL_OkulSeviyeleri os ON os.OkulSeviyeID = sf.OkulSeviyeID WHERE u.KisiID = k.KisiID AND os.SeviyeID = s.SeviyeID);
  DROP TEMPORARY TABLE tmpOptikListe;
END$$

-- PortalUsersDAL.FindByTcKimlikNoUnSaved: the lines (Sira) whose T.C. number no user has.
CREATE PROCEDURE PRC_Portal_Users_FindByTcKimlikNoUnSaved_Xml(IN XMLData LONGTEXT)
BEGIN
  CALL PRC_SNV_OptikListe_Oku(XMLData, 'TCKimlikNo');
  SELECT t.Sira, t.Deger AS TCKimlikNo
  FROM tmpOptikListe t
  WHERE NOT EXISTS (SELECT 1 FROM GNL_Kisiler k JOIN Portal_Users u ON u.KisiID = k.KisiID WHERE k.TCKimlikNo = t.Deger)
  ORDER BY t.Sira;
  DROP TEMPORARY TABLE tmpOptikListe;
END$$

-- SinavOgrencileriDAL.FindByTcKimlikNoSaved: the exam's students that the lines' T.C. numbers
-- name, in the lines' order.
CREATE PROCEDURE PRC_SNV_SinavOgrencileri_FindByTcKimlikNoSaved_Xml(IN XMLData LONGTEXT, IN SinavID CHAR(36), IN SinavOptikDosyaID CHAR(36))
BEGIN
  CALL PRC_SNV_OptikListe_Oku(XMLData, 'TCKimlikNo');
  SELECT t.Sira, so.SinavOgrenciID, so.SinavSinifID, so.UserID, so.SinavKitapcikID, so.SinavOkulID, so.OgrenciNumarasi, ss.SinifKodu,
         k.TCKimlikNo
  FROM tmpOptikListe t
  JOIN GNL_Kisiler k ON k.TCKimlikNo = t.Deger
  JOIN Portal_Users u ON u.KisiID = k.KisiID
  JOIN SNV_SinavOgrencileri so ON so.UserID = u.UserID
  JOIN SNV_SinavSiniflari ss ON ss.SinavSinifID = so.SinavSinifID AND ss.SinavID = SinavID
  ORDER BY t.Sira;
  DROP TEMPORARY TABLE tmpOptikListe;
END$$

-- SinavOgrencileriDAL.FindByTcKimlikNoUnSaved: the users (a student's first) that the lines' T.C.
-- numbers name and that are not the exam's students yet, with their student number and class.
CREATE PROCEDURE PRC_SNV_SinavOgrencileri_FindByTcKimlikNoUnSaved_Xml(IN XMLData LONGTEXT, IN SinavID CHAR(36), IN SinavOptikDosyaID CHAR(36))
BEGIN
  CALL PRC_SNV_OptikListe_Oku(XMLData, 'TCKimlikNo');
  SELECT t.Sira, NULL AS SinavOgrenciID, NULL AS SinavSinifID, x.UserID, NULL AS SinavOkulID, o.OgrenciNumarasi,
         (SELECT sf.SinifKodu FROM GNL_Siniflar sf WHERE sf.SinifID = o.SinifID) AS SinifKodu, t.Deger AS TCKimlikNo
  FROM tmpOptikListe t
  JOIN (SELECT k.TCKimlikNo, (SELECT u.UserID FROM Portal_Users u WHERE u.KisiID = k.KisiID ORDER BY u.KullaniciTurID <> 1 LIMIT 1) AS UserID
        FROM GNL_Kisiler k) x ON x.TCKimlikNo = t.Deger AND x.UserID IS NOT NULL
  LEFT JOIN GNL_Ogrenciler o ON o.OgrenciID = (SELECT MIN(o2.OgrenciID) FROM GNL_Ogrenciler o2 WHERE o2.UserID = x.UserID)
  WHERE NOT EXISTS (SELECT 1 FROM SNV_SinavOgrencileri so JOIN SNV_SinavSiniflari ss ON ss.SinavSinifID = so.SinavSinifID
                    WHERE ss.SinavID = SinavID AND so.UserID = x.UserID)
  ORDER BY t.Sira;
  DROP TEMPORARY TABLE tmpOptikListe;
END$$

-- SinavOgrencileriDAL.Save(xml): the file's students as the exam's students (Nodes/Dugum:
-- SinavOgrenciID, SinavSinifID, UserID, SinavKitapcikID, SinavOkulID, OgrenciNumarasi,
-- MekanYeriSiraNo, SinifKodu), each saved as PRC_SNV_SinavOgrencileri_Save does.
CREATE PROCEDURE PRC_SNV_SinavOgrencileri_Save_OptikDosya_XML(IN XMLData LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT ExtractValue(XMLData, 'count(/Nodes/Dugum)');
  DECLARE vID CHAR(36);
  WHILE i <= n DO
    SET vID = ExtractValue(XMLData, '/Nodes/Dugum[$i]/@SinavOgrenciID');
    CALL PRC_SNV_SinavOgrencileri_Save(vID, ExtractValue(XMLData, '/Nodes/Dugum[$i]/@SinavSinifID'),
      ExtractValue(XMLData, '/Nodes/Dugum[$i]/@UserID'), NULLIF(ExtractValue(XMLData, '/Nodes/Dugum[$i]/@SinavKitapcikID'), ''),
      (SELECT so.SinavaGirecegiOkulID FROM SNV_SinavOgrencileri so WHERE so.SinavOgrenciID = vID),
      NULLIF(ExtractValue(XMLData, '/Nodes/Dugum[$i]/@SinavOkulID'), ''), NULLIF(ExtractValue(XMLData, '/Nodes/Dugum[$i]/@OgrenciNumarasi'), ''),
      NULLIF(ExtractValue(XMLData, '/Nodes/Dugum[$i]/@MekanYeriSiraNo'), ''), ExtractValue(XMLData, '/Nodes/Dugum[$i]/@SinifKodu'));
    SET i = i + 1;
  END WHILE;
END$$

-- SinavOgrenciSoruCevaplariDAL.Save(xml): the students' answers read from a file (Nodes/Dugum:
-- SinavOgrenciSoruCevapID, SinavOgrenciID, SinavSoruID, SinavKitapcikSoruCevapSiraID the booklet's
-- choice marked, isDogru, AldigiPuan), each taking the place of the student's earlier answer to
-- the question; the answer is the choice's letter in the booklet.
CREATE PROCEDURE PRC_SNV_SinavOgrenciSoruCevaplari_Save_OptikDosya_XML(IN XMLData LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT ExtractValue(XMLData, 'count(/Nodes/Dugum)');
  DECLARE vCevap CHAR(36);
  WHILE i <= n DO
    SET vCevap = NULLIF(ExtractValue(XMLData, '/Nodes/Dugum[$i]/@SinavKitapcikSoruCevapSiraID'), '');
    DELETE c FROM SNV_SinavOgrenciSoruCevaplari c
    WHERE c.SinavOgrenciID = ExtractValue(XMLData, '/Nodes/Dugum[$i]/@SinavOgrenciID') AND c.SinavSoruID = ExtractValue(XMLData, '/Nodes/Dugum[$i]/@SinavSoruID');
    INSERT INTO SNV_SinavOgrenciSoruCevaplari (SinavOgrenciSoruCevapID, SinavKitapcikSoruCevapSiraID, SinavOgrenciID, SinavSoruID, AldigiPuan,
      isDogru, OgrenciYaniti)
    VALUES (ExtractValue(XMLData, '/Nodes/Dugum[$i]/@SinavOgrenciSoruCevapID'), vCevap, ExtractValue(XMLData, '/Nodes/Dugum[$i]/@SinavOgrenciID'),
      ExtractValue(XMLData, '/Nodes/Dugum[$i]/@SinavSoruID'), ExtractValue(XMLData, '/Nodes/Dugum[$i]/@AldigiPuan'),
      CASE ExtractValue(XMLData, '/Nodes/Dugum[$i]/@isDogru') WHEN 'True' THEN 1 WHEN 'False' THEN 0 END,
      (SELECT SUBSTRING('ABCDE', s.CevapSiklariSirasi, 1) FROM SNV_SinavKitapcikSoruCevapSiralari s WHERE s.SinavKitapcikSoruCevapSiraID = vCevap));
    SET i = i + 1;
  END WHILE;
END$$

-- The students of a file's lines whose T.C. numbers no user has are registered at the evaluation
-- (SinavOgrenciSoruCevaplariBLL.CreateListForNotRegisteredPortalUsers) by the XML saves below, each
-- row saved as the single save of 37_ogretmen.sql / 44_ogrenci.sql does.

-- KisilerDAL.Save(xml): the persons (Nodes/Dugum: KisiID, CinsiyetID, Adi, Soyadi, TCKimlikNo,
-- EPosta, Yasamiyor as True/False).
CREATE PROCEDURE PRC_GNL_Kisiler_Save_Xml(IN XMLData LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT ExtractValue(XMLData, 'count(/Nodes/Dugum)');
  DECLARE vID CHAR(36);
  WHILE i <= n DO
    SET vID = ExtractValue(XMLData, '/Nodes/Dugum[$i]/@KisiID');
    CALL PRC_GNL_Kisi_Save(vID, ExtractValue(XMLData, '/Nodes/Dugum[$i]/@CinsiyetID'), ExtractValue(XMLData, '/Nodes/Dugum[$i]/@Adi'),
      ExtractValue(XMLData, '/Nodes/Dugum[$i]/@Soyadi'), ExtractValue(XMLData, '/Nodes/Dugum[$i]/@TCKimlikNo'),
      NULLIF(ExtractValue(XMLData, '/Nodes/Dugum[$i]/@EPosta'), ''), ExtractValue(XMLData, '/Nodes/Dugum[$i]/@Yasamiyor') = 'True',
      NULL, NULL, NULL);
    SET i = i + 1;
  END WHILE;
END$$

-- PortalUsersDAL.Save(xml): the users (Nodes/Dugum: UserID, KurumID, KisiID, KullaniciTurID,
-- Password as encrypted, UserName, IsActive as True/False), registered now.
CREATE PROCEDURE PRC_Portal_Users_Save_Xml(IN XMLData LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT ExtractValue(XMLData, 'count(/Nodes/Dugum)');
  DECLARE vID CHAR(36);
  WHILE i <= n DO
    SET vID = ExtractValue(XMLData, '/Nodes/Dugum[$i]/@UserID');
    CALL PRC_Portal_Users_Save(vID, ExtractValue(XMLData, '/Nodes/Dugum[$i]/@KurumID'), ExtractValue(XMLData, '/Nodes/Dugum[$i]/@KisiID'),
      ExtractValue(XMLData, '/Nodes/Dugum[$i]/@KullaniciTurID'), ExtractValue(XMLData, '/Nodes/Dugum[$i]/@Password'),
      ExtractValue(XMLData, '/Nodes/Dugum[$i]/@UserName'), ExtractValue(XMLData, '/Nodes/Dugum[$i]/@IsActive') = 'True', NULL, NULL, NOW());
    SET i = i + 1;
  END WHILE;
END$$

-- PortalRolesDAL.Save(xml): the users' roles (Nodes/Dugum: UserRoleID, UserID, RoleID).
CREATE PROCEDURE PRC_Portal_UserRoles_Save_Xml(IN XMLData LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT ExtractValue(XMLData, 'count(/Nodes/Dugum)');
  DECLARE vID CHAR(36);
  WHILE i <= n DO
    SET vID = ExtractValue(XMLData, '/Nodes/Dugum[$i]/@UserRoleID');
    CALL PRC_Portal_UserRoles_Save(vID, ExtractValue(XMLData, '/Nodes/Dugum[$i]/@UserID'), ExtractValue(XMLData, '/Nodes/Dugum[$i]/@RoleID'), NULL);
    SET i = i + 1;
  END WHILE;
END$$

-- OgrencilerDAL.SaveWithSiniflar (when the exam's students are to be the school's students): the
-- users (Nodes/Dugum: UserID, SinifKodu, OgrenciNumarasi) as students of the class of that code in
-- the file's school, of the exam's level and teaching year; a line whose class is not there is
-- left out.
CREATE PROCEDURE PRC_GNL_Ogrenciler_Save_WithSiniflar_XML(IN SinavID CHAR(36), IN SinavOptikDosyaID CHAR(36), IN XMLData LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT ExtractValue(XMLData, 'count(/Nodes/Dugum)');
  DECLARE vID CHAR(36);
  DECLARE vSinifID CHAR(36);
  WHILE i <= n DO
    SET vID = NULL;
    SET vSinifID = (SELECT sf.SinifID
      FROM SNV_SinavOptikDosyalari d
      JOIN SNV_SinavOkullari sok ON sok.SinavOkulID = d.SinavOkulID
      JOIN SNV_Sinavlar s ON s.SinavID = SinavID
      JOIN GNL_OkulSeviyeleri os ON os.OkulID = sok.OkulID AND os.SeviyeID = s.SeviyeID AND os.EgitimYiliID = s.EgitimYiliID
      JOIN GNL_Siniflar sf ON sf.OkulSeviyeID = os.OkulSeviyeID AND sf.SinifKodu = ExtractValue(XMLData, '/Nodes/Dugum[$i]/@SinifKodu')
      WHERE d.SinavOptikDosyaID = SinavOptikDosyaID LIMIT 1);
    IF vSinifID IS NOT NULL THEN
      CALL PRC_GNL_Ogrenciler_Save(vID, ExtractValue(XMLData, '/Nodes/Dugum[$i]/@UserID'), vSinifID,
        ExtractValue(XMLData, '/Nodes/Dugum[$i]/@OgrenciNumarasi'), NULL);
    END IF;
    SET i = i + 1;
  END WHILE;
END$$

DELIMITER ;
