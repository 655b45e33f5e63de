-- BibliotekaWeb: schema and seed data for PostgreSQL.
-- Loaded with: psql -v ON_ERROR_STOP=1 -d biblioteka -f biblioteka.sql
-- Running it again drops everything and starts over.
-- Names are unquoted (PostgreSQL folds them to lower case); only "user" is quoted.

SET client_min_messages = warning;
DROP SCHEMA IF EXISTS public CASCADE;
CREATE SCHEMA public;

-- ---------------------------------------------------------------- libraries
CREATE TABLE KANTONI (
    ID_KANTONA      serial PRIMARY KEY,
    NAZIV_KANTONA   varchar(200) NOT NULL DEFAULT ''
);

CREATE TABLE KORISNICI_GRUPE (
    ID_GRUPE        serial PRIMARY KEY,
    NAZIV_GRUPE     varchar(200) NOT NULL DEFAULT ''
);

-- The libraries (the users of the desktop application).
CREATE TABLE KORISNICI (
    ID_BIBLIOTEKE    varchar(20) PRIMARY KEY,
    NAZIV_BIBLIOTEKE varchar(300) NOT NULL DEFAULT '',
    MATICNI_BROJ     varchar(50) DEFAULT '',
    POREZNI_BROJ     varchar(50) DEFAULT '',
    NAZIV_MJESTA     varchar(100) DEFAULT '',
    ADRESA           varchar(200) DEFAULT '',
    TELEFON          varchar(50) DEFAULT '',
    FAX              varchar(50) DEFAULT '',
    E_MAIL           varchar(100) DEFAULT '',
    WEB              varchar(200) DEFAULT '',
    ID_KANTONA       int,
    ID_GRUPE         int,
    active           boolean NOT NULL DEFAULT true
);

-- ---------------------------------------------------------------- news
CREATE TABLE VIJESTI (
    ID_VIJESTI            varchar(20) PRIMARY KEY,
    DATUM_VIJESTI         timestamp NOT NULL DEFAULT now(),
    NASLOV_VIJESTI        varchar(300) DEFAULT '',
    NASLOV_VIJESTI_HR     varchar(300) DEFAULT '',
    NASLOV_VIJESTI_SR     varchar(300) DEFAULT '',
    NASLOV_VIJESTI_EN     varchar(300) DEFAULT '',
    TEKST_VIJESTI         text DEFAULT '',
    TEKST_VIJESTI_HR      text DEFAULT '',
    TEKST_VIJESTI_SR      text DEFAULT '',
    TEKST_VIJESTI_EN      text DEFAULT '',
    DUGI_TEKST_VIJESTI    text DEFAULT '',
    DUGI_TEKST_VIJESTI_HR text DEFAULT '',
    DUGI_TEKST_VIJESTI_SR text DEFAULT '',
    DUGI_TEKST_VIJESTI_EN text DEFAULT '',
    active                boolean NOT NULL DEFAULT true
);

-- ---------------------------------------------------------------- registrations and serials
CREATE TABLE REGISTRATION_INFO (
    ID_KORISNIKA       varchar(20) NOT NULL,
    DATUM_REGISTRACIJE varchar(30) NOT NULL,
    VLASNIK_APLIKACIJE varchar(200) DEFAULT '',
    RADNA_STANICA      varchar(100) DEFAULT '',
    MAC_ADDRESS        varchar(50) DEFAULT '',
    MODUL              varchar(50) DEFAULT '',
    SERIAL             varchar(500) DEFAULT '',
    VALID_UNTIL        timestamp,
    VALID_UNTIL_USER   timestamp,
    LAST_CHECKED       timestamp,
    PRIMARY KEY (ID_KORISNIKA, DATUM_REGISTRACIJE)
);

CREATE TABLE REGISTRATION_EXCEEDED (
    ID             serial PRIMARY KEY,
    ID_KORISNIKA   varchar(20) NOT NULL,
    DATUM          timestamp NOT NULL DEFAULT now(),
    RADNA_STANICA  varchar(100) DEFAULT '',
    MAC_ADDRESS    varchar(50) DEFAULT '',
    MODUL          varchar(50) DEFAULT '',
    BROJ_LICENCI   int DEFAULT 0,
    NAPOMENA       varchar(500) DEFAULT ''
);

CREATE TABLE SERIAL_REQUEST (
    id                serial PRIMARY KEY,
    ID_BIBLIOTEKE     varchar(20) DEFAULT '',
    NAZIV_BIBLIOTEKE  varchar(300) DEFAULT '',
    APP_OWNER         varchar(200) DEFAULT '',
    WORKSTATION       varchar(100) DEFAULT '',
    MAC_ADDRESS       varchar(50) DEFAULT '',
    MODUL             varchar(50) DEFAULT '',
    USER_ADDRESS      varchar(200) DEFAULT '',
    USER_E_MAIL       varchar(100) DEFAULT '',
    USER_PHONE        varchar(50) DEFAULT '',
    SERIAL            varchar(500) DEFAULT '',
    DATUM_ZAHTJEVA    timestamp,
    DATUM_PREUZIMANJA timestamp,
    ODOBRENO          boolean NOT NULL DEFAULT false,
    PREUZETO          boolean NOT NULL DEFAULT false,
    IZMIRENE_OBAVEZE  boolean NOT NULL DEFAULT false
);

CREATE TABLE generated_serials (
    id          serial PRIMARY KEY,
    user_id     int,
    date        timestamp NOT NULL DEFAULT now(),
    workstation varchar(100) DEFAULT '',
    modul       varchar(50) DEFAULT '',
    app_owner   varchar(200) DEFAULT '',
    serial      varchar(500) DEFAULT ''
);

CREATE TABLE ERROR_LOG (
    ID            serial PRIMARY KEY,
    ID_KORISNIKA  varchar(20) DEFAULT '',
    DATUM         timestamp NOT NULL DEFAULT now(),
    RADNA_STANICA varchar(100) DEFAULT '',
    MODUL         varchar(50) DEFAULT '',
    GRESKA        text DEFAULT ''
);

