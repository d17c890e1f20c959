// Stand-in for the Valbeno server, which can't be had here: its SQL Server database (TdsServer.cs,
// statements run on SQLite) and its SOAP service SystemServices.asmx (SoapService.cs), both on
// 127.0.0.1. Sign-in is not rebuilt: any login is accepted.
//
//   dotnet Valbeno.dll [--sql-port 1433] [--http-port 8733] [--db file] [--load file.sql]
//
// The database file (default valbeno.db beside Valbeno.dll) is created from schema.sql when missing;
// --load runs an SQL file on it (e.g. sample.sql) before serving. Vaulted documents are copied into
// the folder "vault" beside the database file.
using System;
using System.IO;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace Valbeno
{
	public static class Program
	{
		/// <summary>
		/// The SQLite database file both servers work on
		/// </summary>
		public static string strDbPath = Path.Combine(AppContext.BaseDirectory, "valbeno.db");

		public static int Main(string[] args)
		{
			int nSqlPort = 1433;
			int nHttpPort = 8733;
			string strLoadFile = "";
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				if (args[i] == "--sql-port") nSqlPort = int.Parse(args[i + 1]);
				else if (args[i] == "--http-port") nHttpPort = int.Parse(args[i + 1]);
				else if (args[i] == "--db") strDbPath = Path.GetFullPath(args[i + 1]);
				else if (args[i] == "--load") strLoadFile = args[i + 1];
				else
				{
					Console.Error.WriteLine("usage: Valbeno [--sql-port 1433] [--http-port 8733] [--db file] [--load file.sql]");
					return 1;
				}
			}

			bool bNew = !File.Exists(strDbPath);
			using (SqliteConnection pCon = OpenDatabase())
			{
				if (bNew)
					RunScript(pCon, File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")));
				if (strLoadFile.Length > 0)
					RunScript(pCon, File.ReadAllText(strLoadFile));
			}

			new TdsServer().Start(nSqlPort);
			new SoapService().Start(nHttpPort);
			Console.WriteLine("Valbeno stand-in: database " + strDbPath + ", SQL on 127.0.0.1:" + nSqlPort + ", SOAP on http://localhost:" + nHttpPort + "/Valbeno/");
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}

		/// <summary>
		/// Open a new connection to the database file
		/// </summary>
		public static SqliteConnection OpenDatabase()
		{
			SqliteConnection pCon = new SqliteConnection("Data Source=" + strDbPath);
			pCon.Open();
			return pCon;
		}

		private static void RunScript(SqliteConnection pCon, string strSQL)
		{
			using (SqliteCommand pCmd = pCon.CreateCommand())
			{
				pCmd.CommandText = strSQL;
				pCmd.ExecuteNonQuery();
			}
		}
	}
}
