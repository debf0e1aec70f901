-- Zastępcze dane przykładowe (stand-in sample data) wierszy, które zapisują inne moduły SelroTro:
-- trasy, dostawy, kontrahenci, użytkownicy i prawa, dokumenty sprzedaży, WZ i skany LZ.
-- Bez list przewozowych (dok_lp): te tworzą testy i użytkownicy. Daty liczone od dnia wczytania.

INSERT INTO trasy (trasa_id, symbol, nazwa) VALUES
(1, 'T01', 'Trasa północ'),
(2, 'T02', 'Trasa południe'),
(3, 'T03', 'Trasa miasto');

INSERT INTO dostawy (dostawa_id, nazwa, godzina) VALUES
(1, 'Poranna', '08:00'),
(2, 'Popołudniowa', '14:00');

INSERT INTO kontrahenci (kontr_id, skrot, nazwa) VALUES
(1, 'ABAKUS', 'Abakus Sp. z o.o.'),
(2, 'BARTEX', 'Bartex Hurtownia Spożywcza'),
(3, 'CEZAR', 'Sklep Cezar Jan Cezarski'),
(4, 'DOMEX', 'Domex s.c.'),
(5, 'ELTRANS', 'Eltrans Sp. j.');

INSERT INTO uzytkownicy (uzyt_id, nazwa) VALUES
(1, 'Jan Kowalski'),
(2, 'Anna Nowak');

INSERT INTO prawa (uzyt_id, kod) VALUES
(1, 'LPS');

INSERT INTO dok_sprzedazy (doksp_id, numer, data_wystawienia, kontr_id, sposob_platnosci, do_zaplaty) VALUES
(1, 'FA/101', current_date + time '08:10', 1, 'gotówka', 1230.00),
(2, 'FA/102', current_date + time '08:20', 2, 'przelew', 480.50),
(3, 'FA/103', current_date - 1 + time '12:00', 3, 'gotówka', 960.00),
(4, 'FK/11', current_date + time '09:00', 1, 'gotówka', -120.00),
(5, 'FA/104', current_date - 10 + time '10:30', 4, 'pobranie', 310.00),
(6, 'FA/105', current_date + time '07:45', 5, 'przelew', 640.00);

-- T01 Poranna, filia 1: WZ 1, 2, 4 zeskanowane; 3, 5 nie.
-- T02 Popołudniowa, filia 1: WZ 6, 8 zeskanowane; 7 nie.
-- T01 Popołudniowa, filia 1: WZ 9 zeskanowana.
-- T01 Poranna, filia 2: WZ 10 zeskanowana; 11 nie.
INSERT INTO wydania (wydanie_id, numer, data_wystawienia, kontr_id, trasa_id, dostawa_id, filia_id, doksp_id, do_zaplaty, sposob_platnosci) VALUES
(1, 'WZ/1001', current_date + time '08:15', 1, 1, 1, 1, 1, 800.00, 'gotówka'),
(2, 'WZ/1002', current_date + time '08:16', 1, 1, 1, 1, 1, 430.00, 'gotówka'),
(3, 'WZ/1003', current_date + time '08:25', 2, 1, 1, 1, 2, 480.50, 'przelew'),
(4, 'WZ/1004', current_date - 1 + time '12:05', 3, 1, 1, 1, 3, 960.00, 'gotówka'),
(5, 'WZ/1005', current_date + time '09:30', 3, 1, 1, 1, NULL, 150.00, 'gotówka'),
(6, 'WZ/1006', current_date - 10 + time '10:35', 4, 2, 2, 1, 5, 310.00, 'pobranie'),
(7, 'WZ/1007', current_date + time '11:00', 2, 2, 2, 1, NULL, 95.00, 'gotówka'),
(8, 'WZ/1008', current_date + time '11:20', 4, 2, 2, 1, NULL, 205.40, 'pobranie'),
(9, 'WZ/1009', current_date + time '12:40', 5, 1, 2, 1, 6, 640.00, 'przelew'),
(10, 'WZ/2001', current_date + time '07:50', 5, 1, 1, 2, NULL, 330.00, 'gotówka'),
(11, 'WZ/2002', current_date + time '07:55', 1, 1, 1, 2, NULL, 120.00, 'gotówka');

INSERT INTO lz_pozycje (lz_id, wydanie_id, doklp_id) VALUES
(1, 1, NULL),
(2, 2, NULL),
(3, 4, NULL),
(4, 6, NULL),
(5, 8, NULL),
(6, 9, NULL),
(7, 10, NULL);
ALTER SEQUENCE lz_pozycje_lz_id_seq RESTART WITH 8;
