/*
 * Keeps the program's per-user settings as named values under one HKEY_CURRENT_USER registry key,
 * with each setting exposed as a property backed by its own cached field. A getter reads the
 * registry only while its field still holds a marker meaning "not loaded". If the key is missing
 * it creates it, and if the key or the value is missing it uses a fixed default; later reads come
 * from the field. A setter writes only when the new value differs from the cached one, updating
 * the field first and then the registry value of the same name. Caches belong to each instance, so
 * a change made through one RegConfig is not seen by another instance that has already loaded that
 * setting.
 */
using System;
using Microsoft.Win32;

namespace HSScoreKeeper
{
	/// <summary>
	/// No registry handle is kept between calls: each load or save opens the key, uses it and
	/// closes it again, so the class holds nothing that needs disposing.
	/// </summary>
	public class RegConfig
	{
		#region Private Variables

		/// <summary>
		/// -1 marks this field, and every int field below set to -1, as not yet loaded. Its getter
		/// replaces the marker with the stored value or a default, so a stored -1 is never cached
		/// and is read again from the registry on each get.
		/// </summary>
		private int using2UpPrint = -1;

		private int usingHSMasterDB = -1;
		private int usingHostDB = -1;
		private int usingFlatFiles = -1;
		private int printerEnabled = -1;
		private int flashingEnabled = -1;

		private int numberOfScoreSheets = -1;
		private int scoreboardMode = -1;
		private int scoreSize = -1;

		private string hostFilePath = null;
		private string hostDBName = null;
		private string localDBName = null;
		private string leaderFilesPath = null;

		private string currentTournament = null;
		private string currentLeague = null;
		private string scorekeeperName = null;

		/// <summary>
		/// Unlike the other ints, the color fields use 0 as their not-loaded marker and -1 as their
		/// default. A stored 0 is therefore never cached, and each get of such a column reopens the
		/// registry.
		/// </summary>
		private int colorColumnOne = 0;
		private int colorColumnTwo = 0;
		private int colorColumnThree = 0;
		private int colorColumnFour = 0;
		#endregion

		public int Using2UpPrint
		{
			get
			{
				if( using2UpPrint == -1 )
				{
					// The key is opened read-only, since a load only reads. Because it sits under
					// HKEY_CURRENT_USER, each Windows user keeps separate settings.
					RegistryKey RegKey = Registry.CurrentUser.OpenSubKey( @"SOFTWARE\Dalretor\HSScorekeeper", false );
					if( RegKey == null )
					{
						// Creates the key and closes the returned handle at once. The key then
						// exists for the setters, which open it writable but never create it, and
						// the setting takes its default because a new key has no values.
						Registry.CurrentUser.CreateSubKey( @"SOFTWARE\Dalretor\HSScorekeeper" ).Close();
						using2UpPrint = 0;
					}
					else if( RegKey.GetValue( @"Using2UpPrint" ) == null )
					{
						using2UpPrint = 0;
					}
					else
					{
						// The cast expects a DWORD, which is what SetValue stores for the int in
						// the setter. A value of another registry kind throws InvalidCastException
						// and leaves the field at -1, so the next get tries again.
						using2UpPrint = ( int )RegKey.GetValue( @"Using2UpPrint" );
					}

					// RegKey is null only on the path that created the key, and that handle was
					// already closed when it was created.
					if( RegKey != null )
					{
						RegKey.Close();
					}
				}

				return using2UpPrint;
			}
			set
			{
				// Compares against the cached field without loading it first. On a fresh instance,
				// setting -1 matches the not-loaded marker and writes nothing, while setting 0 is
				// written even if the registry already holds 0.
				if( using2UpPrint != value )
				{
					// The field is updated before the registry write, so if opening or writing the
					// key throws, the cache keeps the new value while the registry does not.
					using2UpPrint = value;

					// The key is opened writable without CreateSubKey, so this relies on the key
					// already existing; any getter's first load creates it when missing.
					RegistryKey RegKey = Registry.CurrentUser.OpenSubKey( @"SOFTWARE\Dalretor\HSScorekeeper", true );
					RegKey.SetValue( @"Using2UpPrint", value );
					RegKey.Close();
				}
			}
		}

