// Stand-in for the Jet OLE DB provider (System.Data.OleDb with Microsoft.Jet.OLEDB.4.0), which
// Mono does not have: only the members that Import.cs calls, reading the Access database through
// mdbtools' mdb-tables and mdb-export. Compiled into the program where the OS is not Windows.
using System.Collections.Generic;
using System.Data.Common;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace System.Data.OleDb
{
	public class OleDbConnection : IDisposable
	{
		public string ConnectionString;
		// the database file: the connection string's Data Source
		internal string DataSource;

		public OleDbConnection()
		{
		}

		public OleDbConnection(string connectionString)
		{
			ConnectionString = connectionString;
		}

		public void Open()
		{
			DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
			builder.ConnectionString = ConnectionString;
			DataSource = (string)builder["Data Source"];
		}

		public void Close()
		{
		}

		public void Dispose()
		{
		}

		// Serves the one schema that Import asks for: the user tables.
		public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
		{
			DataTable tables = new DataTable("Tables");
			tables.Columns.Add("TABLE_NAME");
			foreach(string name in Run("mdb-tables", "-1", DataSource).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
			{
				tables.Rows.Add(name);
			}
			return tables;
		}

		// Runs an mdbtools command and returns what it prints; a failure throws with its message.
		internal static string Run(string command, params string[] args)
		{
			ProcessStartInfo start = new ProcessStartInfo(command, string.Join(" ", args.Select(a => "\"" + a.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"")));
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			start.RedirectStandardError = true;
			start.StandardOutputEncoding = Encoding.UTF8;
			using(Process process = Process.Start(start))
			{
				Task<string> error = process.StandardError.ReadToEndAsync();
				string output = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				if(process.ExitCode != 0)
				{
					string message = error.Result.Trim();
					throw new InvalidOperationException(message != "" ? message : command + " failed with exit code " + process.ExitCode);
				}
				return output;
			}
		}
	}

	public class OleDbDataAdapter
	{
		string command;
		OleDbConnection connection;

		public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
		{
			command = selectCommandText;
			connection = selectConnection;
		}

		// Adds the table named in "Select * from [...]" to dataSet, as a provider names it: "Table".
		public int Fill(DataSet dataSet)
		{
			string name = Regex.Match(command, @"\[((?:[^\]]|\]\])*)\]").Groups[1].Value.Replace("]]", "]");
			List<string[]> rows = Csv(OleDbConnection.Run("mdb-export", connection.DataSource, name));
			DataTable table = dataSet.Tables.Add("Table");
			foreach(string column in rows[0])
			{
				table.Columns.Add(column);
			}
			foreach(string[] row in rows.Skip(1))
			{
				table.Rows.Add(row);
			}
			return table.Rows.Count;
		}

		// mdb-export's CSV: a row a line, quoted fields with doubled quotes and maybe newlines
		static List<string[]> Csv(string text)
		{
			List<string[]> rows = new List<string[]>();
			List<string> row = new List<string>();
			StringBuilder field = new StringBuilder();
			bool quoted = false;
			for(int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				if(quoted && c == '"' && i + 1 < text.Length && text[i + 1] == '"')
				{
					field.Append(c);
					i++;
				}
				else if(c == '"')
				{
					quoted = !quoted;
				}
				else if(quoted || (c != ',' && c != '\n'))
				{
					field.Append(c);
				}
				else
				{
					row.Add(field.ToString());
					field.Clear();
					if(c == '\n')
					{
						rows.Add(row.ToArray());
						row.Clear();
					}
				}
			}
			return rows;
		}
	}
}
