-- Sample data standing in for what the host program holds, to try this program with. Load it into
-- a database made from schema.sql:
--   sqlite3 Host.db < stubs/schema.sql && sqlite3 Host.db < stubs/sample-tournament.sql
-- One tournament, one league with two teams, two classes (B with an 80% handicap), seven players
-- and the round-robin games of both classes on courts 1 and 2. Class B plays the pacer (player
-- ID PPPPPP, who has no Players row).

INSERT INTO Tournaments VALUES ('T26014', 'Spring Ringer Classic', '2026-04-18 08:00:00', 'Springfield', 'IL', 'Pat Hughes');

INSERT INTO Leagues VALUES ('L26002', 'Tuesday Night League', 'Springfield', 'IL', 'Pat Hughes', 80, 40, 0, 'S');
INSERT INTO LeagueTeams VALUES ('L26002', 1);
INSERT INTO LeagueTeams VALUES ('L26002', 2);
INSERT INTO TeamPlayers VALUES (1, '100001');
INSERT INTO TeamPlayers VALUES (1, '100002');
INSERT INTO TeamPlayers VALUES (2, '100003');
INSERT INTO TeamPlayers VALUES (2, '100004');

INSERT INTO Players VALUES ('100001', 'Alan', 'Brooks', 'M', 'IL');
INSERT INTO Players VALUES ('100002', 'Carol', 'Dunn', 'W', 'IN');
INSERT INTO Players VALUES ('100003', 'Ed', 'Fischer', 'M', 'IL');
INSERT INTO Players VALUES ('100004', 'Gina', 'Hale', 'W', 'WI');
INSERT INTO Players VALUES ('100005', 'Ian', 'Jones', 'M', 'IL');
INSERT INTO Players VALUES ('100006', 'Kay', 'Lowe', 'W', 'MO');
INSERT INTO Players VALUES ('100007', 'Matt', 'O''Neil', 'M', 'IA');

INSERT INTO TournamentClasses VALUES ('T26014', 'A', 'Championship', '2026-04-18 08:00:00', 0, 40, 'R', 'S', 1, 2);
INSERT INTO TournamentClasses VALUES ('T26014', 'B', 'Handicap', '2026-04-18 08:00:00', 80, 40, 'P', 'S', 0, 1);

INSERT INTO TournamentEntrants VALUES ('T26014', '100001', 65.5, 'A', 1, -1, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO TournamentEntrants VALUES ('T26014', '100002', 58, 'A', 2, -1, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO TournamentEntrants VALUES ('T26014', '100003', 52.25, 'A', 3, -1, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO TournamentEntrants VALUES ('T26014', '100004', 47.75, 'A', 4, -1, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO TournamentEntrants VALUES ('T26014', '100005', 35, 'B', 1, -1, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO TournamentEntrants VALUES ('T26014', '100006', 28.5, 'B', 2, -1, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO TournamentEntrants VALUES ('T26014', '100007', 22, 'B', 3, -1, 0, 0, 0, 0, 0, 0, 0);

INSERT INTO TournamentSinglesRR (SanctionID, ClassID, Game, Court, Shoes, PlayerOneID, PlayerOnePoints, PlayerOneRingers, PlayerTwoID, PlayerTwoPoints, PlayerTwoRingers) VALUES
	('T26014', 'A', 1, '1', 40, '100001', 0, 0, '100004', 0, 0),
	('T26014', 'A', 1, '2', 40, '100002', 0, 0, '100003', 0, 0),
	('T26014', 'A', 2, '1', 40, '100001', 0, 0, '100003', 0, 0),
	('T26014', 'A', 2, '2', 40, '100004', 0, 0, '100002', 0, 0),
	('T26014', 'A', 3, '1', 40, '100001', 0, 0, '100002', 0, 0),
	('T26014', 'A', 3, '2', 40, '100003', 0, 0, '100004', 0, 0),
	('T26014', 'B', 1, '1', 40, '100005', 0, 0, 'PPPPPP', 0, 0),
	('T26014', 'B', 1, '2', 40, '100006', 0, 0, '100007', 0, 0),
	('T26014', 'B', 2, '1', 40, '100005', 0, 0, '100007', 0, 0),
	('T26014', 'B', 2, '2', 40, 'PPPPPP', 0, 0, '100006', 0, 0),
	('T26014', 'B', 3, '1', 40, '100005', 0, 0, '100006', 0, 0),
	('T26014', 'B', 3, '2', 40, '100007', 0, 0, 'PPPPPP', 0, 0);
