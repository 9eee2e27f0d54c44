-- Stand-in for the firm's Subiekt GT database on SQL Server: the tables and columns the plug-ins read and write,
-- for MariaDB in sql_mode=MSSQL, with sample data.
CREATE TABLE sl_Bank (bn_Id INT PRIMARY KEY, bn_NrRozliczeniowy INT NOT NULL, bn_Nazwa VARCHAR(50) NOT NULL DEFAULT '');
CREATE TABLE sl_CechaKh (ckh_Id INT PRIMARY KEY, ckh_Nazwa VARCHAR(50) NOT NULL DEFAULT '');
CREATE TABLE sl_GrupaKh (grk_Id INT PRIMARY KEY, grk_Nazwa VARCHAR(50) NOT NULL DEFAULT '');
CREATE TABLE kh__Kontrahent (kh_Id INT PRIMARY KEY, kh_Symbol VARCHAR(20) NOT NULL DEFAULT '', kh_IdGrupa INT NULL,
	kh_Zablokowany TINYINT NOT NULL DEFAULT 0, kh_Osoba TINYINT NOT NULL DEFAULT 0);
CREATE TABLE kh_CechaKh (ck_Id INT AUTO_INCREMENT PRIMARY KEY, ck_IdKhnt INT NOT NULL, ck_IdCecha INT NOT NULL);
CREATE TABLE adr__Ewid (adr_Id INT PRIMARY KEY, adr_IdObiektu INT NOT NULL, adr_TypAdresu INT NOT NULL,
	adr_Nazwa VARCHAR(51) NOT NULL DEFAULT '', adr_NazwaPelna VARCHAR(255) NOT NULL DEFAULT '',
	adr_Telefon VARCHAR(35) NOT NULL DEFAULT '', adr_Faks VARCHAR(35) NOT NULL DEFAULT '',
	adr_Skrytka VARCHAR(10) NOT NULL DEFAULT '', adr_Gmina VARCHAR(50) NOT NULL DEFAULT '',
	adr_Symbol VARCHAR(20) NOT NULL DEFAULT '', adr_NIP VARCHAR(20) NOT NULL DEFAULT '');
CREATE TABLE rb__RachBankowy (rb_Id INT PRIMARY KEY, rb_Nazwa VARCHAR(50) NOT NULL DEFAULT '', rb_TypObiektu INT NOT NULL,
	rb_Numer VARCHAR(50) NOT NULL DEFAULT '', rb_Bank VARCHAR(50) NOT NULL DEFAULT '', rb_IBAN TINYINT NOT NULL DEFAULT 0,
	rb_IdWaluty CHAR(3) NULL, rb_Podstawowy TINYINT NOT NULL DEFAULT 0, rb_Opis VARCHAR(255) NULL, rb_Analityka VARCHAR(5) NULL,
	rb_Status CHAR(1) NOT NULL DEFAULT 'N', rb_IdObiektu INT NOT NULL, rb_ZFSS TINYINT NOT NULL DEFAULT 0,
	rb_US TINYINT NOT NULL DEFAULT 0, rb_PodstawowyWirtualny TINYINT NOT NULL DEFAULT 0, rb_Mnemonik VARCHAR(20) NULL,
	rb_Licznik INT NOT NULL DEFAULT 0, rb_Wirtualny TINYINT NOT NULL DEFAULT 0, rb_TypIdentyfikacjiPlatnosci INT NOT NULL DEFAULT 0);
CREATE TABLE ins_ident (ido_nazwa VARCHAR(50) PRIMARY KEY, ido_wartosc INT NOT NULL, ido_minIdValue INT NOT NULL DEFAULT 0);
CREATE TABLE dok__Dokument (dok_Id INT PRIMARY KEY, dok_DataWyst DATETIME NULL, dok_PlatnikId INT NULL);
CREATE TABLE nz__Finanse (nzf_Id INT PRIMARY KEY, nzf_Data DATETIME NULL);

-- SQL Server's OBJECT_ID(name, type), for procedures ('P') and triggers ('TR'): an id when the object exists, else NULL
CREATE FUNCTION OBJECT_ID(A_Name VARCHAR(128), A_Type VARCHAR(2)) RETURNS INT RETURN (
	CASE A_Type
		WHEN 'P' THEN (SELECT 1 FROM information_schema.ROUTINES WHERE ROUTINE_SCHEMA = DATABASE() AND ROUTINE_TYPE = 'PROCEDURE' AND ROUTINE_NAME = A_Name)
		WHEN 'TR' THEN (SELECT 1 FROM information_schema.TRIGGERS WHERE TRIGGER_SCHEMA = DATABASE() AND TRIGGER_NAME = A_Name)
	END);

INSERT sl_Bank VALUES (1, 10201026, 'PKO BP'), (2, 10501038, 'ING Bank Śląski'), (3, 11401010, 'mBank');
INSERT sl_GrupaKh VALUES (1, 'Hurtownie'), (2, 'Sklepy'), (3, 'Usługi');
INSERT sl_CechaKh VALUES (1, 'Stały klient'), (2, 'VIP'), (3, 'Eksport');
INSERT kh__Kontrahent VALUES (1, 'ALFA', 1, 0, 0), (2, '1005', 2, 0, 0), (3, 'GAMMA', NULL, 0, 0), (4, 'DELTA', 3, 0, 0),
	(5, 'ZABLOKOWANY', 1, 1, 0), (6, 'KOWALSKI', NULL, 0, 1);
INSERT kh_CechaKh (ck_IdKhnt, ck_IdCecha) VALUES (1, 1), (1, 2), (2, 3), (4, 1);
INSERT adr__Ewid (adr_Id, adr_IdObiektu, adr_TypAdresu, adr_Nazwa, adr_NIP) VALUES
	(1, 1, 8, 'Firma Testowa Sp. z o.o.', '111-222-33-44'),
	(2, 1, 1, 'Alfa Hurtownia', '525-000-10-01'), (3, 2, 1, 'Beta Sklep', '525-000-10-02'),
	(4, 3, 1, 'Gamma Usługi', '525 000 10 03'), (5, 4, 1, 'Delta Serwis', '5250001004'),
	(6, 5, 1, 'Zablokowany', '525-000-10-05'), (7, 6, 1, 'Jan Kowalski', '');
INSERT rb__RachBankowy (rb_Id, rb_Nazwa, rb_TypObiektu, rb_Numer, rb_Bank, rb_IBAN, rb_IdWaluty, rb_Podstawowy, rb_Status, rb_IdObiektu)
	VALUES (1, 'Rachunek', 1, '61109010140000071219812874', 'Santander', 1, 'PLN', 1, 'N', 4);
INSERT dok__Dokument VALUES (1, '2026-11-30', 1), (2, '2026-12-01', 2);
INSERT nz__Finanse VALUES (1, '2026-12-01');
