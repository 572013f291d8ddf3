-- Content of the stand-in sync server's database file selmetra_mobile: the schema of every table
-- and column that 001's queries read, the sync users, and a little content in cultures
-- 1 en_GB, 2 de_DE and 3 fr_FR. TextCategory: 1 RecommendedInstruments, 2 Norms, 3 Summary,
-- 4 InDetail, 5 Introduction, 6 Caution, 7 Warning, 8 Note.
CREATE TABLE users (username TEXT PRIMARY KEY, password TEXT NOT NULL);
CREATE TABLE syncMeasurement (Id INTEGER PRIMARY KEY, CultureId INTEGER, ParentId INTEGER, Title TEXT, SubMeasurements INTEGER);
CREATE TABLE syncMeasurementStep (Id INTEGER PRIMARY KEY, MeasurementId INTEGER, Step INTEGER, TextOrder INTEGER, TextCategory INTEGER,
  Title TEXT, SubTitle TEXT, TextBeforeImage TEXT, Image BLOB, TextAfterImage TEXT, ValueText TEXT, Value TEXT, KnowledgeId INTEGER);
CREATE TABLE syncKnowledgeCategory (Id INTEGER PRIMARY KEY, CultureId INTEGER, Name TEXT);
CREATE TABLE syncKnowledge (Id INTEGER PRIMARY KEY, CultureId INTEGER, KnowledgeCategoryId INTEGER, Title TEXT);
CREATE TABLE syncKnowledgeText (Id INTEGER PRIMARY KEY, KnowledgeId INTEGER, TextOrder INTEGER, TextCategory INTEGER,
  Title TEXT, SubTitle TEXT, TextBeforeImage TEXT, Image BLOB, TextAfterImage TEXT, ValueText TEXT, Value TEXT);
CREATE TABLE syncKnowledgePdf (Id INTEGER PRIMARY KEY, KnowledgeId INTEGER, Name TEXT, ArticleId TEXT);

INSERT INTO users VALUES ('ios_client', 'PASSWORD_PLACEHOLDER'), ('ios_client_de', 'PASSWORD_PLACEHOLDER'), ('ios_client_fr', 'PASSWORD_PLACEHOLDER');

INSERT INTO syncMeasurement VALUES
  (101, 1, 0, 'Insulation resistance', 2), (102, 1, 101, 'Insulation L-N', 0), (103, 1, 101, 'Insulation L-PE', 0),
  (104, 1, 0, 'Loop impedance', 0), (105, 1, 0, 'RCD trip time', 0),
  (201, 2, 0, 'Isolationswiderstand', 2), (202, 2, 201, 'Isolation L-N', 0), (203, 2, 201, 'Isolation L-PE', 0),
  (204, 2, 0, 'Schleifenimpedanz', 0), (205, 2, 0, 'RCD-Auslösezeit', 0),
  (301, 3, 0, 'Résistance d''isolement', 2), (302, 3, 301, 'Isolement L-N', 0), (303, 3, 301, 'Isolement L-PE', 0),
  (304, 3, 0, 'Impédance de boucle', 0), (305, 3, 0, 'Temps de déclenchement DDR', 0);

