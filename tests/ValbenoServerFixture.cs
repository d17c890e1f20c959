using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Configuration;
using System.ServiceModel.Configuration;
using Xunit;

namespace Valbeno.Tests
{
	/// <summary>
	/// Starts the Valbeno server stand-in (stubs/Valbeno, built with the solution) on free ports with
	/// a fresh database holding schema.sql and sample.sql, and stops it on dispose
	/// </summary>
	public class ValbenoServerFixture : IDisposable
	{
		private readonly Process pServer;
		private readonly string strFolder;

		public int SqlPort { get; private set; }
		public int HttpPort { get; private set; }
		public string DataSource { get { return "localhost," + SqlPort; } }
		public string ConnectionString { get { return "Data Source=" + DataSource + ";Initial Catalog=Valbeno;User ID=admin;Password="; } }
		public string ServiceUrl { get { return "http://localhost:" + HttpPort + "/Valbeno/"; } }

		public ValbenoServerFixture()
		{
			// the test assembly lies in tests/bin/<configuration>/net48 below the root (CodeBase, as xunit may run a shadow copy)
			string strRoot = Path.GetDirectoryName(new Uri(typeof(ValbenoServerFixture).Assembly.CodeBase).LocalPath);
			while (!File.Exists(Path.Combine(strRoot, "Valbeno.slnx")))
				strRoot = Path.GetDirectoryName(strRoot);
			string strStub = Path.Combine(strRoot, "stubs", "Valbeno");
			strFolder = Path.Combine(Path.GetTempPath(), "valbeno-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(strFolder);
			SqlPort = FreePort();
			HttpPort = FreePort();

			ProcessStartInfo pInfo = new ProcessStartInfo("dotnet",
				"\"" + Path.Combine(strStub, "bin", "Debug", "net10.0", "Valbeno.dll") + "\" --sql-port " + SqlPort + " --http-port " + HttpPort +
				" --db \"" + Path.Combine(strFolder, "valbeno.db") + "\" --load \"" + Path.Combine(strStub, "sample.sql") + "\"");
			pInfo.UseShellExecute = false;
			pInfo.RedirectStandardOutput = true;
			pInfo.RedirectStandardError = true;
			pServer = Process.Start(pInfo);
			pServer.OutputDataReceived += (s, e) => { };
			pServer.ErrorDataReceived += (s, e) => { if (e.Data != null) Console.Error.WriteLine(e.Data); };
			pServer.BeginOutputReadLine();
			pServer.BeginErrorReadLine();

			DateTime dtEnd = DateTime.Now.AddSeconds(60);
			while (!Answers(SqlPort) || !Answers(HttpPort))
			{
				if (pServer.HasExited || DateTime.Now > dtEnd)
				{
					Dispose();
					throw new InvalidOperationException("The Valbeno server stand-in did not start (build stubs/Valbeno first).");
				}
				Thread.Sleep(200);
			}
			PointServiceEndpoint();
			// as OmniBOM's Program.Main does, so that SOAP calls made beside forms do not stall
			System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
		}

		/// <summary>
		/// Points the SOAP endpoint in the test host's .config (a copy of OmniBOM's App.config) at
		/// this server, as the options page does in the program's .config. A SOAP client reads it
		/// when the first one is made, so this comes before any test uses the service.
		/// </summary>
		private void PointServiceEndpoint()
		{
			ExeConfigurationFileMap pMap = new ExeConfigurationFileMap();
			pMap.ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
			Configuration pConfig = ConfigurationManager.OpenMappedExeConfiguration(pMap, ConfigurationUserLevel.None);
			foreach (ChannelEndpointElement pEndpoint in ((ClientSection)pConfig.GetSection("system.serviceModel/client")).Endpoints)
				pEndpoint.Address = new Uri(ServiceUrl + "WebServices/SystemServices.asmx");
			pConfig.Save();
			// Mono's ConfigurationManager reads the .config once per process and ignores
			// RefreshSection, so its copy is dropped: the next SOAP client reads the file again.
			object pConfigSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			pConfigSystem.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(pConfigSystem, null);
		}

		public void Dispose()
		{
			try
			{
				if (!pServer.HasExited)
				{
					pServer.Kill();
					pServer.WaitForExit(5000);
				}
				Directory.Delete(strFolder, true);
			}
			catch (Exception)
			{
			}
		}

		private static int FreePort()
		{
			TcpListener pListener = new TcpListener(IPAddress.Loopback, 0);
			pListener.Start();
			int nPort = ((IPEndPoint)pListener.LocalEndpoint).Port;
			pListener.Stop();
			return nPort;
		}

		private static bool Answers(int nPort)
		{
			try
			{
				using (TcpClient pClient = new TcpClient())
				{
					pClient.Connect(IPAddress.Loopback, nPort);
					return true;
				}
			}
			catch (SocketException)
			{
				return false;
			}
		}
	}

	[CollectionDefinition("Valbeno server")]
	public class ValbenoServerCollection : ICollectionFixture<ValbenoServerFixture>
	{
	}
}
