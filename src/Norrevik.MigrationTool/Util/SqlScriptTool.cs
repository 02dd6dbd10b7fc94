using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;

namespace Norrevik.Util
{
	/// <summary>
	/// Methods for running SQL Scripts and replacing macros.
	/// </summary>
	internal sealed class SqlScriptTool
	{
		/// <summary>
		/// Keys are macro names written as $(name) in scripts; values replace them verbatim.
		/// </summary>
		private Dictionary<string,string> m_macros;

		/// <summary>
		/// Constructor.
		/// </summary>
		public SqlScriptTool()
		{
			m_macros = new Dictionary<string,string>();
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public SqlScriptTool(Dictionary<string,string> macros)
		{
			// The given dictionary is used directly, so later changes through the indexer are
			// visible to the caller too.
			m_macros = macros;
		}

		/// <summary>
		/// Get or set a map entry.
		/// </summary>
		/// <param name="macroName">Key in the map.</param>
		/// <returns>The macro to replace with the specified key.</returns>
		public string this[string macroName]
		{
			get { return m_macros[macroName]; }
			set { m_macros[macroName] = value; }
		}

		/// <summary>
		/// Execute the specified SQL script on the SQL database.
		/// </summary>
		public void ExecuteScript(SqlConnection aConnection, string fileName)
		{
			using (StreamReader reader = new StreamReader(fileName))
			{
				string sLine;
				System.Text.StringBuilder builder = new System.Text.StringBuilder();
				while ((sLine = reader.ReadLine()) != null)
				{
					sLine = sLine.Trim();
					// A batch ends at a line that is exactly GO or starts with "GO "; the GO line
					// itself is never sent.
					if (IsBatchSeparator(sLine))
					{
						// Replace all the macros in the builder, prepare and execute the
						// command.
						ReplaceMacrosAndRunCommand(aConnection, builder);
						builder = new System.Text.StringBuilder();
					}
					else
					{
						builder.Append(sLine);
						builder.Append("\n");
					}
				}
				// Runs trailing text after the last GO, so a script need not end with GO.
				if (builder.Length > 0)
				{
					// Run the last command in the file.
					ReplaceMacrosAndRunCommand(aConnection, builder);
				}
			}
		}

		private void ReplaceMacrosAndRunCommand(SqlConnection aConnection, System.Text.StringBuilder aBuilder)
		{
			// Macros are replaced per batch just before running, so macro values set between
			// scripts apply.
			foreach (string key in m_macros.Keys)
				aBuilder.Replace("$(" + key + ")", m_macros[key]);

			// An empty batch (two separators in a row, or one at the start) is not sent.
			string batch = aBuilder.ToString();
			if (batch.Trim().Length > 0)
				using (SqlCommand sqlCmd = new SqlCommand(batch, aConnection))
					sqlCmd.ExecuteNonQuery();
		}

		/// <summary>
		/// A batch ends at a line that is exactly GO or starts with "GO ", in any case; "GOTO" stays
		/// part of the batch.
		/// </summary>
		private static bool IsBatchSeparator(string line)
		{
			return line.Equals("GO", StringComparison.InvariantCultureIgnoreCase) || line.StartsWith("GO ", StringComparison.InvariantCultureIgnoreCase);
		}

		/// <summary>
		/// Execute a greatly simplifed version of SQL batches, each terminated
		/// by GO on a line by itself or by the end of the script; lines starting with ';' are skipped.
		/// </summary>
		/// <param name="sqlTrans">Transaction the batches run in.</param>
		/// <param name="script">Script text.</param>
		public void ExecuteScriptInline(SqlTransaction sqlTrans, string script)
		{
			using (StringReader reader = new StringReader(script))
			{
				string line;
				System.Text.StringBuilder builder = new System.Text.StringBuilder();

				while ((line = reader.ReadLine()) != null || builder.Length > 0)
				{
					// The end of the script ends its last batch as a GO line does.
					line = line == null ? "GO" : line.Trim();

					if (IsBatchSeparator(line))
					{
						foreach (string key in m_macros.Keys)
							builder.Replace("$(" + key + ")", m_macros[key]);

						// An empty batch (two GO lines in a row, or one at the start) is not sent.
						string batch = builder.ToString();
						if (batch.Trim().Length > 0)
						{
							using (SqlCommand sqlCmd = new SqlCommand())
							{
								sqlCmd.Transaction = sqlTrans;
								sqlCmd.Connection = sqlTrans.Connection;
								sqlCmd.CommandType = System.Data.CommandType.Text;
								sqlCmd.CommandText = batch;
								try
								{
									sqlCmd.ExecuteNonQuery();
								}
								catch (Exception ex)
								{
									// Wraps the failure with the batch text so the failing part of the
									// script can be seen.
									throw new Exception(string.Format("Error executing portion of SQL Script: {0}", sqlCmd.CommandText), ex);
								}
							}
						}
						builder = new System.Text.StringBuilder();
					}
					else if (!line.StartsWith(";"))
					{
						builder.Append(line);
						builder.Append("\n");
					}
					
				}
			}
		}
	}
}