-- ---------------------------------------------------------------- library data (sent by the libraries)
CREATE TABLE KATALOSKI_LISTICI (
    ID_BIBLIOTEKE         varchar(20) NOT NULL,
    ID_BIBLIOTECKE_GRADJE varchar(20) NOT NULL,
    INVENTARNI_BROJ       varchar(50) DEFAULT '',
    SIGNATURA             varchar(50) DEFAULT '',
    NASLOV                varchar(500) DEFAULT '',
    AUTORI                varchar(500) DEFAULT '',
    NASLOVI               varchar(1000) DEFAULT '',
    IZDAVAC               varchar(200) DEFAULT '',
    MJESTO_IZDAVANJA      varchar(100) DEFAULT '',
    GODINA_IZDAVANJA      varchar(10) DEFAULT '',
    ISBN                  varchar(30) DEFAULT '',
    KATALOSKI_LISTIC      text DEFAULT '',
    DATUM_UNOSA           timestamp(0) DEFAULT now(),
    PRIMARY KEY (ID_BIBLIOTEKE, ID_BIBLIOTECKE_GRADJE)
);

CREATE TABLE HRONOLOGIJA_OBRADE (
    ID                    serial PRIMARY KEY,
    ID_BIBLIOTEKE         varchar(20) NOT NULL,
    ID_BIBLIOTECKE_GRADJE varchar(20) NOT NULL,
    DATUM_OBRADE          timestamp(0) NOT NULL,
    OPERATER              varchar(100) DEFAULT '',
    VRSTA_OBRADE          varchar(100) DEFAULT ''
);

CREATE TABLE CLANOVI (
    ID_BIBLIOTEKE  varchar(20) NOT NULL,
    ID_CLANA       varchar(20) NOT NULL,
    IME            varchar(100) DEFAULT '',
    PREZIME        varchar(100) DEFAULT '',
    DATUM_RODJENJA date,
    ADRESA         varchar(200) DEFAULT '',
    TELEFON        varchar(50) DEFAULT '',
    E_MAIL         varchar(100) DEFAULT '',
    GRUPA_CLANOVA  varchar(100) DEFAULT '',
    DATUM_UPISA    date,
    PRIMARY KEY (ID_BIBLIOTEKE, ID_CLANA)
);

CREATE TABLE CLANARINE (
    ID_BIBLIOTEKE varchar(20) NOT NULL,
    ID_CLANA      varchar(20) NOT NULL,
    ID_CLANARINE  varchar(20) NOT NULL,
    DATUM_UPLATE  date NOT NULL,
    VAZI_DO       date,
    IZNOS         numeric(10,2) DEFAULT 0,
    PRIMARY KEY (ID_BIBLIOTEKE, ID_CLANA, ID_CLANARINE),
    FOREIGN KEY (ID_BIBLIOTEKE, ID_CLANA) REFERENCES CLANOVI ON DELETE CASCADE
);

CREATE TABLE POSUDBE (
    ID_BIBLIOTEKE         varchar(20) NOT NULL,
    ID_BIBLIOTECKE_GRADJE varchar(20) NOT NULL,
    ID_CLANA              varchar(20) NOT NULL,
    DATUM_POSUDBE         timestamp(0) NOT NULL,
    ROK_VRACANJA          date NOT NULL,
    DATUM_VRACANJA        timestamp(0),
    PRIMARY KEY (ID_BIBLIOTEKE, ID_BIBLIOTECKE_GRADJE, ID_CLANA, DATUM_POSUDBE)
);

CREATE TABLE DEZIDERATI (
    ID               serial PRIMARY KEY,
    ID_DEZIDERATA    varchar(20) DEFAULT '',
    ID_BIBLIOTEKE    varchar(20) DEFAULT '',
    ID_CLANA         varchar(20) DEFAULT '',
    CLAN             varchar(200) DEFAULT '',
    AUTOR            varchar(300) DEFAULT '',
    NASLOV           varchar(500) DEFAULT '',
    ISBN             varchar(30) DEFAULT '',
    IZDAVAC          varchar(200) DEFAULT '',
    MJESTO_IZDAVANJA varchar(100) DEFAULT '',
    GODINA_IZDAVANJA varchar(10) DEFAULT '',
    NAPOMENA         varchar(500) DEFAULT '',
    OBRADJEN         boolean NOT NULL DEFAULT false,
    DATUM_UNOSA      timestamp(0) DEFAULT now(),
    ID_OPERATERA     varchar(20) DEFAULT '',
    OPERATER         varchar(100) DEFAULT ''
);

CREATE TABLE PRIJEDLOZI_POHVALE_KRITIKE (
    ID_BIBLIOTEKE varchar(20) NOT NULL,
    ID_PRIJEDLOGA varchar(20) NOT NULL,
    DATUM_UNOSA   timestamp(0) NOT NULL,
    ID_CLANA      varchar(20) DEFAULT '',
    VRSTA         varchar(50) DEFAULT '',
    TEKST         text DEFAULT '',
    PRIMARY KEY (ID_BIBLIOTEKE, ID_PRIJEDLOGA, DATUM_UNOSA)
);

-- Connections of the desktop application (library activity log).
CREATE TABLE CONNECTION_INFO (
    ID_KORISNIKA    varchar(20) NOT NULL,
    DATUM_KONEKCIJE timestamp(0) NOT NULL,
    RADNA_STANICA   varchar(100) DEFAULT '',
    MODUL           varchar(50) DEFAULT '',
    IP_ADRESA       varchar(50) DEFAULT '',
    PRIMARY KEY (ID_KORISNIKA, DATUM_KONEKCIJE)
);

-- ---------------------------------------------------------------- web users and rights
CREATE TABLE "user" (
    user_id     serial PRIMARY KEY,
    username    varchar(100) NOT NULL UNIQUE,
    password    varchar(100) NOT NULL DEFAULT '',
    first_name  varchar(100) DEFAULT '',
    last_name   varchar(100) DEFAULT '',
    description varchar(500) DEFAULT '',
    user_type   int DEFAULT 1,
    active      boolean NOT NULL DEFAULT true,
    created_on  timestamp DEFAULT now()
);

CREATE TABLE user_group (
    user_group_id          serial PRIMARY KEY,
    user_group_name        varchar(100) NOT NULL DEFAULT '',
    user_group_description varchar(500) DEFAULT ''
);

CREATE TABLE functionality (
    functionality_id          serial PRIMARY KEY,
    functionality_key         int NOT NULL DEFAULT -1,
    functionality_description varchar(300) DEFAULT ''
);

