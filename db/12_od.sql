-- OD (olcme ve degerlendirme, scores) area: the results that the main page's personal statistics
-- read (OgrenciSonuclariDAL, part 012).

-- A student's result in one subject of an exam (OgrenciSonuclariDAL).
CREATE TABLE OD_OgrenciSonuclari (
  OgrenciSonucID CHAR(36) NOT NULL PRIMARY KEY,
  SinavOgrenciID CHAR(36) NOT NULL,
  SinavDersID CHAR(36) NOT NULL,
  DogruSayisi INT NOT NULL DEFAULT 0,
  YanlisSayisi INT NOT NULL DEFAULT 0,
  BosSayisi INT NOT NULL DEFAULT 0,
  Net DECIMAL(10,2) NOT NULL DEFAULT 0
);

-- A student's score of one score type of an exam (OgrenciPuanlariDAL): the guidance pages compare
-- it with the student's targets.
CREATE TABLE OD_OgrenciPuanlari (
  OgrenciPuanID CHAR(36) NOT NULL PRIMARY KEY,
  SinavPuanTipID CHAR(36) NULL,
  SinavOgrenciID CHAR(36) NOT NULL,
  Puan DECIMAL(10,4) NOT NULL DEFAULT 0
);
