-- SiRanboh database: tables, procedures and the settings rows the program reads at start.
-- Load with: mariadb siranboh < db/schema.sql

CREATE TABLE IF NOT EXISTS mstbl (
  TBCOD VARCHAR(20) NOT NULL,
  TBKEY VARCHAR(20) NOT NULL,
  TBTXT0 VARCHAR(50) NOT NULL,
  TBTXT1 VARCHAR(255),
  PRIMARY KEY (TBCOD, TBKEY, TBTXT0)
);

-- Accounts; a user signs in only when pegawai holds a row for the account.
CREATE TABLE IF NOT EXISTS users (
  user_id INT AUTO_INCREMENT PRIMARY KEY,
  user_name VARCHAR(50) NOT NULL UNIQUE,
  password CHAR(64) NOT NULL,
  nama_lengkap VARCHAR(100) NOT NULL,
  nik VARCHAR(20), nip VARCHAR(20), jabatan VARCHAR(100), email VARCHAR(100),
  opd_id INT NULL
);

-- grup: 0/1 admin, 2 operator, 3/4 operator dinas
CREATE TABLE IF NOT EXISTS pegawai (
  row_id INT AUTO_INCREMENT PRIMARY KEY,
  user_id INT NOT NULL UNIQUE,
  grup INT NOT NULL
);

CREATE TABLE IF NOT EXISTS opd (
  opd_id INT AUTO_INCREMENT PRIMARY KEY,
  nama_opd VARCHAR(200) NOT NULL
);

CREATE TABLE IF NOT EXISTS jenis_org (
  jenis_id INT AUTO_INCREMENT PRIMARY KEY,
  nama_jenis VARCHAR(200) NOT NULL UNIQUE,
  ket VARCHAR(200),
  flg CHAR(1) NOT NULL DEFAULT 'N'
);

-- flg: N new, A accepted, B rejected
CREATE TABLE IF NOT EXISTS organisasi (
  org_id INT AUTO_INCREMENT PRIMARY KEY,
  nama_org VARCHAR(200) NOT NULL,
  jenis_id INT,
  alamat VARCHAR(255), pic VARCHAR(100), no_telp VARCHAR(30), no_rek VARCHAR(50), kode_bank VARCHAR(10),
  tanggal_hibah DATE, status_hibah VARCHAR(20), foto_lokasi VARCHAR(200),
  gps_lat DOUBLE, gps_lng DOUBLE,
  flg CHAR(1) NOT NULL DEFAULT 'N'
);

CREATE TABLE IF NOT EXISTS organisasi_files (
  file_id INT AUTO_INCREMENT PRIMARY KEY,
  org_id INT NOT NULL,
  judul VARCHAR(200), nama_file VARCHAR(200) NOT NULL, ext VARCHAR(10) NOT NULL
);

CREATE TABLE IF NOT EXISTS spbu (
  spbu_id INT AUTO_INCREMENT PRIMARY KEY,
  no_spbu VARCHAR(20) NOT NULL UNIQUE,
  nama_spbu VARCHAR(200), alamat VARCHAR(255), pemilik VARCHAR(100), no_telp VARCHAR(30),
  gps_lat DOUBLE, gps_lng DOUBLE,
  flg CHAR(1) NOT NULL DEFAULT 'N'
);

-- Proposals arrive from the organisations' side. status: N new, T forwarded to an OPD,
-- P processed by the OPD, B rejected.
CREATE TABLE IF NOT EXISTS usulan (
  usulan_id INT AUTO_INCREMENT PRIMARY KEY,
  org_id INT NOT NULL,
  pic_id INT NOT NULL, nama_pic VARCHAR(100),
  tanggal DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  total BIGINT NOT NULL DEFAULT 0,
  ket VARCHAR(500), no_rek VARCHAR(50),
  status CHAR(1) NOT NULL DEFAULT 'N',
  opd_id INT NULL,
  alasan_tolak VARCHAR(500)
);

CREATE TABLE IF NOT EXISTS usulan_files (
  file_id INT AUTO_INCREMENT PRIMARY KEY,
  usulan_id INT NOT NULL,
  judul VARCHAR(200), nama_file VARCHAR(200) NOT NULL, ext VARCHAR(10) NOT NULL
);

-- One room per proposal (room_id = usulan_id), room 0 is the general room. user_id 0: the PIC.
CREATE TABLE IF NOT EXISTS chat (
  chat_id INT AUTO_INCREMENT PRIMARY KEY,
  room_id INT NOT NULL,
  room_name VARCHAR(200),
  user_id INT NOT NULL DEFAULT 0,
  pic_id INT NOT NULL DEFAULT 0,
  nama VARCHAR(100),
  pesan VARCHAR(1000) NOT NULL,
  waktu DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  dibaca CHAR(1) NOT NULL DEFAULT 'N'
);

