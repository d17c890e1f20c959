// Part of the Valbeno server stand-in: the SQL Server side. It speaks the part of the TDS 7.4
// protocol that SqlClient uses: PRELOGIN (answered with encryption not supported), LOGIN7 (any
// login is accepted), SQL batches and RPC calls of sp_executesql with their parameters. Each
// statement runs on SQLite; rows come back as COLMETADATA/ROW/DONE, errors as ERROR tokens.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace Valbeno
{
	public class TdsServer
	{
		private const int PACKET_SIZE = 4096;
		// SQL_Latin1_General_CP1_CI_AS
		private static readonly byte[] abCollation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

		/// <summary>
		/// Listen on 127.0.0.1:nPort, one thread and one SQLite connection per client
		/// </summary>
		public void Start(int nPort)
		{
			TcpListener pListener = new TcpListener(IPAddress.Loopback, nPort);
			pListener.Start();
			new Thread(() =>
			{
				while (true)
				{
					TcpClient pClient = pListener.AcceptTcpClient();
					new Thread(() => Serve(pClient)) { IsBackground = true }.Start();
				}
			}) { IsBackground = true }.Start();
		}

		private void Serve(TcpClient pClient)
		{
			try
			{
				using (pClient)
				using (SqliteConnection pCon = Program.OpenDatabase())
				{
					NetworkStream pStream = pClient.GetStream();
					byte nType;
					byte[] abData;
					while (ReadMessage(pStream, out nType, out abData))
					{
						TdsWriter w = new TdsWriter();
						try
						{
							if (nType == 0x12)
								Prelogin(w);
							else if (nType == 0x10)
								Login(w, abData);
							else if (nType == 0x01)
							{
								int nStart = BitConverter.ToInt32(abData, 0);	// ALL_HEADERS
								Execute(w, pCon, Encoding.Unicode.GetString(abData, nStart, abData.Length - nStart), new List<SqliteParameter>(), false);
							}
							else if (nType == 0x03)
								RunRpc(w, pCon, abData);
							else if (nType == 0x06)
								w.Done(0xFD, 0x20, 0, 0);	// attention: the request has already been answered
							else
								break;
						}
						catch (Exception ex) when (!(ex is IOException))
						{
							// a request this stand-in can't read, e.g. an unsupported parameter type
							w = new TdsWriter();
							w.Error(ex.Message);
							w.Done(0xFD, 0x02, 0, 0);
						}
						SendMessage(pStream, w.ToArray());
					}
				}
			}
			catch (IOException)
			{
			}
			catch (SocketException)
			{
			}
		}

		//**************************************************************************************
		// Packets
		//**************************************************************************************

		private static bool ReadMessage(Stream pStream, out byte nType, out byte[] abData)
		{
			MemoryStream pMessage = new MemoryStream();
			byte[] abHeader = new byte[8];
			nType = 0;
			abData = null;
			do
			{
				if (!ReadFull(pStream, abHeader))
					return false;
				nType = abHeader[0];
				byte[] abPart = new byte[((abHeader[2] << 8) | abHeader[3]) - 8];
				if (!ReadFull(pStream, abPart))
					return false;
				pMessage.Write(abPart, 0, abPart.Length);
			} while ((abHeader[1] & 0x01) == 0);
			abData = pMessage.ToArray();
			return true;
		}

		private static bool ReadFull(Stream pStream, byte[] abBuffer)
		{
			int nRead = 0;
			while (nRead < abBuffer.Length)
			{
				int n = pStream.Read(abBuffer, nRead, abBuffer.Length - nRead);
				if (n <= 0)
					return false;
				nRead += n;
			}
			return true;
		}

		/// <summary>
		/// Send a reply (packet type 4) split into packets
		/// </summary>
		private static void SendMessage(Stream pStream, byte[] abData)
		{
			int nOffset = 0;
			byte nPacket = 1;
			do
			{
				int nLength = Math.Min(PACKET_SIZE - 8, abData.Length - nOffset);
				bool bLast = nOffset + nLength >= abData.Length;
				byte[] abPacket = new byte[nLength + 8];
				abPacket[0] = 0x04;
				abPacket[1] = (byte)(bLast ? 0x01 : 0x00);
				abPacket[2] = (byte)((nLength + 8) >> 8);
				abPacket[3] = (byte)(nLength + 8);
				abPacket[6] = nPacket++;
				Array.Copy(abData, nOffset, abPacket, 8, nLength);
				pStream.Write(abPacket, 0, abPacket.Length);
				nOffset += nLength;
			} while (nOffset < abData.Length);
		}

		//**************************************************************************************
		// Pre-login and login
		//**************************************************************************************

		private static void Prelogin(TdsWriter w)
		{
			// options VERSION (6 bytes), ENCRYPTION, INSTOPT, MARS (1 byte each), then their data
			byte[] abOptions = { 0x00, 0, 21, 0, 6, 0x01, 0, 27, 0, 1, 0x02, 0, 28, 0, 1, 0x04, 0, 29, 0, 1, 0xFF };
			w.Bytes(abOptions);
			w.Bytes(new byte[] { 11, 0, 0, 0, 0, 0 });
			w.Byte(0x02);	// ENCRYPT_NOT_SUP
			w.Byte(0x00);
			w.Byte(0x00);
		}

		private static void Login(TdsWriter w, byte[] abData)
		{
			// LOGIN7 holds the database name at the offset/length pair at 68
			int nDbOffset = BitConverter.ToUInt16(abData, 68);
			int nDbLength = BitConverter.ToUInt16(abData, 70);
			// The database named in LOGIN7 is only echoed back in ENVCHANGE, and every connection
			// works on the same SQLite file. With no name given, a fixed name is reported, where
			// SQL Server would use the login's default database.
			string strDatabase = nDbLength > 0 ? Encoding.Unicode.GetString(abData, nDbOffset, nDbLength * 2) : "Valbeno";

			w.Token(0xE3, t => { t.Byte(1); t.BVarchar(strDatabase); t.BVarchar("master"); });
			w.Token(0xE3, t => { t.Byte(7); t.Byte(5); t.Bytes(abCollation); t.Byte(0); });
			// The packet size the client asks for is not read and 4096 is always announced, while
			// SQL Server normally agrees to the requested size.
			w.Token(0xE3, t => { t.Byte(4); t.BVarchar(PACKET_SIZE.ToString()); t.BVarchar(PACKET_SIZE.ToString()); });
			w.Token(0xAD, t => { t.Byte(1); t.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 }); t.BVarchar("Valbeno stand-in"); t.Bytes(new byte[] { 11, 0, 0, 0 }); });
			w.Done(0xFD, 0, 0, 0);
		}

		//**************************************************************************************
		// RPC: sp_executesql
		//**************************************************************************************

		private static void RunRpc(TdsWriter w, SqliteConnection pCon, byte[] d)
		{
			int p = BitConverter.ToInt32(d, 0);	// ALL_HEADERS
			int nNameLength = BitConverter.ToUInt16(d, p);
			p += 2;
			string strProc;
			if (nNameLength == 0xFFFF)
			{
				strProc = BitConverter.ToUInt16(d, p) == 10 ? "sp_executesql" : "#" + BitConverter.ToUInt16(d, p);
				p += 2;
			}
			else
			{
				strProc = Encoding.Unicode.GetString(d, p, nNameLength * 2);
				p += nNameLength * 2;
			}
			p += 2;	// option flags

			List<object> alValues = new List<object>();
			List<string> alNames = new List<string>();
			while (p < d.Length && d[p] < 0x80)
			{
				int nLength = d[p++];
				alNames.Add(Encoding.Unicode.GetString(d, p, nLength * 2));
				p += nLength * 2 + 1;	// name, status flags
				alValues.Add(ReadValue(d, ref p));
			}

			// Only sp_executesql is served, by name or by procedure ID 10. Any other procedure,
			// such as sp_prepare, gets this error, though SQL Server would run it.
			if (strProc.ToLowerInvariant() != "sp_executesql" || alValues.Count < 1)
			{
				w.Error("Could not find stored procedure '" + strProc + "'.");
				w.Done(0xFE, 0x02, 0, 0);
				return;
			}
			// first the statement, then the parameter declarations, then the parameters
			List<SqliteParameter> alParams = new List<SqliteParameter>();
			// The declaration list, the second value, is skipped. Values reach SQLite with the
			// type the client sent, not converted to the declared types as SQL Server does.
			for (int i = 2; i < alValues.Count; i++)
				alParams.Add(new SqliteParameter(alNames[i], alValues[i]));
			if (Execute(w, pCon, alValues[0].ToString(), alParams, true))
			{
				w.Byte(0x79);	// RETURNSTATUS
				w.Int(0);
				w.Done(0xFE, 0, 0, 0);
			}
		}

		/// <summary>
		/// Read one parameter value (TYPE_INFO and data) as a value SQLite takes
		/// </summary>
		private static object ReadValue(byte[] d, ref int p)
		{
			byte nType = d[p++];
			byte[] b;
			switch (nType)
			{
				case 0x26:	// INTN
				case 0x68:	// BITN
				case 0x6D:	// FLTN
				case 0x6E:	// MONEYN
				case 0x6F:	// DATETIMN
				case 0x24:	// GUID
				{
					p++;
					int n = d[p++];
					if (n == 0)
						return DBNull.Value;
					b = d.AsSpan(p, n).ToArray();
					p += n;
					if (nType == 0x26)
						return n == 1 ? b[0] : n == 2 ? BitConverter.ToInt16(b) : n == 4 ? BitConverter.ToInt32(b) : BitConverter.ToInt64(b);
					if (nType == 0x68)
						return b[0];
					if (nType == 0x6D)
						return n == 4 ? BitConverter.ToSingle(b) : BitConverter.ToDouble(b);
					if (nType == 0x6E)
						return (double)(n == 4 ? BitConverter.ToInt32(b) : ((long)BitConverter.ToInt32(b) << 32) | BitConverter.ToUInt32(b, 4)) / 10000;
					if (nType == 0x24)
						return new Guid(b).ToString();
					DateTime dt = n == 4
						? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b)).AddMinutes(BitConverter.ToUInt16(b, 2))
						: new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) * 10 / 3.0));
					return dt.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
				}
				case 0x6A:	// DECIMALN
				case 0x6C:	// NUMERICN
				{
					int nScale = d[p + 2];
					p += 3;
					int n = d[p++];
					if (n == 0)
						return DBNull.Value;
					BigInteger nValue = new BigInteger(d.AsSpan(p + 1, n - 1), true);
					if (d[p] == 0)
						nValue = -nValue;
					p += n;
					if (nScale == 0)
						return (long)nValue;
					// Values with a scale become double here, losing the exact precision SQL
					// Server keeps.
					return (double)nValue / Math.Pow(10, nScale);
				}
				case 0xE7:	// NVARCHAR
				case 0xEF:	// NCHAR
				case 0xA7:	// VARCHAR
				case 0xAF:	// CHAR
				case 0xA5:	// VARBINARY
				case 0xAD:	// BINARY
				{
					int nMax = BitConverter.ToUInt16(d, p);
					p += 2;
					if (nType != 0xA5 && nType != 0xAD)
						p += 5;	// collation
					if (nMax == 0xFFFF)
					{
						// PLP: total length, then chunks up to a zero length
						if (BitConverter.ToUInt64(d, p) == ulong.MaxValue)
						{
							p += 8;
							return DBNull.Value;
						}
						p += 8;
						MemoryStream pChunks = new MemoryStream();
						int nChunk;
						while ((nChunk = BitConverter.ToInt32(d, p)) > 0)
						{
							pChunks.Write(d, p + 4, nChunk);
							p += 4 + nChunk;
						}
						p += 4;
						b = pChunks.ToArray();
					}
					else
					{
						int n = BitConverter.ToUInt16(d, p);
						p += 2;
						if (n == 0xFFFF)
							return DBNull.Value;
						b = d.AsSpan(p, n).ToArray();
						p += n;
					}
					return Decode(nType, b);
				}
				case 0x63:	// NTEXT
				case 0x23:	// TEXT
				case 0x22:	// IMAGE
				{
					p += nType == 0x22 ? 4 : 9;	// max length, collation
					int n = BitConverter.ToInt32(d, p);
					p += 4;
					if (n < 0)
						return DBNull.Value;
					b = d.AsSpan(p, n).ToArray();
					p += n;
					return Decode(nType, b);
				}
			}
			// DATE, TIME, DATETIME2, DATETIMEOFFSET, XML and table-valued parameters end the
			// request with an error here, while SQL Server accepts them.
			throw new NotSupportedException("Parameter type 0x" + nType.ToString("X2") + " is not supported.");
		}

		private static object Decode(byte nType, byte[] b)
		{
			if (nType == 0xE7 || nType == 0xEF || nType == 0x63)
				return Encoding.Unicode.GetString(b);
			if (nType == 0xA7 || nType == 0xAF || nType == 0x23)
				return Encoding.Latin1.GetString(b);
			return b;
		}

		//**************************************************************************************
		// Statements and results
		//**************************************************************************************

		/// <summary>
		/// Run the statements of a batch; false after an error (already written)
		/// </summary>
		private static bool Execute(TdsWriter w, SqliteConnection pCon, string strSQL, List<SqliteParameter> alParams, bool bRpc)
		{
			byte nDone = bRpc ? (byte)0xFF : (byte)0xFD;	// DONEINPROC in a procedure, else DONE
			List<string> alStatements = SqlTranslator.Translate(strSQL);
			for (int i = 0; i < alStatements.Count; i++)
			{
				int nMore = bRpc || i < alStatements.Count - 1 ? 0x01 : 0x00;
				try
				{
					using (SqliteCommand pCmd = pCon.CreateCommand())
					{
						pCmd.CommandText = alStatements[i];
						foreach (SqliteParameter pParam in alParams)
							pCmd.Parameters.Add(new SqliteParameter(pParam.ParameterName, pParam.Value));
						using (SqliteDataReader pReader = pCmd.ExecuteReader())
						{
							if (pReader.FieldCount > 0)
								w.Done(nDone, 0x10 | nMore, 0xC1, WriteResult(w, pReader));
							else if (pReader.RecordsAffected >= 0)
								w.Done(nDone, 0x10 | nMore, CommandCode(alStatements[i]), pReader.RecordsAffected);
							else
								w.Done(nDone, nMore, 0, 0);
						}
					}
				}
				catch (Exception ex)
				{
					w.Error(ex.Message);
					w.Done(bRpc ? (byte)0xFE : (byte)0xFD, 0x02, 0, 0);
					// The first failing statement ends the whole batch. SQL Server goes on with
					// the next statement after many severity-16 errors.
					return false;
				}
			}
			if (alStatements.Count == 0 && !bRpc)
				w.Done(0xFD, 0, 0, 0);
			return true;
		}

		private static int CommandCode(string strStatement)
		{
			switch (SqlTranslator.FirstWord(strStatement))
			{
				case "INSERT": return 0xC3;
				case "DELETE": return 0xC4;
				case "UPDATE": return 0xC5;
			}
			return 0;
		}

		// column kinds in widening order
		private const int NONE = 0, INT = 1, BIGINT = 2, FLOAT = 3, NVARCHAR = 4, VARBINARY = 5;

		/// <summary>
		/// Write COLMETADATA and the rows (also for no rows); returns the row count
		/// </summary>
		private static int WriteResult(TdsWriter w, SqliteDataReader pReader)
		{
			int nColumns = pReader.FieldCount;
			string[] astrDeclared = new string[nColumns];
			for (int i = 0; i < nColumns; i++)
			{
				try { astrDeclared[i] = pReader.GetDataTypeName(i).ToUpperInvariant(); }
				catch (InvalidOperationException) { astrDeclared[i] = ""; }
			}
			List<object[]> alRows = new List<object[]>();
			while (pReader.Read())
			{
				object[] aoRow = new object[nColumns];
				pReader.GetValues(aoRow);
				alRows.Add(aoRow);
			}

			// each column's type is the widest of its values, or the declared one when all are null
			int[] anKind = new int[nColumns];
			bool[] abLong = new bool[nColumns];
			for (int i = 0; i < nColumns; i++)
			{
				foreach (object[] aoRow in alRows)
				{
					object o = aoRow[i];
					int nKind = o is string ? NVARCHAR : o is byte[] ? VARBINARY : o is double ? FLOAT
						: o is long ? ((long)o < int.MinValue || (long)o > int.MaxValue ? BIGINT : INT) : NONE;
					anKind[i] = Math.Max(anKind[i], nKind);
				}
				if (anKind[i] == NONE)
					anKind[i] = astrDeclared[i].Contains("INT") ? INT : astrDeclared[i].Contains("REAL") || astrDeclared[i].Contains("FLOA") || astrDeclared[i].Contains("DOUB") ? FLOAT : NVARCHAR;
				foreach (object[] aoRow in alRows)
				{
					if (anKind[i] == NVARCHAR && !(aoRow[i] is DBNull))
						aoRow[i] = Convert.ToString(aoRow[i], CultureInfo.InvariantCulture);
					if (anKind[i] == NVARCHAR && aoRow[i] is string)
						abLong[i] |= ((string)aoRow[i]).Length > 4000;
					if (anKind[i] == VARBINARY && aoRow[i] is byte[])
						abLong[i] |= ((byte[])aoRow[i]).Length > 8000;
				}
			}

			// Columns are only ever described as int, bigint, float, nvarchar or varbinary,
			// inferred from the SQLite values. Dates, decimals and bits therefore arrive in these
			// types, not in the column types SQL Server reports.
			w.Byte(0x81);
			w.UShort(nColumns);
			for (int i = 0; i < nColumns; i++)
			{
				w.Int(0);	// user type
				w.UShort(0x0001);	// nullable
				if (anKind[i] == INT || anKind[i] == BIGINT)
				{
					w.Byte(0x26);
					w.Byte(anKind[i] == INT ? 4 : 8);
				}
				else if (anKind[i] == FLOAT)
				{
					w.Byte(0x6D);
					w.Byte(8);
				}
				else
				{
					w.Byte(anKind[i] == NVARCHAR ? 0xE7 : 0xA5);
					w.UShort(abLong[i] ? 0xFFFF : 8000);
					if (anKind[i] == NVARCHAR)
						w.Bytes(abCollation);
				}
				w.BVarchar(pReader.GetName(i));
			}

			foreach (object[] aoRow in alRows)
			{
				w.Byte(0xD1);
				for (int i = 0; i < nColumns; i++)
				{
					object o = aoRow[i];
					if (anKind[i] == INT || anKind[i] == BIGINT || anKind[i] == FLOAT)
					{
						if (o is DBNull)
							w.Byte(0);
						else if (anKind[i] == INT)
						{
							w.Byte(4);
							w.Int((int)(long)o);
						}
						else
						{
							w.Byte(8);
							w.Bytes(anKind[i] == BIGINT ? BitConverter.GetBytes((long)o) : BitConverter.GetBytes(Convert.ToDouble(o)));
						}
						continue;
					}
					byte[] b = o is DBNull ? null : o is byte[] ? (byte[])o : Encoding.Unicode.GetBytes(o.ToString());
					if (!abLong[i])
					{
						w.UShort(b == null ? 0xFFFF : b.Length);
						if (b != null)
							w.Bytes(b);
					}
					else if (b == null)
						w.Bytes(BitConverter.GetBytes(ulong.MaxValue));
					else
					{
						// PLP: total length, one chunk, terminator
						w.Bytes(BitConverter.GetBytes((ulong)b.Length));
						if (b.Length > 0)
						{
							w.Int(b.Length);
							w.Bytes(b);
						}
						w.Int(0);
					}
				}
			}
			return alRows.Count;
		}
	}

	/// <summary>
	/// Builds a TDS token stream (little-endian)
	/// </summary>
	public class TdsWriter
	{
		private readonly MemoryStream pStream = new MemoryStream();

		public byte[] ToArray() { return pStream.ToArray(); }
		public void Byte(int n) { pStream.WriteByte((byte)n); }
		public void Bytes(byte[] b) { pStream.Write(b, 0, b.Length); }
		public void UShort(int n) { Bytes(BitConverter.GetBytes((ushort)n)); }
		public void Int(int n) { Bytes(BitConverter.GetBytes(n)); }

		/// <summary>
		/// B_VARCHAR: length in characters (one byte), then UCS-2
		/// </summary>
		public void BVarchar(string s)
		{
			Byte(s.Length);
			Bytes(Encoding.Unicode.GetBytes(s));
		}

		/// <summary>
		/// A token whose body is preceded by its length (two bytes)
		/// </summary>
		public void Token(byte nToken, Action<TdsWriter> pBody)
		{
			TdsWriter t = new TdsWriter();
			pBody(t);
			byte[] b = t.ToArray();
			Byte(nToken);
			UShort(b.Length);
			Bytes(b);
		}

		/// <summary>
		/// DONE (0xFD), DONEPROC (0xFE) or DONEINPROC (0xFF)
		/// </summary>
		public void Done(byte nToken, int nStatus, int nCommand, long nCount)
		{
			Byte(nToken);
			UShort(nStatus);
			UShort(nCommand);
			Bytes(BitConverter.GetBytes(nCount));
		}

		/// <summary>
		/// ERROR token, severity 16
		/// </summary>
		public void Error(string strMessage)
		{
			Token(0xAA, t =>
			{
				t.Int(50000);
				t.Byte(1);	// state
				t.Byte(16);	// class
				t.UShort(strMessage.Length);
				t.Bytes(Encoding.Unicode.GetBytes(strMessage));
				t.BVarchar("Valbeno");
				t.BVarchar("");
				t.Int(1);
			});
		}
	}
}