		/// <summary>
		/// Follows the Using2UpPrint pattern under the value name UsingFlatFiles, defaulting to 0
		/// when the key or value is absent.
		/// </summary>
		public int UsingFlatFiles
		{
			get
			{
				if( usingFlatFiles == -1 )
				{
					RegistryKey RegKey = Registry.CurrentUser.OpenSubKey( @"SOFTWARE\Dalretor\HSScorekeeper", false );
					if( RegKey == null )
					{
						Registry.CurrentUser.CreateSubKey( @"SOFTWARE\Dalretor\HSScorekeeper" ).Close();
						usingFlatFiles = 0;
					}
					else if( RegKey.GetValue( @"UsingFlatFiles" ) == null )
					{
						usingFlatFiles = 0;
					}
					else
					{
						usingFlatFiles = ( int )RegKey.GetValue( @"UsingFlatFiles" );
					}

					if( RegKey != null )
					{
						RegKey.Close();
					}
				}

				return usingFlatFiles;
			}
			set
			{
				if( usingFlatFiles != value )
				{
					usingFlatFiles = value;

					RegistryKey RegKey = Registry.CurrentUser.OpenSubKey( @"SOFTWARE\Dalretor\HSScorekeeper", true );
					RegKey.SetValue( @"UsingFlatFiles", value );
					RegKey.Close();
				}
			}
		}

		/// <summary>
		/// Follows the same pattern under UsingHostDB, defaulting to 0; a stored -1 is re-read on
		/// every get, as with the other -1 markers.
		/// </summary>
		public int UsingHostDB
		{
			get
			{
				if( usingHostDB == -1 )
				{
					RegistryKey RegKey = Registry.CurrentUser.OpenSubKey( @"SOFTWARE\Dalretor\HSScorekeeper", false );
					if( RegKey == null )
					{
						Registry.CurrentUser.CreateSubKey( @"SOFTWARE\Dalretor\HSScorekeeper" ).Close();
						usingHostDB = 0;
					}
					else if( RegKey.GetValue( @"UsingHostDB" ) == null )
					{
						usingHostDB = 0;
					}
					else
					{
						usingHostDB = ( int )RegKey.GetValue( @"UsingHostDB" );
					}

					if( RegKey != null )
					{
						RegKey.Close();
					}
				}

				return usingHostDB;
			}
			set
			{
				if( usingHostDB != value )
				{
					usingHostDB = value;

					RegistryKey RegKey = Registry.CurrentUser.OpenSubKey( @"SOFTWARE\Dalretor\HSScorekeeper", true );
					RegKey.SetValue( @"UsingHostDB", value );
					RegKey.Close();
				}
			}
		}

		/// <summary>
		/// Defaults to an empty string. The cast needs a string registry value, which is what the
		/// setter writes for a string, so values saved here load back unchanged.
		/// </summary>
		public string HostFilePath
		{
			get
			{
				if( hostFilePath == null )
				{
					RegistryKey RegKey = Registry.CurrentUser.OpenSubKey( @"SOFTWARE\Dalretor\HSScorekeeper", false );
					if( RegKey == null )
					{
						Registry.CurrentUser.CreateSubKey( @"SOFTWARE\Dalretor\HSScorekeeper" ).Close();
						hostFilePath = @"";
					}
					else if( RegKey.GetValue( @"HostFilePath" ) == null )
					{
						hostFilePath = @"";
					}
					else
					{
						hostFilePath = ( string )RegKey.GetValue( @"HostFilePath" );
					}

					if( RegKey != null )
					{
						RegKey.Close();
					}
				}

				return hostFilePath;
			}
			set
			{
				// String inequality compares contents, not references, so assigning a separate
				// string equal to the cached one skips the registry write.
				if( hostFilePath != value )
				{
					hostFilePath = value;

					RegistryKey RegKey = Registry.CurrentUser.OpenSubKey( @"SOFTWARE\Dalretor\HSScorekeeper", true );
					RegKey.SetValue( @"HostFilePath", value );
					RegKey.Close();
				}
			}
		}