CREATE TABLE IF NOT EXISTS log_event (
  log_id INT AUTO_INCREMENT PRIMARY KEY,
  waktu DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  user_id INT, modul VARCHAR(50), aksi VARCHAR(50), status VARCHAR(50), ket TEXT
);

CREATE TABLE IF NOT EXISTS log_error (
  log_id INT AUTO_INCREMENT PRIMARY KEY,
  waktu DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  user_id INT, modul VARCHAR(50), aksi VARCHAR(50), kelas VARCHAR(100), metode VARCHAR(100), pesan TEXT
);

DELIMITER //

CREATE OR REPLACE PROCEDURE sp_list_organisasi()
BEGIN
  SELECT o.nama_org AS Organisasi, j.nama_jenis AS Jenis, o.alamat AS Alamat, o.pic AS PIC,
         o.no_telp AS 'No Telp', o.no_rek AS 'No Rekening',
         CASE o.flg WHEN 'A' THEN 'DITERIMA' WHEN 'B' THEN 'DITOLAK' ELSE 'BARU' END AS Status,
         o.tanggal_hibah, o.status_hibah, o.kode_bank, o.foto_lokasi, o.gps_lat, o.gps_lng, o.org_id, o.flg
    FROM organisasi o LEFT JOIN jenis_org j ON j.jenis_id = o.jenis_id
   ORDER BY o.nama_org;
END //

CREATE OR REPLACE PROCEDURE sp_list_organisasi_files(IN p_org_id INT)
BEGIN
  SELECT judul, nama_file, ext FROM organisasi_files WHERE org_id = p_org_id ORDER BY file_id;
END //

CREATE OR REPLACE PROCEDURE sp_list_pengguna()
BEGIN
  SELECT p.row_id, p.user_id, u.nama_lengkap AS Nama, u.user_name AS 'Nama Pengguna',
         CASE p.grup WHEN 0 THEN 'SUPER ADMIN' WHEN 1 THEN 'ADMIN' WHEN 2 THEN 'OPERATOR'
                     WHEN 3 THEN 'OPERATOR DINAS' WHEN 4 THEN 'DINAS' END AS Grup,
         u.jabatan AS Jabatan, o.nama_opd AS OPD
    FROM pegawai p JOIN users u ON u.user_id = p.user_id LEFT JOIN opd o ON o.opd_id = u.opd_id
   ORDER BY u.nama_lengkap;
END //

-- Returns 0 failure, 1 duplicate number, 2 saved.
CREATE OR REPLACE PROCEDURE sp_save_spbu(IN p_data_op CHAR(1), IN p_no_spbu VARCHAR(20),
  IN p_nama_spbu VARCHAR(200), IN p_alamat VARCHAR(255), IN p_pemilik VARCHAR(100), IN p_no_telp VARCHAR(30),
  IN p_gps_lat DOUBLE, IN p_gps_lng DOUBLE, IN p_spbu_id INT)
BEGIN
  DECLARE EXIT HANDLER FOR SQLEXCEPTION SELECT 0;
  IF EXISTS (SELECT 1 FROM spbu WHERE no_spbu = p_no_spbu AND (p_spbu_id IS NULL OR spbu_id <> p_spbu_id)) THEN
    SELECT 1;
  ELSEIF p_data_op = 'E' THEN
    UPDATE spbu SET no_spbu = p_no_spbu, nama_spbu = p_nama_spbu, alamat = p_alamat, pemilik = p_pemilik,
                    no_telp = p_no_telp, gps_lat = p_gps_lat, gps_lng = p_gps_lng
     WHERE spbu_id = p_spbu_id;
    SELECT IF(EXISTS (SELECT 1 FROM spbu WHERE spbu_id = p_spbu_id), 2, 0);
  ELSE
    INSERT INTO spbu (no_spbu, nama_spbu, alamat, pemilik, no_telp, gps_lat, gps_lng)
    VALUES (p_no_spbu, p_nama_spbu, p_alamat, p_pemilik, p_no_telp, p_gps_lat, p_gps_lng);
    SELECT 2;
  END IF;
END //

DELIMITER ;

-- Settings: the REST server (its stand-in in stubs/ on this machine) and the OPDs that may
-- receive proposals. The update feed row (APP/UPDATE/URL) is left for a deployment to add.
INSERT IGNORE INTO mstbl (TBCOD, TBKEY, TBTXT0, TBTXT1) VALUES
  ('API', 'MAIN', 'URL', 'http://127.0.0.1:8800'),
  ('APP', 'OPD', 'ALLOWED', '1,2,3');
