/*
 * Reads and writes tournament, league, player and game data in a local Jet database through OleDb,
 * copies it to and from a host database, a station database and comma-separated score files, and
 * keeps a frame-by-frame score sheet for the game in play. Static fields hold the session's
 * selection and connection strings and are shared by every instance. Each instance carries the
 * current game's gameID and frame counter, so LoadGameID and then LoadScoresheet must run before
 * AddScore, UpdateScore, DeleteFrame or RemoveLastScore. Each database method opens its own
 * connection and builds its SQL as text, quoting most text values with SqlText. A finished game is
 * reported to the host by UpdateHost, locally by UpdateRoundRobin, or through a file written by
 * UpdateHostFile and applied by LoadScoresheetFromFile, and RankClass turns approved games into
 * standings.
 */
using System;

using System.Collections;
using System.Data;
using System.Data.OleDb;

namespace HSScoreKeeper
{
	/// <summary>
	/// Summary description for DataAccess.
	/// </summary>
	public class DataAccess
	{
		/// <summary>
		/// Jet OLE DB prefix. dbConnectString, dbRemoteConnectString and the station string given
		/// to SyncStation are appended directly after "Data Source=", so each must begin with the
		/// database path and may carry further options after it.
		/// </summary>
		const string dbConnectInfo = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=";
		/// <summary>
		/// Tail of the local database connection string. It is static, so every DataAccess instance
		/// uses the same database, and it must be set before any database method runs.
		/// </summary>
		public static string dbConnectString;
		/// <summary>
		/// Tail of the host database connection string, used by TestRemoteConnection, by AddGame
		/// when the host is on, by UpdateHost and by DownloadFromHost.
		/// </summary>
		public static string dbRemoteConnectString;

		public static string leagueNumber;
		/// <summary>
		/// Tournament sanction that scopes nearly every query. Some queries compare it with
		/// TRIM(SanctionID) and others with the column as stored, so stored IDs with padding match
		/// only the trimmed forms.
		/// </summary>
		public static string sanctionNumber;
		/// <summary>
		/// Written into TournamentSinglesRR.ScorekeeperName when a game is reported. LoadRoundRobin
		/// and LoadPlayerGames also use it for rows whose ScorekeeperName is null.
		/// </summary>
		public static string scorekeeperName;
		/// <summary>
		/// Folder prefix for the copy made by UpdateHostFile. It is joined to the file name by
		/// plain concatenation, so it needs a trailing path separator for the file to land inside
		/// the folder.
		/// </summary>
		public static string flatFilePath;

		/// <summary>
		/// Number of the last frame recorded for the current game. LoadScoresheet sets it to the
		/// highest Frame it reads, AddScore raises it before inserting, and DeleteFrame and
		/// RemoveLastScore lower it. It therefore matches the ScoreSheet rows only while every
		/// change goes through this one instance.
		/// </summary>
		private short frameNumber = 0;
		/// <summary>
		/// Key of the current game. AddScore, UpdateScore, DeleteFrame, RemoveLastScore,
		/// UpdateHost, UpdateHostFile and UpdateRoundRobin all use it. Only LoadGameID assigns it,
		/// so it stays 0 until that method runs.
		/// </summary>
		private int gameID = 0;

		/// <summary>
		/// Called outcome of one frame. It is stored as its numeric value in the Byte column
		/// ScoreSheet.CalledScore and decoded by LoadScoresheet, so NoScore is 0 and FourDead is 9.
		/// Reordering or inserting members would change the meaning of rows already saved and of D
		/// lines in score files.
		/// </summary>
		public enum CalledScore
			{NoScore, OnePoint, TwoPoints, RingerThree, RingerFour, TwoRingers,
			TwoDead, TwoDeadOne, TwoDeadThree, FourDead}

		/// <summary>
		/// Doubles each single quote so a value can sit inside a '...' literal in the concatenated
		/// SQL; for example, North's Court becomes North''s Court. Null stays null, and
		/// concatenating null in C# adds nothing, so a null value produces the empty literal ''.
		/// </summary>
		private static string SqlText(string text)
		{
			return text == null ? null : text.Replace("'", "''");
		}