CREATE TABLE user_in_group (
    user_id       int NOT NULL REFERENCES "user" ON DELETE CASCADE,
    user_group_id int NOT NULL REFERENCES user_group ON DELETE CASCADE,
    PRIMARY KEY (user_id, user_group_id)
);

CREATE TABLE access_right (
    user_group_id    int NOT NULL REFERENCES user_group ON DELETE CASCADE,
    functionality_id int NOT NULL REFERENCES functionality ON DELETE CASCADE,
    PRIMARY KEY (user_group_id, functionality_id)
);

CREATE TABLE user_in_library (
    user_id       int NOT NULL REFERENCES "user" ON DELETE CASCADE,
    ID_BIBLIOTEKE varchar(20) NOT NULL REFERENCES KORISNICI ON DELETE CASCADE,
    PRIMARY KEY (user_id, ID_BIBLIOTEKE)
);

CREATE TABLE user_activity_log (
    user_activity_log_id serial PRIMARY KEY,
    user_id              int,
    logged_on            timestamp NOT NULL DEFAULT now()
);

-- ---------------------------------------------------------------- views
-- Catalogue search: one row per catalogue record of an active library.
CREATE VIEW vwSearches AS
SELECT k.ID_BIBLIOTEKE || '-' || k.ID_BIBLIOTECKE_GRADJE AS RowKey,
       k.ID_BIBLIOTEKE, b.NAZIV_BIBLIOTEKE, k.ID_BIBLIOTECKE_GRADJE,
       k.NASLOV, k.AUTORI, k.NASLOVI, k.IZDAVAC, k.MJESTO_IZDAVANJA, k.GODINA_IZDAVANJA,
       k.ISBN, k.SIGNATURA, k.KATALOSKI_LISTIC
FROM KATALOSKI_LISTICI k JOIN KORISNICI b ON b.ID_BIBLIOTEKE = k.ID_BIBLIOTEKE
WHERE b.active;

-- The views below hold one row per web user and row of that user's libraries (USER_ID).
CREATE VIEW vwTitlesAuthors AS
SELECT ul.user_id || '-' || k.ID_BIBLIOTEKE || '-' || k.ID_BIBLIOTECKE_GRADJE AS RowKey,
       ul.user_id AS USER_ID, k.ID_BIBLIOTEKE, b.NAZIV_BIBLIOTEKE, k.ID_BIBLIOTECKE_GRADJE,
       k.NASLOV, k.AUTORI, k.NASLOVI, k.GODINA_IZDAVANJA
FROM KATALOSKI_LISTICI k JOIN KORISNICI b ON b.ID_BIBLIOTEKE = k.ID_BIBLIOTEKE
JOIN user_in_library ul ON ul.ID_BIBLIOTEKE = k.ID_BIBLIOTEKE;

CREATE VIEW vwLibraryMaterials AS
SELECT ul.user_id || '-' || k.ID_BIBLIOTEKE || '-' || k.ID_BIBLIOTECKE_GRADJE AS RowKey,
       ul.user_id AS USER_ID, k.ID_BIBLIOTEKE, b.NAZIV_BIBLIOTEKE, k.ID_BIBLIOTECKE_GRADJE,
       k.INVENTARNI_BROJ, k.SIGNATURA, k.NASLOV, k.AUTORI, k.IZDAVAC, k.MJESTO_IZDAVANJA,
       k.GODINA_IZDAVANJA, k.ISBN, k.DATUM_UNOSA
FROM KATALOSKI_LISTICI k JOIN KORISNICI b ON b.ID_BIBLIOTEKE = k.ID_BIBLIOTEKE
JOIN user_in_library ul ON ul.ID_BIBLIOTEKE = k.ID_BIBLIOTEKE;

CREATE VIEW vwProcessingHronologies AS
SELECT ul.user_id || '-' || h.ID AS RowKey,
       ul.user_id AS USER_ID, h.ID_BIBLIOTEKE, b.NAZIV_BIBLIOTEKE, h.ID_BIBLIOTECKE_GRADJE,
       k.NASLOV, k.AUTORI, h.DATUM_OBRADE, h.OPERATER, h.VRSTA_OBRADE
FROM HRONOLOGIJA_OBRADE h JOIN KORISNICI b ON b.ID_BIBLIOTEKE = h.ID_BIBLIOTEKE
LEFT JOIN KATALOSKI_LISTICI k ON k.ID_BIBLIOTEKE = h.ID_BIBLIOTEKE AND k.ID_BIBLIOTECKE_GRADJE = h.ID_BIBLIOTECKE_GRADJE
JOIN user_in_library ul ON ul.ID_BIBLIOTEKE = h.ID_BIBLIOTEKE;

CREATE VIEW vwLibraryMembers AS
SELECT ul.user_id || '-' || c.ID_BIBLIOTEKE || '-' || c.ID_CLANA AS RowKey,
       ul.user_id AS USER_ID, c.ID_BIBLIOTEKE, b.NAZIV_BIBLIOTEKE, c.ID_CLANA, c.IME, c.PREZIME,
       c.DATUM_RODJENJA, c.ADRESA, c.TELEFON, c.E_MAIL, c.GRUPA_CLANOVA, c.DATUM_UPISA
FROM CLANOVI c JOIN KORISNICI b ON b.ID_BIBLIOTEKE = c.ID_BIBLIOTEKE
JOIN user_in_library ul ON ul.ID_BIBLIOTEKE = c.ID_BIBLIOTEKE;

CREATE VIEW vwCheckouts AS
SELECT ul.user_id || '-' || p.ID_BIBLIOTEKE || '-' || p.ID_BIBLIOTECKE_GRADJE || '-' || p.ID_CLANA
           || '-' || to_char(p.DATUM_POSUDBE, 'YYYYMMDDHH24MISS') AS RowKey,
       ul.user_id AS USER_ID, p.ID_BIBLIOTEKE, b.NAZIV_BIBLIOTEKE, p.ID_BIBLIOTECKE_GRADJE,
       k.NASLOV, k.AUTORI, p.ID_CLANA, trim(coalesce(c.IME, '') || ' ' || coalesce(c.PREZIME, '')) AS CLAN,
       p.DATUM_POSUDBE, p.ROK_VRACANJA, p.DATUM_VRACANJA, p.DATUM_VRACANJA IS NOT NULL AS VRACENO
