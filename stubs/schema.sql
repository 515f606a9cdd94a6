-- Stand-in for the host program's empty Access database: every table and column that this
-- program reads or writes, with Jet's type names. For the sqlite3 shell:
--   sqlite3 HSMaster.db < stubs/schema.sql
-- It is at version 11.2, so TestConnection and TestRemoteConnection take it to 11.3 (they add
-- LeagueScores.GameID).

CREATE TABLE Tournaments (SanctionID Text, [Name] Text, [Date] DateTime, City Text, State Text, Director Text);

CREATE TABLE Leagues (SanctionID Text, [Name] Text, City Text, State Text, Director Text,
	HandicapPct Long, Shoes Long, Cancellation YesNo DEFAULT 0, PlayFormat Text);

CREATE TABLE LeagueTeams (SanctionID Text, TeamID Long);

CREATE TABLE TeamPlayers (TeamID Long, PlayerID Text);

CREATE TABLE LeagueScores (SanctionID Text, PlayerID Text, TeamID Long, [Date] DateTime,
	Points Short, Shoes Short, Ringers Short, WinLoss Text, Handicap Short);

CREATE TABLE Players (PlayerID Text, FirstName Text, LastName Text, Category Text, State Text DEFAULT '');

CREATE TABLE TournamentClasses (SanctionID Text, ClassID Text, [Name] Text, [DateTime] DateTime,
	HandicapPct Long, Shoes Long, RankMethod Text, PlayFormat Text, ChampionshipClass YesNo DEFAULT 0,
	PlacesPaidOut Short);

CREATE TABLE TournamentEntrants (SanctionID Text, PlayerID Text, RingerPercent Single, ClassID Text,
	Seed Short, Paid YesNo DEFAULT 0, TotalShoes Short, TotalRingers Short, TotalPoints Short,
	TotalWins Short, TotalLosses Short, HeadToHead Short, HiGame Short);

CREATE TABLE TournamentSinglesRR (SanctionID Text, ClassID Text, Game Short, Court Text, Shoes Short,
	PlayerOneID Text, PlayerOnePoints Short, PlayerOneRingers Short,
	PlayerTwoID Text, PlayerTwoPoints Short, PlayerTwoRingers Short,
	PlayerOneForfeit YesNo DEFAULT 0, PlayerTwoForfeit YesNo DEFAULT 0, Approved YesNo DEFAULT 0,
	ScorekeeperName Text, GameID INTEGER PRIMARY KEY AUTOINCREMENT);

-- Jet keeps a true Yes/No value as -1, and RankClass picks approved games by Approved = -1.
CREATE TRIGGER TournamentSinglesRR_Approved AFTER UPDATE OF Approved ON TournamentSinglesRR
	WHEN NEW.Approved NOT IN (0, -1)
	BEGIN UPDATE TournamentSinglesRR SET Approved = -1 WHERE GameID = NEW.GameID; END;

CREATE TABLE ScoreSheet (GameID Long, Frame Short, PlayerNumber Byte, CalledScore Byte,
	Constraint ScoreSheet_PK Primary Key (GameID, Frame));

CREATE TABLE SystemSettings (SettingID Long, SettingValue Text);
INSERT INTO SystemSettings VALUES (0, '11.2');
