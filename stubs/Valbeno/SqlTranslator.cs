// Part of the Valbeno server stand-in: turns the T-SQL the programs send into SQLite statements.
// Only what the programs' SQL uses and SQLite lacks is translated: TOP n, + between strings,
// @@IDENTITY and SCOPE_IDENTITY(). [bracket] identifiers, LIKE and ORDER BY work as they are.
using System;
using System.Collections.Generic;

namespace Valbeno
{
	public static class SqlTranslator
	{
		/// <summary>
		/// Split a batch into its statements (at ';' outside quotes) and translate each one
		/// </summary>
		public static List<string> Translate(string strSQL)
		{
			List<string> alStatements = new List<string>();
			List<string> alTokens = new List<string>();
			foreach (string strToken in Tokenize(strSQL))
			{
				if (strToken == ";")
				{
					AddStatement(alStatements, alTokens);
					alTokens = new List<string>();
				}
				else
					alTokens.Add(strToken);
			}
			AddStatement(alStatements, alTokens);
			return alStatements;
		}

		/// <summary>
		/// The first word of a statement, upper case ("SELECT", "INSERT", ...)
		/// </summary>
		public static string FirstWord(string strStatement)
		{
			foreach (string strToken in Tokenize(strStatement))
				if (IsWord(strToken))
					return strToken.ToUpperInvariant();
			return "";
		}

		private static void AddStatement(List<string> alStatements, List<string> alTokens)
		{
			string strLimit = "";
			for (int i = 0; i < alTokens.Count; i++)
			{
				string strUpper = alTokens[i].ToUpperInvariant();
				if (strUpper == "@@IDENTITY")
					alTokens[i] = "last_insert_rowid()";
				else if (strUpper == "SCOPE_IDENTITY")
					alTokens[i] = "last_insert_rowid";
				else if (strUpper == "+" && (Neighbour(alTokens, i, -1).StartsWith("'") || Neighbour(alTokens, i, 1).StartsWith("'")))
					alTokens[i] = "||";
				else if (strUpper == "TOP" && strLimit.Length == 0)
				{
					string strPrev = Neighbour(alTokens, i, -1).ToUpperInvariant();
					if (strPrev == "SELECT" || strPrev == "DISTINCT")
					{
						// TOP n, TOP (n) or TOP @p becomes LIMIT at the end of the statement
						alTokens[i] = "";
						int j = i + 1;
						while (j < alTokens.Count && (alTokens[j].Trim().Length == 0 || alTokens[j] == "("))
							alTokens[j++] = "";
						if (j < alTokens.Count)
						{
							strLimit = alTokens[j];
							alTokens[j] = "";
							if (Neighbour(alTokens, j, 1) == ")")
								alTokens[alTokens.IndexOf(")", j)] = "";
						}
					}
				}
			}
			string strStatement = string.Concat(alTokens).Trim();
			if (strLimit.Length > 0)
				strStatement += " LIMIT " + strLimit;
			if (FirstWord(strStatement).Length > 0)
				alStatements.Add(strStatement);
		}

		/// <summary>
		/// The next non-blank token before (nStep -1) or after (nStep 1) index i, or ""
		/// </summary>
		private static string Neighbour(List<string> alTokens, int i, int nStep)
		{
			for (i += nStep; i >= 0 && i < alTokens.Count; i += nStep)
				if (alTokens[i].Trim().Length > 0 && !alTokens[i].StartsWith("--") && !alTokens[i].StartsWith("/*"))
					return alTokens[i];
			return "";
		}

		private static bool IsWord(string strToken)
		{
			return strToken.Length > 0 && (char.IsLetter(strToken[0]) || strToken[0] == '_');
		}

		private static bool IsWordChar(char c)
		{
			return char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '$';
		}

		/// <summary>
		/// Split SQL into tokens: quoted strings and identifiers, comments, words, blanks and single characters
		/// </summary>
		private static IEnumerable<string> Tokenize(string s)
		{
			int i = 0;
			while (i < s.Length)
			{
				char c = s[i];
				int j = i + 1;
				if (c == '\'' || c == '"')
				{
					while (j < s.Length && (s[j] != c || (j + 1 < s.Length && s[j + 1] == c && ++j > 0)))
						j++;
					j = Math.Min(j + 1, s.Length);
				}
				else if (c == '[')
					j = s.IndexOf(']', i) < 0 ? s.Length : s.IndexOf(']', i) + 1;
				else if (c == '-' && j < s.Length && s[j] == '-')
					j = s.IndexOf('\n', i) < 0 ? s.Length : s.IndexOf('\n', i);
				else if (c == '/' && j < s.Length && s[j] == '*')
					j = s.IndexOf("*/", i + 2) < 0 ? s.Length : s.IndexOf("*/", i + 2) + 2;
				else if (IsWordChar(c))
					while (j < s.Length && IsWordChar(s[j]))
						j++;
				else if (char.IsWhiteSpace(c))
					while (j < s.Length && char.IsWhiteSpace(s[j]))
						j++;
				yield return s.Substring(i, j - i);
				i = j;
			}
		}
	}
}