FROM POSUDBE p JOIN KORISNICI b ON b.ID_BIBLIOTEKE = p.ID_BIBLIOTEKE
LEFT JOIN KATALOSKI_LISTICI k ON k.ID_BIBLIOTEKE = p.ID_BIBLIOTEKE AND k.ID_BIBLIOTECKE_GRADJE = p.ID_BIBLIOTECKE_GRADJE
LEFT JOIN CLANOVI c ON c.ID_BIBLIOTEKE = p.ID_BIBLIOTEKE AND c.ID_CLANA = p.ID_CLANA
JOIN user_in_library ul ON ul.ID_BIBLIOTEKE = p.ID_BIBLIOTEKE;

-- Overdue checkouts: not returned and the due date has passed.
CREATE VIEW vwDelays AS
SELECT RowKey, USER_ID, ID_BIBLIOTEKE, NAZIV_BIBLIOTEKE, ID_BIBLIOTECKE_GRADJE, NASLOV, AUTORI,
       ID_CLANA, CLAN, DATUM_POSUDBE, ROK_VRACANJA, (current_date - ROK_VRACANJA) AS DANA_KASNJENJA
FROM vwCheckouts
WHERE DATUM_VRACANJA IS NULL AND ROK_VRACANJA < current_date;

CREATE VIEW vwDesiderats AS
SELECT ul.user_id || '-' || d.ID AS RowKey,
       ul.user_id AS USER_ID, d.ID, d.ID_DEZIDERATA, d.ID_BIBLIOTEKE, b.NAZIV_BIBLIOTEKE, d.ID_CLANA,
       d.CLAN, d.AUTOR, d.NASLOV, d.ISBN, d.IZDAVAC, d.MJESTO_IZDAVANJA, d.GODINA_IZDAVANJA,
       d.NAPOMENA, d.OBRADJEN, d.DATUM_UNOSA, d.ID_OPERATERA, d.OPERATER
FROM DEZIDERATI d JOIN KORISNICI b ON b.ID_BIBLIOTEKE = d.ID_BIBLIOTEKE
JOIN user_in_library ul ON ul.ID_BIBLIOTEKE = d.ID_BIBLIOTEKE;

CREATE VIEW vwUserFeedbacks AS
SELECT ul.user_id || '-' || f.ID_BIBLIOTEKE || '-' || f.ID_PRIJEDLOGA || '-' || to_char(f.DATUM_UNOSA, 'YYYYMMDDHH24MISS') AS RowKey,
       ul.user_id AS USER_ID, f.ID_BIBLIOTEKE, b.NAZIV_BIBLIOTEKE, f.ID_PRIJEDLOGA, f.DATUM_UNOSA,
       f.ID_CLANA, trim(coalesce(c.IME, '') || ' ' || coalesce(c.PREZIME, '')) AS CLAN, f.VRSTA, f.TEKST
FROM PRIJEDLOZI_POHVALE_KRITIKE f JOIN KORISNICI b ON b.ID_BIBLIOTEKE = f.ID_BIBLIOTEKE
LEFT JOIN CLANOVI c ON c.ID_BIBLIOTEKE = f.ID_BIBLIOTEKE AND c.ID_CLANA = f.ID_CLANA
JOIN user_in_library ul ON ul.ID_BIBLIOTEKE = f.ID_BIBLIOTEKE;

CREATE VIEW vwLibraryActivityLogs AS
SELECT ul.user_id || '-' || ci.ID_KORISNIKA || '-' || to_char(ci.DATUM_KONEKCIJE, 'YYYYMMDDHH24MISS') AS RowKey,
       ul.user_id AS USER_ID, ci.ID_KORISNIKA, b.NAZIV_BIBLIOTEKE, ci.DATUM_KONEKCIJE,
       ci.RADNA_STANICA, ci.MODUL, ci.IP_ADRESA
FROM CONNECTION_INFO ci JOIN KORISNICI b ON b.ID_BIBLIOTEKE = ci.ID_KORISNIKA
JOIN user_in_library ul ON ul.ID_BIBLIOTEKE = ci.ID_KORISNIKA;

-- Activity analyses: checkouts counted over all libraries of the user.
CREATE VIEW vwAnalysisActivityByAuthors AS
SELECT ul.user_id || '-' || md5(coalesce(k.AUTORI, '')) AS RowKey,
       ul.user_id AS USER_ID, coalesce(k.AUTORI, '') AS AUTORI, count(*)::int AS BROJ_POSUDBI
FROM POSUDBE p JOIN KATALOSKI_LISTICI k ON k.ID_BIBLIOTEKE = p.ID_BIBLIOTEKE AND k.ID_BIBLIOTECKE_GRADJE = p.ID_BIBLIOTECKE_GRADJE
JOIN user_in_library ul ON ul.ID_BIBLIOTEKE = p.ID_BIBLIOTEKE
GROUP BY ul.user_id, coalesce(k.AUTORI, '');

CREATE VIEW vwAnalysisActivityByTitles AS
SELECT ul.user_id || '-' || md5(coalesce(k.NASLOV, '')) AS RowKey,
       ul.user_id AS USER_ID, coalesce(k.NASLOV, '') AS NASLOV, count(*)::int AS BROJ_POSUDBI
FROM POSUDBE p JOIN KATALOSKI_LISTICI k ON k.ID_BIBLIOTEKE = p.ID_BIBLIOTEKE AND k.ID_BIBLIOTECKE_GRADJE = p.ID_BIBLIOTECKE_GRADJE
JOIN user_in_library ul ON ul.ID_BIBLIOTEKE = p.ID_BIBLIOTEKE
GROUP BY ul.user_id, coalesce(k.NASLOV, '');

CREATE VIEW vwAnalysisActivityByMembers AS
SELECT ul.user_id || '-' || p.ID_BIBLIOTEKE || '-' || p.ID_CLANA AS RowKey,
       ul.user_id AS USER_ID, p.ID_BIBLIOTEKE, b.NAZIV_BIBLIOTEKE, p.ID_CLANA,
       trim(coalesce(max(c.IME), '') || ' ' || coalesce(max(c.PREZIME), '')) AS CLAN, count(*)::int AS BROJ_POSUDBI
