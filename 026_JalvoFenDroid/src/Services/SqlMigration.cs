/*
 * Reads up to five favorite report entries from a legacy SQLite database file and returns them
 * comma-joined. A Boolean in the app's private shared preferences records that the migration ran.
 * NeedMigration checks that flag, RetrieveFavorites sets it and then reads, and DeleteDatabase
 * removes the file. The analytics service receives the migration event and any caught exceptions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Android.App;
using Android.Content;
using Mono.Data.Sqlite;
using JalvoFen.Interfaces;

namespace JalvoFen.Droid.Services
{
	public class SqlMigration : ISqlMigration
	{
		private const string SharedPreferencesKey = "FavoriteMigratedFromSQL";

		private IAnalytics analyticService;
		private string databaseFilePath = string.Empty;

		public SqlMigration(IAnalytics analyticService)
		{
			var file = Application.Context.GetDatabasePath("sg_database");
			this.databaseFilePath = file.AbsolutePath;
			this.analyticService = analyticService;
		}

		public bool NeedMigration()
		{
			// The flag defaults to false when the key is absent, so a fresh install reports that
			// migration is needed.
			return !GetSharedPreferences().GetBoolean(SharedPreferencesKey, false);
		}

		public string RetrieveFavorites()
		{
			try
			{
				this.analyticService.TrackEvent("FavoriteMigration");

				// The flag is written before the database is read, so a missing file or a failed
				// query still leaves NeedMigration returning false afterwards.
				var sharedPreferences = GetSharedPreferences();
				var editor = sharedPreferences.Edit();
				editor.PutBoolean(SharedPreferencesKey, true);
				editor.Apply();
				if (File.Exists(this.databaseFilePath))
				{
					using (var connection = new SqliteConnection("Data Source=" + databaseFilePath))
					{
						connection.Open();

						var reportStringList = new List<string>();
						using (var command = connection.CreateCommand())
						{
							command.CommandText = "SELECT * from reports_table WHERE is_favorite='Y'";

							var reportCount = 0;
							using (var reader = command.ExecuteReader())
							{
								while (reader.Read())
								{
									// Reading stops after five rows; with seven favorites, only
									// the first five rows read are kept, and with none the result
									// is an empty string.
									if (reportCount == 5)
									{
										break;
									}

									reportStringList.Add(reader.GetString(1));
									reportCount = reportCount + 1;
								}
							}
						}

						return string.Join(",", reportStringList);
					}
				}
			}
			catch (Exception ex)
			{
				this.analyticService.TrackException(ex, "Exception when retrieving favorites");
			}

			return string.Empty;
		}

		public void DeleteDatabase()
		{
			try
			{
				if (File.Exists(this.databaseFilePath))
				{
					File.Delete(this.databaseFilePath);
				}
			}
			catch (Exception ex)
			{
				this.analyticService.TrackException(ex, "Exception when deleting the database");
			}
		}

		private static ISharedPreferences GetSharedPreferences()
		{
			var file = Application.Context.GetSharedPreferences("JalvoFen", FileCreationMode.Private);
			return file;
		}
	}
}
