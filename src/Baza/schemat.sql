-- Schemat bazy modułu "Listy przewozowe (Rynek)" (PostgreSQL).
-- Tabele trasy..lz_pozycje zapisują inne moduły ERP; dane przykładowe: stubs/dane_przykladowe.sql.

CREATE TABLE komunikaty (nr int PRIMARY KEY, tekst varchar(500) NOT NULL);
CREATE TABLE uzytkownicy (uzyt_id int PRIMARY KEY, nazwa varchar(100) NOT NULL);
CREATE TABLE prawa (uzyt_id int NOT NULL REFERENCES uzytkownicy, kod varchar(20) NOT NULL, PRIMARY KEY (uzyt_id, kod));
CREATE TABLE trasy (trasa_id int PRIMARY KEY, symbol varchar(20) NOT NULL, nazwa varchar(100) NOT NULL);
CREATE TABLE dostawy (dostawa_id int PRIMARY KEY, nazwa varchar(100) NOT NULL, godzina varchar(5) NOT NULL);
CREATE TABLE kontrahenci (kontr_id int PRIMARY KEY, skrot varchar(50) NOT NULL, nazwa varchar(200) NOT NULL);
CREATE TABLE dok_sprzedazy (
    doksp_id int PRIMARY KEY,
    numer varchar(30) NOT NULL,
    data_wystawienia timestamp NOT NULL,
    kontr_id int NOT NULL REFERENCES kontrahenci,
    sposob_platnosci varchar(30) NOT NULL,
    do_zaplaty numeric(12,2) NOT NULL);
CREATE TABLE wydania (
    wydanie_id int PRIMARY KEY,
    numer varchar(30) NOT NULL,
    data_wystawienia timestamp NOT NULL,
    kontr_id int NOT NULL REFERENCES kontrahenci,
    trasa_id int NOT NULL REFERENCES trasy,
    dostawa_id int NOT NULL REFERENCES dostawy,
    filia_id int NOT NULL,
    doksp_id int REFERENCES dok_sprzedazy,
    do_zaplaty numeric(12,2) NOT NULL,
    sposob_platnosci varchar(30) NOT NULL);
CREATE TABLE dok_lp (
    doklp_id serial PRIMARY KEY,
    numer varchar(30) NOT NULL,
    rodzaj char(1) NOT NULL CHECK (rodzaj IN ('L', 'K')),
    data_utworzenia timestamp NOT NULL DEFAULT now(),
    trasa_id int NOT NULL REFERENCES trasy,
    uzyt_id int NOT NULL REFERENCES uzytkownicy,
    filia_id int NOT NULL,
    uwagi varchar(200) NOT NULL DEFAULT '',
    koryg_doklp_id int REFERENCES dok_lp);
CREATE TABLE lz_pozycje (
    lz_id serial PRIMARY KEY,
    wydanie_id int NOT NULL REFERENCES wydania,
    doklp_id int REFERENCES dok_lp);
CREATE TABLE dok_lp_pozycje (
    pozlp_id serial PRIMARY KEY,
    doklp_id int NOT NULL REFERENCES dok_lp,
    wydanie_id int REFERENCES wydania,
    doksp_id int REFERENCES dok_sprzedazy,
    do_zaplaty numeric(12,2) NOT NULL,
    do_zaplaty_przed numeric(12,2),
    koryg_pozlp_id int REFERENCES dok_lp_pozycje);
CREATE TABLE wydruki (
    wydruk_id serial PRIMARY KEY,
    doklp_id int NOT NULL REFERENCES dok_lp,
    typ char(1) NOT NULL,
    komputer varchar(100) NOT NULL,
    uzyt_id int NOT NULL,
    filia_id int NOT NULL,
    data timestamp NOT NULL DEFAULT now());

INSERT INTO komunikaty (nr, tekst) VALUES
(102, 'Data utworzenia'),
(107, 'Kontrahent'),
(109, 'Zamknij'),
(133, 'Użytkownik'),
(184, 'Lista dokumentów'),
(187, 'Data wystawienia'),
(328, 'Skrót'),
(359, 'Pozycje'),
(377, 'Korekta'),
(444, 'Dostawa'),
(481, 'Korekty dla dokumentu'),
(553, 'Niepoprawna kwota!'),
(589, 'Wydrukuj'),
(606, 'Numer dokumentu'),
(726, 'Wystaw korektę'),
(967, 'Data od'),
(968, 'Data do'),
(1106, 'Wydruk'),
(1547, 'Wartość'),
(1572, 'Numer WZ'),
(1573, 'Data wystawienia'),
(1574, 'Numer dokumentu sprzedaży'),
(1575, 'Sposób płatności'),
(1576, 'Do zapłaty'),
(1577, 'Proszę wybrać trasę i dostawę!'),
(1578, 'Proszę wybrać trasę i dostawę, aby pokazać niewydane LZ!'),
(1579, 'Lista przewozowa została wystawiona.'),
(1581, 'Listy przewozowe'),
(1582, 'Pokaż niewydane LZ'),
(1623, 'Pozycje już korygowane (korygować można je tylko pojedynczo): '),
(1624, 'Nie udało się wystawić listy przewozowej!'),
(1625, 'Numer FA/FK'),
(1626, 'Dodaj dokument sprzedaży'),
(1627, 'Proszę wybrać kontrahenta lub wpisać numer dokumentu!'),
(1628, 'Numer dokumentu musi mieć co najmniej 2 znaki!'),
(1629, 'Korekta do: '),
(1630, 'Usuń dokument z LP'),
(1631, 'Zmiana należności "do zapłaty"'),
(1632, 'Do zapłaty przed'),
(1633, 'Do zapłaty'),
(1634, 'Tej pozycji nie można korygować: nie jest dokumentem WZ albo została już usunięta z LP.'),
(1635, 'Nie znaleziono pozycji listy przewozowej!'),
(1636, 'Wydruk został zlecony.'),
(1637, 'Nie udało się zlecić wydruku!'),
(1638, 'Korekta została wystawiona.'),
(1639, 'Nie udało się wystawić korekty!'),
(1640, 'Wystaw LP'),
(1691, 'Korekta całego dokumentu'),
(1692, 'Korekta pozycji kontrahenta'),
(1693, 'Korekta pozycji');