FROM POSUDBE p JOIN KORISNICI b ON b.ID_BIBLIOTEKE = p.ID_BIBLIOTEKE
LEFT JOIN CLANOVI c ON c.ID_BIBLIOTEKE = p.ID_BIBLIOTEKE AND c.ID_CLANA = p.ID_CLANA
JOIN user_in_library ul ON ul.ID_BIBLIOTEKE = p.ID_BIBLIOTEKE
GROUP BY ul.user_id, p.ID_BIBLIOTEKE, b.NAZIV_BIBLIOTEKE, p.ID_CLANA;

CREATE VIEW vwAnalysisActivityByMemberGroups AS
SELECT ul.user_id || '-' || md5(coalesce(c.GRUPA_CLANOVA, '')) AS RowKey,
       ul.user_id AS USER_ID, coalesce(c.GRUPA_CLANOVA, '') AS GRUPA_CLANOVA, count(*)::int AS BROJ_POSUDBI
FROM POSUDBE p LEFT JOIN CLANOVI c ON c.ID_BIBLIOTEKE = p.ID_BIBLIOTEKE AND c.ID_CLANA = p.ID_CLANA
JOIN user_in_library ul ON ul.ID_BIBLIOTEKE = p.ID_BIBLIOTEKE
GROUP BY ul.user_id, coalesce(c.GRUPA_CLANOVA, '');

-- ================================================================ seed data
INSERT INTO KANTONI (NAZIV_KANTONA) VALUES
    ('Kanton Sarajevo'), ('Tuzlanski kanton'), ('Zeničko-dobojski kanton'), ('Unsko-sanski kanton');

INSERT INTO KORISNICI_GRUPE (NAZIV_GRUPE) VALUES
    ('Narodne biblioteke'), ('Školske biblioteke'), ('Visokoškolske biblioteke');

INSERT INTO KORISNICI (ID_BIBLIOTEKE, NAZIV_BIBLIOTEKE, MATICNI_BROJ, POREZNI_BROJ, NAZIV_MJESTA, ADRESA,
                       TELEFON, FAX, E_MAIL, WEB, ID_KANTONA, ID_GRUPE, active) VALUES
    ('101', 'Narodna biblioteka Sarajevo', '4200001230001', '200001230001', 'Sarajevo', 'Ferhadija 12',
     '033 111 222', '033 111 223', 'info@nbs.ba', 'http://www.nbs.ba', 1, 1, true),
    ('102', 'Gradska biblioteka Tuzla', '4200004560002', '200004560002', 'Tuzla', 'Trg slobode 3',
     '035 222 333', '035 222 334', 'info@gbt.ba', 'http://www.gbt.ba', 2, 1, true),
    ('103', 'Biblioteka Gimnazije Zenica', '4200007890003', '200007890003', 'Zenica', 'Školska 5',
     '032 333 444', '', 'biblioteka@gimnazija-ze.ba', '', 3, 2, true);

INSERT INTO VIJESTI (ID_VIJESTI, DATUM_VIJESTI, NASLOV_VIJESTI, NASLOV_VIJESTI_HR, NASLOV_VIJESTI_SR, NASLOV_VIJESTI_EN,
                     TEKST_VIJESTI, TEKST_VIJESTI_HR, TEKST_VIJESTI_SR, TEKST_VIJESTI_EN,
                     DUGI_TEKST_VIJESTI, DUGI_TEKST_VIJESTI_HR, DUGI_TEKST_VIJESTI_SR, DUGI_TEKST_VIJESTI_EN, active) VALUES
    ('1', now() - interval '2 days',
     'Nova verzija programa Biblioteka', 'Nova inačica programa Biblioteka', 'Нова верзија програма Библиотека', 'New version of the Biblioteka program',
     'Objavljena je nova verzija programa.', 'Objavljena je nova inačica programa.', 'Објављена је нова верзија програма.', 'A new version of the program has been released.',
     '<p>Objavljena je nova verzija programa Biblioteka s novim izvještajima i bržom pretragom kataloga.</p>',
     '<p>Objavljena je nova inačica programa Biblioteka s novim izvješćima i bržim pretraživanjem kataloga.</p>',
     '<p>Објављена је нова верзија програма Библиотека са новим извјештајима и бржом претрагом каталога.</p>',
     '<p>A new version of the Biblioteka program is out, with new reports and a faster catalogue search.</p>', true),
    ('2', now() - interval '10 days',
     'Zajednički katalog biblioteka', 'Skupni katalog knjižnica', 'Заједнички каталог библиотека', 'Union catalogue of libraries',
     'Pretražite fondove svih biblioteka na jednom mjestu.', 'Pretražite fondove svih knjižnica na jednom mjestu.', 'Претражите фондове свих библиотека на једном мјесту.', 'Search the holdings of all libraries in one place.',
     '<p>Na portalu je dostupan zajednički katalog biblioteka koje koriste program Biblioteka.</p>',
     '<p>Na portalu je dostupan skupni katalog knjižnica koje koriste program Biblioteka.</p>',
     '<p>На порталу је доступан заједнички каталог библиотека које користе програм Библиотека.</p>',
     '<p>The portal offers a union catalogue of the libraries that use the Biblioteka program.</p>', true),
    ('3', now() - interval '30 days',
     'Seminar za bibliotekare', 'Seminar za knjižničare', 'Семинар за библиотекаре', 'Seminar for librarians',
     'Seminar o katalogizaciji održat će se u Sarajevu.', 'Seminar o katalogizaciji održat će se u Sarajevu.', 'Семинар о каталогизацији одржаће се у Сарајеву.', 'A cataloguing seminar will be held in Sarajevo.',
     '<p>Seminar o katalogizaciji monografskih publikacija održat će se u Narodnoj biblioteci Sarajevo.</p>',
     '<p>Seminar o katalogizaciji monografskih publikacija održat će se u Narodnoj knjižnici Sarajevo.</p>',
     '<p>Семинар о каталогизацији монографских публикација одржаће се у Народној библиотеци Сарајево.</p>',
     '<p>A seminar on cataloguing monographs will be held at the National Library Sarajevo.</p>', true),
    ('4', now() - interval '400 days',
     'Arhivirana vijest', 'Arhivirana vijest', 'Архивирана вијест', 'Archived news',
     'Ova vijest nije aktivna.', 'Ova vijest nije aktivna.', 'Ова вијест није активна.', 'This news item is not active.',
     '<p>Ova vijest nije aktivna.</p>', '<p>Ova vijest nije aktivna.</p>', '<p>Ова вијест није активна.</p>', '<p>This news item is not active.</p>', false);