INSERT INTO syncMeasurementStep VALUES
  (1001, 104, 1, 1, 5, 'Introduction', NULL, 'Switch off the circuit before connecting the tester''s leads.', X'89504E470D0A1A0A0000000D4948445200000004000000040802000000269309290000001049444154789C6330683800470CC471004D521701C3D4E7150000000049454E44AE426082', '• Connect L to the phase
• Connect PE to earth', NULL, NULL, 0),
  (1002, 104, 1, 2, 1, 'Recommended instruments', NULL, '• Installation tester
• Test leads with probes', NULL, NULL, NULL, NULL, 0),
  (1003, 104, 2, 1, 2, 'Limit values', NULL, 'Compare the reading with the table of the norm.', NULL, NULL, 'Maximum Zs', '1.44 Ohm', 0),
  (1004, 104, 2, 2, 6, 'Caution', NULL, 'Live parts may be exposed during the test.', NULL, NULL, NULL, NULL, 0),
  (1005, 104, 2, 3, 7, 'Warning', NULL, 'Never touch the probes while testing.', NULL, NULL, NULL, NULL, 0),
  (1006, 104, 3, 1, 3, 'Summary', NULL, 'Record the loop impedance for every circuit.', NULL, NULL, NULL, NULL, 111),
  (1007, 104, 3, 2, 4, 'In detail', NULL, 'A high loop impedance slows the protective device.', NULL, NULL, NULL, NULL, 0),
  (1008, 104, 3, 3, 8, 'Note', NULL, 'Repeat the test after any repair.', NULL, NULL, NULL, NULL, 0),
  (1011, 102, 1, 1, 5, 'Introduction', NULL, 'Measure between line and neutral at 500 V.', X'89504E470D0A1A0A0000000D4948445200000004000000040802000000269309290000001049444154789C6330683800470CC471004D521701C3D4E7150000000049454E44AE426082', NULL, NULL, NULL, 0),
  (1012, 102, 2, 1, 2, 'Limit values', NULL, NULL, NULL, NULL, 'Minimum', '1 MOhm', 112),
  (1021, 103, 1, 1, 5, 'Introduction', NULL, 'Measure between line and protective earth.', NULL, NULL, NULL, NULL, 0),
  (1031, 105, 1, 1, 5, 'Introduction', NULL, 'Press the test button of the RCD first.', NULL, NULL, NULL, NULL, 0),
  (1032, 105, 2, 1, 2, 'Limit values', NULL, NULL, NULL, NULL, 'Maximum trip time', '300 ms', 0),
  (2001, 204, 1, 1, 5, 'Einleitung', NULL, 'Schalten Sie den Stromkreis vor dem Anschluss ab.', X'89504E470D0A1A0A0000000D4948445200000004000000040802000000269309290000001049444154789C6330683800470CC471004D521701C3D4E7150000000049454E44AE426082', '• L an die Phase
• PE an Erde', NULL, NULL, 0),
  (2002, 204, 2, 1, 2, 'Grenzwerte', NULL, 'Vergleichen Sie den Messwert mit der Norm.', NULL, NULL, 'Maximale Zs', '1,44 Ohm', 211),
  (2011, 202, 1, 1, 5, 'Einleitung', NULL, 'Messen Sie zwischen Leiter und Neutralleiter.', NULL, NULL, NULL, NULL, 0),
  (2021, 203, 1, 1, 5, 'Einleitung', NULL, 'Messen Sie zwischen Leiter und Schutzleiter.', NULL, NULL, NULL, NULL, 0),
  (2031, 205, 1, 1, 5, 'Einleitung', NULL, 'Drücken Sie zuerst die Prüftaste.', NULL, NULL, NULL, NULL, 0),
  (3001, 304, 1, 1, 5, 'Introduction', NULL, 'Coupez le circuit avant de brancher le testeur.', X'89504E470D0A1A0A0000000D4948445200000004000000040802000000269309290000001049444154789C6330683800470CC471004D521701C3D4E7150000000049454E44AE426082', '• L sur la phase
• PE sur la terre', NULL, NULL, 0),
  (3002, 304, 2, 1, 2, 'Valeurs limites', NULL, 'Comparez la mesure avec la norme.', NULL, NULL, 'Zs maximale', '1,44 Ohm', 311),
  (3011, 302, 1, 1, 5, 'Introduction', NULL, 'Mesurez entre phase et neutre.', NULL, NULL, NULL, NULL, 0),
  (3021, 303, 1, 1, 5, 'Introduction', NULL, 'Mesurez entre phase et terre.', NULL, NULL, NULL, NULL, 0),
  (3031, 305, 1, 1, 5, 'Introduction', NULL, 'Appuyez d''abord sur le bouton de test.', NULL, NULL, NULL, NULL, 0);

INSERT INTO syncKnowledgeCategory VALUES
  (11, 1, 'Basics'), (12, 1, 'Safety'), (21, 2, 'Grundlagen'), (22, 2, 'Sicherheit'), (31, 3, 'Notions de base'), (32, 3, 'Sécurité');

INSERT INTO syncKnowledge VALUES
  (111, 1, 11, 'Earthing systems'), (112, 1, 11, 'Insulation explained'), (113, 1, 12, 'Working safely'),
  (211, 2, 21, 'Erdungssysteme'), (212, 2, 21, 'Isolation erklärt'), (213, 2, 22, 'Sicher arbeiten'),
  (311, 3, 31, 'Schémas de liaison à la terre'), (312, 3, 31, 'L''isolement expliqué'), (313, 3, 32, 'Travailler en sécurité');

INSERT INTO syncKnowledgeText VALUES
  (5001, 111, 1, 5, 'TN and TT systems', NULL, 'In a TN system the earth is carried by the supply.', X'89504E470D0A1A0A0000000D4948445200000004000000040802000000269309290000001049444154789C6330683800470CC471004D521701C3D4E7150000000049454E44AE426082', '• TN-S
• TN-C-S
• TT', NULL, NULL),
  (5002, 111, 2, 4, 'Why it matters', NULL, 'The earthing system decides the loop impedance limits.', NULL, NULL, NULL, NULL),
  (5003, 112, 1, 5, 'Insulation', NULL, 'Insulation keeps current inside the conductors.', NULL, NULL, NULL, NULL),
  (5004, 113, 1, 3, 'Five safety rules', NULL, '• Disconnect
• Secure against reconnection
• Verify absence of voltage', NULL, NULL, NULL, NULL),
  (5011, 211, 1, 5, 'TN- und TT-Systeme', NULL, 'Im TN-System kommt die Erde vom Versorger.', NULL, NULL, NULL, NULL),
  (5012, 212, 1, 5, 'Isolation', NULL, 'Die Isolation hält den Strom im Leiter.', NULL, NULL, NULL, NULL),
  (5013, 213, 1, 3, 'Fünf Sicherheitsregeln', NULL, '• Freischalten
• Gegen Wiedereinschalten sichern', NULL, NULL, NULL, NULL),
  (5021, 311, 1, 5, 'Schémas TN et TT', NULL, 'Dans un schéma TN la terre vient du réseau.', NULL, NULL, NULL, NULL),
  (5022, 312, 1, 5, 'Isolement', NULL, 'L''isolement garde le courant dans les conducteurs.', NULL, NULL, NULL, NULL),
  (5023, 313, 1, 3, 'Cinq règles de sécurité', NULL, '• Séparer
• Condamner', NULL, NULL, NULL, NULL);

INSERT INTO syncKnowledgePdf VALUES (1, 111, 'Earthing guide (PDF)', '4711'), (2, 211, 'Erdungsleitfaden (PDF)', '4712'), (3, 311, 'Guide de mise à la terre (PDF)', '4713');
