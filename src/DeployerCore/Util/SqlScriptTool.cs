using System;
using System.Text;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Common;
using System.IO;
using System.Data;

namespace Norrevik.Util
{
    /// <summary>
    /// This class wraps around a SqlCommand but supports the GO keyword as well as macroes.
    /// </summary>
    internal sealed class SqlScriptTool
    {
        /// <summary>
        /// Keys are matched case-sensitively as written between "$(" and ")"; a placeholder with no
        /// matching key is left in the SQL unchanged.
        /// </summary>
        Dictionary<string, string> m_macros;

        /// <summary>
        /// Initializes a new instance of the <see cref="SqlScriptTool"/> class.
        /// empty macros
        /// </summary>
        public SqlScriptTool()
        {
            m_macros = new Dictionary<string, string>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SqlScriptTool"/> class with
        /// a macros collection.
        /// </summary>
        /// <param name="macros"></param>
        public SqlScriptTool(Dictionary<string, string> macros)
        {
            // The dictionary is shared with the caller, so entries the caller changes later take
            // effect on the next batch.
            m_macros = macros;
        }

        /// <summary>
        /// Gets or sets a var by name.
        /// </summary>
        public string this[string macroName]
        {
            // Throws KeyNotFoundException for a name that was never set.
            get { return m_macros[macroName]; }
            set { m_macros[macroName] = value; }
        }

        /// <summary>
        /// Executes a script file containing a bunch of lines of commands.
        /// </summary>
        /// <param name="aConnection">Connection to use for executing the script.</param>
        /// <param name="fileName">Path of file containing script.</param>
        public void ExecuteScript(SqlConnection aConnection, string fileName)
        {
            using (var reader = new StreamReader(fileName))
            {
                string line;

                var builder = new StringBuilder();
                while ((line = reader.ReadLine()) != null)
                {
                    line = line.Trim();
                    // A separator must stand alone on its trimmed line, or be followed by a space;
                    // "GOTO" or "GO;" stays part of the batch.
                    if (IsBatchSeparator(line))
                    {
                        ReplaceMacrosAndRunCommand(aConnection, builder);
                        builder = new StringBuilder();
                    }
                    else
                    {
                        builder.Append(line);
                        builder.Append("\n");
                    }
                }

                // Runs a final batch that had no closing separator.
                if (builder.Length > 0)
                    ReplaceMacrosAndRunCommand(aConnection, builder);
            }
        }

        private void ReplaceMacrosAndRunCommand(SqlConnection aConnection, StringBuilder aBuilder)
        {
            // Macros are replaced per batch, so a placeholder split across a separator is never
            // matched; a replacement value that itself contains "$(name)" may be expanded again by
            // a later key.
            foreach (string key in m_macros.Keys)
                aBuilder.Replace("$(" + key + ")", m_macros[key]);

            // An empty batch (two separators in a row, or one at the start) is not sent. The command
            // has no transaction or timeout set; a failing batch throws and stops the rest of the script.
            string batch = aBuilder.ToString();
            if (batch.Trim().Length > 0)
                using (var cmd = new SqlCommand(batch, aConnection))
                    cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// A separator stands alone on its trimmed line, or is followed by a space, in any case;
        /// "GOTO" or "GO;" stays part of the batch.
        /// </summary>
        private static bool IsBatchSeparator(string line)
        {
            return line.Equals("GO", StringComparison.InvariantCultureIgnoreCase) || line.StartsWith("GO ", StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Runs each batch in the given transaction, so the caller decides commit or rollback for
        /// the whole script.
        /// </summary>
        public void ExecuteScriptInline(SqlTransaction sqlTrans, string script)
        {
            using (var stringReader = new StringReader(script))
            {
                string line;

                var builder = new StringBuilder();
                while ((line = stringReader.ReadLine()) != null || builder.Length > 0)
                {
                    // The end of the script ends its last batch as a separator line does.
                    line = line == null ? "GO" : line.Trim();
                    if (IsBatchSeparator(line))
                    {
                        foreach (string key in m_macros.Keys)
                            builder.Replace("$(" + key + ")", m_macros[key]);
                        // An empty batch (two separators in a row, or one at the start) is not sent.
                        string batch = builder.ToString();
                        if (batch.Trim().Length > 0)
                        {
                            using (var cmd = new SqlCommand())
                            {
                                cmd.Transaction = sqlTrans;
                                cmd.Connection = sqlTrans.Connection;
                                cmd.CommandType = CommandType.Text;
                                cmd.CommandText = batch;
                                try
                                {
                                    cmd.ExecuteNonQuery();
                                }
                                catch (Exception ex)
                                {
                                    // The batch text goes into the message so the failing part can be
                                    // found; the SqlException is kept as the inner exception.
                                    throw new Exception(string.Format("Error executing portion of SQL Script: {0}", cmd.CommandText), ex);
                                }
                            }
                        }
                        builder = new StringBuilder();
                    }
                    // NOTE: We only recognize a semicolon at the beginning of any line as a comment.
                    // Full-line comments (or comments following on a line that had actual commands) are left to SQL to interpret.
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