INSERT INTO REGISTRATION_INFO (ID_KORISNIKA, DATUM_REGISTRACIJE, VLASNIK_APLIKACIJE, RADNA_STANICA, MAC_ADDRESS, MODUL,
                               SERIAL, VALID_UNTIL, VALID_UNTIL_USER, LAST_CHECKED) VALUES
    ('101', '2024-01-15', 'Narodna biblioteka Sarajevo', 'NBS-PC01', '00-1A-2B-3C-4D-01', 'BIBLIOTEKA', 'NBSPC01BIBLIOTEKA1A2B3C4D01',
     now() + interval '300 days', now() + interval '300 days', now() - interval '1 day'),
    ('101', '2024-02-01', 'Narodna biblioteka Sarajevo', 'NBS-PC02', '00-1A-2B-3C-4D-02', 'BIBLIOTEKA', 'NBSPC02BIBLIOTEKA1A2B3C4D02',
     now() + interval '300 days', now() + interval '300 days', now() - interval '2 days'),
    ('102', '2023-03-10', 'Gradska biblioteka Tuzla', 'GBT-PC01', '00-1A-2B-3C-4D-11', 'BIBLIOTEKA', 'GBTPC01BIBLIOTEKA1A2B3C4D11',
     now() - interval '20 days', now() - interval '20 days', now() - interval '25 days'),
    ('103', '2024-05-20', 'Biblioteka Gimnazije Zenica', 'GZE-PC01', '00-1A-2B-3C-4D-21', 'BIBLIOTEKA', 'GZEPC01BIBLIOTEKA1A2B3C4D21',
     now() + interval '150 days', now() + interval '150 days', now() - interval '3 days');

INSERT INTO REGISTRATION_EXCEEDED (ID_KORISNIKA, DATUM, RADNA_STANICA, MAC_ADDRESS, MODUL, BROJ_LICENCI, NAPOMENA) VALUES
    ('101', now() - interval '5 days', 'NBS-PC03', '00-1A-2B-3C-4D-03', 'BIBLIOTEKA', 2, 'Pokušaj registracije treće radne stanice'),
    ('102', now() - interval '15 days', 'GBT-PC02', '00-1A-2B-3C-4D-12', 'BIBLIOTEKA', 1, 'Pokušaj registracije druge radne stanice');

INSERT INTO SERIAL_REQUEST (ID_BIBLIOTEKE, NAZIV_BIBLIOTEKE, APP_OWNER, WORKSTATION, MAC_ADDRESS, MODUL, USER_ADDRESS,
                            USER_E_MAIL, USER_PHONE, SERIAL, DATUM_ZAHTJEVA, DATUM_PREUZIMANJA, ODOBRENO, PREUZETO, IZMIRENE_OBAVEZE) VALUES
    ('101', 'Narodna biblioteka Sarajevo', 'Narodna biblioteka Sarajevo', 'NBS-PC03', '00-1A-2B-3C-4D-03', 'BIBLIOTEKA',
     'Ferhadija 12, Sarajevo', 'info@nbs.ba', '033 111 222', '', now() - interval '4 days', NULL, false, false, true),
    ('103', 'Biblioteka Gimnazije Zenica', 'Biblioteka Gimnazije Zenica', 'GZE-PC01', '00-1A-2B-3C-4D-21', 'BIBLIOTEKA',
     'Školska 5, Zenica', 'biblioteka@gimnazija-ze.ba', '032 333 444', 'GZEPC01BIBLIOTEKA1A2B3C4D21', now() - interval '60 days',
     now() - interval '55 days', true, true, true);

INSERT INTO ERROR_LOG (ID_KORISNIKA, DATUM, RADNA_STANICA, MODUL, GRESKA) VALUES
    ('101', now() - interval '1 day', 'NBS-PC01', 'BIBLIOTEKA', 'Veza sa serverom je prekinuta tokom slanja podataka.'),
    ('102', now() - interval '3 days', 'GBT-PC01', 'BIBLIOTEKA', 'Registracija je istekla.'),
    ('103', now() - interval '7 days', 'GZE-PC01', 'BIBLIOTEKA', 'Neispravan format kataloškog listića.');

INSERT INTO KATALOSKI_LISTICI (ID_BIBLIOTEKE, ID_BIBLIOTECKE_GRADJE, INVENTARNI_BROJ, SIGNATURA, NASLOV, AUTORI, NASLOVI,
                               IZDAVAC, MJESTO_IZDAVANJA, GODINA_IZDAVANJA, ISBN, KATALOSKI_LISTIC, DATUM_UNOSA) VALUES
    ('101', '1', '1001', '821.163.4 SEL d', 'Derviš i smrt', 'Meša Selimović', 'Derviš i smrt',
     'Svjetlost', 'Sarajevo', '1966', '9958100011',
     'Selimović, Meša. Derviš i smrt : roman / Meša Selimović. - Sarajevo : Svjetlost, 1966. - 480 str.', now() - interval '200 days'),
    ('101', '2', '1002', '821.163.4 AND n', 'Na Drini ćuprija', 'Ivo Andrić', 'Na Drini ćuprija',
     'Prosveta', 'Beograd', '1945', '8607000022',
     'Andrić, Ivo. Na Drini ćuprija : roman / Ivo Andrić. - Beograd : Prosveta, 1945. - 390 str.', now() - interval '190 days'),
    ('101', '3', '1003', '821.163.4 AND p', 'Prokleta avlija', 'Ivo Andrić', 'Prokleta avlija',
     'Prosveta', 'Beograd', '1954', '8607000033',
     'Andrić, Ivo. Prokleta avlija / Ivo Andrić. - Beograd : Prosveta, 1954. - 130 str.', now() - interval '180 days'),
    ('102', '1', '2001', '821.163.4 AND n', 'Na Drini ćuprija', 'Ivo Andrić', 'Na Drini ćuprija',
     'Svjetlost', 'Sarajevo', '1988', '8601000044',
     'Andrić, Ivo. Na Drini ćuprija : roman / Ivo Andrić. - Sarajevo : Svjetlost, 1988. - 390 str.', now() - interval '150 days'),
    ('102', '2', '2002', '821.163.4 SEL t', 'Tvrđava', 'Meša Selimović', 'Tvrđava',
     'Svjetlost', 'Sarajevo', '1970', '8601000055',
     'Selimović, Meša. Tvrđava : roman / Meša Selimović. - Sarajevo : Svjetlost, 1970. - 440 str.', now() - interval '140 days'),
    ('103', '1', '3001', '821.163.4 SID p', 'Pobuna materije', 'Abdulah Sidran', 'Pobuna materije',
     'Buybook', 'Sarajevo', '2007', '9958630066',
     'Sidran, Abdulah. Pobuna materije / Abdulah Sidran. - Sarajevo : Buybook, 2007. - 200 str.', now() - interval '100 days'),
    ('103', '2', '3002', '821.163.4 KUL s', 'Sjećanja', 'Skender Kulenović', 'Sjećanja',
     'Veselin Masleša', 'Sarajevo', '1985', '8621000077',
     'Kulenović, Skender. Sjećanja / Skender Kulenović. - Sarajevo : Veselin Masleša, 1985. - 150 str.', now() - interval '90 days');

