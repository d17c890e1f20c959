// Part of the Valbeno server stand-in: the SOAP 1.1 service SystemServices.asmx (document/literal,
// namespace "Valbeno.WebServices"). It computes the operations the programs call: ExpandRefdes,
// CondenseRefdes, GetItemDocumentNextVersion and UpdateItemDocument; any other operation is
// answered with a SOAP fault.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using Microsoft.Data.Sqlite;

namespace Valbeno
{
	public class SoapService
	{
		private static readonly XNamespace nsService = "Valbeno.WebServices";
		private const string SOAP_ENVELOPE = "http://schemas.xmlsoap.org/soap/envelope/";

		/// <summary>
		/// Listen on http://localhost:nPort/ (any path below it, e.g. /Valbeno/WebServices/SystemServices.asmx)
		/// </summary>
		public void Start(int nPort)
		{
			HttpListener pListener = new HttpListener();
			pListener.Prefixes.Add("http://localhost:" + nPort + "/");
			pListener.Prefixes.Add("http://127.0.0.1:" + nPort + "/");
			pListener.Start();
			new Thread(() =>
			{
				while (true)
				{
					HttpListenerContext pContext = pListener.GetContext();
					ThreadPool.QueueUserWorkItem(o => Handle(pContext));
				}
			}) { IsBackground = true }.Start();
		}

		private static void Handle(HttpListenerContext pContext)
		{
			int nStatus = 200;
			string strBody;
			try
			{
				// route on the first element of the Body, else on the SOAPAction header
				XElement pBody = XDocument.Load(pContext.Request.InputStream).Root.Elements().First(e => e.Name.LocalName == "Body");
				XElement pCall = pBody.Elements().FirstOrDefault();
				string strOp = pCall != null ? pCall.Name.LocalName : (pContext.Request.Headers["SOAPAction"] ?? "").Trim('"').Split('/').Last();
				Func<string, string> Arg = strName =>
				{
					XElement pArg = pCall == null ? null : pCall.Elements().FirstOrDefault(e => e.Name.LocalName == strName);
					return pArg == null ? "" : pArg.Value;
				};
				string strResult;
				switch (strOp)
				{
					case "ExpandRefdes":
						strResult = ExpandRefdes(Arg("strRefdes"));
						break;
					case "CondenseRefdes":
						strResult = CondenseRefdes(Arg("strRefdes"));
						break;
					case "GetItemDocumentNextVersion":
						strResult = GetItemDocumentNextVersion(Arg("strItemPartNumber"), Arg("strFileURL"), Arg("strTitle"), Arg("strType"), Arg("strVaultName"), Arg("strMatchOnField"));
						break;
					case "UpdateItemDocument":
						strResult = UpdateItemDocument(Arg("strChangeNumber"), Arg("strItemPartNumber"), Arg("nIsVaulted"), Arg("strFileURL"), Arg("strTitle"), Arg("strType"),
							Arg("strVaultName"), Arg("strVersion"), Arg("strNotes"), Arg("strKeywords"), Arg("strMatchOnField"), Arg("strUserID"), Arg("strTool"));
						break;
					default:
						throw new NotSupportedException("The operation " + strOp + " is not available on this server.");
				}
				strBody = new XElement(nsService + (strOp + "Response"), new XElement(nsService + (strOp + "Result"), strResult)).ToString(SaveOptions.DisableFormatting);
			}
			catch (Exception ex)
			{
				nStatus = 500;
				strBody = "<soap:Fault><faultcode>soap:Server</faultcode><faultstring>" + System.Security.SecurityElement.Escape(ex.Message) + "</faultstring></soap:Fault>";
			}
			byte[] abReply = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + SOAP_ENVELOPE + "\"><soap:Body>" + strBody + "</soap:Body></soap:Envelope>");
			pContext.Response.StatusCode = nStatus;
			pContext.Response.ContentType = "text/xml; charset=utf-8";
			pContext.Response.ContentLength64 = abReply.Length;
			pContext.Response.OutputStream.Write(abReply, 0, abReply.Length);
			pContext.Response.Close();
		}

		//**************************************************************************************
		// Reference designators
		//**************************************************************************************