		/// <summary>
		/// Follows the HostFilePath pattern under HostDBName, defaulting to an empty string that is
		/// cached but not written to the registry.
		/// </summary>
		public string HostDBName
		{
			get
			{
				if( hostDBName == null )
				{
					RegistryKey RegKey = Registry.CurrentUser.OpenSubKey( @"SOFTWARE\Dalretor\HSScorekeeper", false );
					if( RegKey == null )
					{
						Registry.CurrentUser.CreateSubKey( @"SOFTWARE\Dalretor\HSScorekeeper" ).Close();
						hostDBName = @"";
					}
					else if( RegKey.GetValue( @"HostDBName" ) == null )
					{
						hostDBName = @"";
					}
					else
					{
						hostDBName = ( string )RegKey.GetValue( @"HostDBName" );
					}

					if( RegKey != null )
					{
						RegKey.Close();
					}
				}

				return hostDBName;
			}
			set
			{
				if( hostDBName != value )
				{
					hostDBName = value;

					RegistryKey RegKey = Registry.CurrentUser.OpenSubKey( @"SOFTWARE\Dalretor\HSScorekeeper", true );
					RegKey.SetValue( @"HostDBName", value );
					RegKey.Close();
				}
			}
		}

		/// <summary>
		/// Defaults to a fixed database path on drive C. Like every default in this class, it lives
		/// only in the cache; nothing is stored until a setter assigns a different value.
		/// </summary>
		public string LocalDBName
		{
			get
			{
				if( localDBName == null )
				{
					RegistryKey RegKey = Registry.CurrentUser.OpenSubKey( @"SOFTWARE\Dalretor\HSScorekeeper", false );
					if( RegKey == null )
					{
						Registry.CurrentUser.CreateSubKey( @"SOFTWARE\Dalretor\HSScorekeeper" ).Close();
						localDBName = @"C:\HSScorekeeperData\HSMaster.mdb";
					}
					else if( RegKey.GetValue( @"LocalDBName" ) == null )
					{
						localDBName = @"C:\HSScorekeeperData\HSMaster.mdb";
					}
					else
					{
						localDBName = ( string )RegKey.GetValue( @"LocalDBName" );
					}

					if( RegKey != null )
					{
						RegKey.Close();
					}
				}

				return localDBName;
			}
			set
			{
				if( localDBName != value )
				{
					localDBName = value;

					RegistryKey RegKey = Registry.CurrentUser.OpenSubKey( @"SOFTWARE\Dalretor\HSScorekeeper", true );
					RegKey.SetValue( @"LocalDBName", value );
					RegKey.Close();
				}
			}
		}