INSERT INTO HRONOLOGIJA_OBRADE (ID_BIBLIOTEKE, ID_BIBLIOTECKE_GRADJE, DATUM_OBRADE, OPERATER, VRSTA_OBRADE) VALUES
    ('101', '1', now() - interval '200 days', 'Amila', 'Unos'),
    ('101', '1', now() - interval '199 days', 'Amila', 'Katalogizacija'),
    ('101', '2', now() - interval '190 days', 'Edin', 'Unos'),
    ('102', '1', now() - interval '150 days', 'Lejla', 'Unos'),
    ('103', '1', now() - interval '100 days', 'Mirza', 'Unos');

INSERT INTO CLANOVI (ID_BIBLIOTEKE, ID_CLANA, IME, PREZIME, DATUM_RODJENJA, ADRESA, TELEFON, E_MAIL, GRUPA_CLANOVA, DATUM_UPISA) VALUES
    ('101', '1', 'Amar', 'Hadžić', '1990-04-12', 'Titova 5, Sarajevo', '061 111 111', 'amar@mail.ba', 'Zaposleni', current_date - 400),
    ('101', '2', 'Lejla', 'Begić', '2001-09-03', 'Zmaja od Bosne 8, Sarajevo', '061 222 222', 'lejla@mail.ba', 'Studenti', current_date - 300),
    ('102', '1', 'Emir', 'Mehić', '1955-01-20', 'Turalibegova 2, Tuzla', '062 333 333', '', 'Penzioneri', current_date - 500),
    ('102', '2', 'Selma', 'Kovač', '2003-06-15', 'Slatina 4, Tuzla', '062 444 444', 'selma@mail.ba', 'Studenti', current_date - 200),
    ('103', '1', 'Haris', 'Alić', '2008-02-28', 'Masarykova 10, Zenica', '063 555 555', '', 'Učenici', current_date - 100);

INSERT INTO CLANARINE (ID_BIBLIOTEKE, ID_CLANA, ID_CLANARINE, DATUM_UPLATE, VAZI_DO, IZNOS) VALUES
    ('101', '1', '1', current_date - 400, current_date - 35, 20.00),
    ('101', '1', '2', current_date - 35, current_date + 330, 20.00),
    ('101', '2', '1', current_date - 300, current_date + 65, 10.00),
    ('102', '1', '1', current_date - 500, current_date - 135, 5.00),
    ('102', '2', '1', current_date - 200, current_date + 165, 10.00),
    ('103', '1', '1', current_date - 100, current_date + 265, 0.00);

INSERT INTO POSUDBE (ID_BIBLIOTEKE, ID_BIBLIOTECKE_GRADJE, ID_CLANA, DATUM_POSUDBE, ROK_VRACANJA, DATUM_VRACANJA) VALUES
    ('101', '1', '1', date_trunc('second', now()) - interval '60 days', current_date - 45, date_trunc('second', now()) - interval '50 days'),
    ('101', '2', '1', date_trunc('second', now()) - interval '40 days', current_date - 25, NULL),
    ('101', '3', '2', date_trunc('second', now()) - interval '5 days', current_date + 10, NULL),
    ('101', '1', '2', date_trunc('second', now()) - interval '20 days', current_date - 5, NULL),
    ('102', '1', '1', date_trunc('second', now()) - interval '30 days', current_date - 15, NULL),
    ('102', '2', '2', date_trunc('second', now()) - interval '3 days', current_date + 12, NULL),
    ('103', '1', '1', date_trunc('second', now()) - interval '25 days', current_date - 10, NULL);

INSERT INTO DEZIDERATI (ID_DEZIDERATA, ID_BIBLIOTEKE, ID_CLANA, CLAN, AUTOR, NASLOV, ISBN, IZDAVAC, MJESTO_IZDAVANJA,
                        GODINA_IZDAVANJA, NAPOMENA, OBRADJEN, DATUM_UNOSA, ID_OPERATERA, OPERATER) VALUES
    ('1', '101', '2', 'Lejla Begić', 'Aleksandar Hemon', 'Projekat Lazarus', '9789958000088', 'Buybook', 'Sarajevo', '2009',
     'Traženo više puta', false, now() - interval '12 days', '1', 'Amila'),
    ('2', '102', '1', 'Emir Mehić', 'Dževad Karahasan', 'Istočni diwan', '9789958000099', 'Svjetlost', 'Sarajevo', '1989',
     '', true, now() - interval '40 days', '2', 'Lejla'),
    ('3', '103', '1', 'Haris Alić', 'Nura Bazdulj-Hubijar', 'Ruža od vjetra', '', 'Bosanska riječ', 'Tuzla', '2000',
     'Za lektiru', false, now() - interval '8 days', '3', 'Mirza');

INSERT INTO PRIJEDLOZI_POHVALE_KRITIKE (ID_BIBLIOTEKE, ID_PRIJEDLOGA, DATUM_UNOSA, ID_CLANA, VRSTA, TEKST) VALUES
    ('101', '1', date_trunc('second', now()) - interval '9 days', '1', 'Prijedlog', 'Produžiti radno vrijeme subotom.'),
    ('101', '2', date_trunc('second', now()) - interval '4 days', '2', 'Pohvala', 'Ljubazno osoblje i dobra čitaonica.'),
    ('102', '1', date_trunc('second', now()) - interval '6 days', '2', 'Kritika', 'Premalo primjeraka lektire.'),
    ('103', '1', date_trunc('second', now()) - interval '2 days', '1', 'Prijedlog', 'Nabaviti više stripova.');