		/// <summary>
		/// "R1-R3,C1" and "R1-3,C1" give "R1,R2,R3,C1": ranges with one prefix are spelled out, other items stay
		/// </summary>
		public static string ExpandRefdes(string strRefdes)
		{
			List<string> alItems = new List<string>();
			foreach (string strItem in strRefdes.Split(',').Select(s => s.Trim()).Where(s => s.Length > 0))
			{
				Match m = Regex.Match(strItem, @"^([A-Za-z_]*)(\d+)-([A-Za-z_]*)(\d+)$");
				int nFrom, nTo;
				if (m.Success && (m.Groups[3].Value.Length == 0 || string.Equals(m.Groups[1].Value, m.Groups[3].Value, StringComparison.OrdinalIgnoreCase))
					&& int.TryParse(m.Groups[2].Value, out nFrom) && int.TryParse(m.Groups[4].Value, out nTo) && nFrom <= nTo)
				{
					for (int n = nFrom; n <= nTo; n++)
						alItems.Add(m.Groups[1].Value + n);
				}
				else
					alItems.Add(strItem);
			}
			return string.Join(",", alItems);
		}

		/// <summary>
		/// The canonical short form: items expanded, duplicates dropped, sorted by prefix and number,
		/// and runs of three or more consecutive numbers written "R1-R3" ("R1,R2" stays)
		/// </summary>
		public static string CondenseRefdes(string strRefdes)
		{
			List<Tuple<string, long, string>> alItems = new List<Tuple<string, long, string>>();
			foreach (string strItem in ExpandRefdes(strRefdes).Split(',').Where(s => s.Length > 0))
			{
				Match m = Regex.Match(strItem, @"^([A-Za-z_]*)([1-9]\d{0,17}|0)$");
				Tuple<string, long, string> pItem = m.Success ? Tuple.Create(m.Groups[1].Value, long.Parse(m.Groups[2].Value), strItem) : Tuple.Create(strItem, -1L, strItem);
				if (!alItems.Any(t => string.Equals(t.Item3, strItem, StringComparison.OrdinalIgnoreCase)))
					alItems.Add(pItem);
			}
			alItems = alItems.OrderBy(t => t.Item1, StringComparer.OrdinalIgnoreCase).ThenBy(t => t.Item2).ToList();

			List<string> alResult = new List<string>();
			for (int i = 0; i < alItems.Count; )
			{
				int j = i;
				while (alItems[i].Item2 >= 0 && j + 1 < alItems.Count && alItems[j + 1].Item2 == alItems[j].Item2 + 1
					&& string.Equals(alItems[j + 1].Item1, alItems[i].Item1, StringComparison.OrdinalIgnoreCase))
					j++;
				if (j - i >= 2)
					alResult.Add(alItems[i].Item3 + "-" + alItems[j].Item3);
				else
					for (int k = i; k <= j; k++)
						alResult.Add(alItems[k].Item3);
				i = j + 1;
			}
			return string.Join(",", alResult);
		}

		//**************************************************************************************
		// Item documents (table Attachment)
		//**************************************************************************************

		/// <summary>
		/// Highest version of the item's documents that match on strMatchOnField, plus one; "1" when none match
		/// </summary>
		public static string GetItemDocumentNextVersion(string strPartNumber, string strFileURL, string strTitle, string strType, string strVault, string strMatchOn)
		{
			using (SqliteConnection pCon = Program.OpenDatabase())
			{
				long nVersion;
				FindDocument(pCon, strPartNumber, strFileURL, strTitle, strType, strVault, strMatchOn, out nVersion);
				return (nVersion + 1).ToString();
			}
		}