		/// <summary>
		/// Brings the host database up to the layout marked by SettingValue '11.3' in
		/// SystemSettings row 0. If that row already holds '11.3', the method returns at once.
		/// Otherwise it probes LeagueScores.GameID and, only when the probe fails, adds the column
		/// and writes the marker.
		/// </summary>
		public void TestRemoteConnection()
		{
			OleDbDataReader dbReader = null;
			String syncCmd = null;

			using (OleDbConnection dbConn = new OleDbConnection(dbConnectInfo + dbRemoteConnectString))
			using (OleDbCommand dbCmd = dbConn.CreateCommand())
			{
				dbConn.Open();

				//check to see if Version 11.3 update is needed
				try
				{
					syncCmd = "SELECT * FROM SystemSettings WHERE SettingID = 0";
					syncCmd += " AND SettingValue = '11.3'";
					dbCmd.CommandText = syncCmd;
					dbReader = dbCmd.ExecuteReader();
					// Returning here skips every later step, so once the marker is set the host is
					// not probed again. The using blocks still dispose the command and connection.
					if (dbReader.HasRows == true) return;
					dbReader.Close();
				}
				catch {}
				try  //Version 11.3 changes - add GameID to LeagueScores
				{
					// WHERE 1 = 2 returns no rows but still makes the engine resolve the GameID
					// column. The statement therefore fails only when the column is missing, and
					// that failure selects the catch branch.
					syncCmd = "SELECT GameID FROM LeagueScores WHERE 1 = 2";
					dbCmd.CommandText = syncCmd;
					dbCmd.ExecuteNonQuery();
				}
				catch			
				{
					// The marker is written only in this branch, right after the column is added.
					// If the column already exists but the marker is absent, later calls probe
					// again and change nothing.
					syncCmd = "ALTER TABLE LeagueScores ADD COLUMN GameID INTEGER";
					dbCmd.CommandText = syncCmd;
					dbCmd.ExecuteNonQuery();

					syncCmd = "UPDATE SystemSettings SET SettingValue = '11.3' WHERE SettingID = 0";
					dbCmd.CommandText = syncCmd;
					dbCmd.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Local counterpart of TestRemoteConnection that also creates older structures. With the
		/// '11.3' marker present it returns at once. Otherwise it makes sure ScoreSheet exists,
		/// adding an AUTOINCREMENT GameID to TournamentSinglesRR at the same time. It then adds
		/// TournamentSinglesRR.ScorekeeperName and LeagueScores.GameID, each only when its probe
		/// query throws.
		/// </summary>
		public void TestConnection()
		{
			String testCmd = null;
			OleDbDataReader dbReader = null;

			using (OleDbConnection dbConn = new OleDbConnection(dbConnectInfo + dbConnectString))
			using (OleDbCommand dbCmd = dbConn.CreateCommand())
			{
				//check for tables

				dbConn.Open();

				//check to see if Version 11.3 update is needed
				try
				{
					testCmd = "SELECT * FROM SystemSettings WHERE SettingID = 0";
					testCmd += " AND SettingValue = '11.3'";
					dbCmd.CommandText = testCmd;
					dbReader = dbCmd.ExecuteReader();
					if (dbReader.HasRows == true) return;
					dbReader.Close();
				}
				catch {}
				try
				{
					testCmd = "SELECT COUNT(*)";
					testCmd += " FROM ScoreSheet";
					dbCmd.CommandText = testCmd;
					// The COUNT(*) probe fails when ScoreSheet does not exist. ExecuteNonQuery is
					// enough because only the error matters, not the count.
					dbCmd.ExecuteNonQuery();
				}
				catch			
				{
					//table ScoreSheet does not exitst
					testCmd = "CREATE TABLE ScoreSheet (GameID Long, Frame Short, PlayerNumber Byte, CalledScore Byte, ";
					// The composite key (GameID, Frame) allows one row per frame of a game. As a
					// result, AddScore cannot insert a frame number already used, and DeleteFrame
					// must delete before renumbering.
					testCmd += "Constraint ScoreSheet_PK Primary Key (GameID, Frame))";
					dbCmd.CommandText = testCmd;
					dbCmd.ExecuteNonQuery();

					//add the GameID autonumber field to all the TournamentSinglesRR table
					testCmd = "ALTER TABLE TournamentSinglesRR ADD COLUMN GameID AUTOINCREMENT";
					// GameID is added to TournamentSinglesRR in the same branch that creates
					// ScoreSheet, so a database gets both together. These AUTOINCREMENT numbers
					// are what LoadGameID returns and what ScoreSheet rows are keyed on.
					dbCmd.CommandText = testCmd;
					dbCmd.ExecuteNonQuery();
				}

				//check for ScorekeeperName column in TournamentSinglesRR table
				//if it does not exist the create it
				try
				{
					// TOP 1 keeps the probe small. It throws only when ScorekeeperName is missing,
					// and the catch then adds the column as 40-character text.
					testCmd = "SELECT TOP 1 ScorekeeperName";
					testCmd += " FROM TournamentSinglesRR";
					dbCmd.CommandText = testCmd;
					dbCmd.ExecuteNonQuery();
				}
				catch			
				{
					testCmd = "ALTER TABLE TournamentSinglesRR ADD COLUMN ScorekeeperName STRING (40)";
					dbCmd.CommandText = testCmd;
					dbCmd.ExecuteNonQuery();
				}

				//check to see if Version 11.3 update is needed
				try  //Version 11.3 changes - add GameID to LeagueScores
				{
					// This step matches TestRemoteConnection and is the only place in this method
					// that writes the '11.3' marker, so the early return above takes effect only
					// after the LeagueScores column has been handled.
					testCmd = "SELECT GameID FROM LeagueScores WHERE 1 = 2";
					dbCmd.CommandText = testCmd;
					dbCmd.ExecuteNonQuery();
				}
				catch			
				{
					testCmd = "ALTER TABLE LeagueScores ADD COLUMN GameID INTEGER";
					dbCmd.CommandText = testCmd;
					dbCmd.ExecuteNonQuery();

					testCmd = "UPDATE SystemSettings SET SettingValue = '11.3' WHERE SettingID = 0";
					dbCmd.CommandText = testCmd;
					dbCmd.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Lists tournaments newest first by Date. Each ControlLoader gets the Name and the trimmed
		/// SanctionID, and an empty table gives an empty list.
		/// </summary>
		public ArrayList LoadTournaments()
		{
			ArrayList Tourney = new ArrayList();
			OleDbDataReader dbReader = null;
			String tourneyCmd = null;

			using (OleDbConnection dbConn = new OleDbConnection(dbConnectInfo + dbConnectString))
			using (OleDbCommand dbCmd = dbConn.CreateCommand())
			{
				dbConn.Open();
				// TRIM removes padding so that the ID handed back compares equal in the later
				// TRIM(SanctionID) filters once it is stored in sanctionNumber.
				tourneyCmd = "SELECT TRIM(SanctionID), Name";
				tourneyCmd += " FROM Tournaments ORDER BY Date DESC";
				dbCmd.CommandText = tourneyCmd;
				dbReader = dbCmd.ExecuteReader();
				while (dbReader.Read())
					Tourney.Add(new ControlLoader(dbReader.GetString(1), dbReader.GetString(0)));

				dbReader.Dispose();
				return Tourney;
			}
		}

		public ArrayList LoadLeagues()
		{
			ArrayList League = new ArrayList();
			OleDbDataReader dbReader = null;
			String leagueCmd = null;

			using (OleDbConnection dbConn = new OleDbConnection(dbConnectInfo + dbConnectString))
			using (OleDbCommand dbCmd = dbConn.CreateCommand())
			{
				dbConn.Open();
				leagueCmd = "SELECT TRIM(SanctionID), Name";
				leagueCmd += " FROM Leagues ORDER BY Name";
				dbCmd.CommandText = leagueCmd;
				dbReader = dbCmd.ExecuteReader();
				// The sentinel is added before the reader loop, so it is present even when the
				// Leagues table is empty.
				League.Add(new ControlLoader("<none>", "<none>"));
				while (dbReader.Read())
					League.Add(new ControlLoader(dbReader.GetString(1), dbReader.GetString(0)));

				dbReader.Dispose();
				return League;
			}
		}

		/// <summary>
		/// Fixed scoreboard layouts keyed "1" to "4"; nothing is read from the database. The keys
		/// are strings because they are passed the same way as the IDs in the database-backed
		/// lists.
		/// </summary>
		public ArrayList LoadScoreboardModes()
		{
			ArrayList ScoreboardModes = new ArrayList();

			ScoreboardModes.Add(new ControlLoader("Scoreboard facing towards Laptop", "1"));
			ScoreboardModes.Add(new ControlLoader("Scoreboard facing away from Laptop", "2"));
			ScoreboardModes.Add(new ControlLoader("Back To Back Scoreboards", "3"));
			ScoreboardModes.Add(new ControlLoader("Back To Back Scoreboards II", "4"));
			return ScoreboardModes;
		}

		/// <summary>
		/// Returns the Name of the tournament whose SanctionID equals sanctionNumber, or null when
		/// no row matches. When several rows match, only the first is read.
		/// </summary>
		public  String TournamentName()
		{
			//Connect to DB
			OleDbDataReader dbReader = null;
			String nameCmd = null;
			String TournamentName = null;

			using (OleDbConnection dbConn = new OleDbConnection(dbConnectInfo + dbConnectString))
			using (OleDbCommand dbCmd = dbConn.CreateCommand())
			{
				dbConn.Open();
				nameCmd = "SELECT Name";
				nameCmd = nameCmd + " FROM Tournaments WHERE SanctionID = '" + SqlText(sanctionNumber) + "'";
				dbCmd.CommandText = nameCmd;
				dbReader = dbCmd.ExecuteReader();
				if (dbReader.Read())
				{
					TournamentName = dbReader.GetString(0);
				}

				dbReader.Dispose();
				return TournamentName;
			}
		}

		/// <summary>
		/// Builds one TournamentClasses object per class of the current tournament that has at
		/// least one entrant, because the inner join to TournamentEntrants drops empty classes.
		/// MAX(RingerPercent) is the highest entry ringer percent in the class and is passed as the
		/// fourth constructor argument. The last column is a label such as "B - Seniors".
		/// </summary>
		public  ArrayList LoadClasses()
		{
			//Connect to DB
			ArrayList Classes = new ArrayList();
			OleDbDataReader dbReader = null;
			String classCmd = null;

			using (OleDbConnection dbConn = new OleDbConnection(dbConnectInfo + dbConnectString))
			using (OleDbCommand dbCmd = dbConn.CreateCommand())
			{
				//Get Class vals from DB
			
				dbConn.Open();
				classCmd = "SELECT TRIM(tc.ClassID), HandicapPct, MAX(RingerPercent), Shoes, TRIM(tc.ClassID) + ' - ' + tc.[Name]";
				classCmd += " FROM TournamentClasses tc";
				classCmd += " INNER JOIN TournamentEntrants te ON te.SanctionID = tc.SanctionID";
				classCmd += " AND te.ClassID = tc.ClassID";
				classCmd = classCmd + " WHERE TRIM(tc.SanctionID) = '" + SqlText(sanctionNumber) + "'";
				// Jet requires every non-aggregated column in the GROUP BY, and the grouping then
				// gives MAX one value per class.
				classCmd += " GROUP BY tc.ClassID, HandicapPct, Shoes, tc.[name]";
				dbCmd.CommandText = classCmd;
				dbReader = dbCmd.ExecuteReader();
				while (dbReader.Read())
				{
					// The getters perform no conversion. HandicapPct and Shoes must be stored as
					// 32-bit integers and the aggregate as a single, or these calls throw.
					Classes.Add(new TournamentClasses(sanctionNumber, dbReader.GetString(0),
						dbReader.GetInt32(1),dbReader.GetFloat(2), dbReader.GetInt32(3), dbReader.GetString(4)));
				}

				//Return Class object
				dbReader.Dispose();
				return Classes;
			}
		}

		/// <summary>
		/// Returns the same list as LoadClasses with a leading "ALL" entry whose numeric arguments
		/// are zero. "ALL" is the class value that DownloadFromHost and SyncStation treat as no
		/// class filter.
		/// </summary>
		public  ArrayList LoadClassesIncludeALL()
		{
			//Connect to DB
			ArrayList Classes = new ArrayList();
			OleDbDataReader dbReader = null;
			String classCmd = null;

			using (OleDbConnection dbConn = new OleDbConnection(dbConnectInfo + dbConnectString))
			using (OleDbCommand dbCmd = dbConn.CreateCommand())
			{
				//Get Class vals from DB
			
				dbConn.Open();

				Classes.Add(new TournamentClasses(sanctionNumber, "ALL", 0, 0f, 0, "All Classes"));
				classCmd = "SELECT TRIM(tc.ClassID), HandicapPct, MAX(RingerPercent), Shoes, TRIM(tc.ClassID) + ' - ' + tc.[Name]";
				classCmd += " FROM TournamentClasses tc";
				classCmd += " INNER JOIN TournamentEntrants te ON te.SanctionID = tc.SanctionID";
				classCmd += " AND te.ClassID = tc.ClassID";
				classCmd = classCmd + " WHERE TRIM(tc.SanctionID) = '" + SqlText(sanctionNumber) + "'";
				classCmd += " GROUP BY tc.ClassID, HandicapPct, Shoes, tc.[name]";
				dbCmd.CommandText = classCmd;
				dbReader = dbCmd.ExecuteReader();
				while (dbReader.Read())
				{
					Classes.Add(new TournamentClasses(sanctionNumber, dbReader.GetString(0),
						dbReader.GetInt32(1),dbReader.GetFloat(2), dbReader.GetInt32(3), dbReader.GetString(4)));
				}

				//Return Class objects
				dbReader.Dispose();
				return Classes;
			}
		}

		/// <summary>
		/// Returns every entrant of the current tournament across all classes, ordered by last
		/// name. Each Entrants object receives PlayerID, first name, last name and ClassID in the
		/// reader's column order.
		/// </summary>
		public  ArrayList LoadEntrants()
		{
			//Connect to DB
			ArrayList Entrants = new ArrayList();
			OleDbDataReader dbReader = null;
			String entrantCmd = null;

			using (OleDbConnection dbConn = new OleDbConnection(dbConnectInfo + dbConnectString))
			using (OleDbCommand dbCmd = dbConn.CreateCommand())
			{
				//Get Entrant vals from DB
			
				dbConn.Open();
				entrantCmd = "SELECT p.PlayerID, FirstName, LastName, ClassID";
				entrantCmd += " FROM Players p";
				entrantCmd += " INNER JOIN TournamentEntrants te ON te.PlayerID = p.PlayerID";
				entrantCmd = entrantCmd + " WHERE te.SanctionID = '" + SqlText(sanctionNumber) + "'";
				entrantCmd += " ORDER BY LastName";
				dbCmd.CommandText = entrantCmd;
				dbReader = dbCmd.ExecuteReader();
				while (dbReader.Read())
				{
					Entrants.Add(new Entrants(dbReader.GetString(0), dbReader.GetString(1), dbReader.GetString(2)
						, dbReader.GetString(3)));
				}

				//Return Entrant object
				dbReader.Dispose();
				return Entrants;
			}
		}

		/// <summary>
		/// Works like LoadEntrants but is limited to one class and appends a pacer entry after the
		/// sorted players, so the pacer always comes last. Its ID "PPPPPP" is the value that
		/// LoadPlayers, RankClass and the league writers test for.
		/// </summary>
		public  ArrayList LoadEntrantsEXPACER(string ClassID)
		{
			//Connect to DB
			ArrayList Entrants = new ArrayList();
			OleDbDataReader dbReader = null;
			String entrantCmd = null;

			using (OleDbConnection dbConn = new OleDbConnection(dbConnectInfo + dbConnectString))
			using (OleDbCommand dbCmd = dbConn.CreateCommand())
			{
				//Get Entrant vals from DB
			
				dbConn.Open();
				entrantCmd = "SELECT p.PlayerID, FirstName, LastName, ClassID";
				entrantCmd += " FROM Players p";
				entrantCmd += " INNER JOIN TournamentEntrants te ON te.PlayerID = p.PlayerID";
				entrantCmd = entrantCmd + " WHERE te.SanctionID = '" + SqlText(sanctionNumber) + "'";
				entrantCmd = entrantCmd + " AND te.ClassID = '" + SqlText(ClassID) + "'";
				entrantCmd += " ORDER BY LastName";
				dbCmd.CommandText = entrantCmd;
				dbReader = dbCmd.ExecuteReader();
				while (dbReader.Read())
				{
					Entrants.Add(new Entrants(dbReader.GetString(0), dbReader.GetString(1), dbReader.GetString(2)
						, dbReader.GetString(3)));
				}
				// The pacer entry is built in memory only and is never written to
				// TournamentEntrants.
				Entrants.Add(new Entrants("PPPPPP", "PACER", "PACER", ClassID));

				//Return Entrant object
				dbReader.Dispose();
				return Entrants;
			}
		}

		/// <summary>
		/// Builds a one-table DataSet for a selection grid. Each entrant of the class gets Selected
		/// = 0, a LegalName of last name, comma, first name, and the PlayerID. For LastName "Doe"
		/// and FirstName "Jan", the name reads "Doe, Jan". Unlike LoadEntrantsEXPACER, no pacer row
		/// is added.
		/// </summary>
		public  DataSet LoadEntrantsEX(string ClassID)
		{
			OleDbDataReader dbReader = null;
			DataSet dsPlayers = new DataSet();
			DataTable dtTable = new DataTable("Players");
			DataRow drRow = null;
			String Cmd = null;

			dtTable.Columns.Add("Selected",typeof(short));
			dtTable.Columns.Add("LegalName",typeof(string));
			dtTable.Columns.Add("PlayerID",typeof(string));
			dsPlayers.Tables.Add(dtTable);

			using (OleDbConnection dbConn = new OleDbConnection(dbConnectInfo + dbConnectString))
			using (OleDbCommand dbCmd = dbConn.CreateCommand())
			{
				dbConn.Open();
				Cmd = "SELECT p.PlayerID, FirstName, LastName, ClassID";
				Cmd += " FROM Players p";
				Cmd += " INNER JOIN TournamentEntrants te ON te.PlayerID = p.PlayerID";
				Cmd = Cmd + " WHERE te.SanctionID = '" + SqlText(sanctionNumber) + "'";
				Cmd = Cmd + " AND te.ClassID = '" + SqlText(ClassID) + "'";
				Cmd += " ORDER BY LastName";
				dbCmd.CommandText = Cmd;
				dbReader = dbCmd.ExecuteReader();
				while (dbReader.Read())
				{
					drRow = dsPlayers.Tables["Players"].NewRow();
					drRow["Selected"] = 0;
					drRow["LegalName"] = dbReader.GetString(2) + ", " + dbReader.GetString(1);
					drRow["PlayerID"] = dbReader.GetString(0);
					dsPlayers.Tables["Players"].Rows.Add(drRow);
				}

				dbReader.Dispose();
				return dsPlayers;
			}
		}

		/// <summary>
		/// Lists the distinct trimmed courts used by the class's round-robin games, with the same
		/// string serving as text and value. Rows come back in whatever order DISTINCT yields.
		/// </summary>
		public  ArrayList LoadCourts(string ClassID)
		{
			//Connect to DB
			ArrayList Courts = new ArrayList();
			OleDbDataReader dbReader = null;
			String courtCmd = null;

			using (OleDbConnection dbConn = new OleDbConnection(dbConnectInfo + dbConnectString))
			using (OleDbCommand dbCmd = dbConn.CreateCommand())
			{
				//Get Group vals from DB
			
				dbConn.Open();
				courtCmd = "SELECT DISTINCT TRIM(Court) FROM TournamentSinglesRR ";
				courtCmd = courtCmd + " WHERE TRIM(SanctionID) = '" + SqlText(sanctionNumber) + "'";
				courtCmd = courtCmd + " AND TRIM(ClassID) = '" + SqlText(ClassID) + "'";
				dbCmd.CommandText = courtCmd;
				dbReader = dbCmd.ExecuteReader();
				while (dbReader.Read())
				{
					Courts.Add(new ControlLoader(dbReader.GetString(0), dbReader.GetString(0)));
				}

				//Return Group object
				dbReader.Dispose();
				return Courts;
			}
		}

		/// <summary>
		/// Lists the distinct round numbers (Game) of the class. Each is read as a 16-bit integer
		/// and turned into a string for both text and value, so the column must be stored as Short.
		/// </summary>
		public  ArrayList LoadGames(string ClassID)
		{
			//Connect to DB
			ArrayList Games = new ArrayList();
			OleDbDataReader dbReader = null;
			String gameCmd = null;

			using (OleDbConnection dbConn = new OleDbConnection(dbConnectInfo + dbConnectString))
			using (OleDbCommand dbCmd = dbConn.CreateCommand())
			{
				//Get Group vals from DB
			
				dbConn.Open();
				gameCmd = "SELECT DISTINCT Game FROM TournamentSinglesRR ";
				gameCmd = gameCmd + " WHERE TRIM(SanctionID) = '" + SqlText(sanctionNumber) + "'";
				gameCmd = gameCmd + " AND TRIM(ClassID) = '" + SqlText(ClassID) + "'";
				dbCmd.CommandText = gameCmd;
				dbReader = dbCmd.ExecuteReader();
				while (dbReader.Read())
				{
					Games.Add(new ControlLoader(dbReader.GetInt16(0).ToString(),dbReader.GetInt16(0).ToString()));
				}

				//Return Group object
				dbReader.Dispose();
				return Games;
			}
		}

		/// <summary>
		/// Returns one RoundRobin per game row of the class, carrying GameID, scorekeeper, court
		/// and round. A row whose ScorekeeperName is null takes the current static scorekeeperName
		/// instead, so games with no recorded scorekeeper show whoever is scoring now.
		/// </summary>
		public  ArrayList LoadRoundRobin(string ClassID)
		{
			//Connect to DB
			ArrayList RR = new ArrayList();
			OleDbDataReader dbReader = null;
			String RRCmd = null;

			using (OleDbConnection dbConn = new OleDbConnection(dbConnectInfo + dbConnectString))
			using (OleDbCommand dbCmd = dbConn.CreateCommand())
			{
				//Get Group vals from DB
			
				dbConn.Open();
				RRCmd = "SELECT GameID, ScorekeeperName, Court,Game FROM TournamentSinglesRR ";
				RRCmd = RRCmd + " WHERE TRIM(SanctionID) = '" + SqlText(sanctionNumber) + "'";
				RRCmd = RRCmd + " AND TRIM(ClassID) = '" + SqlText(ClassID) + "'";
				dbCmd.CommandText = RRCmd;
				dbReader = dbCmd.ExecuteReader();
				while (dbReader.Read())
				{
					if (dbReader.IsDBNull(1) == true)
					{
						RR.Add(new RoundRobin(dbReader.GetInt32(0), scorekeeperName,
							dbReader.GetString(2),dbReader.GetInt16(3)));
					}
					else
					{
						RR.Add(new RoundRobin(dbReader.GetInt32(0), dbReader.GetString(1),
							dbReader.GetString(2),dbReader.GetInt16(3)));
					}
				}

				//Return Group object
				dbReader.Dispose();
				return RR;
			}
		}

		/// <summary>
		/// Has the same shape as LoadRoundRobin but selects every game of the tournament, in any
		/// class, in which PlayerID sits in either seat. Rows are ordered by round.
		/// </summary>
		public  ArrayList LoadPlayerGames(string PlayerID)
		{
			//Connect to DB
			ArrayList RR = new ArrayList();
			OleDbDataReader dbReader = null;
			String RRCmd = null;

			using (OleDbConnection dbConn = new OleDbConnection(dbConnectInfo + dbConnectString))
			using (OleDbCommand dbCmd = dbConn.CreateCommand())
			{
				//Get Group vals from DB
			
				dbConn.Open();
				RRCmd = "SELECT GameID, ScorekeeperName, Court,Game FROM TournamentSinglesRR ";
				RRCmd	= RRCmd	+	" WHERE TRIM(SanctionID) = '" + SqlText(sanctionNumber) + "'";
				RRCmd	+=	" AND (PlayerOneID = '" + SqlText(PlayerID) + "' OR PlayerTwoID = '" + SqlText(PlayerID) + "')";
				RRCmd += " ORDER BY Game";
				dbCmd.CommandText = RRCmd;
				dbReader = dbCmd.ExecuteReader();
				while (dbReader.Read())
				{
					if (dbReader.IsDBNull(1) == true)
					{
						RR.Add(new RoundRobin(dbReader.GetInt32(0), scorekeeperName,
							dbReader.GetString(2),dbReader.GetInt16(3)));
					}
					else
					{
						RR.Add(new RoundRobin(dbReader.GetInt32(0), dbReader.GetString(1),
							dbReader.GetString(2),dbReader.GetInt16(3)));
					}
				}

				//Return Group object
				dbReader.Dispose();
				return RR;
			}
		}

		/// <summary>
		/// Looks up the GameID for class, court and round, stores it in the gameID field and also
		/// returns it. The scoring methods called afterwards therefore work on this game. With no
		/// match, both the field and the result are 0, and with several matches only the first is
		/// read.
		/// </summary>
		public  int LoadGameID(string ClassID, string Court, int Game)
		{
			OleDbDataReader dbReader = null;
			String gameCmd = null;

			using (OleDbConnection dbConn = new OleDbConnection(dbConnectInfo + dbConnectString))
			using (OleDbCommand dbCmd = dbConn.CreateCommand())
			{
				dbConn.Open();
				gameCmd = "SELECT GameID FROM TournamentSinglesRR";
				gameCmd = gameCmd + " WHERE SanctionID = '" + SqlText(sanctionNumber) + "'";
				gameCmd = gameCmd + " AND TRIM(ClassID) = '" + SqlText(ClassID) + "'";
				gameCmd = gameCmd + " AND TRIM(Court) = '" + SqlText(Court) + "'";
				gameCmd = gameCmd + " AND Game = " + Game;
				dbCmd.CommandText = gameCmd;
				dbReader  = dbCmd.ExecuteReader();
				// Resetting before the lookup keeps a previous game's ID from surviving a lookup
				// that finds nothing.
				gameID = 0;
				if (dbReader.HasRows == true)
				{
					dbReader.Read();
					gameID = dbReader.GetInt32(0);
				}
			
				dbReader.Dispose();
				return gameID;
			}
		}

		/// <summary>
		/// Fills a Players object for one game. It reads both seat IDs and the Shoes count from
		/// TournamentSinglesRR, looks up each real player's names and entry ringer percent within
		/// the class, and computes raw handicaps. It then keeps only the difference, on the player
		/// with the larger handicap. A seat holding "PPPPPP" gets "Pacer" names and handicap 0
		/// without a lookup.
		/// </summary>
		public  Players LoadPlayers(int GameID, TournamentClasses Class)
		{
			OleDbDataReader dbReader = null;
			Players players = new Players();
			String playCmd = null;
			int Shoes = 0;

			using (OleDbConnection dbConn = new OleDbConnection(dbConnectInfo + dbConnectString))
			using (OleDbCommand dbCmd = dbConn.CreateCommand())
			{
				//Get player one
			
				dbConn.Open();
				playCmd = "SELECT PlayerOneID, PlayerTwoID, Shoes";
				playCmd += " FROM TournamentSinglesRR ts";
				playCmd = playCmd + " WHERE GameID = " + GameID;
				dbCmd.CommandText = playCmd;
				dbReader = dbCmd.ExecuteReader();
				// The game row must exist. Read is not tested, so an unknown GameID makes the
				// following GetString calls throw.
				dbReader.Read();
				players.P1ID = dbReader.GetString(0);
				players.P2ID = dbReader.GetString(1);
				Shoes = dbReader.GetInt16(2);
				// Trailing padding is dropped, so the "PPPPPP" comparisons below and the trimmed
				// entrant queries match the stored ID.
				players.P1ID = players.P1ID.Trim();
				players.P2ID = players.P2ID.Trim();
				dbReader.Close();

				if (players.P1ID == "PPPPPP")
				{
					players.P1FirstName = "Pacer";
					players.P1LastName = "Pacer";
					players.P1Handicap = 0;
				}
				else
				{
					playCmd = "SELECT FirstName, LastName, RingerPercent ";
					playCmd += " FROM Players p";
					playCmd += " INNER JOIN TournamentEntrants te ON te.PlayerID = p.PlayerID";
					playCmd = playCmd + " WHERE TRIM(p.PlayerID) = '" + SqlText(players.P1ID) + "'";
					playCmd = playCmd + " AND te.SanctionID = '" + SqlText(Class.SanctionID) + "'";
					playCmd = playCmd + " AND TRIM(te.ClassID) = '" + SqlText(Class.ClassID) + "'";
					dbCmd.CommandText = playCmd;
					dbReader = dbCmd.ExecuteReader();
					dbReader.Read();
					players.P1FirstName = dbReader.GetString(0);
					players.P1LastName = dbReader.GetString(1);
					// The handicap is computed only when the class handicap is nonzero. It
					// multiplies the gap between Class.HighPercent and this player's entry percent
					// by 0.0003 × Shoes × Handicap, and Convert.ToInt32 rounds to the nearest
					// integer, with halves going to even. For example, HighPercent 60, entry 40,
					// Shoes 40 and Handicap 80 give 20 × 0.96 = 19.2, which becomes 19. An entrant
					// at HighPercent gets 0.
					if (Class.Handicap != 0)
					{
						players.P1Handicap = Convert.ToInt32((Class.HighPercent - dbReader.GetFloat(2)) *
							(float)(0.0003 * Shoes * Class.Handicap));
					}
				
					dbReader.Close();
				}

				if (players.P2ID == "PPPPPP")
				{
					players.P2FirstName = "Pacer";
					players.P2LastName = "Pacer";
					players.P2Handicap = 0;
				}
				else
				{
					playCmd = "SELECT FirstName, LastName, RingerPercent ";
					playCmd += " FROM Players p";
					playCmd += " INNER JOIN TournamentEntrants te ON te.PlayerID = p.PlayerID";
					playCmd = playCmd + " WHERE TRIM(p.PlayerID) = '" + SqlText(players.P2ID) + "'";
					playCmd = playCmd + " AND te.SanctionID = '" + SqlText(Class.SanctionID) + "'";
					playCmd = playCmd + " AND TRIM(te.ClassID) = '" + SqlText(Class.ClassID) + "'";
					dbCmd.CommandText = playCmd;
					dbReader = dbCmd.ExecuteReader();
					dbReader.Read();
					players.P2FirstName = dbReader.GetString(0);
					players.P2LastName = dbReader.GetString(1);
					if (Class.Handicap != 0)
					{
						players.P2Handicap = Convert.ToInt32((Class.HighPercent - dbReader.GetFloat(2)) *
							(float)(0.0003 * Shoes * Class.Handicap));
					}
					dbReader.Close();
				}
			
				// Only the net advantage is kept. If P1 has 19 and P2 has 7, P1 starts with 12 and
				// P2 with 0, and equal handicaps both become 0. LoadScoresheet starts each
				// player's score from these values.
				if (players.P1Handicap > players.P2Handicap)
				{
					players.P1Handicap = players.P1Handicap - players.P2Handicap;
					players.P2Handicap = 0;
				}
				else if (players.P2Handicap > players.P1Handicap)
				{
					players.P2Handicap = players.P2Handicap - players.P1Handicap;
					players.P1Handicap = 0;
				}
				else
				{
					players.P1Handicap = 0;
					players.P2Handicap = 0;
				}
				dbReader.Dispose();

				return players;
			}
		}

		/// <summary>
		/// Appends a frame to the current game. frameNumber is raised first, so after
		/// LoadScoresheet on an empty sheet the first insert is frame 1. Values follow the
		/// ScoreSheet column order: GameID, Frame, PlayerNumber, CalledScore. If frameNumber has
		/// fallen out of step with the table, the key makes the insert throw, and the counter has
		/// already been raised by then.
		/// </summary>
		public  void AddScore(byte PlayerNumber, CalledScore Score)
		{
			//Connect to DB
			String addCmd = null;

			using (OleDbConnection dbConn = new OleDbConnection(dbConnectInfo + dbConnectString))
			using (OleDbCommand dbCmd = dbConn.CreateCommand())
			{
				dbConn.Open();
				++frameNumber;
				addCmd = "INSERT INTO ScoreSheet VALUES(" + gameID + ",";
				addCmd = addCmd + frameNumber + ",";
				addCmd = addCmd + PlayerNumber + ",";
				// The cast to byte makes the numeric value, not the member name, go into the
				// statement.
				addCmd = addCmd + (byte)Score + ")";
				dbCmd.CommandText = addCmd;
				dbCmd.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Creates a round-robin game. Returns 1 if it already exists locally, 2 if it already
		/// exists on the host, and 0 once it has been inserted. The host connection is opened only
		/// when RemoteHostOn is true.
		/// </summary>
		public  int AddGame(bool RemoteHostOn, string ClassID, string Court, int Game, string PlayerOneID, string PlayerTwoID)
		{
			OleDbDataReader dbReader = null;
			OleDbDataReader dbReaderRemote = null;
			String addCmd = null;
			int Shoes = 0;
			int RemoteGameID = 0;

			using (OleDbConnection dbConn = new OleDbConnection(dbConnectInfo + dbConnectString))
			using (OleDbConnection dbConnRemote = new OleDbConnection(dbConnectInfo + dbRemoteConnectString))
			using (OleDbCommand dbCmdLocal = dbConn.CreateCommand())
			using (OleDbCommand dbCmdRemote = dbConnRemote.CreateCommand())
			{
				dbConn.Open();
				//first see if game already exists
				addCmd = "SELECT GameID FROM TournamentSinglesRR";
				addCmd = addCmd + " WHERE SanctionID = '" + SqlText(sanctionNumber) + "'";
				addCmd = addCmd + " AND TRIM(ClassID) = '" + SqlText(ClassID) + "'";
				addCmd = addCmd + " AND TRIM(Court) = '" + SqlText(Court) + "'";
				addCmd = addCmd + " AND Game = " + Game;
				dbCmdLocal.CommandText = addCmd;
				// The duplicate check matches sanction, trimmed class, trimmed court and round.
				// Only HasRows matters, so the GameID it selects is never read.
				dbReader  = dbCmdLocal.ExecuteReader();
				//if game exist then return 1
				if (dbReader.HasRows == true)
				{
					dbReader.Dispose();
					return 1;
				}

				//continue with insert
				dbReader.Close();
				//get Shoes from TournamentClasses
				addCmd = " SELECT Shoes";
				addCmd += " FROM TournamentClasses ";
				addCmd = addCmd + " WHERE TRIM(SanctionID) = '" + SqlText(sanctionNumber) + "'";
				addCmd = addCmd + " AND TRIM(ClassID) = '" + SqlText(ClassID) + "'";
				dbCmdLocal.CommandText = addCmd;
				dbReader = dbCmdLocal.ExecuteReader();
				dbReader.Read();
				// The class's Shoes value is copied into the new game row. The class row must
				// exist, since Read is not tested before GetInt32.
				Shoes = dbReader.GetInt32(0);
				dbReader.Close();

				// With no host, the row is written locally only. GameID is left out so that the
				// AUTOINCREMENT column assigns it, and points, ringers and Approved start at 0.
				if (RemoteHostOn == false)
				{
					addCmd = "  INSERT INTO TournamentSinglesRR(";
					addCmd += " SanctionID, ClassID, Game, Court, Shoes, ";
					addCmd += " PlayerOneID, PlayerOnePoints, PlayerOneRingers, ";
					addCmd += " PlayerTwoID, PlayerTwoPoints, PlayerTwoRingers, ";
					addCmd += " Approved) VALUES(";
					addCmd = addCmd + "'" + SqlText(sanctionNumber) + "',";
					addCmd = addCmd + "'" + SqlText(ClassID) + "',";
					addCmd = addCmd + " " + Game + ",";
					addCmd = addCmd + "'" + SqlText(Court) + "',";
					addCmd = addCmd + " " + Shoes + ",";
					addCmd = addCmd + "'" + SqlText(PlayerOneID) + "',";
					addCmd = addCmd + " " + 0 + ",";
					addCmd = addCmd + " " + 0 + ",";
					addCmd = addCmd + "'" + SqlText(PlayerTwoID) + "',";
					addCmd = addCmd + " " + 0 + ",";
					addCmd = addCmd + " " + 0 + ",";
					addCmd = addCmd + " " + 0 + ")";
					dbCmdLocal.CommandText = addCmd;
					dbCmdLocal.ExecuteNonQuery();
					dbReader.Dispose();
					return 0;
				}

				//check on remote
				dbConnRemote.Open();
				addCmd = "SELECT GameID FROM TournamentSinglesRR";
				addCmd = addCmd + " WHERE SanctionID = '" + SqlText(sanctionNumber) + "'";
				addCmd = addCmd + " AND TRIM(ClassID) = '" + SqlText(ClassID) + "'";
				addCmd = addCmd + " AND TRIM(Court) = '" + SqlText(Court) + "'";
				addCmd = addCmd + " AND Game = " + Game;
				dbCmdRemote.CommandText = addCmd;
				dbReaderRemote  = dbCmdRemote.ExecuteReader();
				//if game exist then return 2
				if (dbReaderRemote.HasRows == true)
				{
					dbReaderRemote.Dispose();
					// Returning 2 here happens before any insert, so a game that exists only on
					// the host is not copied into the local database by this method.
					return 2;
				}
				dbReaderRemote.Close();

				//add to both local and remote
				addCmd = "  INSERT INTO TournamentSinglesRR(";
				addCmd += " SanctionID, ClassID, Game, Court, Shoes, ";
				addCmd += " PlayerOneID, PlayerOnePoints, PlayerOneRingers, ";
				addCmd += " PlayerTwoID, PlayerTwoPoints, PlayerTwoRingers, ";
				addCmd += " Approved) VALUES(";
				addCmd = addCmd + "'" + SqlText(sanctionNumber) + "',";
				addCmd = addCmd + "'" + SqlText(ClassID) + "',";
				addCmd = addCmd + " " + Game + ",";
				addCmd = addCmd + "'" + SqlText(Court) + "',";
				addCmd = addCmd + " " + Shoes + ",";
				addCmd = addCmd + "'" + SqlText(PlayerOneID) + "',";
				addCmd = addCmd + " " + 0 + ",";
				addCmd = addCmd + " " + 0 + ",";
				addCmd = addCmd + "'" + SqlText(PlayerTwoID) + "',";
				addCmd = addCmd + " " + 0 + ",";
				addCmd = addCmd + " " + 0 + ",";
				addCmd = addCmd + " " + 0 + ")";
				//insert REMOTE first - Remote pc will detect this insert
				//and copy the record to the local pc database
				dbCmdRemote.CommandText = addCmd;
				// The host's AUTOINCREMENT assigns the GameID on this insert. That ID is read back
				// below using the same four keys, because an INSERT returns no ID.
				dbCmdRemote.ExecuteNonQuery();

				//get remote game id
				addCmd = "SELECT GameID FROM TournamentSinglesRR";
				addCmd = addCmd + " WHERE SanctionID = '" + SqlText(sanctionNumber) + "'";
				addCmd = addCmd + " AND TRIM(ClassID) = '" + SqlText(ClassID) + "'";
				addCmd = addCmd + " AND TRIM(Court) = '" + SqlText(Court) + "'";
				addCmd = addCmd + " AND Game = " + Game;
				dbCmdRemote.CommandText = addCmd;
				dbReaderRemote  = dbCmdRemote.ExecuteReader();
				dbReaderRemote.Read();
				RemoteGameID = dbReaderRemote.GetInt32(0);
				dbReaderRemote.Close();

				//now insert same game on local tourney pc
				addCmd = "  INSERT INTO TournamentSinglesRR(";
				addCmd += " SanctionID, ClassID, Game, Court, Shoes, ";
				addCmd += " PlayerOneID, PlayerOnePoints, PlayerOneRingers, ";
				addCmd += " PlayerTwoID, PlayerTwoPoints, PlayerTwoRingers, ";
				// This local insert names GameID and supplies the host's value instead of letting
				// the local AUTOINCREMENT choose one. Both databases then hold the game under one
				// GameID, so the ScoreSheet rows UpdateHost copies line up.
				addCmd += " Approved, GameID) VALUES(";
				addCmd = addCmd + "'" + SqlText(sanctionNumber) + "',";
				addCmd = addCmd + "'" + SqlText(ClassID) + "',";
				addCmd = addCmd + " " + Game + ",";
				addCmd = addCmd + "'" + SqlText(Court) + "',";
				addCmd = addCmd + " " + Shoes + ",";
				addCmd = addCmd + "'" + SqlText(PlayerOneID) + "',";
				addCmd = addCmd + " " + 0 + ",";
				addCmd = addCmd + " " + 0 + ",";
				addCmd = addCmd + "'" + SqlText(PlayerTwoID) + "',";
				addCmd = addCmd + " " + 0 + ",";
				addCmd = addCmd + " " + 0 + ",";
				addCmd = addCmd + " " + 0 + ",";
				addCmd = addCmd + " " + RemoteGameID + ")";
				dbCmdLocal.CommandText = addCmd;
				dbCmdLocal.ExecuteNonQuery();

				dbReader.Dispose();
				dbReaderRemote.Dispose();
				return 0;
			}
		}

		/// <summary>
		/// Overwrites one existing frame of the current game in place. frameNumber is unchanged,
		/// and a Frame with no row updates nothing.
		/// </summary>
		public  void UpdateScore(int Frame, byte PlayerNumber, CalledScore Score)
		{
			//Connect to DB
			String addCmd = null;

			using (OleDbConnection dbConn = new OleDbConnection(dbConnectInfo + dbConnectString))
			using (OleDbCommand dbCmd = dbConn.CreateCommand())
			{
				dbConn.Open();
				addCmd = "UPDATE ScoreSheet SET ";
				addCmd = addCmd + " PlayerNumber = " + PlayerNumber + ",";
				addCmd = addCmd + " CalledScore = " + (byte)Score;
				addCmd = addCmd + " WHERE GameID = " + gameID;
				addCmd = addCmd + " AND Frame = " + Frame;
				dbCmd.CommandText = addCmd;
				dbCmd.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Removes one frame and closes the gap by moving every later frame down by one. Deleting
		/// frame 3 of 5 turns frames 4 and 5 into 3 and 4, and frameNumber goes from 5 to 4. The
		/// delete must come first; otherwise moving frame 4 to 3 would clash with the existing
		/// frame 3 on the (GameID, Frame) key.
		/// </summary>
		public  void DeleteFrame(int Frame)
		{
			//Connect to DB
			String dCmd = null;

			using (OleDbConnection dbConn = new OleDbConnection(dbConnectInfo + dbConnectString))
			using (OleDbCommand dbCmd = dbConn.CreateCommand())
			{
				dbConn.Open();
				dCmd = "DELETE FROM Scoresheet ";
				dCmd = dCmd + " WHERE GameID = " + gameID;
				dCmd = dCmd + " AND Frame = " + Frame;
				dbCmd.CommandText = dCmd;
				dbCmd.ExecuteNonQuery();
				dCmd = "UPDATE Scoresheet ";
				dCmd += " SET Frame = Frame - 1";
				dCmd = dCmd + " WHERE GameID = " + gameID;
				dCmd = dCmd + " AND Frame > " + Frame;
				dbCmd.CommandText = dCmd;
				dbCmd.ExecuteNonQuery();
				--frameNumber;
			}
		}

		/// <summary>
		/// Deletes the highest frame, the one numbered frameNumber, and steps the counter back.
		/// With the counter at 0 it returns before deleting anything, so repeated calls stop at an
		/// empty sheet.
		/// </summary>
		public  void RemoveLastScore()
		{
			//Connect to DB
			String dCmd = null;

			using (OleDbConnection dbConn = new OleDbConnection(dbConnectInfo + dbConnectString))
			using (OleDbCommand dbCmd = dbConn.CreateCommand())
			{
				dbConn.Open();
				if (frameNumber == 0) return;
				dCmd = "DELETE FROM Scoresheet WHERE GameID = " + gameID;
				dCmd = dCmd + " AND Frame = " + frameNumber;
				dbCmd.CommandText = dCmd;
				dbCmd.ExecuteNonQuery();
				--frameNumber;
			}
		}

		/// <summary>
		/// Rebuilds the displayed score sheet for GameID and recomputes the running totals in
		/// players from scratch. Ringers, doubles and Dead reset to 0, and each score starts at the
		/// player's net handicap. Each ScoreSheet row, in frame order, becomes ringer marks and
		/// points for both sides; the points are added to the totals and a row goes into the
		/// "Scores" table.
		/// </summary>
		public  DataSet LoadScoresheet(int GameID, Players players)
		{
			OleDbDataReader dbReader = null;
			DataSet ScoreSheet = EmptyScoresheet();
			String scoresCmd = null;
			int p1Pts = 0;
			int p2Pts = 0;
			String p1Rgr = null;
			String p2Rgr = null;
			DataRow drRow;

			using (OleDbConnection dbConn = new OleDbConnection(dbConnectInfo + dbConnectString))
			using (OleDbCommand dbCmd = dbConn.CreateCommand())
			{
				dbConn.Open();
				scoresCmd = " SELECT Frame, PlayerNumber, CalledScore";
				scoresCmd += " FROM ScoreSheet";
				scoresCmd = scoresCmd + " WHERE GameID = " + GameID;
				scoresCmd += " ORDER BY Frame";
				dbCmd.CommandText = scoresCmd;
				dbReader = dbCmd.ExecuteReader();

				players.P1Ringers = 0;
				players.P2Ringers = 0;
				players.P1Doubles = 0;
				players.P2Doubles = 0;
				players.P1Score = players.P1Handicap;
				players.P2Score = players.P2Handicap;
				players.Dead = 0;

				// The counter is reset and ends at the last frame read, or 0 when there are none.
				// AddScore pairs it with the gameID field, so GameID here should be the game most
				// recently chosen by LoadGameID.
				frameNumber = 0;
				while (dbReader.Read())
				{
					drRow = ScoreSheet.Tables["Scores"].NewRow();
					// PlayerNumber 1 credits the call to player one. Any other value takes the
					// player-two branch below, where the same calls are mirrored.
					if (dbReader.GetByte(1) == 1)
					{
						// In this branch, points go to player one. "-" marks no ringer, "O" a live
						// ringer and "X" a ringer counted in a dead call. TwoRingers counts two
						// ringers and one double for 6 points, and every dead call raises Dead.
						switch ((CalledScore)dbReader.GetByte(2))
						{
							case CalledScore.NoScore:
								p1Rgr = "-";
								p1Pts = 0;
								p2Rgr = "-";
								p2Pts = 0;
								break;
							case CalledScore.OnePoint:
								p1Rgr = "-";
								p1Pts = 1;
								p2Rgr = "-";
								p2Pts = 0;
								break;
							case CalledScore.TwoPoints:
								p1Rgr = "-";
								p1Pts = 2;
								p2Rgr = "-";
								p2Pts = 0;
								break;
							case CalledScore.RingerThree:
								++players.P1Ringers;
								p1Rgr = "O";
								p1Pts = 3;
								p2Rgr = "-";
								p2Pts = 0;
								break;
							case CalledScore.RingerFour:
								++players.P1Ringers;
								p1Rgr = "O";
								p1Pts = 4;
								p2Rgr = "-";
								p2Pts = 0;
								break;
							case CalledScore.TwoRingers:
								players.P1Ringers = players.P1Ringers + 2;
								++players.P1Doubles;
								p1Rgr = "O  O";
								p1Pts = 6;
								p2Rgr = "-";
								p2Pts = 0;
								break;
							// TwoDead gives each side one ringer and 0 points and raises Dead by
							// one. TwoDeadOne is the same but with 1 point to player one.
							case CalledScore.TwoDead:
								++players.P1Ringers;
								p1Rgr = "X";
								p1Pts = 0;
								++players.P2Ringers;
								p2Rgr = "X";
								p2Pts = 0;
								++players.Dead;
								break;
							case CalledScore.TwoDeadOne:
								++players.P1Ringers;
								p1Rgr = "X";
								p1Pts = 1;
								++players.P2Ringers;
								p2Rgr = "X";
								p2Pts = 0;
								++players.Dead;
								break;
							// TwoDeadThree gives player one two ringers, a double and 3 points,
							// and player two one ringer. FourDead gives both sides two ringers and
							// a double, no points, and raises Dead by two.
							case CalledScore.TwoDeadThree:
								players.P1Ringers = players.P1Ringers + 2;
								++players.P1Doubles;
								p1Rgr = "O  X"; 
								p1Pts = 3;
								++players.P2Ringers;
								p2Rgr = "X"; 
								p2Pts = 0;
								++players.Dead;
								break;
							case CalledScore.FourDead:
								players.P1Ringers = players.P1Ringers + 2;
								++players.P1Doubles;
								p1Rgr = "X  X"; 
								p1Pts = 0;
								players.P2Ringers = players.P2Ringers + 2;
								++players.P2Doubles;
								p2Rgr = "X  X"; 
								p2Pts = 0;
								++players.Dead;
								++players.Dead;
								break;
						}
					}
					else
					{
						// This is the mirror of the branch above with player two as the scoring
						// side. TwoDead and FourDead change exactly the same counters as in player
						// one's branch. TwoDeadOne's point, and TwoDeadThree's double and 3
						// points, go to player two instead.
						switch ((CalledScore)dbReader.GetByte(2))
						{
							case CalledScore.NoScore:
								p1Rgr = "-"; 
								p1Pts = 0;
								p2Rgr = "-"; 
								p2Pts = 0;
								break;
							case CalledScore.OnePoint:
								p1Rgr = "-"; 
								p1Pts = 0;
								p2Rgr = "-"; 
								p2Pts = 1;
								break;
							case CalledScore.TwoPoints:
								p1Rgr = "-"; 
								p1Pts = 0;
								p2Rgr = "-"; 
								p2Pts = 2;
								break;
							case CalledScore.RingerThree:
								p1Rgr = "-"; 
								p1Pts = 0;
								++players.P2Ringers;
								p2Rgr = "O"; 
								p2Pts = 3;
								break;
							case CalledScore.RingerFour:
								p1Rgr = "-"; 
								p1Pts = 0;
								++players.P2Ringers;
								p2Rgr = "O"; 
								p2Pts = 4;
								break;
							case CalledScore.TwoRingers:
								p1Rgr = "-"; 
								p1Pts = 0;
								players.P2Ringers = players.P2Ringers + 2;
								++players.P2Doubles;
								p2Rgr = "O  O"; 
								p2Pts = 6;
								break;
							case CalledScore.TwoDead:
								++players.P1Ringers;
								p1Rgr = "X";
								p1Pts = 0;
								++players.P2Ringers;
								p2Rgr = "X";
								p2Pts = 0;
								++players.Dead;
								break;
							case CalledScore.TwoDeadOne:
								++players.P1Ringers;
								p1Rgr = "X";
								p1Pts = 0;
								++players.P2Ringers;
								p2Rgr = "X";
								p2Pts = 1;
								++players.Dead;
								break;
							case CalledScore.TwoDeadThree:
								++players.P1Ringers;
								p1Rgr = "X";
								p1Pts = 0;
								players.P2Ringers = players.P2Ringers + 2;
								++players.P2Doubles;
								p2Rgr = "O  X"; 
								p2Pts = 3;
								++players.Dead;
								break;
							case CalledScore.FourDead:
								players.P1Ringers = players.P1Ringers + 2;
								++players.P1Doubles;
								p1Rgr = "X  X"; 
								p1Pts = 0;
								players.P2Ringers = players.P2Ringers + 2;
								++players.P2Doubles;
								p2Rgr = "X  X"; 
								p2Pts = 0;
								++players.Dead;
								++players.Dead;
								break;
						}
					}
					// Example of the running totals with net handicaps P1 3 and P2 0: a
					// RingerThree by player one gives a row with p1Score 6; a following TwoPoints
					// by player two gives p2Score 2 while p1Score stays 6.
					players.P1Score += p1Pts;
					players.P2Score += p2Pts;
					drRow["p1Ringers"] = p1Rgr;
					drRow["p1Points"] = p1Pts;
					drRow["p1Score"] = players.P1Score;
					// The Shoes column shows frame × 2, so frame 5 reads 10. players.Shoes, set
					// after the loop, uses the same rule on the last frame, giving 0 for an empty
					// sheet.
					drRow["Shoes"] = dbReader.GetInt16(0)*2;
					drRow["p2Ringers"] = p2Rgr;
					drRow["p2Points"] = p2Pts;
					drRow["p2Score"] = players.P2Score;
					ScoreSheet.Tables["Scores"].Rows.Add(drRow);
					frameNumber = dbReader.GetInt16(0);
				}
				dbReader.Dispose();
				players.Shoes = frameNumber*2;
				return ScoreSheet;
			}
		}

		/// <summary>
		/// Defines the "Scores" table that LoadScoresheet fills, and its column names must match
		/// the keys used there. The numeric columns are short, so the int values assigned to them
		/// are converted on the way in.
		/// </summary>
		public  DataSet EmptyScoresheet()
		{
			DataSet ScoreSheet = new DataSet("ScoreSheetSchema");
			DataTable ScoresTable = new DataTable("Scores");

			ScoresTable.Columns.Add("p1Ringers",typeof(String));
			ScoresTable.Columns.Add("p1Points",typeof(short));
			ScoresTable.Columns.Add("p1Score",typeof(short));
			ScoresTable.Columns.Add("Shoes",typeof(short));
			ScoresTable.Columns.Add("p2Ringers",typeof(String));
			ScoresTable.Columns.Add("p2Points",typeof(short));
			ScoresTable.Columns.Add("p2Score",typeof(short));
			ScoreSheet.Tables.Add(ScoresTable);

			return ScoreSheet;
		}

		public  int UpdateHost(Players players)
		{
			String updateCmd = null;
			String Winloss = null;
			// Every league row gets this machine's current date in its short date format, placed
			// in the SQL as a quoted literal.
			String Date = DateTime.Now.ToShortDateString();
			OleDbDataReader dbReader = null;
			OleDbDataReader dbReaderRem = null;
			long teamID = 0;

			using (OleDbConnection dbConn = new OleDbConnection(dbConnectInfo + dbConnectString))
			using (OleDbConnection dbConnRemote = new OleDbConnection(dbConnectInfo + dbRemoteConnectString))
			using (OleDbCommand dbCmdLocal = dbConn.CreateCommand())
			using (OleDbCommand dbCmdRemote = dbConnRemote.CreateCommand())
			{
				dbConn.Open();
				dbConnRemote.Open();
				//remote pc database will detect update to records in table TournamentSinglesRR
				//on remote pc and will replicate the changes to the local pc database

				//first clear scoresheet data
				updateCmd = "DELETE FROM Scoresheet WHERE GameID = " + gameID;
				// Clearing the host's rows first lets the loop below reinsert every frame without
				// clashing on the (GameID, Frame) key, so reporting a game again leaves one copy
				// of each frame.
				dbCmdRemote.CommandText = updateCmd;
				dbCmdRemote.ExecuteNonQuery();
				updateCmd = " SELECT Frame, PlayerNumber, CalledScore";
				updateCmd += " FROM ScoreSheet";
				updateCmd = updateCmd + " WHERE GameID = " + gameID;
				updateCmd += " ORDER BY Frame";
				dbCmdLocal.CommandText = updateCmd;
				dbReader = dbCmdLocal.ExecuteReader();
				// The local reader stays open while remote commands run. This works because the
				// two commands use different connections.
				while (dbReader.Read())
				{
					updateCmd = "INSERT INTO ScoreSheet VALUES(" + gameID + ",";
					updateCmd = updateCmd + dbReader.GetInt16(0) + ",";
					updateCmd = updateCmd + dbReader.GetByte(1) + ",";
					updateCmd = updateCmd + dbReader.GetByte(2) + ")";
					dbCmdRemote.CommandText = updateCmd;
					dbCmdRemote.ExecuteNonQuery();
				}

				// Nothing in this method changes the local TournamentSinglesRR row; only the
				// host's row is updated.
				updateCmd = "UPDATE TournamentSinglesRR SET ";
				updateCmd = updateCmd + " Shoes = " + players.Shoes + ",";
				updateCmd = updateCmd + " PlayerOnePoints = " + players.P1Score + ",";
				updateCmd = updateCmd + " PlayerOneRingers = " + players.P1Ringers + ",";
				updateCmd = updateCmd + " PlayerTwoPoints = " + players.P2Score + ",";
				updateCmd = updateCmd + " PlayerTwoRingers = " + players.P2Ringers + ",";
				updateCmd = updateCmd + " ScorekeeperName = '" + SqlText(scorekeeperName) + "',";
				updateCmd += " Approved = 1";
				updateCmd = updateCmd + " WHERE GameID = " + gameID;
				dbCmdRemote.CommandText = updateCmd;
				dbCmdRemote.ExecuteNonQuery();
			
				//write records to league database
				if (leagueNumber != "<none>")
				{
					//clear them first - to prevent duplicates
					updateCmd = "DELETE FROM LeagueScores WHERE GameID = " + gameID;
					// Deleting first keeps a single LeagueScores pair per GameID when a game is
					// reported more than once. Errors here, such as a host without the GameID
					// column, are ignored.
					try
					{
						dbCmdRemote.CommandText = updateCmd;
						dbCmdRemote.ExecuteNonQuery();
					}
					catch {}


					// Player one's result: a pacer opponent always counts as a win whatever the
					// score; otherwise higher points win and equal points tie.
					if (players.P2ID == "PPPPPP")  //P2 is Pacer
					{
						Winloss = "W";
					}
					else if (players.P1Score > players.P2Score)
					{
						Winloss = "W";
					}
					else if (players.P1Score == players.P2Score)
					{
						Winloss = "T";
					}
					else
					{
						Winloss = "L";
					}
					// The team is found through Leagues, LeagueTeams and TeamPlayers for the
					// selected league. Only the first matching TeamID is used, and 0 is stored
					// when the player is on no team.
					updateCmd = " SELECT tp.TeamID FROM ((Leagues l ";
					updateCmd += "INNER JOIN LeagueTeams lt ON lt.SanctionID = l.SanctionID) ";
					updateCmd += "INNER JOIN TeamPlayers tp ON tp.TeamID = lt.TeamID)";								
					updateCmd += "WHERE l.SanctionID = '" + SqlText(leagueNumber) + "' AND tp.PlayerID = '" + SqlText(players.P1ID) + "'";
					try
					{
						dbCmdRemote.CommandText = updateCmd;
						dbReaderRem = dbCmdRemote.ExecuteReader();
					}
					catch {}
					teamID = 0;
					if (dbReaderRem.HasRows == true)
					{
						dbReaderRem.Read();
						teamID = dbReaderRem.GetInt32(0);
					}
					dbReaderRem.Close();
					// Each player's row carries the game's shared Shoes count, a Handicap fixed at
					// 0 and the GameID targeted by the delete above. Insert errors are swallowed.
					updateCmd = "INSERT INTO LeagueScores (SanctionID,PlayerID,TeamID,[Date],";
					updateCmd += "Points,Shoes,Ringers,WinLoss,Handicap,GameID) VALUES ('";
					updateCmd += SqlText(leagueNumber) + "','";
					updateCmd += SqlText(players.P1ID) + "',";
					updateCmd += teamID + ",'";
					updateCmd += Date + "',";
					updateCmd += players.P1Score + ",";
					updateCmd += players.Shoes + ",";
					updateCmd += players.P1Ringers + ",'";
					updateCmd += Winloss + "',";
					updateCmd += 0 + ",";
					updateCmd += gameID + ")";
					try
					{
						dbCmdRemote.CommandText = updateCmd;
						dbCmdRemote.ExecuteNonQuery();
					}
					catch {}


					// Player two's result uses the same rule from the other seat, so a pacer in
					// seat one makes player two's game a win.
					if (players.P1ID == "PPPPPP")  //P1 is Pacer
					{
						Winloss = "W";
					}
					else if (players.P2Score > players.P1Score)
					{
						Winloss = "W";
					}
					else if (players.P2Score == players.P1Score)
					{
						Winloss = "T";
					}
					else
					{
						Winloss = "L";
					}
					updateCmd = " SELECT tp.TeamID FROM ((Leagues l ";
					updateCmd += "INNER JOIN LeagueTeams lt ON lt.SanctionID = l.SanctionID) ";
					updateCmd += "INNER JOIN TeamPlayers tp ON tp.TeamID = lt.TeamID)";								
					updateCmd += "WHERE l.SanctionID = '" + SqlText(leagueNumber) + "' AND tp.PlayerID = '" + SqlText(players.P2ID) + "'";
					try
					{
						dbCmdRemote.CommandText = updateCmd;
						dbReaderRem = dbCmdRemote.ExecuteReader();
					}
					catch {}
					teamID = 0;
					if (dbReaderRem.HasRows == true)
					{
						dbReaderRem.Read();
						teamID = dbReaderRem.GetInt32(0);
					}
					dbReaderRem.Close();
					updateCmd = "INSERT INTO LeagueScores (SanctionID,PlayerID,TeamID,[Date],";
					updateCmd += "Points,Shoes,Ringers,WinLoss,Handicap,GameID) VALUES ('";
					updateCmd += SqlText(leagueNumber) + "','";
					updateCmd += SqlText(players.P2ID) + "',";
					updateCmd += teamID + ",'";
					updateCmd += Date + "',";
					updateCmd += players.P2Score + ",";
					updateCmd += players.Shoes + ",";
					updateCmd += players.P2Ringers + ",'";
					updateCmd += Winloss + "',";
					updateCmd += 0 + ",";
					updateCmd += gameID + ")";
					try
					{
						dbCmdRemote.CommandText = updateCmd;
						dbCmdRemote.ExecuteNonQuery();
					}
					catch {}

					dbReaderRem.Dispose();
				}

				dbReader.Dispose();
				return 1;
			}
		}

		/// <summary>
		/// Writes the current game to a text file instead of the host. The file holds one "S" line
		/// with totals, then one "D" line per ScoreSheet row, in the comma layout that
		/// LoadScoresheetFromFile reads. It is built as GameScore.txt in the working directory,
		/// copied over flatFilePath + filename and then deleted. The method returns 0 after a
		/// message box when GameScore.txt cannot be created, and 1 otherwise.
		/// </summary>
		public  int UpdateHostFile(String filename, Players players)
		{
			OleDbDataReader dbReader = null;
			System.IO.TextWriter txtWriter = null;
			String fileData = null;

			using (OleDbConnection dbConn = new OleDbConnection(dbConnectInfo + dbConnectString))
			using (OleDbCommand dbCmd = dbConn.CreateCommand())
			{
				dbConn.Open();
				//first open the flat file - error if not available
				try
				{
					txtWriter = new System.IO.StreamWriter("GameScore.txt");
				}
				catch
				{
					System.Windows.Forms.MessageBox.Show("Unable to open GameScore.txt.  You may not have permissions to write to this location", "Error");
					return 0;
				}

				//write the scoresheet record data
				//1 - type of file (SCORESHEET, DETAIL, )
				//2 - gameid
				//3 - shoes
				//4 - player 1 id
				//5 - player 1 points
				//6 - player 1 ringers
				//7 - player 2 id
				//8 - player 2 points
				//9 - player 2 ringers
				fileData = "S," + gameID + ",";
				fileData = fileData + players.Shoes + ",";
				fileData = fileData + players.P1ID + ",";
				fileData = fileData + players.P1Score + ",";
				fileData = fileData + players.P1Ringers + ",";
				fileData = fileData + players.P2ID + ",";
				fileData = fileData + players.P2Score + ",";
				fileData = fileData + players.P2Ringers + ",";
				if (scorekeeperName.Length == 0)
				{
					fileData = fileData + "<none>";
				}
				else
				{
					fileData = fileData + scorekeeperName;
				}
				fileData = fileData + ",";
				if (leagueNumber.Length == 0)
				{
					fileData = fileData + "<none>";
				}
				else
				{
					fileData = fileData + leagueNumber;
				}
				txtWriter.WriteLine(fileData);

				//write the scoresheet detail records
			
				fileData = " SELECT Frame, PlayerNumber, CalledScore";
				fileData += " FROM ScoreSheet";
				fileData = fileData + " WHERE GameID = " + gameID;
				fileData += " ORDER BY Frame";
				dbCmd.CommandText = fileData;
				dbReader = dbCmd.ExecuteReader();
				while (dbReader.Read())
				{
					// Example detail line: gameID 42, frame 3, player 2 and TwoPoints give
					// "D,42,3,2,2".
					fileData = "D," + gameID + "," +
						dbReader.GetInt16(0) + "," +
						dbReader.GetByte(1) + "," +
						dbReader.GetByte(2);
					txtWriter.WriteLine(fileData);
				}

				dbReader.Dispose();
				txtWriter.Close();
				// The writer is closed before the copy so the copy sees every line. Copying with
				// overwrite replaces an older file of the same name, and the temporary file is
				// then removed.
				System.IO.File.Copy("GameScore.txt", flatFilePath + filename, true);
				System.IO.File.Delete("GameScore.txt");
				txtWriter.Dispose();
				return 1;
			}
		}

		/// <summary>
		/// Refreshes the local database from the host for the current tournament. Tournaments and
		/// leagues missing locally are inserted for every sanction, and players of the tournament
		/// are inserted or renamed. The local classes, entrants and game rows of the tournament are
		/// then deleted and copied again. ClassID "ALL" covers every class; any other value limits
		/// the players, deletes and copies to that class.
		/// </summary>
		public  void DownloadFromHost(string ClassID)
		{
			OleDbDataReader dbReader = null;
			OleDbDataReader dbReaderRem = null;
			String dbCmd = null;
			String PlayerID = null;
			String sanctionID = null;

			using (OleDbConnection dbConn = new OleDbConnection(dbConnectInfo + dbConnectString))
			using (OleDbConnection dbConnRemote = new OleDbConnection(dbConnectInfo + dbRemoteConnectString))
			using (OleDbCommand dcLocal = dbConn.CreateCommand())
			using (OleDbCommand dcRemote = dbConnRemote.CreateCommand())
			{
				dbConn.Open();
				dbConnRemote.Open();

				dbCmd = "SELECT SanctionID, Name,Date,City,State,Director ";
				dbCmd += " FROM Tournaments ";
				dcRemote.CommandText = dbCmd;
				dbReaderRem = dcRemote.ExecuteReader();
				while (dbReaderRem.Read())
				{
					sanctionID = dbReaderRem.GetString(0);
					dbCmd = "SELECT SanctionID FROM Tournaments WHERE SanctionID = '" + SqlText(sanctionID) + "'";
					dcLocal.CommandText = dbCmd;
					dbReader = dcLocal.ExecuteReader();
					// Only missing tournaments are added; existing local rows are left as they
					// are, and insert errors are ignored.
					if (dbReader.HasRows == false)
					{
						dbReader.Close();
						dbCmd = "INSERT INTO Tournaments(SanctionID,[Name],[Date],City,State,Director) VALUES('";
						dbCmd = dbCmd + SqlText(sanctionID) + "','";
						dbCmd = dbCmd + (dbReaderRem.IsDBNull(1) ? " " : dbReaderRem.GetString(1).Replace("'","''")) + "','";
						// Null host columns get fixed defaults: a single space for text and
						// "2000-01-01 08:00:00" for the date. A date that is present is written
						// with ToString in the current culture's format.
						dbCmd = dbCmd + (dbReaderRem.IsDBNull(2) ? "2000-01-01 08:00:00" : dbReaderRem.GetDateTime(2).ToString()) + "','";
						dbCmd = dbCmd + (dbReaderRem.IsDBNull(3) ? " " : dbReaderRem.GetString(3).Replace("'","''")) + "','";
						dbCmd = dbCmd + (dbReaderRem.IsDBNull(4) ? " " : dbReaderRem.GetString(4).Replace("'","''")) + "','";
						dbCmd = dbCmd + (dbReaderRem.IsDBNull(5) ? " " : dbReaderRem.GetString(5).Replace("'","''")) + "')";
						try
						{
							dcLocal.CommandText = dbCmd;
							dcLocal.ExecuteNonQuery();
						}
						catch {}
					}
					dbReader.Close();
				}
				dbReaderRem.Close();

				//create league record in league table
				dbCmd = "SELECT SanctionID,Name,City,State,Director,";
				dbCmd += "HandicapPct,Shoes,Cancellation,PlayFormat ";
				dbCmd += " FROM Leagues ";
				dcRemote.CommandText = dbCmd;
				dbReaderRem = dcRemote.ExecuteReader();
				while (dbReaderRem.Read())
				{
					sanctionID = dbReaderRem.GetString(0);
					dbCmd = "SELECT SanctionID FROM Leagues WHERE SanctionID = '" + SqlText(sanctionID) + "'";
					dcLocal.CommandText = dbCmd;
					dbReader = dcLocal.ExecuteReader();
					if (dbReader.HasRows == false)
					{
						dbReader.Close();
						dbCmd = "INSERT INTO Leagues(SanctionID,[Name],City,State,Director,";
						dbCmd += "HandicapPct,Shoes,Cancellation,PlayFormat) VALUES('";
						dbCmd = dbCmd + SqlText(sanctionID) + "','";
						dbCmd = dbCmd + (dbReaderRem.IsDBNull(1) ? " " : dbReaderRem.GetString(1).Replace("'","''")) + "','";
						dbCmd = dbCmd + (dbReaderRem.IsDBNull(2) ? " " : dbReaderRem.GetString(2).Replace("'","''")) + "','";
						dbCmd = dbCmd + (dbReaderRem.IsDBNull(3) ? " " : dbReaderRem.GetString(3).Replace("'","''")) + "','";
						dbCmd = dbCmd + (dbReaderRem.IsDBNull(4) ? " " : dbReaderRem.GetString(4).Replace("'","''")) + "',";
						// Missing numeric columns default to 0, Cancellation to False and
						// PlayFormat to "S". Boolean.ToString yields True or False, which Jet
						// accepts as literals.
						dbCmd = dbCmd + (dbReaderRem.IsDBNull(5) ? "0" : dbReaderRem.GetInt32(5).ToString()) + ",";
						dbCmd = dbCmd + (dbReaderRem.IsDBNull(6) ? "0" : dbReaderRem.GetInt32(6).ToString()) + ",";
						dbCmd = dbCmd + (dbReaderRem.IsDBNull(7) ? "False" : dbReaderRem.GetBoolean(7).ToString()) + ",'";
						dbCmd = dbCmd + (dbReaderRem.IsDBNull(8) ? "S" : SqlText(dbReaderRem.GetString(8))) + "')";
						try
						{
							dcLocal.CommandText = dbCmd;
							dcLocal.ExecuteNonQuery();
						}
						catch {}
					}
					dbReader.Close();
				}
				dbReaderRem.Close();

				//add players to players databse
				dbCmd = "SELECT p.PlayerID, p.FirstName, p.LastName, p.Category ";
				dbCmd += " FROM Players p";
				dbCmd += " INNER JOIN TournamentEntrants te ON te.PlayerID = p.PlayerID";
				dbCmd = dbCmd + " WHERE te.SanctionID = '" + SqlText(sanctionNumber) + "'";
				// "ALL" drops the class condition, so entrants of every class in the tournament
				// are merged.
				if (ClassID != "ALL")
				{
					dbCmd = dbCmd + " AND te.ClassID = '" + SqlText(ClassID) + "'";
				}
				dcRemote.CommandText = dbCmd;
				dbReaderRem = dcRemote.ExecuteReader();
				while (dbReaderRem.Read())
				{
					PlayerID = dbReaderRem.GetString(0);
					//if not pacer then 
					if (PlayerID != "PPPPPP")
					{
						dbCmd = "SELECT PlayerID, FirstName, LastName FROM Players WHERE PlayerID = '" + SqlText(PlayerID) + "'";
						dcLocal.CommandText = dbCmd;
						dbReader = dcLocal.ExecuteReader();
						if (dbReader.HasRows == false)
						{
							dbCmd = "INSERT INTO Players(PlayerID,FirstName,LastName,Category) VALUES('";
							dbCmd = dbCmd + SqlText(PlayerID) + "','";
							dbCmd = dbCmd + (dbReaderRem.IsDBNull(1) ? " " : dbReaderRem.GetString(1).Replace("'","''")) + "','";
							dbCmd = dbCmd + (dbReaderRem.IsDBNull(2) ? " " : dbReaderRem.GetString(2).Replace("'","''")) + "','";
							dbCmd = dbCmd + (dbReaderRem.IsDBNull(3) ? "M" : SqlText(dbReaderRem.GetString(3))) + "')";
							dbReader.Close();
							dcLocal.CommandText = dbCmd;
							dcLocal.ExecuteNonQuery();
						}
						else
						{
							dbReader.Read();
							//if the name is different - update the player on the players table
							//this allows updating of player names if they were wrong
							if ((dbReaderRem.GetString(1) != dbReader.GetString(1)) ||
								(dbReaderRem.GetString(2) != dbReader.GetString(2)))
							{
								dbCmd = " UPDATE Players SET ";
								dbCmd = dbCmd + " FirstName = '" + dbReaderRem.GetString(1).Replace("'","''") + "',";
								dbCmd = dbCmd + " LastName = '" + dbReaderRem.GetString(2).Replace("'","''") + "'";
								dbCmd = dbCmd + " WHERE PlayerID = '" + SqlText(PlayerID) + "'";
								dbReader.Close();
								dcLocal.CommandText = dbCmd;
								dcLocal.ExecuteNonQuery();
							}
						}
						dbReader.Close();
					}
				}
				dbReaderRem.Close();

				//clear out tables
				dbCmd = "DELETE FROM TournamentClasses WHERE SanctionID = '" + SqlText(sanctionNumber) + "'";
				// Deleting before copying turns the download into a full replacement of that
				// scope. Local points and ringers for those games are replaced by the host's
				// values, and every copied game starts with Approved 0. ScoreSheet rows are not
				// touched.
				if (ClassID != "ALL")
				{
					dbCmd = dbCmd + " AND ClassID = '" + SqlText(ClassID) + "'";
				}
				dcLocal.CommandText = dbCmd;
				dcLocal.ExecuteNonQuery();
				dbCmd = "DELETE FROM TournamentEntrants WHERE SanctionID = '" + SqlText(sanctionNumber) + "'";
				if (ClassID != "ALL")
				{
					dbCmd = dbCmd + " AND ClassID = '" + SqlText(ClassID) + "'";
				}
				dcLocal.CommandText = dbCmd;
				dcLocal.ExecuteNonQuery();
				dbCmd = "DELETE FROM TournamentSinglesRR WHERE SanctionID = '" + SqlText(sanctionNumber) + "'";
				if (ClassID != "ALL")
				{
					dbCmd = dbCmd + " AND ClassID = '" + SqlText(ClassID) + "'";
				}
				dcLocal.CommandText = dbCmd;
				dcLocal.ExecuteNonQuery();


				//download to TournamentClasses local DB
				dbCmd = "  SELECT";
				dbCmd += " SanctionID, ClassID, Name, DateTime, HandicapPct, Shoes,";
				dbCmd += " RankMethod, PlayFormat, PlacesPaidOut";
				dbCmd += " FROM TournamentClasses";
				dbCmd = dbCmd + " WHERE SanctionID = '" + SqlText(sanctionNumber) + "'";
				if (ClassID != "ALL")
				{
					dbCmd = dbCmd + " AND ClassID = '" + SqlText(ClassID) + "'";
				}
				dcRemote.CommandText = dbCmd;
				dbReaderRem = dcRemote.ExecuteReader();
				while (dbReaderRem.Read())
				{
					dbCmd = "  INSERT INTO TournamentClasses(";
					dbCmd += " SanctionID, ClassID, [Name], [DateTime], HandicapPct, Shoes,";
					dbCmd += " RankMethod, PlayFormat, ChampionshipClass, PlacesPaidOut) VALUES(";
					dbCmd = dbCmd + "'" + SqlText(dbReaderRem.GetString(0)) + "',";
					dbCmd = dbCmd + "'" + SqlText(dbReaderRem.GetString(1)) + "','";
					dbCmd = dbCmd + (dbReaderRem.IsDBNull(2) ? "Class" : dbReaderRem.GetString(2).Replace("'","''")) + "','";
					dbCmd = dbCmd + (dbReaderRem.IsDBNull(3) ? "2000-01-01 08:00:00" : dbReaderRem.GetDateTime(3).ToString()) + "',";
					dbCmd = dbCmd + (dbReaderRem.IsDBNull(4) ? "0" : dbReaderRem.GetInt32(4).ToString()) + ",";
					dbCmd = dbCmd + (dbReaderRem.IsDBNull(5) ? "0" : dbReaderRem.GetInt32(5).ToString()) + ",'";
					dbCmd = dbCmd + (dbReaderRem.IsDBNull(6) ? "R" : SqlText(dbReaderRem.GetString(6))) + "','";
					// ChampionshipClass is always written as 0 because it is not read from the
					// host.
					dbCmd = dbCmd + (dbReaderRem.IsDBNull(7) ? "S" : SqlText(dbReaderRem.GetString(7))) + "', 0,";
					dbCmd = dbCmd + (dbReaderRem.IsDBNull(8) ? "0" : dbReaderRem.GetInt16(8).ToString()) + ")";
					dcLocal.CommandText = dbCmd;
					dcLocal.ExecuteNonQuery();
				}
				dbReaderRem.Close();

				//download to TournamentEntrants local DB
				dbCmd = " SELECT SanctionID, PlayerID, RingerPercent, ClassID";
				dbCmd += " FROM TournamentEntrants";
				dbCmd = dbCmd + " WHERE SanctionID = '" + SqlText(sanctionNumber) + "'";
				if (ClassID != "ALL")
				{
					dbCmd = dbCmd + " AND ClassID = '" + SqlText(ClassID) + "'";
				}
				dcRemote.CommandText = dbCmd;
				dbReaderRem = dcRemote.ExecuteReader();
				while (dbReaderRem.Read())
				{
					dbCmd = "  INSERT INTO TournamentEntrants(";
					dbCmd += " SanctionID, PlayerID, RingerPercent, ClassID,";
					dbCmd += " Seed, Paid, TotalShoes, TotalRingers, TotalPoints,";
					dbCmd += " TotalWins, TotalLosses, HeadToHead, HiGame) VALUES(";
					dbCmd = dbCmd + "'" + SqlText(dbReaderRem.GetString(0)) + "',";
					dbCmd = dbCmd + "'" + SqlText(dbReaderRem.GetString(1)) + "',";
					dbCmd = dbCmd + (dbReaderRem.IsDBNull(2) ? "0" : dbReaderRem.GetFloat(2).ToString()) + ",";
					// Seed, payment and total fields of every downloaded entrant start at 0.
					dbCmd = dbCmd + "'" + SqlText(dbReaderRem.GetString(3)) + "',0,0,0,0,0,0,0,0,0)";
					dcLocal.CommandText = dbCmd;
					dcLocal.ExecuteNonQuery();
				}
				dbReaderRem.Close();

				//download to TournamentSinglesRR local DB
				dbCmd = " SELECT SanctionID, ClassID, Game, Court, Shoes,";
				dbCmd += " PlayerOneID, PlayerOnePoints, PlayerOneRingers,";
				dbCmd += " PlayerTwoID, PlayerTwoPoints, PlayerTwoRingers,";
				dbCmd += " GameID";
				dbCmd += " FROM TournamentSinglesRR";
				dbCmd = dbCmd + " WHERE SanctionID = '" + SqlText(sanctionNumber) + "'";
				if (ClassID != "ALL")
				{
					dbCmd = dbCmd + " AND ClassID = '" + SqlText(ClassID) + "'";
				}
				dcRemote.CommandText = dbCmd;
				dbReaderRem = dcRemote.ExecuteReader();
				while (dbReaderRem.Read())
				{
					dbCmd = "  INSERT INTO TournamentSinglesRR(";
					dbCmd += " SanctionID, ClassID, Game, Court, Shoes, ";
					dbCmd += " PlayerOneID, PlayerOnePoints, PlayerOneRingers, ";
					dbCmd += " PlayerTwoID, PlayerTwoPoints, PlayerTwoRingers, ";
					dbCmd += " Approved, GameID) VALUES(";
					dbCmd = dbCmd + "'" + SqlText(dbReaderRem.GetString(0)) + "',";
					dbCmd = dbCmd + "'" + SqlText(dbReaderRem.GetString(1)) + "',";
					dbCmd = dbCmd + " " + dbReaderRem.GetInt16(2) + ",";
					dbCmd = dbCmd + "'" + SqlText(dbReaderRem.GetString(3)) + "',";
					dbCmd = dbCmd + (dbReaderRem.IsDBNull(4) ? "0" : dbReaderRem.GetInt16(4).ToString()) + ",";
					dbCmd = dbCmd + "'" + SqlText(dbReaderRem.GetString(5)) + "',";
					dbCmd = dbCmd + (dbReaderRem.IsDBNull(6) ? "0" : dbReaderRem.GetInt16(6).ToString()) + ",";
					dbCmd = dbCmd + (dbReaderRem.IsDBNull(7) ? "0" : dbReaderRem.GetInt16(7).ToString()) + ",";
					dbCmd = dbCmd + "'" + SqlText(dbReaderRem.GetString(8)) + "',";
					dbCmd = dbCmd + (dbReaderRem.IsDBNull(9) ? "0" : dbReaderRem.GetInt16(9).ToString()) + ",";
					dbCmd = dbCmd + (dbReaderRem.IsDBNull(10) ? "0" : dbReaderRem.GetInt16(10).ToString()) + ", 0,";
					// GameID is copied from the host so that local ScoreSheet rows and later host
					// reports refer to the same game.
					dbCmd = dbCmd + " " + dbReaderRem.GetInt32(11) + ")";
					dcLocal.CommandText = dbCmd;
					dcLocal.ExecuteNonQuery();
				}
				dbReader.Dispose();
				dbReaderRem.Dispose();
			}
		}

		/// <summary>
		/// For each class of the tournament, counts its games in TournamentSinglesRR and how many
		/// of them are Approved. It returns a "Classes" table with Selected = 0 for a selection
		/// grid. The inner join leaves out classes without games, and a tournament with none gives
		/// an empty table.
		/// </summary>
		public DataSet ClassStatistics()
		{
			OleDbDataReader dbReader = null;
			DataSet dsClasses = new DataSet();
			DataTable dtTable = new DataTable("Classes");
			DataRow drRow = null;
			String selCmd = null;
			String curClass = null;
			String curClassName = null;
			bool curApproved = false;
			int Games = 0;
			int Reported = 0;

			using (OleDbConnection dbConn = new OleDbConnection(dbConnectInfo + dbConnectString))
			using (OleDbCommand dbCmd = dbConn.CreateCommand())
			{
				dbConn.Open();
				dtTable.Columns.Add("Selected",typeof(short));
				dtTable.Columns.Add("Class",typeof(String));
				dtTable.Columns.Add("ClassName",typeof(String));
				dtTable.Columns.Add("Games",typeof(short));
				dtTable.Columns.Add("Reported",typeof(short));
				dsClasses.Tables.Add(dtTable);

				selCmd = null;
		
				selCmd = "SELECT tc.ClassID, tc.Name, rr.Approved";
				selCmd += " FROM TournamentClasses tc";
				selCmd += " INNER JOIN TournamentSinglesRR rr ON rr.SanctionID = tc.SanctionID";
				selCmd += " AND rr.ClassID = tc.ClassID";
				selCmd = selCmd + " WHERE TRIM(tc.SanctionID) = '" + SqlText(sanctionNumber) + "'";
				selCmd += " ORDER BY tc.ClassID";

				dbCmd.CommandText = selCmd;
				dbReader = dbCmd.ExecuteReader();
				// Rows arrive ordered by ClassID and are grouped by watching for a change of
				// class. The first row starts the first group; each change writes the finished
				// group and resets the counters; the group still open after the loop is written
				// last. For rows A approved, A not approved and B approved, the result is A with
				// Games 2 and Reported 1, then B with 1 and 1.
				if (dbReader.Read())
				{
					curClass = dbReader.GetString(0);
					curClassName = dbReader.GetString(1);
					curApproved = dbReader.GetBoolean(2);
					++Games;
					if (curApproved == true)
					{
						++Reported;
					}

					while (dbReader.Read())
					{
						//test for changed class
						if (curClass != dbReader.GetString(0))
						{
							// The row written here uses curClass and curClassName from the
							// previous row, before they are replaced just below.
							drRow = dsClasses.Tables["Classes"].NewRow();
							drRow["Selected"] = 0;
							drRow["Class"] = curClass;
							drRow["ClassName"] = curClassName;
							drRow["Games"] = Games;
							drRow["Reported"] = Reported;
							dsClasses.Tables["Classes"].Rows.Add(drRow);
							Games = 0;
							Reported = 0;
						}
						curClass = dbReader.GetString(0);
						curClassName = dbReader.GetString(1);
						curApproved = dbReader.GetBoolean(2);
						++Games;
						if (curApproved == true)
						{
							++Reported;
						}
					}
					drRow = dsClasses.Tables["Classes"].NewRow();
					drRow["Selected"] = 0;
					drRow["Class"] = curClass;
					drRow["ClassName"] = curClassName;
					drRow["Games"] = Games;
					drRow["Reported"] = Reported;
					dsClasses.Tables["Classes"].Rows.Add(drRow);
				}
			
				dbReader.Dispose();
				return dsClasses;
			}
		}

		public  void UpdateRoundRobin(Players players)
		{
			//Connect to DB
			String updateCmd = null;
			String Winloss = null;
			String Date = DateTime.Now.ToShortDateString();
			OleDbDataReader dbReader = null;
			long teamID = 0;

			using (OleDbConnection dbConn = new OleDbConnection(dbConnectInfo + dbConnectString))
			using (OleDbCommand dbCmd = dbConn.CreateCommand())
			{
				dbConn.Open();
				updateCmd = "UPDATE TournamentSinglesRR SET ";
				updateCmd = updateCmd + " Shoes = " + players.Shoes + ",";
				updateCmd = updateCmd + " PlayerOnePoints = " + players.P1Score + ",";
				updateCmd = updateCmd + " PlayerOneRingers = " + players.P1Ringers + ",";
				updateCmd = updateCmd + " PlayerTwoPoints = " + players.P2Score + ",";
				updateCmd = updateCmd + " PlayerTwoRingers = " + players.P2Ringers + ",";
				updateCmd = updateCmd + " ScorekeeperName = '" + SqlText(scorekeeperName) + "',";
				updateCmd += " Approved = 1";
				updateCmd = updateCmd + " WHERE GameID = " + gameID;
				dbCmd.CommandText = updateCmd;
				dbCmd.ExecuteNonQuery();
			
				//write records to league database
				if (leagueNumber != "<none>")
				{
					//clear them first - to prevent duplicates
					updateCmd = "DELETE FROM LeagueScores WHERE GameID = " + gameID;
					try
					{
						dbCmd.CommandText = updateCmd;
						dbCmd.ExecuteNonQuery();
					}
					catch {}

					// A pacer in seat two makes player one's result a win whatever the score, as
					// in UpdateHost.
					if (players.P2ID == "PPPPPP")
					{
						Winloss = "W";
					}
					else if (players.P1Score > players.P2Score)
					{
						Winloss = "W";
					}
					else if (players.P1Score == players.P2Score)
					{
						Winloss = "T";
					}
					else
					{
						Winloss = "L";
					}
					updateCmd = " SELECT tp.TeamID FROM ((Leagues l ";
					updateCmd += "INNER JOIN LeagueTeams lt ON lt.SanctionID = l.SanctionID) ";
					updateCmd += "INNER JOIN TeamPlayers tp ON tp.TeamID = lt.TeamID)";								
					updateCmd += "WHERE l.SanctionID = '" + SqlText(leagueNumber) + "' AND tp.PlayerID = '" + SqlText(players.P1ID) + "'";
					try
					{
						dbCmd.CommandText = updateCmd;
						dbReader = dbCmd.ExecuteReader();
					}
					catch {}
					teamID = 0;
					if (dbReader.HasRows == true)
					{
						dbReader.Read();
						teamID = dbReader.GetInt32(0);
					}
					dbReader.Close();
					updateCmd = "INSERT INTO LeagueScores (SanctionID,PlayerID,TeamID,[Date],";
					updateCmd += "Points,Shoes,Ringers,WinLoss,Handicap,GameID) VALUES ('";
					updateCmd += SqlText(leagueNumber) + "','";
					updateCmd += SqlText(players.P1ID) + "',";
					updateCmd += teamID + ",'";
					updateCmd += Date + "',";
					updateCmd += players.P1Score + ",";
					updateCmd += players.Shoes + ",";
					updateCmd += players.P1Ringers + ",'";
					updateCmd += Winloss + "',";
					updateCmd += 0 + ",";
					updateCmd += gameID + ")";
					try
					{
						dbCmd.CommandText = updateCmd;
						dbCmd.ExecuteNonQuery();
					}
					catch {}

					if (players.P1ID == "PPPPPP")
					{
						Winloss = "W";
					}
					else if (players.P2Score > players.P1Score)
					{
						Winloss = "W";
					}
					else if (players.P2Score == players.P1Score)
					{
						Winloss = "T";
					}
					else
					{
						Winloss = "L";
					}
					updateCmd = " SELECT tp.TeamID FROM ((Leagues l ";
					updateCmd += "INNER JOIN LeagueTeams lt ON lt.SanctionID = l.SanctionID) ";
					updateCmd += "INNER JOIN TeamPlayers tp ON tp.TeamID = lt.TeamID)";								
					updateCmd += "WHERE l.SanctionID = '" + SqlText(leagueNumber) + "' AND tp.PlayerID = '" + SqlText(players.P2ID) + "'";
					try
					{
						dbCmd.CommandText = updateCmd;
						dbReader = dbCmd.ExecuteReader();
					}
					catch {}
					teamID = 0;
					if (dbReader.HasRows == true)
					{
						dbReader.Read();
						teamID = dbReader.GetInt32(0);
					}
					dbReader.Close();
					updateCmd = "INSERT INTO LeagueScores (SanctionID,PlayerID,TeamID,[Date],";
					updateCmd += "Points,Shoes,Ringers,WinLoss,Handicap,GameID) VALUES ('";
					updateCmd += SqlText(leagueNumber) + "','";
					updateCmd += SqlText(players.P2ID) + "',";
					updateCmd += teamID + ",'";
					updateCmd += Date + "',";
					updateCmd += players.P2Score + ",";
					updateCmd += players.Shoes + ",";
					updateCmd += players.P2Ringers + ",'";
					updateCmd += Winloss + "',";
					updateCmd += 0 + ",";
					updateCmd += gameID + ")";
					try
					{
						dbCmd.CommandText = updateCmd;
						dbCmd.ExecuteNonQuery();
					}
					catch {}

					dbReader.Dispose();
				}
			}
		}

		/// <summary>
		/// Builds standings for one class from approved games only. Games and entrants are loaded
		/// into in-memory tables, and each entrant's wins, losses, points, ringers and shoes are
		/// summed over both seats. Head-to-head credit comes from games between entrants with equal
		/// win totals. A DataView over the entrant table is then sorted by the class's RankMethod.
		/// Only entrants of the class get a standings row.
		/// </summary>
		public  DataView RankClass(string ClassID)
		{
			//Connect to DB
			OleDbDataReader dbReader = null;
			DataTable dtGames = new DataTable();
			DataRow drGame = null;
			DataRow[] drEntrants;
			DataTable dtPlayers = new DataTable();
			DataRow drPlayer = null;
			String gamesCmd = null;
			String PlayerID = null;
			String RankMethod = null;
			short PlayerPts = 0;
			short Won = 0;
			short Loss = 0;
			short Shoes = 0;
			short Rgrs = 0;
			decimal EntAvg = 0;
			decimal TotalWins = 0;

			dtGames.Columns.Add("SanctionID",typeof(String));
			dtGames.Columns.Add("ClassID",typeof(String));
			dtGames.Columns.Add("Game",typeof(short));
			dtGames.Columns.Add("Court",typeof(String));
			dtGames.Columns.Add("Shoes",typeof(short));
			dtGames.Columns.Add("PlayerOneID",typeof(String));
			dtGames.Columns.Add("PlayerOnePoints",typeof(short));
			dtGames.Columns.Add("PlayerOneRingers",typeof(short));
			dtGames.Columns.Add("PlayerOneTotalWins",typeof(decimal));
			dtGames.Columns.Add("PlayerOneHeadToHead",typeof(short));
			dtGames.Columns.Add("PlayerTwoID",typeof(String));
			dtGames.Columns.Add("PlayerTwoPoints",typeof(short));
			dtGames.Columns.Add("PlayerTwoRingers",typeof(short));
			dtGames.Columns.Add("PlayerTwoTotalWins",typeof(decimal));
			dtGames.Columns.Add("PlayerTwoHeadToHead",typeof(short));
			dtGames.Columns.Add("PlayerOneForfeit",typeof(bool));
			dtGames.Columns.Add("PlayerTwoForfeit",typeof(bool));
			dtPlayers.Columns.Add("PlayerID",typeof(String));
			dtPlayers.Columns.Add("PlayerName",typeof(String));
			dtPlayers.Columns.Add("PlayerState",typeof(String));
			dtPlayers.Columns.Add("Points",typeof(short));
			dtPlayers.Columns.Add("Ringers",typeof(short));
			dtPlayers.Columns.Add("Shoes",typeof(short));
			dtPlayers.Columns.Add("HeadToHead",typeof(decimal));
			dtPlayers.Columns.Add("EntryAverage",typeof(decimal));
			dtPlayers.Columns.Add("OverAverage",typeof(decimal));
			dtPlayers.Columns.Add("RingerPercent",typeof(decimal));
			dtPlayers.Columns.Add("Won",typeof(decimal));
			dtPlayers.Columns.Add("Loss",typeof(decimal));

			using (OleDbConnection dbConn = new OleDbConnection(dbConnectInfo + dbConnectString))
			using (OleDbCommand dbCmd = dbConn.CreateCommand())
			{
				dbConn.Open();
				gamesCmd = " SELECT SanctionID, ClassID, Game, Court, Shoes, PlayerOneID, ";
				gamesCmd += " PlayerOnePoints, PlayerOneRingers, PlayerTwoID, ";
				gamesCmd += " PlayerTwoPoints, PlayerTwoRingers, ";
				gamesCmd += " PlayerOneForfeit, PlayerTwoForfeit, Approved ";
				gamesCmd += " FROM TournamentSinglesRR ";
				gamesCmd = gamesCmd + " WHERE TRIM(SanctionID) = '" + SqlText(sanctionNumber) + "'";
				gamesCmd = gamesCmd + " AND TRIM(ClassID) = '" + SqlText(ClassID) + "'";
				// -1 is the value Jet uses for a true Yes/No field, so only approved games are
				// counted.
				gamesCmd += " AND Approved = -1";
				gamesCmd += " ORDER BY Game, Court";
				dbCmd.CommandText = gamesCmd;
				dbReader = dbCmd.ExecuteReader();
				while (dbReader.Read())
				{
					drGame = dtGames.NewRow();
					drGame["SanctionID"] = dbReader.GetString(0);
					drGame["ClassID"] = dbReader.GetString(1);
					drGame["Game"] = dbReader.GetInt16(2);
					drGame["Court"] = dbReader.GetString(3);
					drGame["Shoes"] = dbReader.GetInt16(4);
					drGame["PlayerOneID"] = dbReader.GetString(5);
					drGame["PlayerOnePoints"] = dbReader.GetInt16(6);
					drGame["PlayerOneRingers"] = dbReader.GetInt16(7);
					drGame["PlayerOneTotalWins"] = 0;
					drGame["PlayerOneHeadToHead"] = 0;
					drGame["PlayerTwoID"] = dbReader.GetString(8);
					drGame["PlayerTwoPoints"] = dbReader.GetInt16(9);
					drGame["PlayerTwoRingers"] = dbReader.GetInt16(10);
					drGame["PlayerOneForfeit"] = dbReader.GetBoolean(11);
					drGame["PlayerTwoForfeit"] = dbReader.GetBoolean(12);
					drGame["PlayerTwoTotalWins"] = 0;
					drGame["PlayerTwoHeadToHead"] = 0;
					dtGames.Rows.Add(drGame);
				}
				dbReader.Close();
				// Listing two tables and joining them in WHERE acts as an inner join, so entrants
				// without a Players row are left out of the standings.
				gamesCmd = " SELECT p.PlayerID, RTRIM(p.FirstName) + ' ' + RTRIM(p.LastName) AS PlayerName, ";
				gamesCmd += " e.RingerPercent AS EntryAvg, State AS PlayerState ";
				gamesCmd += " FROM TournamentEntrants e, Players p ";
				gamesCmd = gamesCmd + " WHERE TRIM(SanctionID) = '" + SqlText(sanctionNumber) + "'";
				gamesCmd = gamesCmd + " AND TRIM(ClassID) = '" + SqlText(ClassID) + "'";
				gamesCmd += " AND e.PlayerID = p.PlayerID ";
				dbCmd.CommandText = gamesCmd;
				dbReader = dbCmd.ExecuteReader();
				while (dbReader.Read())
				{
					drPlayer = dtPlayers.NewRow();
					drPlayer["PlayerID"] = dbReader.GetString(0);
					drPlayer["PlayerName"] = dbReader.GetString(1);
					drPlayer["EntryAverage"] = dbReader.GetFloat(2);
					drPlayer["PlayerState"] = dbReader.GetString(3);
					drPlayer["Points"] = 0;
					drPlayer["Ringers"] = 0;
					drPlayer["Shoes"] = 0;
					drPlayer["HeadToHead"] = 0;
					drPlayer["RingerPercent"] = 0;
					drPlayer["Won"] = 0;
					drPlayer["Loss"] = 0;
					dtPlayers.Rows.Add(drPlayer);
				}
				dbReader.Close();

				//get ranking method for this class
				gamesCmd = " SELECT RankMethod FROM TournamentClasses ";
				gamesCmd = gamesCmd + " WHERE TRIM(SanctionID) = '" + SqlText(sanctionNumber) + "'";
				gamesCmd = gamesCmd + " AND TRIM(ClassID) = '" + SqlText(ClassID) + "'";
				dbCmd.CommandText = gamesCmd;
				dbReader = dbCmd.ExecuteReader();
				if (dbReader.Read())
				{
					RankMethod = dbReader.GetString(0);
				}
				else
				{
					// A class with no TournamentClasses row falls back to the "R" ordering.
					RankMethod = "R";
				}
				dbReader.Close();

				//for each player in Players table loop through and
				//check each game for that player as player one
				foreach (DataRow pRow in dtPlayers.Rows)
				{
					PlayerID = pRow["PlayerID"].ToString();
					EntAvg = Convert.ToDecimal(pRow["EntryAverage"]);
					Rgrs = 0;
					Loss = 0;
					Won = 0;
					PlayerPts = 0;
					Shoes= 0;
					// Wins and losses are counted in half units: a win adds 2 to Won, a loss adds
					// 2 to Loss, and a tie adds 1 to each, so both can be halved later. A forfeit
					// by this player counts as a loss and one by the opponent as a win, both
					// checked before the scores, and a pacer opponent always counts as a win.
					drEntrants = dtGames.Select("PlayerOneID = '" + PlayerID + "'");
					foreach (DataRow gRow in drEntrants)
					{
						if (Convert.ToBoolean(gRow["PlayerOneForfeit"]) == true)
						{
							Loss += 2;
						}
						else if (Convert.ToBoolean(gRow["PlayerTwoForfeit"]) == true)
						{
							Won += 2;
						}
						else if (gRow["PlayerTwoID"].ToString() == "PPPPPP")
						{
							Won += 2;
						}
						else if (Convert.ToInt16(gRow["PlayerOnePoints"]) > 
							Convert.ToInt16(gRow["PlayerTwoPoints"]))
						{
							Won += 2;
						}
						else if (Convert.ToInt16(gRow["PlayerOnePoints"]) <
							Convert.ToInt16(gRow["PlayerTwoPoints"]))
						{
							Loss += 2;
						}
						else
						{
							++Won;
							++Loss;
						}
						// Points, ringers and shoes from a game this player forfeited are left out
						// of the totals, and so out of the ringer percentage.
						if (Convert.ToBoolean(gRow["PlayerOneForfeit"]) == false)
						{
							PlayerPts += Convert.ToInt16(gRow["PlayerOnePoints"]);
							Rgrs += Convert.ToInt16(gRow["PlayerOneRingers"]);
							Shoes += Convert.ToInt16(gRow["Shoes"]);
						}
					}
					//for each player in Players table loop through and
					//check each game for that player as player two
					drEntrants = dtGames.Select("PlayerTwoID = '" + PlayerID + "'");
					foreach (DataRow gRow in drEntrants)
					{
						if (Convert.ToBoolean(gRow["PlayerTwoForfeit"]) == true)
						{
							Loss += 2;
						}
						else if (Convert.ToBoolean(gRow["PlayerOneForfeit"]) == true)
						{
							Won += 2;
						}
						else if (gRow["PlayerOneID"].ToString() == "PPPPPP")
						{
							Won += 2;
						}
						else if (Convert.ToInt16(gRow["PlayerTwoPoints"]) > 
							Convert.ToInt16(gRow["PlayerOnePoints"]))
						{
							Won += 2;
						}
						else if (Convert.ToInt16(gRow["PlayerTwoPoints"]) <
							Convert.ToInt16(gRow["PlayerOnePoints"]))
						{
							Loss += 2;
						}
						else
						{
							++Won;
							++Loss;
						}
						if (Convert.ToBoolean(gRow["PlayerTwoForfeit"]) == false)
						{
							PlayerPts += Convert.ToInt16(gRow["PlayerTwoPoints"]);
							Rgrs += Convert.ToInt16(gRow["PlayerTwoRingers"]);
							Shoes += Convert.ToInt16(gRow["Shoes"]);
						}
					}
					pRow["Points"] = PlayerPts;
					pRow["Ringers"] = Rgrs;
					pRow["Shoes"] = Shoes;
					// Halving gives game counts: 3 wins, 1 tie and 1 loss make Won 7 and Loss 3,
					// stored as 3.5 and 1.5.
					pRow["Won"] = Won/2.0;
					pRow["Loss"] = Loss/2.0;
					// With no shoes both percentages are 0, which also avoids dividing by zero.
					// For example, 13 ringers in 30 shoes give 1300 / 30, stored as 43.33 after
					// rounding to two places.
					if (Shoes > 0)
					{
						pRow["RingerPercent"] = Math.Round(Convert.ToDecimal(Rgrs*100)/Shoes, 2);
						// The entry average is subtracted from the unrounded ringer percentage.
						// For example, 17 ringers in 40 shoes gives 42.5, and an entry average of
						// 40.5 then gives 2.
						pRow["OverAverage"] = ((Convert.ToDecimal(Rgrs*100)/Shoes) - EntAvg);
					}
					else
					{
						pRow["RingerPercent"] = 0;
						pRow["OverAverage"] = 0;
					}
					// AcceptChanges only clears the row state; these tables are never written back
					// to the database.
					pRow.AcceptChanges();
				}

				//get total wins
				foreach (DataRow playerRow in dtPlayers.Rows)
				{
					// Every game row is stamped with both players' final Won values so the tie
					// pass below can compare them game by game. A seat whose player is not among
					// the entrants, such as a pacer, keeps 0.
					PlayerID = playerRow["PlayerID"].ToString();
					TotalWins = Convert.ToDecimal(playerRow["Won"]);
					drEntrants = dtGames.Select("PlayerOneID = '" + PlayerID + "'");
					foreach (DataRow gRow in drEntrants)
					{
						gRow["PlayerOneTotalWins"] = TotalWins;
						gRow.AcceptChanges();
					}
					drEntrants = dtGames.Select("PlayerTwoID = '" + PlayerID + "'");
					foreach (DataRow gRow in drEntrants)
					{
						gRow["PlayerTwoTotalWins"] = TotalWins;
						gRow.AcceptChanges();
					}
				}

				//deal with ties
				foreach (DataRow gRow in dtGames.Rows)
				{
					// Head-to-head credit is given only in games between players whose win totals
					// are equal: 2 to the higher scorer, or 1 each when points are equal. The
					// recorded points decide this credit.
					if (Convert.ToDecimal(gRow["PlayerOneTotalWins"]) == Convert.ToDecimal(gRow["PlayerTwoTotalWins"]))
					{
						if (Convert.ToInt16(gRow["PlayerOnePoints"]) > Convert.ToInt16(gRow["PlayerTwoPoints"]))
						{
							gRow["PlayerOneHeadToHead"] = 2;
							gRow.AcceptChanges();
						}
						else if (Convert.ToInt16(gRow["PlayerOnePoints"]) < Convert.ToInt16(gRow["PlayerTwoPoints"]))
						{
							gRow["PlayerTwoHeadToHead"] = 2;
							gRow.AcceptChanges();
						}
						else
						{
							gRow["PlayerOneHeadToHead"] = 1;
							gRow["PlayerTwoHeadToHead"] = 1;
							gRow.AcceptChanges();
						}
					}
				}
				foreach (DataRow playerRow in dtPlayers.Rows)
				{
					PlayerID = playerRow["PlayerID"].ToString();
					Won = 0;
					drEntrants = dtGames.Select("PlayerOneID = '" + PlayerID + "'");
					foreach (DataRow gRow in drEntrants)
					{
						Won += Convert.ToInt16(gRow["PlayerOneHeadToHead"]);
					}
					drEntrants = dtGames.Select("PlayerTwoID = '" + PlayerID + "'");
					foreach (DataRow gRow in drEntrants)
					{
						Won += Convert.ToInt16(gRow["PlayerTwoHeadToHead"]);
					}
					// Halved like Won: two head-to-head wins and one tie give 5, stored as 2.5.
					playerRow["HeadToHead"] = Won/2.0;
					playerRow.AcceptChanges();
				}
				DataView dvSorted = new DataView(dtPlayers);
		
				// Every ordering sorts on Won descending and then Loss ascending; the letter
				// chooses only the tiebreak order. "R" puts ringer percentage before head-to-head,
				// "H" reverses them, "O" puts OverAverage first, and any other value ranks by
				// total points before head-to-head.
				if (RankMethod == "R")
				{
					dvSorted.Sort = "Won DESC, Loss ASC, RingerPercent DESC, HeadToHead DESC, Points DESC";
				}
				else if (RankMethod == "H")
				{
					dvSorted.Sort = "Won DESC, Loss ASC, HeadToHead DESC, RingerPercent DESC, Points DESC";
				}
				else if (RankMethod == "O")
				{
					dvSorted.Sort = "Won DESC, Loss ASC, OverAverage DESC, RingerPercent DESC, Points DESC";
				}
				else
				{
					dvSorted.Sort = "Won DESC, Loss ASC, Points DESC, HeadToHead DESC, RingerPercent DESC";
				}
			
				dbReader.Dispose();

				return dvSorted;
			}
		}

		public  int LoadScoresheetFromFile(String file)
		{
			OleDbDataReader dbReader = null;
			System.IO.TextReader txtReader = null;
			String scoresCmd = null;
			String fileRecord = null;
			String[] dataArr =  null;
			String Winloss = null;
			String Date = DateTime.Now.ToShortDateString();
			long teamID = 0;
			Players players = new Players();

			using (OleDbConnection dbConn = new OleDbConnection(dbConnectInfo + dbConnectString))
			using (OleDbCommand dbCmd = dbConn.CreateCommand())
			{
				dbConn.Open();
				try
				{
					txtReader = new System.IO.StreamReader(file);
				}
				catch
				{
					return -1;
				}

				//update scoresheet and tournamentsinglesrr tables
				fileRecord = txtReader.ReadLine();
				// Field layout: S, GameID, shoes, P1 ID, P1 points, P1 ringers, P2 ID, P2 points,
				// P2 ringers, scorekeeper, league. An empty file reads as an empty first line, which
				// is not a scoresheet record.
				dataArr = (fileRecord ?? "").Split(new Char[] {','});
				if (dataArr[0] != "S")
				{
					//not a scoresheet record - error
					txtReader.Close();
					return -2;
				}
				// The file's GameID, not the gameID field, keys every statement here, and players
				// is filled only from the S fields. The method can therefore apply any game
				// without LoadGameID having run.
				players.Shoes = Convert.ToInt32(dataArr[2]);
				players.P1ID = dataArr[3];
				players.P1Score = Convert.ToInt32(dataArr[4]);
				players.P1Ringers = Convert.ToInt32(dataArr[5]);
				players.P2ID = dataArr[6];
				players.P2Score = Convert.ToInt32(dataArr[7]);
				players.P2Ringers = Convert.ToInt32(dataArr[8]);

				//clear out Scoresheet with that GameID
				scoresCmd = "DELETE FROM Scoresheet WHERE GameID = " + Convert.ToInt32(dataArr[1]);
				dbCmd.CommandText = scoresCmd;
				dbCmd.ExecuteNonQuery();
				scoresCmd = "UPDATE TournamentSinglesRR SET ";
				scoresCmd = scoresCmd + " Shoes = " + players.Shoes + ",";
				scoresCmd = scoresCmd + " PlayerOnePoints = " + players.P1Score + ",";
				scoresCmd = scoresCmd + " PlayerOneRingers = " + players.P1Ringers + ",";
				scoresCmd = scoresCmd + " PlayerTwoPoints = " + players.P2Score + ",";
				scoresCmd = scoresCmd + " PlayerTwoRingers = " + players.P2Ringers + ",";
				scoresCmd = scoresCmd + " ScorekeeperName = '" + SqlText(dataArr[9]) + "',";
				scoresCmd += " Approved = 1";
				try
				{
					scoresCmd = scoresCmd + " WHERE GameID = " + Convert.ToInt32(dataArr[1]);
					dbCmd.CommandText = scoresCmd;
					dbCmd.ExecuteNonQuery();
				}
				catch
				{
					txtReader.Close();
					return -3;
				}
			
				//write records to league database
				if (leagueNumber != "<none>")
				{
					//clear them first - to prevent duplicates
					try
					{
						scoresCmd = "DELETE FROM LeagueScores WHERE GameID = " + Convert.ToInt32(dataArr[1]);
						dbCmd.CommandText = scoresCmd;
						dbCmd.ExecuteNonQuery();
					}
					catch {}

					if (players.P2ID == "PPPPPP")
					{
						Winloss = "W";
					}
					else if (players.P1Score > players.P2Score)
					{
						Winloss = "W";
					}
					else if (players.P1Score == players.P2Score)
					{
						Winloss = "T";
					}
					else
					{
						Winloss = "L";
					}
					scoresCmd = " SELECT tp.TeamID FROM ((Leagues l ";
					scoresCmd += "INNER JOIN LeagueTeams lt ON lt.SanctionID = l.SanctionID) ";
					scoresCmd += "INNER JOIN TeamPlayers tp ON tp.TeamID = lt.TeamID)";								
					scoresCmd += "WHERE l.SanctionID = '" + SqlText(leagueNumber) + "' AND tp.PlayerID = '" + SqlText(players.P1ID) + "'";
					try
					{
						dbCmd.CommandText = scoresCmd;
						dbReader = dbCmd.ExecuteReader();
					}
					catch {}
					teamID = 0;
					if (dbReader.HasRows == true)
					{
						dbReader.Read();
						teamID = dbReader.GetInt32(0);
					}
					dbReader.Close();
					try
					{
						scoresCmd = "INSERT INTO LeagueScores (SanctionID,PlayerID,TeamID,[Date],";
						scoresCmd += "Points,Shoes,Ringers,WinLoss,Handicap,GameID) VALUES ('";
						scoresCmd += SqlText(leagueNumber) + "','";
						scoresCmd += SqlText(players.P1ID) + "',";
						scoresCmd += teamID + ",'";
						scoresCmd += Date + "',";
						scoresCmd += players.P1Score + ",";
						scoresCmd += players.Shoes + ",";
						scoresCmd += players.P1Ringers + ",'";
						scoresCmd += Winloss + "',";
						scoresCmd += 0 + ",";
						scoresCmd += Convert.ToInt32(dataArr[1]) + ")";
						dbCmd.CommandText = scoresCmd;
						dbCmd.ExecuteNonQuery();
					}
					catch {}

					if (players.P1ID == "PPPPPP")
					{
						Winloss = "W";
					}
					else if (players.P2Score > players.P1Score)
					{
						Winloss = "W";
					}
					else if (players.P2Score == players.P1Score)
					{
						Winloss = "T";
					}
					else
					{
						Winloss = "L";
					}
					scoresCmd = " SELECT tp.TeamID FROM ((Leagues l ";
					scoresCmd += "INNER JOIN LeagueTeams lt ON lt.SanctionID = l.SanctionID) ";
					scoresCmd += "INNER JOIN TeamPlayers tp ON tp.TeamID = lt.TeamID)";								
					scoresCmd += "WHERE l.SanctionID = '" + SqlText(leagueNumber) + "' AND tp.PlayerID = '" + SqlText(players.P2ID) + "'";
					try
					{
						dbCmd.CommandText = scoresCmd;
						dbReader = dbCmd.ExecuteReader();
					}
					catch {}
					teamID = 0;
					if (dbReader.HasRows == true)
					{
						dbReader.Read();
						teamID = dbReader.GetInt32(0);
					}
					dbReader.Close();
					try
					{
						scoresCmd = "INSERT INTO LeagueScores (SanctionID,PlayerID,TeamID,[Date],";
						scoresCmd += "Points,Shoes,Ringers,WinLoss,Handicap,GameID) VALUES ('";
						scoresCmd += SqlText(leagueNumber) + "','";
						scoresCmd += SqlText(players.P2ID) + "',";
						scoresCmd += teamID + ",'";
						scoresCmd += Date + "',";
						scoresCmd += players.P2Score + ",";
						scoresCmd += players.Shoes + ",";
						scoresCmd += players.P2Ringers + ",'";
						scoresCmd += Winloss + "',";
						scoresCmd += 0 + ",";
						scoresCmd += Convert.ToInt32(dataArr[1]) + ")";
						dbCmd.CommandText = scoresCmd;
						dbCmd.ExecuteNonQuery();
					}
					catch {}
				}

				//read scoresheet records to insert
				while (((fileRecord = txtReader.ReadLine()) != null))
				{
					// Detail fields are GameID, Frame, PlayerNumber and CalledScore, inserted in
					// that column order. An empty line splits into one empty field and returns -4.
					dataArr = fileRecord.Split(new Char[] {','});
					if (dataArr[0] != "D")
					{
						//not a scoresheet detail record - error
						txtReader.Close();
						return -4;
					}
					try
					{
						scoresCmd = "INSERT INTO ScoreSheet VALUES(" + Convert.ToInt32(dataArr[1]) + ",";
						scoresCmd = scoresCmd + Convert.ToInt32(dataArr[2]) + ",";
						scoresCmd = scoresCmd + Convert.ToInt32(dataArr[3]) + ",";
						scoresCmd = scoresCmd + Convert.ToInt32(dataArr[4]) + ")";
						dbCmd.CommandText = scoresCmd;
						dbCmd.ExecuteNonQuery();
					}
					catch
					{
						txtReader.Close();
						return -5;
					}
				}
				txtReader.Close();
				txtReader.Dispose();
				return 1;
			}
		}

		/// <summary>
		/// Performs the same copy as DownloadFromHost, with the local database as the source and
		/// the database named by DBStationConnectString as the destination. Tournaments, leagues
		/// and players are merged into the station. The station's classes, entrants and games for
		/// the tournament, or for one class unless ClassID is "ALL", are then replaced with the
		/// local ones.
		/// </summary>
		public void SyncStation(string ClassID, string DBStationConnectString)
		{
			OleDbDataReader dbReader = null;
			OleDbDataReader dbTReader = null;
			String dbCmd = null;
			String PlayerID = null;
			String sanctionID = null;

			using (OleDbConnection dbConn = new OleDbConnection(dbConnectInfo + dbConnectString))
			using (OleDbConnection dbConnStation = new OleDbConnection(dbConnectInfo + DBStationConnectString))
			using (OleDbCommand dcLocal = dbConn.CreateCommand())
			using (OleDbCommand dcStation = dbConnStation.CreateCommand())
			{
				dbConn.Open();
				dbConnStation.Open();

				dbCmd = "SELECT SanctionID, Name,Date,City,State,Director ";
				dbCmd += " FROM Tournaments ";
				dcLocal.CommandText = dbCmd;
				dbTReader = dcLocal.ExecuteReader();
				// Every tournament in the local database is offered to the station, not only the
				// current one. The station keeps its existing rows, and insert errors are ignored.
				while (dbTReader.Read())
				{
					sanctionID = dbTReader.GetString(0);
					dbCmd = "SELECT SanctionID FROM Tournaments WHERE SanctionID = '" + SqlText(sanctionID) + "'";
					dcStation.CommandText = dbCmd;
					dbReader = dcStation.ExecuteReader();
					if (dbReader.HasRows == false)
					{
						dbReader.Close();
						dbCmd = "INSERT INTO Tournaments(SanctionID,[Name],[Date],City,State,Director) VALUES('";
						dbCmd = dbCmd + SqlText(sanctionID) + "','";
						dbCmd = dbCmd + (dbTReader.IsDBNull(1) ? " " : dbTReader.GetString(1).Replace("'","''")) + "','";
						dbCmd = dbCmd + (dbTReader.IsDBNull(2) ? "2000-01-01 08:00:00" : dbTReader.GetDateTime(2).ToString()) + "','";
						dbCmd = dbCmd + (dbTReader.IsDBNull(3) ? " " : dbTReader.GetString(3).Replace("'","''")) + "','";
						dbCmd = dbCmd + (dbTReader.IsDBNull(4) ? " " : dbTReader.GetString(4).Replace("'","''")) + "','";
						dbCmd = dbCmd + (dbTReader.IsDBNull(5) ? " " : dbTReader.GetString(5).Replace("'","''")) + "')";
						try
						{
							dcStation.CommandText = dbCmd;
							dcStation.ExecuteNonQuery();
						}
						catch {}
					}
					dbReader.Close();
				}
				dbTReader.Close();

				//create league record in league table
				dbCmd = "SELECT SanctionID,Name,City,State,Director,";
				dbCmd += "HandicapPct,Shoes,Cancellation,PlayFormat ";
				dbCmd += " FROM Leagues ";
				dcLocal.CommandText = dbCmd;
				dbTReader = dcLocal.ExecuteReader();
				while (dbTReader.Read())
				{
					sanctionID = dbTReader.GetString(0);
					dbCmd = "SELECT SanctionID FROM Leagues WHERE SanctionID = '" + SqlText(sanctionID) + "'";
					dcStation.CommandText = dbCmd;
					dbReader = dcStation.ExecuteReader();
					if (dbReader.HasRows == false)
					{
						dbReader.Close();
						dbCmd = "INSERT INTO Leagues(SanctionID,[Name],City,State,Director,";
						dbCmd += "HandicapPct,Shoes,Cancellation,PlayFormat) VALUES('";
						dbCmd = dbCmd + SqlText(sanctionID) + "','";
						dbCmd = dbCmd + (dbTReader.IsDBNull(1) ? " " : dbTReader.GetString(1).Replace("'","''")) + "','";
						dbCmd = dbCmd + (dbTReader.IsDBNull(2) ? " " : dbTReader.GetString(2).Replace("'","''")) + "','";
						dbCmd = dbCmd + (dbTReader.IsDBNull(3) ? " " : dbTReader.GetString(3).Replace("'","''")) + "','";
						dbCmd = dbCmd + (dbTReader.IsDBNull(4) ? " " : dbTReader.GetString(4).Replace("'","''")) + "',";
						dbCmd = dbCmd + (dbTReader.IsDBNull(5) ? "0" : dbTReader.GetInt32(5).ToString()) + ",";
						dbCmd = dbCmd + (dbTReader.IsDBNull(6) ? "0" : dbTReader.GetInt32(6).ToString()) + ",";
						dbCmd = dbCmd + (dbTReader.IsDBNull(7) ? "False" : dbTReader.GetBoolean(7).ToString()) + ",'";
						dbCmd = dbCmd + (dbTReader.IsDBNull(8) ? "S" : SqlText(dbTReader.GetString(8))) + "')";
						try
						{
							dcStation.CommandText = dbCmd;
							dcStation.ExecuteNonQuery();
						}
						catch {}
					}
					dbReader.Close();
				}
				dbTReader.Close();

				//add players to players databse
				dbCmd = "SELECT p.PlayerID, p.FirstName, p.LastName, p.Category ";
				dbCmd += " FROM Players p";
				dbCmd += " INNER JOIN TournamentEntrants te ON te.PlayerID = p.PlayerID";
				dbCmd = dbCmd + " WHERE te.SanctionID = '" + SqlText(sanctionNumber) + "'";
				if (ClassID != "ALL")
				{
					dbCmd = dbCmd + " AND te.ClassID = '" + SqlText(ClassID) + "'";
				}
				dcLocal.CommandText = dbCmd;
				dbTReader = dcLocal.ExecuteReader();
				while (dbTReader.Read())
				{
					// As in DownloadFromHost, the pacer ID is skipped, and a station player whose
					// names differ is renamed to the local spelling.
					PlayerID = dbTReader.GetString(0);
					//if not pacer then 
					if (PlayerID != "PPPPPP")
					{
						dbCmd = "SELECT PlayerID, FirstName, LastName FROM Players WHERE PlayerID = '" + SqlText(PlayerID) + "'";
						dcStation.CommandText = dbCmd;
						dbReader = dcStation.ExecuteReader();
						if (dbReader.HasRows == false)
						{
							dbCmd = "INSERT INTO Players(PlayerID,FirstName,LastName,Category) VALUES('";
							dbCmd = dbCmd + SqlText(PlayerID) + "','";
							dbCmd = dbCmd + (dbTReader.IsDBNull(1) ? " " : dbTReader.GetString(1).Replace("'","''")) + "','";
							dbCmd = dbCmd + (dbTReader.IsDBNull(2) ? " " : dbTReader.GetString(2).Replace("'","''")) + "','";
							dbCmd = dbCmd + (dbTReader.IsDBNull(3) ? "M" : SqlText(dbTReader.GetString(3))) + "')";
							dbReader.Close();
							dcStation.CommandText = dbCmd;
							dcStation.ExecuteNonQuery();
						}
						else
						{
							dbReader.Read();
							//if the name is different - update the player on the players table
							//this allows updating of player names if they were wrong
							if ((dbTReader.GetString(1) != dbReader.GetString(1)) ||
								(dbTReader.GetString(2) != dbReader.GetString(2)))
							{
								dbCmd = " UPDATE Players SET ";
								dbCmd = dbCmd + " FirstName = '" + dbTReader.GetString(1).Replace("'","''") + "',";
								dbCmd = dbCmd + " LastName = '" + dbTReader.GetString(2).Replace("'","''") + "'";
								dbCmd = dbCmd + " WHERE PlayerID = '" + SqlText(PlayerID) + "'";
								dbReader.Close();
								dcStation.CommandText = dbCmd;
								dcStation.ExecuteNonQuery();
							}
						}
						dbReader.Close();
					}
				}
				dbTReader.Close();

				//clear out tables
				dbCmd = "DELETE FROM TournamentClasses WHERE SanctionID = '" + SqlText(sanctionNumber) + "'";
				// Station rows for the tournament, or for ClassID alone, are removed before the
				// copy, so the station ends up holding the local rows for that scope.
				if (ClassID != "ALL")
				{
					dbCmd = dbCmd + " AND ClassID = '" + SqlText(ClassID) + "'";
				}
				dcStation.CommandText = dbCmd;
				dcStation.ExecuteNonQuery();
				dbCmd = "DELETE FROM TournamentEntrants WHERE SanctionID = '" + SqlText(sanctionNumber) + "'";
				if (ClassID != "ALL")
				{
					dbCmd = dbCmd + " AND ClassID = '" + SqlText(ClassID) + "'";
				}
				dcStation.CommandText = dbCmd;
				dcStation.ExecuteNonQuery();
				dbCmd = "DELETE FROM TournamentSinglesRR WHERE SanctionID = '" + SqlText(sanctionNumber) + "'";
				if (ClassID != "ALL")
				{
					dbCmd = dbCmd + " AND ClassID = '" + SqlText(ClassID) + "'";
				}
				dcStation.CommandText = dbCmd;
				dcStation.ExecuteNonQuery();

				//copy to TournamentClasses station DB
				dbCmd = "  SELECT";
				dbCmd += " SanctionID, ClassID, Name, DateTime, HandicapPct, Shoes,";
				dbCmd += " RankMethod, PlayFormat, PlacesPaidOut";
				dbCmd += " FROM TournamentClasses";
				dbCmd = dbCmd + " WHERE SanctionID = '" + SqlText(sanctionNumber) + "'";
				if (ClassID != "ALL")
				{
					dbCmd = dbCmd + " AND ClassID = '" + SqlText(ClassID) + "'";
				}
				dcLocal.CommandText = dbCmd;
				dbTReader = dcLocal.ExecuteReader();
				while (dbTReader.Read())
				{
					dbCmd = "  INSERT INTO TournamentClasses(";
					dbCmd += " SanctionID, ClassID, [Name], [DateTime], HandicapPct, Shoes,";
					dbCmd += " RankMethod, PlayFormat, ChampionshipClass, PlacesPaidOut) VALUES(";
					dbCmd = dbCmd + "'" + SqlText(dbTReader.GetString(0)) + "',";
					dbCmd = dbCmd + "'" + SqlText(dbTReader.GetString(1)) + "','";
					dbCmd = dbCmd + (dbTReader.IsDBNull(2) ? "Class" : dbTReader.GetString(2).Replace("'","''")) + "','";
					dbCmd = dbCmd + (dbTReader.IsDBNull(3) ? "2000-01-01 08:00:00" : dbTReader.GetDateTime(3).ToString()) + "',";
					dbCmd = dbCmd + (dbTReader.IsDBNull(4) ? "0" : dbTReader.GetInt32(4).ToString()) + ",";
					dbCmd = dbCmd + (dbTReader.IsDBNull(5) ? "0" : dbTReader.GetInt32(5).ToString()) + ",'";
					dbCmd = dbCmd + (dbTReader.IsDBNull(6) ? "R" : SqlText(dbTReader.GetString(6))) + "','";
					// ChampionshipClass is written as 0 on the station because it is not read from
					// the local table.
					dbCmd = dbCmd + (dbTReader.IsDBNull(7) ? "S" : SqlText(dbTReader.GetString(7))) + "', 0,";
					dbCmd = dbCmd + (dbTReader.IsDBNull(8) ? "0" : dbTReader.GetInt16(8).ToString()) + ")";
					dcStation.CommandText = dbCmd;
					dcStation.ExecuteNonQuery();
				}
				dbTReader.Close();

				//copy to TournamentEntrants station DB
				dbCmd = " SELECT SanctionID, PlayerID, RingerPercent, ClassID";
				dbCmd += " FROM TournamentEntrants";
				dbCmd = dbCmd + " WHERE SanctionID = '" + SqlText(sanctionNumber) + "'";
				if (ClassID != "ALL")
				{
					dbCmd = dbCmd + " AND ClassID = '" + SqlText(ClassID) + "'";
				}
				dcLocal.CommandText = dbCmd;
				dbTReader = dcLocal.ExecuteReader();
				while (dbTReader.Read())
				{
					dbCmd = "  INSERT INTO TournamentEntrants(";
					dbCmd += " SanctionID, PlayerID, RingerPercent, ClassID,";
					dbCmd += " Seed, Paid, TotalShoes, TotalRingers, TotalPoints,";
					dbCmd += " TotalWins, TotalLosses, HeadToHead, HiGame) VALUES(";
					dbCmd = dbCmd + "'" + SqlText(dbTReader.GetString(0)) + "',";
					dbCmd = dbCmd + "'" + SqlText(dbTReader.GetString(1)) + "',";
					dbCmd = dbCmd + (dbTReader.IsDBNull(2) ? "0" : dbTReader.GetFloat(2).ToString()) + ",";
					// Seed, payment and total fields of every copied entrant start at 0 on the
					// station.
					dbCmd = dbCmd + "'" + SqlText(dbTReader.GetString(3)) + "',0,0,0,0,0,0,0,0,0)";
					dcStation.CommandText = dbCmd;
					dcStation.ExecuteNonQuery();
				}
				dbTReader.Close();

				//copy to TournamentSinglesRR station DB
				dbCmd = " SELECT SanctionID, ClassID, Game, Court, Shoes,";
				dbCmd += " PlayerOneID, PlayerOnePoints, PlayerOneRingers,";
				dbCmd += " PlayerTwoID, PlayerTwoPoints, PlayerTwoRingers,";
				dbCmd += " GameID";
				dbCmd += " FROM TournamentSinglesRR";
				dbCmd = dbCmd + " WHERE SanctionID = '" + SqlText(sanctionNumber) + "'";
				if (ClassID != "ALL")
				{
					dbCmd = dbCmd + " AND ClassID = '" + SqlText(ClassID) + "'";
				}
				dcLocal.CommandText = dbCmd;
				dbTReader = dcLocal.ExecuteReader();
				while (dbTReader.Read())
				{
					dbCmd = "  INSERT INTO TournamentSinglesRR(";
					dbCmd += " SanctionID, ClassID, Game, Court, Shoes, ";
					dbCmd += " PlayerOneID, PlayerOnePoints, PlayerOneRingers, ";
					dbCmd += " PlayerTwoID, PlayerTwoPoints, PlayerTwoRingers, ";
					dbCmd += " Approved, GameID) VALUES(";
					dbCmd = dbCmd + "'" + SqlText(dbTReader.GetString(0)) + "',";
					dbCmd = dbCmd + "'" + SqlText(dbTReader.GetString(1)) + "',";
					dbCmd = dbCmd + " " + dbTReader.GetInt16(2) + ",";
					dbCmd = dbCmd + "'" + SqlText(dbTReader.GetString(3)) + "',";
					dbCmd = dbCmd + (dbTReader.IsDBNull(4) ? "0" : dbTReader.GetInt16(4).ToString()) + ",";
					dbCmd = dbCmd + "'" + SqlText(dbTReader.GetString(5)) + "',";
					dbCmd = dbCmd + (dbTReader.IsDBNull(6) ? "0" : dbTReader.GetInt16(6).ToString()) + ",";
					dbCmd = dbCmd + (dbTReader.IsDBNull(7) ? "0" : dbTReader.GetInt16(7).ToString()) + ",";
					dbCmd = dbCmd + "'" + SqlText(dbTReader.GetString(8)) + "',";
					dbCmd = dbCmd + (dbTReader.IsDBNull(9) ? "0" : dbTReader.GetInt16(9).ToString()) + ",";
					dbCmd = dbCmd + (dbTReader.IsDBNull(10) ? "0" : dbTReader.GetInt16(10).ToString()) + ", 0,";
					// GameID is carried over, and Approved starts at 0, so the station's games
					// share IDs with the local database.
					dbCmd = dbCmd + " " + dbTReader.GetInt32(11) + ")";
					dcStation.CommandText = dbCmd;
					dcStation.ExecuteNonQuery();
				}
				dbTReader.Close();
				dbTReader.Dispose();
				dbReader.Dispose();
			}
		}
	}
}