INSERT INTO CONNECTION_INFO (ID_KORISNIKA, DATUM_KONEKCIJE, RADNA_STANICA, MODUL, IP_ADRESA) VALUES
    ('101', date_trunc('second', now()) - interval '1 day', 'NBS-PC01', 'BIBLIOTEKA', '10.0.0.11'),
    ('101', date_trunc('second', now()) - interval '2 days', 'NBS-PC02', 'BIBLIOTEKA', '10.0.0.12'),
    ('102', date_trunc('second', now()) - interval '3 days', 'GBT-PC01', 'BIBLIOTEKA', '10.0.1.11'),
    ('103', date_trunc('second', now()) - interval '4 days', 'GZE-PC01', 'BIBLIOTEKA', '10.0.2.11');

-- Web users. admin/admin is the administrator; korisnik/korisnik is a plain user.
INSERT INTO "user" (username, password, first_name, last_name, description, user_type, active) VALUES
    ('admin', 'admin', 'Administrator', 'Sistema', 'Administrator portala', 1, true),
    ('korisnik', 'korisnik', 'Amra', 'Hodžić', 'Bibliotekar', 1, true),
    ('neaktivan', 'neaktivan', 'Neaktivni', 'Korisnik', 'Nalog nije aktivan', 1, false);

INSERT INTO user_group (user_group_name, user_group_description) VALUES
    ('Administratori', 'Sva prava'),
    ('Bibliotekari', 'Podaci biblioteka, analize i izvještaji');

-- One functionality per group and item of the administration menu (Home.aspx matches
-- "GRUPA <group>" and "GRUPA <group> - <item>", ignoring spaces and case).
CREATE TEMP TABLE meni (grupa int, stavka int, opis text);
INSERT INTO meni VALUES
    (1, 0, 'GRUPA Administracija'),
    (1, 1, 'GRUPA Administracija - Korisnici'),
    (1, 2, 'GRUPA Administracija - Korisnici i biblioteke'),
    (1, 3, 'GRUPA Administracija - Kantoni'),
    (1, 4, 'GRUPA Administracija - Grupe biblioteka'),
    (1, 5, 'GRUPA Administracija - Biblioteke'),
    (1, 6, 'GRUPA Administracija - Vijesti'),
    (2, 0, 'GRUPA Registracije'),
    (2, 1, 'GRUPA Registracije - Registracije'),
    (2, 2, 'GRUPA Registracije - Prekoračenja registracija'),
    (2, 3, 'GRUPA Registracije - Zahtjevi za serijske brojeve'),
    (2, 4, 'GRUPA Registracije - Generisani serijski brojevi'),
    (3, 0, 'GRUPA Logovi'),
    (3, 1, 'GRUPA Logovi - Log grešaka'),
    (3, 2, 'GRUPA Logovi - Log aktivnosti korisnika'),
    (4, 0, 'GRUPA Biblioteka'),
    (4, 1, 'GRUPA Biblioteka - Log aktivnosti biblioteke'),
    (4, 2, 'GRUPA Biblioteka - Bibliotečka građa'),
    (4, 3, 'GRUPA Biblioteka - Članovi'),
    (4, 4, 'GRUPA Biblioteka - Posudbe'),
    (4, 5, 'GRUPA Biblioteka - Kašnjenja'),
    (4, 6, 'GRUPA Biblioteka - Deziderati'),
    (4, 7, 'GRUPA Biblioteka - Prijedlozi, pohvale i kritike'),
    (4, 8, 'GRUPA Biblioteka - Hronologija obrade'),
    (4, 9, 'GRUPA Biblioteka - Naslovi i autori'),
    (5, 0, 'GRUPA Analize'),
    (5, 1, 'GRUPA Analize - Aktivnost po autoru'),
    (5, 2, 'GRUPA Analize - Aktivnost po članu'),
    (5, 3, 'GRUPA Analize - Aktivnost po grupi članova'),
    (5, 4, 'GRUPA Analize - Aktivnost po naslovu'),
    (6, 0, 'GRUPA Izvještaji'),
    (6, 1, 'GRUPA Izvještaji - Cirkulacija'),
    (6, 2, 'GRUPA Izvještaji - Bibliotečka građa po bibliotekama'),
    (6, 3, 'GRUPA Izvještaji - Članovi po bibliotekama'),
    (6, 4, 'GRUPA Izvještaji - Spisak biblioteka'),
    (6, 5, 'GRUPA Izvještaji - Spisak naslova');

INSERT INTO functionality (functionality_key, functionality_description)
SELECT grupa * 100 + stavka, opis FROM meni ORDER BY grupa, stavka;

INSERT INTO user_in_group (user_id, user_group_id) VALUES (1, 1), (2, 2), (3, 2);

-- Administrators get every functionality.
INSERT INTO access_right (user_group_id, functionality_id) SELECT 1, functionality_id FROM functionality;
-- Librarians get the groups Biblioteka, Analize and Izvještaji, except the list of titles.
INSERT INTO access_right (user_group_id, functionality_id)
SELECT 2, functionality_id FROM functionality
WHERE functionality_key / 100 IN (4, 5, 6) AND functionality_key <> 605;

DROP TABLE meni;

INSERT INTO user_in_library (user_id, ID_BIBLIOTEKE) VALUES (1, '101'), (1, '102'), (2, '103');

INSERT INTO user_activity_log (user_id, logged_on) VALUES
    (1, now() - interval '2 days'), (2, now() - interval '1 day'), (1, now() - interval '3 hours');

INSERT INTO generated_serials (user_id, date, workstation, modul, app_owner, serial) VALUES
    (1, now() - interval '55 days', 'GZE-PC01', 'BIBLIOTEKA', 'Biblioteka Gimnazije Zenica', 'GZEPC01BIBLIOTEKA1A2B3C4D21'),
    (1, now() - interval '10 days', 'NBS-PC02', 'BIBLIOTEKA', 'Narodna biblioteka Sarajevo', 'NBSPC02BIBLIOTEKA1A2B3C4D02');