		/// <summary>
		/// Loads like the other string settings but then normalises the cached path on every get,
		/// so callers receive a folder path without a trailing backslash.
		/// </summary>
		public string LeaderFilesPath
		{
			get
			{
				if( leaderFilesPath == null )
				{
					RegistryKey RegKey = Registry.CurrentUser.OpenSubKey( @"SOFTWARE\Dalretor\HSScorekeeper", false );
					if( RegKey == null )
					{
						Registry.CurrentUser.CreateSubKey( @"SOFTWARE\Dalretor\HSScorekeeper" ).Close();
						leaderFilesPath = @"C:\HSScorekeeperData\";
					}
					else if( RegKey.GetValue( @"LeaderFilesPath" ) == null )
					{
						leaderFilesPath = @"C:\HSScorekeeperData\";
					}
					else
					{
						leaderFilesPath = ( string )RegKey.GetValue( @"LeaderFilesPath" );
					}

					if( RegKey != null )
					{
						RegKey.Close();
					}
				}

				// Runs on every get, not only after a load, and trims one trailing backslash from
				// the cached value only, not from the stored one. For example, D:\Data\ becomes
				// D:\Data, a doubled backslash loses just the last one, and the default loses its
				// trailing separator too.
				if( leaderFilesPath.EndsWith( @"\" ) )
				{
					leaderFilesPath = leaderFilesPath.Substring( 0, ( leaderFilesPath.Length - 1 ) );
				}

				// An empty path, such as a stored "\" or "", falls back to the default, also
				// without its trailing separator.
				if( leaderFilesPath.Length == 0 )
				{
					leaderFilesPath = @"C:\HSScorekeeperData";
				}

				return leaderFilesPath;
			}
			set
			{
				// Because the getter trims the cache, setting the same path with a trailing
				// backslash still differs from the trimmed field. It is written, keeping the
				// backslash in the registry, and the next get trims it again.
				if( leaderFilesPath != value )
				{
					leaderFilesPath = value;

					RegistryKey RegKey = Registry.CurrentUser.OpenSubKey( @"SOFTWARE\Dalretor\HSScorekeeper", true );
					RegKey.SetValue( @"LeaderFilesPath", value );
					RegKey.Close();
				}
			}
		}

		/// <summary>
		/// Follows the HostFilePath pattern under CurrentTournament, defaulting to an empty string
		/// when the key or value is missing.
		/// </summary>
		public string CurrentTournament
		{
			get
			{
				if( currentTournament == null )
				{
					RegistryKey RegKey = Registry.CurrentUser.OpenSubKey( @"SOFTWARE\Dalretor\HSScorekeeper", false );
					if( RegKey == null )
					{
						Registry.CurrentUser.CreateSubKey( @"SOFTWARE\Dalretor\HSScorekeeper" ).Close();
						currentTournament = @"";
					}
					else if( RegKey.GetValue( @"CurrentTournament" ) == null )
					{
						currentTournament = @"";
					}
					else
					{
						currentTournament = ( string )RegKey.GetValue( @"CurrentTournament" );
					}

					if( RegKey != null )
					{
						RegKey.Close();
					}
				}

				return currentTournament;
			}
			set
			{
				if( currentTournament != value )
				{
					currentTournament = value;

					RegistryKey RegKey = Registry.CurrentUser.OpenSubKey( @"SOFTWARE\Dalretor\HSScorekeeper", true );
					RegKey.SetValue( @"CurrentTournament", value );
					RegKey.Close();
				}
			}
		}

		public string CurrentLeague
		{
			get
			{
				if( currentLeague == null )
				{
					RegistryKey RegKey = Registry.CurrentUser.OpenSubKey( @"SOFTWARE\Dalretor\HSScorekeeper", false );
					if( RegKey == null )
					{
						Registry.CurrentUser.CreateSubKey( @"SOFTWARE\Dalretor\HSScorekeeper" ).Close();
						currentLeague = @"<none>";
					}
					else if( RegKey.GetValue( @"CurrentLeague" ) == null )
					{
						currentLeague = @"<none>";
					}
					else
					{
						currentLeague = ( string )RegKey.GetValue( @"CurrentLeague" );
					}

					if( RegKey != null )
					{
						RegKey.Close();
					}
				}

				return currentLeague;
			}
			set
			{
				if( currentLeague != value )
				{
					currentLeague = value;

					RegistryKey RegKey = Registry.CurrentUser.OpenSubKey( @"SOFTWARE\Dalretor\HSScorekeeper", true );
					RegKey.SetValue( @"CurrentLeague", value );
					RegKey.Close();
				}
			}
		}

		/// <summary>
		/// Follows the HostFilePath pattern under ScorekeeperName, defaulting to an empty string
		/// when nothing is stored.
		/// </summary>
		public string ScorekeeperName
		{
			get
			{
				if( scorekeeperName == null )
				{
					RegistryKey RegKey = Registry.CurrentUser.OpenSubKey( @"SOFTWARE\Dalretor\HSScorekeeper", false );
					if( RegKey == null )
					{
						Registry.CurrentUser.CreateSubKey( @"SOFTWARE\Dalretor\HSScorekeeper" ).Close();
						scorekeeperName = @"";
					}
					else if( RegKey.GetValue( @"ScorekeeperName" ) == null )
					{
						scorekeeperName = @"";
					}
					else
					{
						scorekeeperName = ( string )RegKey.GetValue( @"ScorekeeperName" );
					}

					if( RegKey != null )
					{
						RegKey.Close();
					}
				}

				return scorekeeperName;
			}
			set
			{
				if( scorekeeperName != value )
				{
					scorekeeperName = value;

					RegistryKey RegKey = Registry.CurrentUser.OpenSubKey( @"SOFTWARE\Dalretor\HSScorekeeper", true );
					RegKey.SetValue( @"ScorekeeperName", value );
					RegKey.Close();
				}
			}
		}

		/// <summary>
		/// Defaults to 3 when the key or value is absent. The setter stores any int it receives,
		/// including 0 or negatives, without a range check.
		/// </summary>
		public int NumberOfScoreSheets
		{
			get
			{
				if( numberOfScoreSheets == -1 )
				{
					RegistryKey RegKey = Registry.CurrentUser.OpenSubKey( @"SOFTWARE\Dalretor\HSScorekeeper", false );
					if( RegKey == null )
					{
						Registry.CurrentUser.CreateSubKey( @"SOFTWARE\Dalretor\HSScorekeeper" ).Close();
						numberOfScoreSheets = 3;
					}
					else if( RegKey.GetValue( @"NumberOfScoreSheets" ) == null )
					{
						numberOfScoreSheets = 3;
					}
					else
					{
						numberOfScoreSheets = ( int )RegKey.GetValue( @"NumberOfScoreSheets" );
					}

					if( RegKey != null )
					{
						RegKey.Close();
					}
				}

				return numberOfScoreSheets;
			}
			set
			{
				if( numberOfScoreSheets != value )
				{
					numberOfScoreSheets = value;

					RegistryKey RegKey = Registry.CurrentUser.OpenSubKey( @"SOFTWARE\Dalretor\HSScorekeeper", true );
					RegKey.SetValue( @"NumberOfScoreSheets", value );
					RegKey.Close();
				}
			}
		}

		/// <summary>
		/// Defaults to 64 when nothing is stored. The setter keeps whatever int it is given, and a
		/// stored -1 makes each get reopen the registry.
		/// </summary>
		public int ScoreSize
		{
			get
			{
				if( scoreSize == -1 )
				{
					RegistryKey RegKey = Registry.CurrentUser.OpenSubKey( @"SOFTWARE\Dalretor\HSScorekeeper", false );
					if( RegKey == null )
					{
						Registry.CurrentUser.CreateSubKey( @"SOFTWARE\Dalretor\HSScorekeeper" ).Close();
						scoreSize = 64;
					}
					else if( RegKey.GetValue( @"ScoreSize" ) == null )
					{
						scoreSize = 64;
					}
					else
					{
						scoreSize = ( int )RegKey.GetValue( @"ScoreSize" );
					}

					if( RegKey != null )
					{
						RegKey.Close();
					}
				}

				return scoreSize;
			}
			set
			{
				if( scoreSize != value )
				{
					scoreSize = value;

					RegistryKey RegKey = Registry.CurrentUser.OpenSubKey( @"SOFTWARE\Dalretor\HSScorekeeper", true );
					RegKey.SetValue( @"ScoreSize", value );
					RegKey.Close();
				}
			}
		}

		/// <summary>
		/// Loads while the field is 0 rather than -1 and defaults to -1. Once the default or any
		/// non-zero value is cached, the registry is not read again.
		/// </summary>
		public int ColorColumnOne
		{
			get
			{
				if( colorColumnOne == 0 )
				{
					RegistryKey RegKey = Registry.CurrentUser.OpenSubKey( @"SOFTWARE\Dalretor\HSScorekeeper", false );
					if( RegKey == null )
					{
						Registry.CurrentUser.CreateSubKey( @"SOFTWARE\Dalretor\HSScorekeeper" ).Close();
						colorColumnOne = -1;
					}
					else if( RegKey.GetValue( @"ColorColumnOne" ) == null )
					{
						colorColumnOne = -1;
					}
					else
					{
						colorColumnOne = ( int )RegKey.GetValue( @"ColorColumnOne" );
					}

					if( RegKey != null )
					{
						RegKey.Close();
					}
				}

				return colorColumnOne;
			}
			set
			{
				// Setting 0 caches the not-loaded marker: the write stores 0, and the next get
				// reloads that 0 from the registry, so the value survives but each read costs a
				// registry open.
				if( colorColumnOne != value )
				{
					colorColumnOne = value;

					RegistryKey RegKey = Registry.CurrentUser.OpenSubKey( @"SOFTWARE\Dalretor\HSScorekeeper", true );
					RegKey.SetValue( @"ColorColumnOne", value );
					RegKey.Close();
				}
			}
		}

		/// <summary>
		/// Same color pattern as ColorColumnOne under the value name ColorColumnTwo: 0 marks not
		/// loaded, and -1 is the default.
		/// </summary>
		public int ColorColumnTwo
		{
			get
			{
				if( colorColumnTwo == 0 )
				{
					RegistryKey RegKey = Registry.CurrentUser.OpenSubKey( @"SOFTWARE\Dalretor\HSScorekeeper", false );
					if( RegKey == null )
					{
						Registry.CurrentUser.CreateSubKey( @"SOFTWARE\Dalretor\HSScorekeeper" ).Close();
						colorColumnTwo = -1;
					}
					else if( RegKey.GetValue( @"ColorColumnTwo" ) == null )
					{
						colorColumnTwo = -1;
					}
					else
					{
						colorColumnTwo = ( int )RegKey.GetValue( @"ColorColumnTwo" );
					}

					if( RegKey != null )
					{
						RegKey.Close();
					}
				}

				return colorColumnTwo;
			}
			set
			{
				if( colorColumnTwo != value )
				{
					colorColumnTwo = value;

					RegistryKey RegKey = Registry.CurrentUser.OpenSubKey( @"SOFTWARE\Dalretor\HSScorekeeper", true );
					RegKey.SetValue( @"ColorColumnTwo", value );
					RegKey.Close();
				}
			}
		}

		/// <summary>
		/// Same color pattern under ColorColumnThree: reloads while the field is 0 and falls back
		/// to -1.
		/// </summary>
		public int ColorColumnThree
		{
			get
			{
				if( colorColumnThree == 0 )
				{
					RegistryKey RegKey = Registry.CurrentUser.OpenSubKey( @"SOFTWARE\Dalretor\HSScorekeeper", false );
					if( RegKey == null )
					{
						Registry.CurrentUser.CreateSubKey( @"SOFTWARE\Dalretor\HSScorekeeper" ).Close();
						colorColumnThree = -1;
					}
					else if( RegKey.GetValue( @"ColorColumnThree" ) == null )
					{
						colorColumnThree = -1;
					}
					else
					{
						colorColumnThree = ( int )RegKey.GetValue( @"ColorColumnThree" );
					}

					if( RegKey != null )
					{
						RegKey.Close();
					}
				}

				return colorColumnThree;
			}
			set
			{
				if( colorColumnThree != value )
				{
					colorColumnThree = value;

					RegistryKey RegKey = Registry.CurrentUser.OpenSubKey( @"SOFTWARE\Dalretor\HSScorekeeper", true );
					RegKey.SetValue( @"ColorColumnThree", value );
					RegKey.Close();
				}
			}
		}

		/// <summary>
		/// Same color pattern under ColorColumnFour: reloads while the field is 0 and falls back to
		/// -1 when the key or value is missing.
		/// </summary>
		public int ColorColumnFour
		{
			get
			{
				if( colorColumnFour == 0 )
				{
					RegistryKey RegKey = Registry.CurrentUser.OpenSubKey( @"SOFTWARE\Dalretor\HSScorekeeper", false );
					if( RegKey == null )
					{
						Registry.CurrentUser.CreateSubKey( @"SOFTWARE\Dalretor\HSScorekeeper" ).Close();
						colorColumnFour = -1;
					}
					else if( RegKey.GetValue( @"ColorColumnFour" ) == null )
					{
						colorColumnFour = -1;
					}
					else
					{
						colorColumnFour = ( int )RegKey.GetValue( @"ColorColumnFour" );
					}

					if( RegKey != null )
					{
						RegKey.Close();
					}
				}

				return colorColumnFour;
			}
			set
			{
				if( colorColumnFour != value )
				{
					colorColumnFour = value;

					RegistryKey RegKey = Registry.CurrentUser.OpenSubKey( @"SOFTWARE\Dalretor\HSScorekeeper", true );
					RegKey.SetValue( @"ColorColumnFour", value );
					RegKey.Close();
				}
			}
		}

		/// <summary>
		/// Defaults to 1 rather than 0, so printing counts as on until a 0 is stored.
		/// </summary>
		public int PrinterEnabled
		{
			get
			{
				if( printerEnabled == -1 )
				{
					RegistryKey RegKey = Registry.CurrentUser.OpenSubKey( @"SOFTWARE\Dalretor\HSScorekeeper", false );
					if( RegKey == null )
					{
						Registry.CurrentUser.CreateSubKey( @"SOFTWARE\Dalretor\HSScorekeeper" ).Close();
						printerEnabled = 1;
					}
					else if( RegKey.GetValue( @"PrinterEnabled" ) == null )
					{
						printerEnabled = 1;
					}
					else
					{
						printerEnabled = ( int )RegKey.GetValue( @"PrinterEnabled" );
					}

					if( RegKey != null )
					{
						RegKey.Close();
					}
				}

				return printerEnabled;
			}
			set
			{
				if( printerEnabled != value )
				{
					printerEnabled = value;

					RegistryKey RegKey = Registry.CurrentUser.OpenSubKey( @"SOFTWARE\Dalretor\HSScorekeeper", true );
					RegKey.SetValue( @"PrinterEnabled", value );
					RegKey.Close();
				}
			}
		}

		/// <summary>
		/// Defaults to 1, like PrinterEnabled, and reloads while the field holds the -1 marker.
		/// </summary>
		public int FlashingEnabled
		{
			get
			{
				if( flashingEnabled == -1 )
				{
					RegistryKey RegKey = Registry.CurrentUser.OpenSubKey( @"SOFTWARE\Dalretor\HSScorekeeper", false );
					if( RegKey == null )
					{
						Registry.CurrentUser.CreateSubKey( @"SOFTWARE\Dalretor\HSScorekeeper" ).Close();
						flashingEnabled = 1;
					}
					else if( RegKey.GetValue( @"FlashingEnabled" ) == null )
					{
						flashingEnabled = 1;
					}
					else
					{
						flashingEnabled = ( int )RegKey.GetValue( @"FlashingEnabled" );
					}

					if( RegKey != null )
					{
						RegKey.Close();
					}
				}

				return flashingEnabled;
			}
			set
			{
				if( flashingEnabled != value )
				{
					flashingEnabled = value;

					RegistryKey RegKey = Registry.CurrentUser.OpenSubKey( @"SOFTWARE\Dalretor\HSScorekeeper", true );
					RegKey.SetValue( @"FlashingEnabled", value );
					RegKey.Close();
				}
			}
		}

		/// <summary>
		/// Defaults to 2 when nothing is stored. As with the other int settings, the cast throws if
		/// the stored value is not a DWORD.
		/// </summary>
		public int ScoreboardMode
		{
			get
			{
				if( scoreboardMode == -1 )
				{
					RegistryKey RegKey = Registry.CurrentUser.OpenSubKey( @"SOFTWARE\Dalretor\HSScorekeeper", false );
					if( RegKey == null )
					{
						Registry.CurrentUser.CreateSubKey( @"SOFTWARE\Dalretor\HSScorekeeper" ).Close();
						scoreboardMode = 2;
					}
					else if( RegKey.GetValue( @"ScoreboardMode" ) == null )
					{
						scoreboardMode = 2;
					}
					else
					{
						scoreboardMode = ( int )RegKey.GetValue( @"ScoreboardMode" );
					}

					if( RegKey != null )
					{
						RegKey.Close();
					}
				}

				return scoreboardMode;
			}
			set
			{
				if( scoreboardMode != value )
				{
					scoreboardMode = value;

					RegistryKey RegKey = Registry.CurrentUser.OpenSubKey( @"SOFTWARE\Dalretor\HSScorekeeper", true );
					RegKey.SetValue( @"ScoreboardMode", value );
					RegKey.Close();
				}
			}
		}

		/// <summary>
		/// Follows the -1 marker pattern under UsingHSMasterDB, defaulting to 0.
		/// </summary>
		public int UsingHSMasterDB
		{
			get
			{
				if( usingHSMasterDB == -1 )
				{
					RegistryKey RegKey = Registry.CurrentUser.OpenSubKey( @"SOFTWARE\Dalretor\HSScorekeeper", false );
					if( RegKey == null )
					{
						Registry.CurrentUser.CreateSubKey( @"SOFTWARE\Dalretor\HSScorekeeper" ).Close();
						usingHSMasterDB = 0;
					}
					else if( RegKey.GetValue( @"UsingHSMasterDB" ) == null )
					{
						usingHSMasterDB = 0;
					}
					else
					{
						usingHSMasterDB = ( int )RegKey.GetValue( @"UsingHSMasterDB" );
					}

					if( RegKey != null )
					{
						RegKey.Close();
					}
				}

				return usingHSMasterDB;
			}
			set
			{
				// As in every setter here, comparing with the unloaded field means setting -1
				// before any get writes nothing, while setting -1 after a load writes it and makes
				// the next get read the registry again.
				if( usingHSMasterDB != value )
				{
					usingHSMasterDB = value;

					RegistryKey RegKey = Registry.CurrentUser.OpenSubKey( @"SOFTWARE\Dalretor\HSScorekeeper", true );
					RegKey.SetValue( @"UsingHSMasterDB", value );
					RegKey.Close();
				}
			}
		}

	}
}