		/// <summary>
		/// Update the item's matching document (or add one), copying a vaulted file into the vault
		/// first; "" on success, "Error: ..." otherwise
		/// </summary>
		public static string UpdateItemDocument(string strChangeNumber, string strPartNumber, string strIsVaulted, string strFileURL, string strTitle, string strType,
			string strVault, string strVersion, string strNotes, string strKeywords, string strMatchOn, string strUserID, string strTool)
		{
			using (SqliteConnection pCon = Program.OpenDatabase())
			{
				if (Scalar(pCon, "SELECT ID FROM UserProfile WHERE ID=@p0", strUserID) == null)
					return "Error: unknown user ID '" + strUserID + "'.";
				object oRevID = Scalar(pCon, "SELECT Rev FROM EntryInfo WHERE PartNumber=@p0 AND Expired=0", strPartNumber);
				if (oRevID == null)
					return "Error: item '" + strPartNumber + "' was not found.";
				object oChangeID = DBNull.Value;
				if (strChangeNumber.Length > 0 && (oChangeID = Scalar(pCon, "SELECT ID FROM ChangeEntry WHERE Number=@p0", strChangeNumber)) == null)
					return "Error: change '" + strChangeNumber + "' was not found.";
				string strFileName = FileName(strFileURL);
				bool bVaulted = strIsVaulted == "1";
				if (bVaulted)
				{
					// the client deletes its staged file after the reply; its path may use '\'
					string strSource = File.Exists(strFileURL) ? strFileURL : strFileURL.Replace('\\', '/');
					if (!File.Exists(strSource))
						return "Error: file '" + strFileURL + "' was not found.";
					string strTarget = Path.Combine(Path.GetDirectoryName(Program.strDbPath), "vault", strVault.Length > 0 ? strVault : "default", strPartNumber, strVersion, strFileName);
					Directory.CreateDirectory(Path.GetDirectoryName(strTarget));
					File.Copy(strSource, strTarget, true);
					strFileURL = strTarget;
				}

				object oTypeID = strType.Length == 0 ? DBNull.Value : Scalar(pCon, "SELECT ID FROM AttachmentType WHERE Type=@p0", strType)
					?? Scalar(pCon, "INSERT INTO AttachmentType (Type) VALUES (@p0); SELECT last_insert_rowid()", strType);
				long nVersion;
				object oID = FindDocument(pCon, strPartNumber, strFileURL, strTitle, strType, strVault, strMatchOn, out nVersion);
				string strSQL = oID == null
					? "INSERT INTO Attachment (RevID, TypeID, Title, FileURL, Expired, FileName, Vault, Version, IsVaulted, Notes, Keywords, ChangeID, UserID, Tool, UpdatedOn) " +
					  "VALUES (@p0, @p1, @p2, @p3, 0, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, datetime('now'))"
					: "UPDATE Attachment SET RevID=@p0, TypeID=@p1, Title=@p2, FileURL=@p3, FileName=@p4, Vault=@p5, Version=@p6, IsVaulted=@p7, Notes=@p8, " +
					  "Keywords=@p9, ChangeID=@p10, UserID=@p11, Tool=@p12, UpdatedOn=datetime('now') WHERE ID=@p13";
				Scalar(pCon, strSQL, oRevID, oTypeID, strTitle, strFileURL, strFileName, strVault, strVersion, bVaulted ? 1 : 0, strNotes, strKeywords, oChangeID, strUserID, strTool, oID);
				return "";
			}
		}

		/// <summary>
		/// The item's document with the highest version that matches on "file" (file name), "title",
		/// "type" or "vault", and that version; null and 0 when none matches or strMatchOn is ""
		/// </summary>
		private static object FindDocument(SqliteConnection pCon, string strPartNumber, string strFileURL, string strTitle, string strType, string strVault, string strMatchOn, out long nVersion)
		{
			nVersion = 0;
			string[] astrColumns = { "file", "Attachment.FileName", "title", "Attachment.Title", "type", "AttachmentType.Type", "vault", "Attachment.Vault" };
			int nIndex = Array.IndexOf(astrColumns, strMatchOn.ToLowerInvariant());
			if (strMatchOn.Length == 0 || nIndex < 0 || nIndex % 2 != 0)
				return null;
			string strValue = new[] { FileName(strFileURL), strTitle, strType, strVault }[nIndex / 2];
			object oID = null;
			using (SqliteCommand pCmd = pCon.CreateCommand())
			{
				pCmd.CommandText = "SELECT Attachment.ID, Attachment.Version FROM Attachment INNER JOIN Rev ON Attachment.RevID = Rev.ID " +
					"INNER JOIN EntryInfo ON Rev.EntryID = EntryInfo.ID LEFT OUTER JOIN AttachmentType ON Attachment.TypeID = AttachmentType.ID " +
					"WHERE EntryInfo.PartNumber=@p0 AND Attachment.Expired=0 AND " + astrColumns[nIndex + 1] + "=@p1";
				pCmd.Parameters.AddWithValue("@p0", strPartNumber);
				pCmd.Parameters.AddWithValue("@p1", strValue);
				using (SqliteDataReader pReader = pCmd.ExecuteReader())
				{
					while (pReader.Read())
					{
						long nThis;
						long.TryParse(Convert.ToString(pReader.GetValue(1)), out nThis);
						if (oID == null || nThis > nVersion)
						{
							oID = pReader.GetInt64(0);
							nVersion = nThis;
						}
					}
				}
			}
			return oID;
		}

		/// <summary>
		/// Run SQL with parameters @p0, @p1, ... (null gives NULL); the first value of the first row, or null
		/// </summary>
		private static object Scalar(SqliteConnection pCon, string strSQL, params object[] aoValues)
		{
			using (SqliteCommand pCmd = pCon.CreateCommand())
			{
				pCmd.CommandText = strSQL;
				for (int i = 0; i < aoValues.Length; i++)
					pCmd.Parameters.AddWithValue("@p" + i, aoValues[i] ?? DBNull.Value);
				return pCmd.ExecuteScalar();
			}
		}

		/// <summary>
		/// The name after the last '\' or '/'
		/// </summary>
		private static string FileName(string strPath)
		{
			return strPath.Substring(strPath.LastIndexOfAny(new[] { '\\', '/' }) + 1);
		}
	}
}
