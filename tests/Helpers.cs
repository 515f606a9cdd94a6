using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HSScoreKeeper.Tests
{
	/// <summary>
	/// Databases made from stubs/schema.sql (and sample-tournament.sql), each in a folder of its own.
	/// </summary>
	static class Db
	{
		public const string Sanction = "T26014";

		public static string NewFolder()
		{
			string folder = Path.Combine(Path.GetTempPath(), "hsk-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			return folder;
		}

		public static string Make(string folder, string name, bool sample)
		{
			string path = Path.Combine(folder, name);
			Run(path, File.ReadAllText(Script("schema.sql")));
			if (sample)
			{
				Run(path, File.ReadAllText(Script("sample-tournament.sql")));
			}
			return path;
		}

		public static string Script(string name)
		{
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
		}

		public static void Run(string path, string sql)
		{
			using (SqliteConnection connection = new SqliteConnection("Data Source=" + path))
			using (SqliteCommand command = connection.CreateCommand())
			{
				connection.Open();
				command.CommandText = sql;
				command.ExecuteNonQuery();
			}
		}

		public static object Value(string path, string sql)
		{
			using (SqliteConnection connection = new SqliteConnection("Data Source=" + path))
			using (SqliteCommand command = connection.CreateCommand())
			{
				connection.Open();
				command.CommandText = sql;
				return command.ExecuteScalar();
			}
		}

		/// <summary>
		/// A local database filled from a host made with the sample tournament, as a station is
		/// after Download From Host; DataAccess's statics point at both.
		/// </summary>
		public static string Station(out string host)
		{
			string folder = NewFolder();
			host = Make(folder, "Host.db", true);
			string local = Make(folder, "Local.db", false);
			Point(local, host);
			DataAccess dataDA = new DataAccess();
			dataDA.TestConnection();
			dataDA.TestRemoteConnection();
			dataDA.DownloadFromHost("ALL");
			return local;
		}

		public static void Point(string local, string host)
		{
			DataAccess.dbConnectString = local;
			DataAccess.dbRemoteConnectString = host;
			DataAccess.sanctionNumber = Sanction;
			DataAccess.scorekeeperName = "Sam";
			DataAccess.leagueNumber = "<none>";
			DataAccess.flatFilePath = Path.GetDirectoryName(local) + Path.DirectorySeparatorChar;
		}

		/// <summary>
		/// Loads a game and records the calls, given as pairs of player number and CalledScore.
		/// </summary>
		public static Players Scored(DataAccess dataDA, string classID, string court, int game, params byte[] calls)
		{
			int gameID = dataDA.LoadGameID(classID, court, game);
			Players players = dataDA.LoadPlayers(gameID, Class(classID));
			dataDA.LoadScoresheet(gameID, players);
			for (int i = 0; i < calls.Length; i += 2)
			{
				dataDA.AddScore(calls[i], (DataAccess.CalledScore)calls[i + 1]);
			}
			dataDA.LoadScoresheet(gameID, players);
			return players;
		}

		public static TournamentClasses Class(string classID)
		{
			return new DataAccess().LoadClasses().Cast<TournamentClasses>().First(c => c.ClassID == classID);
		}
	}

	/// <summary>
	/// The program's registry settings, cleared before each test that sets them.
	/// </summary>
	static class Settings
	{
		const string Key = @"SOFTWARE\Dalretor\HSScorekeeper";

		public static void Reset(params object[] nameValues)
		{
			Registry.CurrentUser.DeleteSubKeyTree(Key, false);
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Key))
			{
				for (int i = 0; i < nameValues.Length; i += 2)
				{
					key.SetValue((string)nameValues[i], nameValues[i + 1]);
				}
			}
		}
	}

	/// <summary>
	/// Drives windows as a user would. Every modal window that opens while an action runs is
	/// answered: a message box is read and closed, any other dialog goes to the given handler
	/// (or is cancelled).
	/// </summary>
	static class Ui
	{
		static readonly FieldInfo messageText = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic)
			.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);

		public static List<string> Answering(Action action, Action<Form> dialog = null)
		{
			List<string> messages = new List<string>();
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
				if (top == null)
				{
					return;
				}
				if (top.GetType() == messageText.DeclaringType)
				{
					messages.Add((string)messageText.GetValue(top));
					top.DialogResult = DialogResult.OK;
				}
				else if (dialog != null)
				{
					dialog(top);
				}
				else
				{
					top.DialogResult = DialogResult.Cancel;
				}
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				timer.Dispose();
			}
			return messages;
		}

		/// <summary>
		/// Lets the windows' timers run until done is true, for at most eight seconds.
		/// </summary>
		public static bool Wait(Func<bool> done)
		{
			System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
			while (!done() && watch.ElapsedMilliseconds < 8000)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(50);
			}
			return done();
		}

		public static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true).Single();
		}

		public static T Open<T>() where T : Form
		{
			return Application.OpenForms.OfType<T>().Single();
		}

		public static void CloseAll()
		{
			foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
			{
				form.Dispose();
			}
		}
	}
}
