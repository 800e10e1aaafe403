-- GNL (genel) area: tables, procedures and the data that the GNL data classes (005) need.
-- Loaded by run.sh in name order with the mariadb client; procedures keep the names and the
-- parameter names that the DAL passes and return the columns that its FIELD_ names read.

-- Il (province) lookup: IlDAL through LookupDAL (Find, Get, GetText).
CREATE TABLE GNL_Il (
  IlID INT NOT NULL PRIMARY KEY,
  IlAdi VARCHAR(50) NOT NULL
);

INSERT INTO GNL_Il (IlID, IlAdi) VALUES
  (1, 'Adana'), (6, 'Ankara'), (7, 'Antalya'), (16, 'Bursa'), (34, 'İstanbul'), (35, 'İzmir');

-- The ministry's institution types (AlriniaKurumTurDAL through LookupDAL; GNL_Kurumlar and
-- GNL_Okullar keep one as AlriniaKurumTurID).
CREATE TABLE GNL_AlriniaKurumTurleri (
  AlriniaKurumTurID INT NOT NULL PRIMARY KEY,
  AlriniaKurumTuru VARCHAR(100) NOT NULL
);

INSERT INTO GNL_AlriniaKurumTurleri (AlriniaKurumTurID, AlriniaKurumTuru) VALUES
  (1, 'İlköğretim Okulu'), (2, 'Genel Lise'), (3, 'Anadolu Lisesi'), (4, 'Meslek Lisesi');

DELIMITER $$

CREATE PROCEDURE PRC_GNL_Il_Find()
BEGIN
  SELECT i.IlID, i.IlAdi FROM GNL_Il i ORDER BY i.IlAdi;
END$$

CREATE PROCEDURE PRC_GNL_Il_Get(IN IlID INT)
BEGIN
  SELECT i.IlID, i.IlAdi FROM GNL_Il i WHERE i.IlID = IlID;
END$$

CREATE PROCEDURE PRC_GNL_AlriniaKurumTuru_Find()
BEGIN
  SELECT t.AlriniaKurumTurID, t.AlriniaKurumTuru FROM GNL_AlriniaKurumTurleri t ORDER BY t.AlriniaKurumTurID;
END$$

DELIMITER ;
